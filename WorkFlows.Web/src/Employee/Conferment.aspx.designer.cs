namespace WorkFlows.Web.Employee
{
    public partial class Conferment
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trManager;

        protected global::System.Web.UI.WebControls.DropDownList Edit_Managers;

        protected global::System.Web.UI.WebControls.DropDownList EditActions;

        protected global::System.Web.UI.WebControls.DropDownList EditSections;

        protected global::WorkFlows.Web.UC.DatePicker Edit_FDate;

        protected global::WorkFlows.Web.UC.DatePicker Edit_TDate;

        protected global::System.Web.UI.WebControls.DropDownList Edit_Emp_No;

        protected global::System.Web.UI.WebControls.Label lblErr;

        protected global::System.Web.UI.WebControls.Button BtnOk;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblsearch;

        protected global::System.Web.UI.WebControls.TextBox EditEmNo;

        protected global::System.Web.UI.WebControls.TextBox EditEmFamily;

        protected global::System.Web.UI.WebControls.TextBox EditEmName;

        protected global::System.Web.UI.WebControls.TextBox EditSection;

        protected global::System.Web.UI.WebControls.ImageButton BtnSearchEmp;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdConferment;
    }
}
