namespace WorkFlows.Web.WFReports
{
    public partial class RPTLog
    {
        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;

        protected global::WorkFlows.Web.UC.DatePicker EditToDate;

        protected global::System.Web.UI.WebControls.ImageButton BtnShowReport;

        protected global::Stimulsoft.Report.Web.StiWebViewer StiWebViewer1;
    }
}
