namespace WorkFlows.Web.Admin
{
    public partial class ChangeEmployeesPassword
    {
        protected global::WorkFlows.Web.Admin.UC.ChangeEmployeesPassword ChangeEmployeesPassword1;
    }
}
