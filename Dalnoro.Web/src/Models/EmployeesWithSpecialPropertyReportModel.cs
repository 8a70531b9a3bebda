/*
 * A report model that adds one choice, SpecialProperty, an enum from Dalnoro.Report.Base. Until it
 * is set, it holds the enum's zero value.
 */
using Dalnoro.Report.Base;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class EmployeesWithSpecialPropertyReportModel : BaseReportModel
    {
        public EmployeesWithSpecialPropertyReportModel()
        {
        }

        public EmployeeSpecialPropertyEnum SpecialProperty { get; set; }
    }
    
}
