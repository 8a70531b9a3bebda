namespace WorkFlows.Web.UC
{
    public partial class SelectManagers
    {
        protected global::System.Web.UI.WebControls.TextBox EditEmpManager;

        protected global::System.Web.UI.WebControls.TextBox EditFullName;

        protected global::System.Web.UI.WebControls.TextBox EditTitle;

        protected global::System.Web.UI.WebControls.ImageButton BtnSearchEmp;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdManager;
    }
}
