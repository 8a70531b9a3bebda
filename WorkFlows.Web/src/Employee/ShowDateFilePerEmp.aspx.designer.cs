namespace WorkFlows.Web.Employee
{
    public partial class ShowDateFilePerEmp
    {
        protected global::System.Web.UI.WebControls.Label LblReqCaption;

        protected global::System.Web.UI.WebControls.DropDownList EditSections;

        protected global::WorkFlows.Web.UC.DatePicker Edit_Date;

        protected global::System.Web.UI.WebControls.Button BtnShow;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnValues;

        protected global::System.Web.UI.WebControls.Button btnExportToExcel;

        protected global::WorkFlows.Tools.Component.GridViewEx GrdShowDataFile;
    }
}
