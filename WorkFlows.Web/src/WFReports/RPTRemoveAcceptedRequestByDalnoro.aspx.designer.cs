namespace WorkFlows.Web.WFReports
{
    public partial class RPTRemoveAcceptedRequestByDalnoro
    {
        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;
        protected global::WorkFlows.Web.UC.DatePicker EditToDate;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.Label lblManagerCount;
        protected global::System.Web.UI.WebControls.Panel panSearchEmployee;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PnlprogrammaticPopup;
        protected global::WorkFlows.Web.UC.SelectManagers UC_SelectManagers1;
        protected global::Stimulsoft.Report.Web.StiWebViewer StiWebViewer1;
    }
}
