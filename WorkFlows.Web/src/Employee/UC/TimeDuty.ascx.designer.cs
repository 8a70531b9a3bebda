namespace WorkFlows.Web.Employee.UC
{
    public partial class TimeDuty
    {
        protected global::WorkFlows.Web.Employee.UC.SelectDataFile ucSelectDataFile;
        protected global::System.Web.UI.WebControls.Label lblParallelApprove;
        protected global::System.Web.UI.WebControls.DropDownList EditCards;
        protected global::System.Web.UI.WebControls.Label lbl_SubmittedDate;
        protected global::WorkFlows.Web.UC.DatePicker EditRequestDate;
        protected global::System.Web.UI.WebControls.TextBox EditStartTime;
        protected global::AjaxControlToolkit.MaskedEditExtender EditStartTime_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator6;
        protected global::System.Web.UI.WebControls.Button BtnSowHours;
        protected global::System.Web.UI.WebControls.TextBox EditDuration;
        protected global::AjaxControlToolkit.MaskedEditExtender EditDuration_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator EditDuration_MaskedEditValidator;
        protected global::System.Web.UI.WebControls.TextBox EditEndTime;
        protected global::AjaxControlToolkit.MaskedEditExtender EditEndTime_MaskedEditExtender;
        protected global::AjaxControlToolkit.MaskedEditValidator EditEndTime_MaskedEditValidator;
        protected global::System.Web.UI.WebControls.Label lblEndTime;
        protected global::System.Web.UI.WebControls.TextBox EditTransferCost;
        protected global::System.Web.UI.WebControls.CompareValidator cv;
        protected global::AjaxControlToolkit.MaskedEditExtender EditTransferCost_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.DropDownList EditDeviceWent;
        protected global::System.Web.UI.WebControls.DropDownList EditDeviceBack;
        protected global::System.Web.UI.WebControls.TextBox Edit_Description;
        protected global::System.Web.UI.WebControls.Label lblEmpNo0;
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
        protected global::WorkFlows.Web.Employee.UC.Taker Taker1;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.Button BtnDelete;
        protected global::System.Web.UI.WebControls.Button BtnOk;
        protected global::System.Web.UI.WebControls.Button BtnCancel;
        protected global::System.Web.UI.WebControls.Label lblTolerance;
    }
}
