/*
 * A report model that adds one required integer Year, bound to the Year column. The empty
 * constructor leaves it at 0.
 */
using Support;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class YearlyOperationKarkardReportModel : BaseReportModel
    {
        public YearlyOperationKarkardReportModel()
        {
        }
        [ClientInteger]
        [ColumnName("Year")]
        [RequiredValidation("")]
        public int Year { get; set; }
    }
}
