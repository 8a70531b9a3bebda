namespace WorkFlows.Web.Admin
{
    public partial class EmployeeRole
    {
        protected global::System.Web.UI.WebControls.Label lblCaption;

        protected global::System.Web.UI.WebControls.TextBox EditEmNo;

        protected global::System.Web.UI.WebControls.TextBox EditEmFamily;

        protected global::System.Web.UI.WebControls.TextBox EditEmName;

        protected global::System.Web.UI.WebControls.ImageButton BtnSearchEmp;

        protected global::System.Web.UI.WebControls.TextBox EditSupervisorNo;

        protected global::System.Web.UI.WebControls.TextBox EditSupervisorFamily;

        protected global::System.Web.UI.WebControls.TextBox EditSupervisorName;

        protected global::System.Web.UI.WebControls.ImageButton BtnSearchSupervisor;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdEmployee;

        protected global::System.Web.UI.WebControls.ImageButton btnAdd;

        protected global::System.Web.UI.WebControls.ImageButton btnDel;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdSupervisor;
    }
}
