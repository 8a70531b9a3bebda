namespace WorkFlows.Web
{
    public partial class PrintViewer
    {
        protected global::System.Web.UI.WebControls.DropDownList EditOperation;

        protected global::System.Web.UI.WebControls.TextBox EditEmpInfo;

        protected global::System.Web.UI.WebControls.ImageButton BtnSearchEmp;

        protected global::System.Web.UI.WebControls.DropDownList EditSections;

        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;

        protected global::WorkFlows.Web.UC.DatePicker EditToDate;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdList;
    }
}
