namespace WorkFlows.Web.Admin
{
    public partial class LimitManager
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PnlprogrammaticPopup;
        protected global::System.Web.UI.WebControls.Panel Panel6;
        protected global::System.Web.UI.WebControls.Panel Panel7;
        protected global::System.Web.UI.WebControls.ImageButton BtnExit;
        protected global::System.Web.UI.WebControls.Panel panSearchEmployee;
        protected global::WorkFlows.Web.UC.SearchEmp UC_SearchEmp1;
        protected global::System.Web.UI.WebControls.Label lblSec;
        protected global::System.Web.UI.WebControls.DropDownList Edit_Rade;
        protected global::System.Web.UI.WebControls.Label lblCurrentManager;
        protected global::System.Web.UI.WebControls.CheckBox chbSetManager;
        protected global::System.Web.UI.WebControls.CheckBox chbSetConferment;
        protected global::System.Web.UI.WebControls.DropDownList Edit_EmpManager;
        protected global::System.Web.UI.WebControls.Button showModalPopup;
        protected global::System.Web.UI.WebControls.Label lblManagerRequestInfo;
        protected global::System.Web.UI.WebControls.Label lblSectionBoudget1;
        protected global::System.Web.UI.WebControls.TextBox Edit_MaxOverTimePerSection;
        protected global::System.Web.UI.WebControls.Label lblSectionBoudget2;
        protected global::System.Web.UI.WebControls.CheckBox chbSetNiabati;
        protected global::System.Web.UI.WebControls.CheckBox chbPrintAccess;
        protected global::WorkFlows.Web.Admin.UC.ucLimitManager ucLimitManager1;
        protected global::System.Web.UI.WebControls.Button Btn_Save;
        protected global::System.Web.UI.WebControls.Button BtnCancel;
        protected global::System.Web.UI.WebControls.Button Btn_SaveAll;
        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
