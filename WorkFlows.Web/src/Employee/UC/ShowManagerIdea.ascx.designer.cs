namespace WorkFlows.Web.Employee.UC
{
    public partial class ShowManagerIdea
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdGrdEmployees;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdEmployees;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.TextBox EditDesc;
        protected global::System.Web.UI.WebControls.Button btnClose;
    }
}
