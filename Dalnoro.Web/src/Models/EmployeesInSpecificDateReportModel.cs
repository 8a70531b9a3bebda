/*
 * A report model that adds nothing to BaseReportModel, so its inputs all come from the base.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class EmployeesInSpecificDateReportModel : BaseReportModel
    {
        public EmployeesInSpecificDateReportModel()
        {
        }
    }
}
