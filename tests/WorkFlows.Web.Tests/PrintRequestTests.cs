using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml.pipeline;
using XMLWorkerRTLsample;
using Xunit;

namespace WorkFlows.Web.Tests
{
    public class PrintRequestTests
    {
        [Fact]
        public void PdfExportCollectsTheDivContentAndTurnsEveryTableRightToLeft()
        {
            var inner = new PdfPTable(1);
            var innerCell = new PdfPCell();
            inner.AddCell(innerCell);
            var outer = new PdfPTable(2);
            var holder = new PdfPCell();
            holder.AddElement(inner);
            outer.AddCell(holder);
            outer.AddCell(new PdfPCell());
            var div = new PdfDiv();
            div.Content.Add(outer);
            // 2 is Element.ALIGN_RIGHT. The collector must turn it into ALIGN_LEFT.
            var paragraph = new Paragraph("a") { Alignment = 2 };

            var collector = new ElementsCollector();
            // The div is not collected itself. Its content, the outer table, is collected in its
            // place, ahead of the paragraph.
            collector.Add(new WritableElement(new List<IElement> { div, paragraph }));

            Assert.Equal(new IElement[] { outer, paragraph }, collector.Paragraph.Elements);
            Assert.Equal(Element.ALIGN_LEFT, paragraph.Alignment);
            Assert.Equal(PdfWriter.RUN_DIRECTION_RTL, outer.RunDirection);
            Assert.Equal(PdfWriter.RUN_DIRECTION_RTL, holder.RunDirection);
            // Right-to-left reaches the table nested inside a cell, and that table's cells, as
            // well as the outer table.
            Assert.Equal(PdfWriter.RUN_DIRECTION_RTL, inner.RunDirection);
            Assert.Equal(PdfWriter.RUN_DIRECTION_RTL, innerCell.RunDirection);
        }
    }
}
