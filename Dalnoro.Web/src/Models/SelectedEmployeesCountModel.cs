/*
 * Describes a personnel selection: a general selecting mode plus JSON lists and filter strings for
 * employees and groups, JSON for employee types and SecNo values, hourly-contract flags and five
 * special group values.
 */
namespace Dalnoro.Web.Models
{
    public class SelectedEmployeesCountModel
    {
        public GeneralSelectingPersonnelsEnum GeneralSelectingPersonnelsEnum { get; set; }
        public string SelectedEmployeesInJsonFormat { get; set; }
        public string SelectedEmployeesFiltering { get; set; }
        public string SelectedGroupsInJsonFormat { get; set; }
        public string SelectedGroupsFiltering { get; set; }
        public string SelectedEmpTypesInJsonFormat { get; set; }
        public string SelectedSecNoInJsonFormat { get; set; }
        /// <summary>
        /// When not set, the hourly contract flags stay false and the special group values stay 0.
        /// </summary>
        public bool ContainsHourlyContractEmployees { get; set; } = false;
        public bool OnlyHourlyContractEmployees { get; set; } = false;
        public int SpecialGroupValue1 { get; set; } = 0;
        public int SpecialGroupValue2 { get; set; } = 0;
        public int SpecialGroupValue3 { get; set; } = 0;
        public int SpecialGroupValue4 { get; set; } = 0;
        public int SpecialGroupValue5 { get; set; } = 0;
    }
}
