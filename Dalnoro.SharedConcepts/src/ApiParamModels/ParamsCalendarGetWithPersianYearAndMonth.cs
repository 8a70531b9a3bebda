/*
 * Holds branch codes plus a Persian year and month as plain integers. Nothing here checks that the
 * month is in range.
 */
using System.Collections.Generic;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsCalendarGetWithPersianYearAndMonth
    {        
        public List<int> BranchCodes { get; set; }
        public int PersianYear { get; set; }
        public int PersianMonth { get; set; }
    }
}
