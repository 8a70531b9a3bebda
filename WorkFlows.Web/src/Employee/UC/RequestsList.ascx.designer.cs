namespace WorkFlows.Web.Employee.UC
{
    public partial class RequestsList
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Pnl_Container;
        protected global::System.Web.UI.WebControls.PlaceHolder PH_Container;
        protected global::System.Web.UI.WebControls.HiddenField hdnReq4Moveup;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trRequestState;
        protected global::System.Web.UI.WebControls.DropDownList ddlRequestState;
        protected global::System.Web.UI.WebControls.Literal ltlCount;
        protected global::System.Web.UI.WebControls.Literal ltlRemoved;
        protected global::System.Web.UI.WebControls.DropDownList EditOperation;
        protected global::System.Web.UI.WebControls.DropDownList EditSections;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdFromDate;
        protected global::WorkFlows.Web.UC.DatePicker EditFromDate;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdToDate;
        protected global::WorkFlows.Web.UC.DatePicker EditToDate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tdAction;
        protected global::System.Web.UI.WebControls.Button BtnSave;
        protected global::System.Web.UI.WebControls.TextBox EditEmpInfo;
        protected global::System.Web.UI.WebControls.ImageButton BtnSearchEmp;
        protected global::System.Web.UI.WebControls.RadioButtonList rbIsDay;
        protected global::System.Web.UI.WebControls.Button BtnShowChart;
        protected global::System.Web.UI.WebControls.HiddenField HdnSelectedRequest;
        protected global::System.Web.UI.WebControls.HiddenField HdnStateRequest;
        protected global::WorkFlows.Tools.Component.GridViewEx GrdList;
    }
}
