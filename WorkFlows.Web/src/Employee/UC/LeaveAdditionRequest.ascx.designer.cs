namespace WorkFlows.Web.Employee.UC
{
    public partial class LeaveAdditionRequest
    {
        protected global::System.Web.UI.WebControls.Label lblParallelApprove;
        protected global::WorkFlows.Web.UC.DatePicker EditRequestDate;
        protected global::System.Web.UI.WebControls.Label lbl_SubmittedDate;
        protected global::System.Web.UI.WebControls.TextBox Edit_SIncDec;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::System.Web.UI.WebControls.TextBox Edit_SIncDec_Day;
        protected global::System.Web.UI.WebControls.TextBox EditDescription;
        protected global::System.Web.UI.WebControls.Label lblEmpNo;
        protected global::System.Web.UI.WebControls.DropDownList EditEmpNo;
        protected global::System.Web.UI.WebControls.LinkButton showModalPopup;
        protected global::System.Web.UI.WebControls.Button hiddenTargetControlForModalPopup;
        protected global::AjaxControlToolkit.ModalPopupExtender programmaticModalPopup;
        protected global::System.Web.UI.WebControls.Panel programmaticPopup;
        protected global::System.Web.UI.WebControls.Panel programmaticPopupDragHandle;
        protected global::System.Web.UI.WebControls.LinkButton btnCheckAll;
        protected global::System.Web.UI.WebControls.LinkButton btnRevers;
        protected global::System.Web.UI.WebControls.Panel Container;
        protected global::System.Web.UI.WebControls.CheckBoxList EditGroupEmpNo;
        protected global::System.Web.UI.WebControls.LinkButton BtnGroupOk;
        protected global::System.Web.UI.WebControls.LinkButton BtnGroupCancel;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.Button BtnCancel;
        protected global::System.Web.UI.WebControls.Button BtnDelete;
        protected global::System.Web.UI.WebControls.Button BtnOk;
    }
}
