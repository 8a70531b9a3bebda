namespace WorkFlows.Web.Admin
{
    public partial class EzReason
    {
        protected global::System.Web.UI.WebControls.TextBox EditReasonCode;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.TextBox EditBaseValue;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.Label lblErr;

        protected global::System.Web.UI.WebControls.Button BtnDelete;

        protected global::System.Web.UI.WebControls.Button BtnSave;

        protected global::System.Web.UI.WebControls.Button BtnCancel;

        protected global::System.Web.UI.WebControls.Button btnExit;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdBaseInfo;
    }
}
