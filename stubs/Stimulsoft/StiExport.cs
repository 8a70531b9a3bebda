// Stand-in for the Stimulsoft report engine (export services), see StiReport.cs. Every format is
// written as the rendered lines in plain UTF-8 text: Excel as CSV, HTML as a table, the others
// (PDF, Word, images) as tab-separated text.
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Export
{
    public class StiExportSettings { }
    public class StiPdfExportSettings : StiExportSettings
    {
        public float ImageQuality { get; set; } = 0.75f;
        public float ImageResolution { get; set; } = 100;
        public bool Compressed { get; set; } = true;
    }
    public class StiHtml5ExportSettings : StiExportSettings { }
    public class StiExcelExportSettings : StiExportSettings { }
    public class StiJpegExportSettings : StiExportSettings { }
    public class StiTiffExportSettings : StiExportSettings { }
    public class StiWord2007ExportSettings : StiExportSettings { }

    public class StiExportService
    {
        internal static void Write(StiReport report, Stream stream, string separator, bool html)
        {
            if (!report.IsRendered) report.Render(false);
            var text = new StringBuilder();
            if (html) text.Append("<table>\n");
            foreach (StiPage page in report.RenderedPages)
            {
                foreach (var line in page.Components.OfType<StiText>().GroupBy(t => t.Top))
                {
                    var cells = line.OrderBy(t => t.Left).Select(t => t.Text ?? "");
                    if (html)
                        text.Append("<tr>").Append(string.Concat(cells.Select(c => "<td>" + WebUtility.HtmlEncode(c) + "</td>"))).Append("</tr>\n");
                    else
                        text.Append(string.Join(separator, cells.Select(c => separator == "," ? Csv(c) : c))).Append("\r\n");
                }
            }
            if (html) text.Append("</table>\n");
            var bytes = new UTF8Encoding(true).GetPreamble().Concat(Encoding.UTF8.GetBytes(text.ToString())).ToArray();
            stream.Write(bytes, 0, bytes.Length);
        }

        static string Csv(string cell)
        {
            return cell.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? cell : "\"" + cell.Replace("\"", "\"\"") + "\"";
        }
    }

    public class StiPdfExportService : StiExportService
    {
        /// <summary>
        /// Settings are ignored and the output is tab-separated UTF-8 text in this stub, unlike
        /// Stimulsoft, which writes a PDF document.
        /// </summary>
        public void ExportPdf(StiReport report, Stream stream, StiPdfExportSettings settings) { Write(report, stream, "\t", false); }
    }
    public class StiHtml5ExportService : StiExportService
    {
        public void ExportHtml(StiReport report, Stream stream, StiHtml5ExportSettings settings) { Write(report, stream, "", true); }
    }
    public class StiExcelExportService : StiExportService
    {
        /// <summary>
        /// This stub writes CSV text here, where Stimulsoft writes an Excel workbook.
        /// </summary>
        public void ExportExcel(StiReport report, Stream stream, StiExcelExportSettings settings) { Write(report, stream, ",", false); }
    }
    public class StiJpegExportService : StiExportService
    {
        public void ExportImage(StiReport report, Stream stream, StiJpegExportSettings settings) { Write(report, stream, "\t", false); }
    }
    public class StiTiffExportService : StiExportService
    {
        public void ExportImage(StiReport report, Stream stream, StiTiffExportSettings settings) { Write(report, stream, "\t", false); }
    }
    public class StiWord2007ExportService : StiExportService
    {
        public void ExportWord(StiReport report, Stream stream, StiWord2007ExportSettings settings) { Write(report, stream, "\t", false); }
    }
}
