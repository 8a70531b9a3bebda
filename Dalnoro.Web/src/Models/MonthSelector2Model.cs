/*
 * Holds a year, a start month and an end month as integers, each tagged RequiredValidation,
 * ColumnName and ClientInteger. ColumnName gives the short labels Year, From and Until rather than
 * the prefixed property names.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class MonthSelector2Model
    {
        [ClientInteger]
        [RequiredValidation("")]
        [ColumnName("Year")]
        public int MonthSelector2Year { get; set; }

        [ClientInteger]
        [RequiredValidation("")]
        [ColumnName("From")]
        public int MonthSelector2StartMonth { get; set; }

        [RequiredValidation("")]
        [ColumnName("Until")]
        [ClientInteger]
        public int MonthSelector2EndMonth { get; set; }
    }
}
