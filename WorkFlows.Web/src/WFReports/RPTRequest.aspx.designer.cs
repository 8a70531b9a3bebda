namespace WorkFlows.Web.WFReports
{
    public partial class RPTRequest
    {
        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;
        protected global::WorkFlows.Web.UC.DatePicker EditToDate;
        protected global::System.Web.UI.WebControls.DropDownList Dl_Actions;
        protected global::System.Web.UI.WebControls.DropDownList ddl_AcceptCode;
        protected global::System.Web.UI.WebControls.DropDownList ddl_IsFinalApproved;
        protected global::WorkFlows.Web.UC.SelectSections SelectSections1;
        protected global::Stimulsoft.Report.Web.StiWebViewer StiWebViewer1;
    }
}
