namespace WorkFlows.Web
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::WorkFlows.Web.UC.Login login1;
        protected global::WorkFlows.Web.UC.BottomLogo bottomlogo1;
    }
}
