/*
 * Holds branch codes and a Persian year. If unset, the list stays null and the year stays zero.
 */
using System.Collections.Generic;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsCalendarGetWithPersianYear
    {        
        public List<int> BranchCodes { get; set; }
        public int PersianYear { get; set; }
    }
}
