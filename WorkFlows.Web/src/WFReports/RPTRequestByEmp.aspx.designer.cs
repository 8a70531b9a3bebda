namespace WorkFlows.Web.WFReports
{
    public partial class RPTRequestByEmp
    {
        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;
        protected global::WorkFlows.Web.UC.DatePicker EditToDate;
        protected global::System.Web.UI.WebControls.TextBox EditFullName;
        protected global::System.Web.UI.WebControls.TextBox EditEmpManager;
        protected global::System.Web.UI.WebControls.TextBox EditTitle;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdEmployee;
        protected global::Stimulsoft.Report.Web.StiWebViewer StiWebViewer1;
    }
}
