/*
 * Query parameters for a manager's request list. They cover an approval state, section and
 * card-type id lists, an optional daily flag and start date, and a text filter. Paging here is a
 * flat page number and size rather than PagingInfo, with one sort key and a direction.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DtoMobile.SortEnum;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.SharedConcepts.DtoMobile.Param
{
    public class ParamGetRequestByManager
    {
        [DataMember]
        public ApproveStateEnum ApproveState { get; set; }
        [DataMember]
        public int PageNumber { get; set; }
        /// <summary>
        /// A new instance asks for 20 rows per page, sorts by SubmittingDate, and has Ascending
        /// false.
        /// </summary>
        [DataMember]
        public int PageSize { get; set; } = 20;
        [DataMember]
        public List<int> Sections { get; set; }
        [DataMember]
        public List<int> CardTypes { get; set; }
        [DataMember]
        public bool? IsDaily { get; set; }
        [DataMember]
        public DateTime? StartDate { get; set; }
        [DataMember]
        public string Filter { get; set; }
        [DataMember]
        public RequestSortEnum Sort { get; set; } = RequestSortEnum.SubmittingDate;
        [DataMember]
        public bool Ascending { get; set; }
    }
}
