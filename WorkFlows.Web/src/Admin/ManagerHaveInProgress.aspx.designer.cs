namespace WorkFlows.Web.Admin
{
    public partial class ManagerHaveInProgress
    {
        protected global::System.Web.UI.WebControls.TextBox editManager;

        protected global::System.Web.UI.WebControls.TextBox EditCount;

        protected global::AjaxControlToolkit.MaskedEditExtender EditCount_MaskedEditExtender;

        protected global::System.Web.UI.WebControls.ImageButton BtnFilter;

        protected global::System.Web.UI.WebControls.Label lblInfo;

        protected global::System.Web.UI.WebControls.Button btnSendMail;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdManagerHaveInProgress;
    }
}
