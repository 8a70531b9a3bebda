namespace WorkFlows.Web.Admin
{
    public partial class PrintSetting
    {
        protected global::System.Web.UI.WebControls.DropDownList EditActions;

        protected global::System.Web.UI.WebControls.TextBox EditHeaderName;

        protected global::System.Web.UI.WebControls.TextBox EditContext;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Repeater rptPritSetting;
    }
}
