/*
 * A report model that adds a report kind from ReportsType3Enum and two yes-or-no options. The
 * empty constructor leaves them at the enum's zero value and false.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class HourlyContractEmployeesReportModel : BaseReportModel
    {
        public HourlyContractEmployeesReportModel()
        {
        }

        public ReportsType3Enum ReportType { get; set; }

        public bool BreakfastLunchDinnerOptional { get; set; }
        public bool GroupingBySection { get; set; }
    }
        
}
