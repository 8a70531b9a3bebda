namespace WorkFlows.Web.Admin
{
    public partial class SetPermission
    {
        protected global::WorkFlows.Tools.Component.GridViewEx GrdAction;
    }
}
