/*
 * Each method turns a Stimulsoft report into one output format (PDF, HTML5, Excel, JPEG, TIFF or
 * Word 2007) and hands the bytes back in a new MemoryStream. The methods share no state: each call
 * builds its own export service and a settings object left at its defaults, so calls do not affect
 * one another. The caller owns the returned stream and must dispose of it.
 */
using Stimulsoft.Report.Export;
using System.IO;

namespace Dalnoro.Report.Base
{
    public class ExportReportService
    {
        public static MemoryStream ExportReportPdf(Stimulsoft.Report.StiReport report)
        {
            // The stream is created here and returned without being disposed, so the written bytes
            // stay readable after the method ends.
            var streamresult = new System.IO.MemoryStream();
            var service = new StiPdfExportService();
            // The settings are passed on unchanged, so the PDF comes out with the library's
            // default options, and the same holds for every format below.
            var settings = new StiPdfExportSettings();

            service.ExportPdf(report, streamresult, settings);
            return streamresult;

        }
        public static MemoryStream ExportReportHtml(Stimulsoft.Report.StiReport report)
        {
            var streamresult = new System.IO.MemoryStream();
            var settings = new StiHtml5ExportSettings();
            var service = new Stimulsoft.Report.Export.StiHtml5ExportService();

            service.ExportHtml(report, streamresult, settings);
            return streamresult;
        }
        public static MemoryStream ExportReportExcel(Stimulsoft.Report.StiReport report)
        {
            MemoryStream aStringStream = new System.IO.MemoryStream();
            var settings = new StiExcelExportSettings();
            StiExcelExportService service = new Stimulsoft.Report.Export.StiExcelExportService();

            service.ExportExcel(report, aStringStream, settings);

            return aStringStream;
        }
        public static MemoryStream ExportReportJpg(Stimulsoft.Report.StiReport report)
        {
            var streamresult = new System.IO.MemoryStream();
            var settings = new StiJpegExportSettings();

            var service = new StiJpegExportService();

            // JPEG and TIFF both go through ExportImage, and the settings type alone decides which
            // image format is written.
            service.ExportImage(report, streamresult, settings);
            return streamresult;

        }
        public static MemoryStream ExportReportTif(Stimulsoft.Report.StiReport report)
        {
            var streamresult = new System.IO.MemoryStream();
            var settings = new StiTiffExportSettings();

            var service = new Stimulsoft.Report.Export.StiTiffExportService();

            service.ExportImage(report, streamresult, settings);
            return streamresult;

        }
        public static MemoryStream ExportReportWord(Stimulsoft.Report.StiReport report)
        {
            var streamresult = new System.IO.MemoryStream();
            var settings = new StiWord2007ExportSettings();

            var service = new StiWord2007ExportService();

            service.ExportWord(report, streamresult, settings);
            return streamresult;
        }
    }
}
