/*
 * Carries log data file filter criteria as a data contract. It holds id, employee, user and
 * application lists, a nullable int date range, and Old/New nullable flag pairs for time, status,
 * duration and previous day.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract()]
    public class LogDataFileFilter
    {
        [DataMember()]
        public List<long> Ids { get; set; }
        [DataMember()]
        public List<long> EmployeeNumbers { get; set; }
        /// <summary>
        /// UserIds holds Guids, while the other id lists hold numbers.
        /// </summary>
        [DataMember()]
        public List<Guid> UserIds { get; set; }
        [DataMember()]
        public List<int> ApplicationIds { get; set; }
        [DataMember()]
        public Nullable<int> IoDateFrom { get; set; }
        [DataMember()]
        public Nullable<int> IoDateTo { get; set; }

        /// <summary>
        /// Each Old/New member of a pair is its own nullable bool, so one side can be set while its
        /// partner stays unset.
        /// </summary>
        [DataMember()]
        public Nullable<bool> OldTimeNullStatus { get; set; }
        [DataMember()]
        public Nullable<bool> NewTimeNullStatus { get; set; }

        [DataMember()]
        public Nullable<bool> OldStatusNullStatus { get; set; }
        [DataMember()]
        public Nullable<bool> NewStatusNullStatus { get; set; }

        [DataMember()]
        public Nullable<bool> OldDurationNullStatus { get; set; }
        [DataMember()]
        public Nullable<bool> NewDurationNullStatus { get; set; }

        [DataMember()]
        public Nullable<bool> OldPrevDayNullStatus { get; set; }
        [DataMember()]
        public Nullable<bool> NewPrevDayNullStatus { get; set; }
    }
}
