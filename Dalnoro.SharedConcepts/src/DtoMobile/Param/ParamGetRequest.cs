/*
 * Filters for a request query: an employee number, an optional date range, a final-approval state
 * and an action list. It also holds paging and sorting over RequestSortEnum and a free-text search
 * string.
 */
using System;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DtoMobile.Paging;
using Dalnoro.SharedConcepts.DtoMobile.SortEnum;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.SharedConcepts.DtoMobile.Param
{
    public class ParamGetRequest
    {
        /// <summary>
        /// A new instance starts with IsDaily null, so the daily filter is unset, and IsVicarious
        /// set to true.
        /// </summary>
        public ParamGetRequest()
        {
            IsDaily = null;
            IsVicarious = true;
        }
        public int EmpNo { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public FinalApprovedEnum? FinalApproved { get; set; }

        public List<ActionEnum> ActionList { get; set; }

        public PagingInfo<RequestSortEnum> PagingInfo { get; set; }

        public string GSearch { get; set; }
        public bool? IsDaily { get; set; }
        public bool? IsVicarious { get; set; }
    }
}
