namespace WorkFlows.Web.Employee
{
    public partial class InOutTypeCorrectionRequest
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PnlprogrammaticPopup;

        protected global::System.Web.UI.WebControls.Label LblDesc;

        protected global::WorkFlows.Web.Employee.UC.InOutTypeCorrectionRequest InOutTypeCorrectionRequest1;

        protected global::WorkFlows.Web.Employee.UC.Requests Requests1;
    }
}
