namespace WorkFlows.Web.Admin
{
    public partial class SetAccessEmp
    {
        protected global::System.Web.UI.WebControls.DropDownList EditCards;
        protected global::System.Web.UI.WebControls.TextBox EditEmNo;
        protected global::System.Web.UI.WebControls.TextBox EditEmFamily;
        protected global::System.Web.UI.WebControls.TextBox EditEmName;
        protected global::System.Web.UI.WebControls.TextBox EditSection;
        protected global::System.Web.UI.WebControls.ImageButton BtnSearchEmp;
        protected global::System.Web.UI.WebControls.TextBox EditEmNo0;
        protected global::System.Web.UI.WebControls.TextBox EditEmFamily0;
        protected global::System.Web.UI.WebControls.TextBox EditEmName0;
        protected global::System.Web.UI.WebControls.TextBox EditSection0;
        protected global::System.Web.UI.WebControls.ImageButton BtnSearchEmp0;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdFreeEmployees;
        protected global::System.Web.UI.WebControls.ImageButton btnAdd;
        protected global::System.Web.UI.WebControls.ImageButton btnAddAll;
        protected global::System.Web.UI.WebControls.ImageButton BtnDel;
        protected global::System.Web.UI.WebControls.ImageButton BtnDelAll;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdUnFreeEmployees;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCommon;
        protected global::System.Web.UI.WebControls.Label lblCommonCards;
        protected global::System.Web.UI.WebControls.CheckBoxList chb_RalatedCards;
        protected global::System.Web.UI.WebControls.Button btnSaveCommon;
    }
}
