/*
 * Adds one integer Year to BaseReportModel, tagged with the Support attributes RequiredValidation,
 * ColumnName and ClientInteger.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class MazadMorReportModel : BaseReportModel
    {
        [RequiredValidation("")]
        [ColumnName("Year")]
        [ClientInteger]
        public int Year { get; set; }
    }
}
