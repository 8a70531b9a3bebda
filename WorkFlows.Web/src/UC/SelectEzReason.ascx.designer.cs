namespace WorkFlows.Web.UC
{
    public partial class SelectEzReason
    {
        protected global::System.Web.UI.WebControls.Button btnSelect;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Pnl_Container;

        protected global::System.Web.UI.WebControls.TextBox EditReasonCode;

        protected global::System.Web.UI.WebControls.TextBox EditTitle;

        protected global::System.Web.UI.WebControls.ImageButton BtnSearch;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdSeletor;

        protected global::System.Web.UI.WebControls.Button BtnOk;

        protected global::System.Web.UI.WebControls.Button BtnCancel;
    }
}
