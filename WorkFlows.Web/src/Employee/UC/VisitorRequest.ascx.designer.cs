namespace WorkFlows.Web.Employee.UC
{
    public partial class VisitorRequest
    {
        protected global::System.Web.UI.WebControls.Label lblParallelApprove;
        protected global::System.Web.UI.WebControls.Label lbl_SubmittedDate;
        protected global::WorkFlows.Web.UC.DatePicker EditRequestDate;
        protected global::System.Web.UI.WebControls.TextBox EditStartTime;
        protected global::System.Web.UI.WebControls.TextBox EditDuration;
        protected global::System.Web.UI.WebControls.Label lblEndTime;
        protected global::System.Web.UI.WebControls.TextBox EditEndTime;
        protected global::System.Web.UI.WebControls.Label lblEndTime_Shift;
        protected global::System.Web.UI.WebControls.TextBox Edit_FullName;
        protected global::System.Web.UI.WebControls.TextBox Edit_NationalId;
        protected global::System.Web.UI.WebControls.TextBox Edit_Mobile;
        protected global::System.Web.UI.WebControls.TextBox Edit_GuestCount;
        protected global::System.Web.UI.WebControls.TextBox Edit_ReserveText1;
        protected global::System.Web.UI.WebControls.TextBox Edit_Description;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTerm1;
        protected global::System.Web.UI.WebControls.DropDownList EditTermCode1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdRestTitle1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdRestCode1;
        protected global::System.Web.UI.WebControls.DropDownList EditRestCode1;
        protected global::System.Web.UI.WebControls.DropDownList EditMealCode1;
        protected global::System.Web.UI.WebControls.TextBox Edit_NumberOfFish1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTerm2;
        protected global::System.Web.UI.WebControls.DropDownList EditTermCode2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdRestTitle2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdRestCode2;
        protected global::System.Web.UI.WebControls.DropDownList EditRestCode2;
        protected global::System.Web.UI.WebControls.DropDownList EditMealCode2;
        protected global::System.Web.UI.WebControls.TextBox Edit_NumberOfFish2;
        protected global::System.Web.UI.WebControls.Label lblErr;
        protected global::System.Web.UI.WebControls.Button BtnOK;
        protected global::System.Web.UI.WebControls.Button BtnDelete;
        protected global::System.Web.UI.WebControls.Button BtnCancel;
    }
}
