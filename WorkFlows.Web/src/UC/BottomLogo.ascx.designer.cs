namespace WorkFlows.Web.UC
{
    public partial class BottomLogo
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ver;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl appSerial;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl errorMsg;

        protected global::System.Web.UI.WebControls.Label lblDateTime;
    }
}
