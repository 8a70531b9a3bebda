// Stand-in for the report engine's MVC viewer, which is not served here. The viewer is a frame
// that loads the report-snapshot action; that action renders the report with the engine stand-in
// (stubs/Stimulsoft) and sends it as HTML. Viewer options are kept as set but draw no toolbar.
// Only the members this site calls are present.
using System.IO;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace Stimulsoft.Report.Mvc
{
    public enum StiTheme { Default, Office2013, Office2010, Office2007, Simple }

    public static class StiMvcViewer
    {
        public static ActionResult GetReportSnapshotResult(StiReport report)
        {
            using (var stream = new MemoryStream())
            {
                // The report goes out as exported HTML. The Stimulsoft viewer instead takes the
                // rendered snapshot and draws its own pages, toolbar and export menu.
                report.ExportDocument(StiExportFormat.Html, stream);
                return new ContentResult { Content = Encoding.UTF8.GetString(stream.ToArray()), ContentType = "text/html", ContentEncoding = Encoding.UTF8 };
            }
        }

        public static ActionResult FetchReportResult(StiReport report)
        {
            return GetReportSnapshotResult(report);
        }

        /// <summary>The viewer's own script and paging requests; this viewer makes none.</summary>
        public static ActionResult ViewerEventResult()
        {
            return new EmptyResult();
        }
    }

    public class StiMvcViewerOptions
    {
        public StiMvcViewerOptions()
        {
            Actions = new ActionOptions();
            Appearance = new AppearanceOptions();
            Toolbar = new ToolbarOptions();
            Exports = new ExportOptions();
            Server = new ServerOptions();
        }

        public ActionOptions Actions { get; set; }
        public AppearanceOptions Appearance { get; set; }
        public ToolbarOptions Toolbar { get; set; }
        public ExportOptions Exports { get; set; }
        public ServerOptions Server { get; set; }
        public StiTheme Theme { get; set; }

        public class ActionOptions
        {
            public string GetReportSnapshot { get; set; }
            public string ViewerEvent { get; set; }
        }

        public class AppearanceOptions
        {
            public bool ShowTooltips { get; set; }
            public bool ShowPageShadow { get; set; }
            public bool ScrollbarsMode { get; set; }
        }

        public class ToolbarOptions
        {
            public bool ShowDesignButton { get; set; }
            public bool ShowSendEmailButton { get; set; }
            public bool ShowParametersButton { get; set; }
            public bool ShowEditorButton { get; set; }
            public bool ShowAboutButton { get; set; }
            public bool ShowViewModeButton { get; set; }
            public bool ShowFindButton { get; set; }
            public bool ShowSaveButton { get; set; }
        }

        public class ServerOptions
        {
            public int RequestTimeout { get; set; }
        }

        public class ExportOptions
        {
            public ExportOptions() { DefaultSettings = new DefaultExportSettings(); }
            public DefaultExportSettings DefaultSettings { get; set; }
            public bool ShowExportDialog { get; set; }
            public bool ShowExportToExcel { get; set; }
            public bool ShowExportToWord2007 { get; set; }
            public bool ShowExportToExcel2007 { get; set; }
            public bool ShowExportToCsv { get; set; }
            public bool ShowExportToPdf { get; set; }
            public bool ShowExportToDbf { get; set; }
            public bool ShowExportToDif { get; set; }
            public bool ShowExportToDocument { get; set; }
            public bool ShowExportToExcelXml { get; set; }
            public bool ShowExportToHtml { get; set; }
            public bool ShowExportToHtml5 { get; set; }
            public bool ShowExportToImageBmp { get; set; }
            public bool ShowExportToImageGif { get; set; }
            public bool ShowExportToImageJpeg { get; set; }
            public bool ShowExportToImageMetafile { get; set; }
            public bool ShowExportToImagePcx { get; set; }
            public bool ShowExportToImagePng { get; set; }
            public bool ShowExportToImageSvg { get; set; }
            public bool ShowExportToImageSvgz { get; set; }
            public bool ShowExportToImageTiff { get; set; }
            public bool ShowExportToMht { get; set; }
            public bool ShowExportToOpenDocumentCalc { get; set; }
            public bool ShowExportToOpenDocumentWriter { get; set; }
            public bool ShowExportToPowerPoint { get; set; }
            public bool ShowExportToRtf { get; set; }
            public bool ShowExportToSylk { get; set; }
            public bool ShowExportToText { get; set; }
            public bool ShowExportToXml { get; set; }
            public bool ShowExportToXps { get; set; }
        }

        public class DefaultExportSettings
        {
            public ExcelSettings ExportToExcel { get; } = new ExcelSettings();
            public PdfSettings ExportToPdf { get; } = new PdfSettings();
        }

        public class ExcelSettings
        {
            public bool ExportDataOnly { get; set; }
            public bool UseOnePageHeaderAndFooter { get; set; }
        }

        public class PdfSettings
        {
            public bool Compressed { get; set; }
            public bool EmbeddedFonts { get; set; }
            public int ImageQuality { get; set; }
            public bool UseUnicode { get; set; }
            public bool StandardPdfFonts { get; set; }
        }
    }

    public class StiMvcBaseHelper
    {
        private readonly HtmlHelper htmlHelper;

        private StiMvcBaseHelper(HtmlHelper htmlHelper)
        {
            this.htmlHelper = htmlHelper;
        }

        public static StiMvcBaseHelper Stimulsoft(HtmlHelper htmlHelper)
        {
            return new StiMvcBaseHelper(htmlHelper);
        }

        /// <summary>A frame showing what the snapshot action of the current controller sends.</summary>
        public MvcHtmlString StiMvcViewer(StiMvcViewerOptions options)
        {
            // Only Actions.GetReportSnapshot is read, so theme, toolbar, export and server options
            // change nothing, and the frame's size is fixed.
            var url = new UrlHelper(htmlHelper.ViewContext.RequestContext).Action(options.Actions.GetReportSnapshot);
            return MvcHtmlString.Create("<iframe class=\"sti-viewer\" style=\"width:100%;min-height:600px;border:0\" src=\"" +
                HttpUtility.HtmlAttributeEncode(url) + "\"></iframe>");
        }
    }
}
