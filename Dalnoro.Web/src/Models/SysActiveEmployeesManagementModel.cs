/*
 * Bundles a grid view model and changed data as a JSON string with two integer counts,
 * InactiveWorkingCount and ActiveDeactivateWorkCount.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class SysActiveEmployeesManagementModel
    {
        public string ChangedDataInJsonFormat { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public int InactiveWorkingCount { get; set; }

        public int ActiveDeactivateWorkCount { get; set; }
    }
}
