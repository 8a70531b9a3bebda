/*
 * Holds branch codes and a Persian year, month and day as separate integers. Nothing here checks
 * their ranges, and unset values are zero.
 */
using System.Collections.Generic;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsCalendarGetDayStatus
    {        
        public List<int> BranchCodes { get; set; }
        public int PersianYear { get; set; }
        public int PersianMonth { get; set; }
        public int PersianDay { get; set; }
    }
}
