namespace WorkFlows.Web.Employee.UC
{
    public partial class WardenControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl Pnl_Container;

        protected ShowFlow ShowFlowUC;

        protected System.Web.UI.WebControls.DropDownList EditAction;

        protected System.Web.UI.WebControls.DropDownList EditSection;

        protected System.Web.UI.WebControls.DropDownList EditStatus;

        protected System.Web.UI.WebControls.DropDownList EditIsWardenCheck;

        protected System.Web.UI.WebControls.TextBox EditEmployee;

        protected System.Web.UI.WebControls.Label lblPersNo;

        protected System.Web.UI.WebControls.TextBox EditPersNo;

        protected System.Web.UI.HtmlControls.HtmlTable DivSearch;

        protected WorkFlows.Web.UC.DatePicker EditFromDate;

        protected WorkFlows.Web.UC.DatePicker EditToDate;

        protected System.Web.UI.WebControls.LinkButton BtnSearch;

        protected System.Web.UI.WebControls.LinkButton BtnShowChart;

        protected WorkFlows.Tools.Component.GridViewEx GrdRequestArchive;

        protected WorkFlows.Web.UC.Pager custPager;
    }
}
