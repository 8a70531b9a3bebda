// Stand-in for the report engine's WebForms viewer (Stimulsoft.Report.Web), which is not served
// here: a server control that renders the report it is given (through the engine stand-in in
// stubs/Stimulsoft) and writes its HTML export into the page. No toolbar or paging is rebuilt.
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Stimulsoft.Report.Web
{
    public class StiWebViewer : WebControl
    {
        public StiReport Report { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Report == null)
                return;
            if (!Report.IsRendered)
                Report.Render(false);
            using (var stream = new MemoryStream())
            {
                Report.ExportDocument(StiExportFormat.Html5, stream);
                writer.Write(Encoding.UTF8.GetString(stream.ToArray()));
            }
        }
    }
}
