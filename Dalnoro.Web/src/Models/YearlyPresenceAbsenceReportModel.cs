/*
 * A report model that adds one required integer Year, bound to the Year column. The empty
 * constructor leaves it at 0.
 */
using Support;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class YearlyPresenceAbsenceReportModel : BaseReportModel
    {
        public YearlyPresenceAbsenceReportModel()
        {
        }
        [RequiredValidation("")]
        [ClientInteger]
        [ColumnName("Year")]
        public int Year { get; set; }
    }
    
}
