namespace WorkFlows.Web.WFReports
{
    public partial class RPTTurnoverManager
    {
        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;

        protected global::System.Web.UI.WebControls.DropDownList EditOperations;

        protected global::WorkFlows.Web.UC.DatePicker EditToDate;

        protected global::System.Web.UI.WebControls.CheckBox IsShowRev;

        protected global::System.Web.UI.WebControls.ImageButton BtnShowReport;

        protected global::System.Web.UI.WebControls.TextBox EditEmpManager;

        protected global::System.Web.UI.WebControls.TextBox EditFullName;

        protected global::System.Web.UI.WebControls.TextBox EditTitle;

        protected global::System.Web.UI.WebControls.ImageButton BtnSearchEmp;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdManager;

        protected global::System.Web.UI.WebControls.Label lblErr;

        protected global::Stimulsoft.Report.Web.StiWebViewer StiWebViewer1;
    }
}
