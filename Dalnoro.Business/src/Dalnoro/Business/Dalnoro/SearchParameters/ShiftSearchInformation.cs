/*
 * Holds paged filter and sort data for a shift search plus three boolean switches: GetShiftPart,
 * GetShiftRestPart and GetOverTime.
 */
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Business.Dalnoro.SearchParameters
{
    public class ShiftSearchInformation
    {
        public PagingData<ShiftFilter, ShiftSortEnumeration> SearchInfo { get; set; }
        public bool GetShiftPart { get; set; }
        public bool GetShiftRestPart { get; set; }
        public bool GetOverTime { get; set; }
    }
}
