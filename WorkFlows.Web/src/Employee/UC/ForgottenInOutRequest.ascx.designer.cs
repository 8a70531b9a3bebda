namespace WorkFlows.Web.Employee.UC
{
    public partial class ForgottenInOutRequest
    {
        protected global::System.Web.UI.WebControls.Label lblParallelApprove;
        protected global::WorkFlows.Web.UC.DatePicker EditForgetDate;
        protected global::System.Web.UI.WebControls.Label lbl_SubmittedDate;
        protected global::System.Web.UI.WebControls.TextBox EditTime;
        protected global::AjaxControlToolkit.MaskedEditExtender EditTime_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator5;
        protected global::System.Web.UI.WebControls.Label lblDuration;
        protected global::System.Web.UI.WebControls.TextBox EditDuration;
        protected global::AjaxControlToolkit.MaskedEditExtender EditDuration_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator EditDuration_MaskedEditValidator;
        protected global::System.Web.UI.WebControls.Label lblEndTime;
        protected global::System.Web.UI.WebControls.DropDownList EditCards;
        protected global::System.Web.UI.WebControls.TextBox Edit_Description;
        protected global::System.Web.UI.WebControls.Label lblEmpNo;
        protected global::System.Web.UI.WebControls.DropDownList EditEmpNo;
        protected global::System.Web.UI.WebControls.LinkButton showModalPopup;
        protected global::System.Web.UI.WebControls.Button hiddenTargetControlForModalPopup;
        protected global::AjaxControlToolkit.ModalPopupExtender programmaticModalPopup;
        protected global::System.Web.UI.WebControls.Panel programmaticPopup;
        protected global::System.Web.UI.WebControls.Panel programmaticPopupDragHandle;
        protected global::System.Web.UI.WebControls.Panel Container;
        protected global::System.Web.UI.WebControls.CheckBoxList EditGroupEmpNo;
        protected global::System.Web.UI.WebControls.LinkButton BtnGroupOk;
        protected global::System.Web.UI.WebControls.LinkButton BtnGroupCancel;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.Button BtnDelete;
        protected global::System.Web.UI.WebControls.Button BtnOk;
        protected global::System.Web.UI.WebControls.Button BtnCancel;
    }
}
