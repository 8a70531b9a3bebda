namespace WorkFlows.Web.Employee.UC
{
    public partial class OverAndInOut
    {
        protected global::System.Web.UI.WebControls.DropDownList EditCards;

        protected global::System.Web.UI.WebControls.TextBox EditEmployee;

        protected global::System.Web.UI.WebControls.Button btnExportToExcel;

        protected global::System.Web.UI.HtmlControls.HtmlTable DivSearch;

        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;

        protected global::WorkFlows.Web.UC.DatePicker EditToDate;

        protected global::System.Web.UI.WebControls.Label lblPersNo;

        protected global::System.Web.UI.WebControls.TextBox EditPersNo;

        protected global::System.Web.UI.WebControls.ImageButton BtnSearch;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdRequestArchive;

        protected global::WorkFlows.Web.UC.Pager custPager;
    }
}
