namespace WorkFlows.Web.Employee.UC
{
    public partial class InOutTypeCorrectionRequest
    {
        protected SelectDataFile ucSelectDataFile;
        protected global::System.Web.UI.WebControls.Label lblParallelApprove;
        protected global::WorkFlows.Web.UC.DatePicker EditRequestDate;
        protected global::System.Web.UI.WebControls.Label lbl_SubmittedDate;
        protected global::System.Web.UI.WebControls.TextBox EditStartTime;
        protected global::AjaxControlToolkit.MaskedEditExtender EditStartTime_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator6;
        protected global::System.Web.UI.WebControls.Button BtnSowHours;
        protected global::System.Web.UI.WebControls.Label lblDuration;
        protected global::System.Web.UI.WebControls.TextBox EditDuration;
        protected global::AjaxControlToolkit.MaskedEditExtender EditDuration_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator EditDuration_MaskedEditValidator;
        protected global::System.Web.UI.WebControls.Label lblEndTime;
        protected global::System.Web.UI.WebControls.TextBox Edit_Description;
        protected global::System.Web.UI.WebControls.Label lblEmpNo;
        protected global::System.Web.UI.WebControls.DropDownList EditEmpNo;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.Button BtnDelete;
        protected global::System.Web.UI.WebControls.Button BtnOk;
        protected global::System.Web.UI.WebControls.Button BtnCancel;
    }
}
