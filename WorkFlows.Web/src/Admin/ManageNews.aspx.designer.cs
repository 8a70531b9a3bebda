namespace WorkFlows.Web.Admin
{
    public partial class ManageNews
    {
        protected global::System.Web.UI.WebControls.ImageButton BtnAdd;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblInsertData;
        protected global::System.Web.UI.WebControls.TextBox EditLead;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox EditNewsValue;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::WorkFlows.Web.UC.DatePicker EditStartDate;
        protected global::WorkFlows.Web.UC.DatePicker EditEndDate;
        protected global::System.Web.UI.WebControls.CheckBox EditIsActive;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Button BtnSave;
        protected global::System.Web.UI.WebControls.Button BtnDelete;
        protected global::System.Web.UI.WebControls.Button BtnCancel;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdNews;
    }
}
