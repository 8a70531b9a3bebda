namespace WorkFlows.Web.Admin
{
    public partial class ManageParallelApprove
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PnlprogrammaticPopup;

        protected global::System.Web.UI.WebControls.Panel Panel6;

        protected global::System.Web.UI.WebControls.Panel Panel7;

        protected global::System.Web.UI.WebControls.ImageButton BtnExit;

        protected global::System.Web.UI.WebControls.Panel panSearchEmployee;

        protected global::WorkFlows.Web.UC.SearchEmp UC_SearchEmp1;

        protected global::System.Web.UI.WebControls.RadioButtonList rblAccessDomain;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInfo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divParallelForCards;

        protected global::System.Web.UI.WebControls.DropDownList cmbCards;

        protected global::System.Web.UI.WebControls.Label lblUp;

        protected global::System.Web.UI.WebControls.TextBox EditLimitDuration;

        protected global::AjaxControlToolkit.MaskedEditExtender EditLimitDuration_MaskedEditExtender;

        protected global::System.Web.UI.WebControls.Label lblRequire;

        protected global::System.Web.UI.WebControls.DropDownList cmbEmployee;

        protected global::System.Web.UI.WebControls.Button showModalPopup;

        protected global::System.Web.UI.WebControls.DropDownList cmbSection;

        protected global::WorkFlows.Web.UC.DatePicker EditStartDate;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdParallelApprove;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divParallelForSection;

        protected global::System.Web.UI.WebControls.DropDownList ddlSection;

        protected global::System.Web.UI.WebControls.DropDownList ddlEmpNo;

        protected global::System.Web.UI.WebControls.Button btnSelectEmpForSection;

        protected global::WorkFlows.Web.UC.DatePicker EditStartDateSection;

        protected global::System.Web.UI.WebControls.Label lblError2;

        protected global::System.Web.UI.WebControls.Button btnSaveSectionParallelApprove;

        protected global::WorkFlows.Tools.Component.GridViewEx grdSectionParallelApprove;
    }
}
