namespace WorkFlows.Web.Admin
{
    public partial class VehicleType
    {
        protected global::System.Web.UI.WebControls.TextBox EditBaseValue;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.Label lblErr;

        protected global::System.Web.UI.WebControls.Button BtnDelete;

        protected global::System.Web.UI.WebControls.Button BtnSave;

        protected global::System.Web.UI.WebControls.Button BtnCancel;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdBaseInfo;
    }
}
