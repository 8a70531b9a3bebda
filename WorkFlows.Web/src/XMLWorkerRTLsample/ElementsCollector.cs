/*
 * Collects the elements that the iTextSharp XML worker makes from HTML into one left-aligned
 * Paragraph, which is read back through Paragraph after parsing. Add unwraps div blocks into their
 * children and forces paragraphs to left alignment. Every other element, and each div child, goes
 * through fixNestedTablesRunDirection, which sets right-to-left run direction on tables and,
 * recursively, on the tables inside their cells.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resources;

namespace XMLWorkerRTLsample
{
    public class ElementsCollector : iTextSharp.tool.xml.IElementHandler
    {
        private readonly iTextSharp.text.Paragraph _paragraph;

        public ElementsCollector()
        {
            _paragraph = new iTextSharp.text.Paragraph();
            _paragraph.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        }

        public iTextSharp.text.Paragraph Paragraph
        {
            get { return _paragraph; }
        }

        public void Add(iTextSharp.tool.xml.IWritable htmlElement)
        {
            var writableElement = htmlElement as iTextSharp.tool.xml.pipeline.WritableElement;
            // Only a WritableElement carries content; any other IWritable is ignored.
            if (writableElement == null)
            {
                return;
            }

            foreach (iTextSharp.text.IElement element in writableElement.Elements())
            {
                if (element is iTextSharp.text.pdf.PdfDiv)
                {
                    // The div itself is dropped, and only its content joins the paragraph after
                    // table fixing.
                    var div = element as iTextSharp.text.pdf.PdfDiv;
                    foreach (iTextSharp.text.IElement e in div.Content)
                    {
                        fixNestedTablesRunDirection(e);
                        _paragraph.Add(e);
                    }
                    continue;
                }

                if (element is iTextSharp.text.Paragraph)
                {
                    (element as iTextSharp.text.Paragraph).Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    _paragraph.Add(element);
                    continue;
                }

                fixNestedTablesRunDirection(element);
                _paragraph.Add(element);
            }
        }

        private void fixNestedTablesRunDirection(iTextSharp.text.IElement element)
        {
            var table = element as iTextSharp.text.pdf.PdfPTable;
            if (table == null)
            {
                return;
            }

            table.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
            foreach (iTextSharp.text.pdf.PdfPRow row in table.Rows)
            {
                foreach (iTextSharp.text.pdf.PdfPCell cell in row.GetCells())
                {
                    // A row's cell array can hold null where a cell is covered by a span, so those
                    // slots are skipped.
                    if (cell == null)
                    {
                        continue;
                    }

                    cell.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
                    if (cell.CompositeElements == null)
                    {
                        continue;
                    }

                    // The recursion reaches any depth: a table in a cell of a table in a cell is
                    // also set to right-to-left.
                    foreach (iTextSharp.text.IElement el in cell.CompositeElements)
                    {
                        fixNestedTablesRunDirection(el);
                    }
                }
            }
        }
    }
}
