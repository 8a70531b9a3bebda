namespace WorkFlows.Web.Admin
{
    public partial class EmpRoleAccess
    {
        protected global::System.Web.UI.WebControls.Label lblCaption;
        protected global::System.Web.UI.WebControls.Label lblRoleName;
        protected global::System.Web.UI.WebControls.DropDownList Cmb_WFEmployeeRole;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblConfig;
        protected global::System.Web.UI.WebControls.CheckBox Chb_JustShift;
        protected global::System.Web.UI.WebControls.CheckBox ChbIsShowRequest;
        protected global::System.Web.UI.WebControls.CheckBox ChbIsShowOvers;
        protected global::System.Web.UI.WebControls.TextBox Txt_DayCount;
        protected global::AjaxControlToolkit.MaskedEditExtender Txt_DayCount_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.CheckBox ChbIsShowReview;
        protected global::WorkFlows.Web.UC.DatePicker EditStartDate;
        protected global::WorkFlows.Web.UC.DatePicker EditEndDate;
        protected global::System.Web.UI.WebControls.CheckBoxList CHL_Actions;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.Button BtnSave;
        protected global::System.Web.UI.WebControls.RadioButtonList rblAccessDomain;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSection;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox EditSecNo;
        protected global::System.Web.UI.WebControls.TextBox EditSecTitle;
        protected global::System.Web.UI.WebControls.ImageButton divSection_BtnSearchUnEmp;
        protected global::System.Web.UI.WebControls.TextBox EditSecNo1;
        protected global::System.Web.UI.WebControls.TextBox EditSecTitle1;
        protected global::System.Web.UI.WebControls.ImageButton divSection_BtnSearchEmp;
        protected global::WorkFlows.Tools.Component.GridViewEx divSection_GrdFreeSections;
        protected global::System.Web.UI.WebControls.ImageButton divSection_btnAdd;
        protected global::System.Web.UI.WebControls.ImageButton divSection_BtnDel;
        protected global::WorkFlows.Tools.Component.GridViewEx divSection_GrdUnFreeSections;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEmployee;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox EditEmpNo;
        protected global::System.Web.UI.WebControls.TextBox EditName;
        protected global::System.Web.UI.WebControls.TextBox EditFamily;
        protected global::System.Web.UI.WebControls.TextBox EditSection;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.TextBox EditEmpNo1;
        protected global::System.Web.UI.WebControls.TextBox EditName1;
        protected global::System.Web.UI.WebControls.TextBox EditFamily1;
        protected global::System.Web.UI.WebControls.TextBox EditSection1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
        protected global::WorkFlows.Tools.Component.GridViewEx divEmployee_GrdEmployees;
        protected global::System.Web.UI.WebControls.ImageButton divEmployee_btnAdd;
        protected global::System.Web.UI.WebControls.ImageButton divEmployee_btnDel;
        protected global::WorkFlows.Tools.Component.GridViewEx divEmployee_GrdSelectedEmployees;
    }
}
