namespace Dalnoro.Web.Models
{
    public class EmployeePeldaviaManagementModel
    {
        /// <summary>
        /// Only changed rows are posted back as JSON; EmployeePeldaviaForAll carries a value meant for
        /// all employees.
        /// </summary>
        public string ChangedDataInJsonFormat { get; set; }
        public string GridViewFilteringString { get; set; }
        public EmployeePeldaviaModel EmployeePeldaviaForAll { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
