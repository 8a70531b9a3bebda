namespace WorkFlows.Web.Print.UC
{
    public partial class PrintTimeRequest
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivPrintTime;
        protected global::System.Web.UI.WebControls.Image imgLogoTime;
        protected global::System.Web.UI.WebControls.Label lblTimeTitle;
        protected global::System.Web.UI.WebControls.Label lblTimeSubmitDate;
        protected global::System.Web.UI.WebControls.Label lblTimeRequestId;
        protected global::System.Web.UI.WebControls.Label lblTimeCompnay;
        protected global::System.Web.UI.WebControls.Label lblTimeSection;
        protected global::System.Web.UI.WebControls.Label lblTimeStartDate;
        protected global::System.Web.UI.WebControls.Label lblTimeStart;
        protected global::System.Web.UI.WebControls.Label lblTimeDuration;
        protected global::System.Web.UI.WebControls.Label lblTimeDescription;
        protected global::System.Web.UI.WebControls.Label lblTimeEmpFullName;
        protected global::System.Web.UI.WebControls.Image imgTimeSignatureEmp;
        protected global::System.Web.UI.WebControls.Label lblTimeApprovalTitle;
        protected global::System.Web.UI.WebControls.Label lblTimeApprovalDate;
        protected global::System.Web.UI.WebControls.Label lblTimeManagerFullName;
        protected global::System.Web.UI.WebControls.Image imgTimeSignatureManager;
    }
}
