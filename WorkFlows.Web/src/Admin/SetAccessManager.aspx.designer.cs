namespace WorkFlows.Web.Admin
{
    public partial class SetAccessManager
    {
        protected global::System.Web.UI.WebControls.TreeView TRVOrgChart;
    }
}
