/*
 * Groups what a MorMam kardex page needs: the MorMam model, a grid, the shown employee, a page
 * number, date and remaining-kardex strings, and employee totals.
 */
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Models
{
    public class MorMamKardexManagementModel
    {
        public MorMamModel MorMamModel { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
        public DtoEmployeeSummaryInformation Employee { get; set; }

        public int Page { get; set; }
        public string MmDate { get; set; }

        public string PreviousYearRemainKardex { get; set; }
        
        /// <summary>
        /// Bound under the column name ScrollingSorting, not its property name, and nullable so it
        /// can be left unset.
        /// </summary>
        [ColumnName("ScrollingSorting")]
        public int? SortingType { get; set; }

        /// <summary>
        /// The total is kept both as a number and as a ready-made string.
        /// </summary>
        public int TotalEmployeesCount { get; set; }
        public string TotalEmployeesCountString { get; set; }
    }
}
