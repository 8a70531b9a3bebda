namespace WorkFlows.Web.Employee.UC
{
    public partial class OvertimeRequest
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnDuration;
        protected global::System.Web.UI.WebControls.Label lblParallelApprove;
        protected global::System.Web.UI.WebControls.Label lbl_SubmittedDate;
        protected global::System.Web.UI.WebControls.DropDownList EditEzReason;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::WorkFlows.Web.UC.DatePicker EditStartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::WorkFlows.Web.UC.DatePicker EditEndDate;
        protected global::System.Web.UI.WebControls.Label lblOverTime;
        protected global::System.Web.UI.WebControls.TextBox EditOverTime;
        protected global::AjaxControlToolkit.MaskedEditExtender EditOverTime_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator5;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDailyOverType;
        protected global::System.Web.UI.WebControls.TextBox EditPrevTime;
        protected global::AjaxControlToolkit.MaskedEditExtender EditPrevTime_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator6;
        protected global::System.Web.UI.WebControls.TextBox EditAfterTime;
        protected global::AjaxControlToolkit.MaskedEditExtender EditAfterTime_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator7;
        protected global::System.Web.UI.WebControls.TextBox EditDescription;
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
        protected global::System.Web.UI.WebControls.Label lblWarning;
        protected global::System.Web.UI.WebControls.Label lblCountInfo;
        protected global::System.Web.UI.WebControls.Label lblCountMonthInfo;
    }
}
