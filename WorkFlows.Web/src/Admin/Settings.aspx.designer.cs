namespace WorkFlows.Web.Admin
{
    public partial class Settings
    {
        protected global::System.Web.UI.WebControls.TextBox EditTolerance;
        protected global::AjaxControlToolkit.MaskedEditExtender EditTolerance_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox EditLimitMonthShowDaily;
        protected global::System.Web.UI.WebControls.CheckBox Chb_WFRequestMandeControl;
        protected global::System.Web.UI.WebControls.TextBox EditEzMaxDays;
        protected global::System.Web.UI.WebControls.RangeValidator Range1;
        protected global::System.Web.UI.WebControls.CheckBox Chb_OverDurationIsMandatory;
        protected global::System.Web.UI.WebControls.CheckBox Chb_ShowRemainKardex;
        protected global::System.Web.UI.WebControls.CheckBox Chb_EZChangeByManager;
        protected global::System.Web.UI.WebControls.CheckBox Chb_ShowRemainKardex0;
        protected global::System.Web.UI.WebControls.CheckBox Chb_WF_SMor_Duration_Need;
        protected global::System.Web.UI.WebControls.CheckBox chbParallelApprove;
        protected global::System.Web.UI.WebControls.Label lblStartDayNumber;
        protected global::System.Web.UI.WebControls.RadioButton rbExpireDay;
        protected global::System.Web.UI.WebControls.TextBox EditExpireDay;
        protected global::System.Web.UI.WebControls.RadioButton rbInCurrentMonth;
        protected global::System.Web.UI.WebControls.TextBox EditInCurrentMonth;
        protected global::System.Web.UI.WebControls.RadioButton rbMonthDay;
        protected global::System.Web.UI.WebControls.TextBox EditMonthDay;
        protected global::System.Web.UI.WebControls.Image imgLogo;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadControl;
        protected global::System.Web.UI.WebControls.Label lblErrLogo;
        protected global::System.Web.UI.WebControls.CheckBox Chb_WFHasMisionTools;
        protected global::System.Web.UI.WebControls.CheckBox Chb_WFHasMisionTamin;
        protected global::System.Web.UI.WebControls.CheckBox Chb_WFHasTimeInMisionDaily;
        protected global::System.Web.UI.WebControls.CheckBox Chb_ResCount1;
        protected global::System.Web.UI.WebControls.TextBox txt_ResCount1;
        protected global::System.Web.UI.WebControls.CheckBox Chb_ResCount2;
        protected global::System.Web.UI.WebControls.TextBox txt_ResCount2;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.Button BtnSave;
        protected global::System.Web.UI.WebControls.Button btnUploadLogo;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdDailyRequest;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdTimeRequest;
    }
}
