namespace WorkFlows.Web.Admin
{
    public partial class InsertManagers
    {
        protected global::WorkFlows.Web.Admin.UC.InsertManagers InsertManagers1;
    }
}
