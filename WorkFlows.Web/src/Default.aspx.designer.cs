namespace WorkFlows.Web
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLeft;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divQuotation;
        protected global::System.Web.UI.WebControls.Repeater newsRepeater;
    }
}
