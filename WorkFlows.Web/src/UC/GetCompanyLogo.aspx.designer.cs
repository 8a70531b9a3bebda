namespace WorkFlows.Web.UC
{
    public partial class GetCompanyLogo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
