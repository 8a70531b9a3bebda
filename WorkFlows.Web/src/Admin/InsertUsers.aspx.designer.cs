namespace WorkFlows.Web.Admin
{
    public partial class InsertUsers
    {
        protected global::WorkFlows.Web.Admin.UC.InsertUsers InsertUsers1;
    }
}
