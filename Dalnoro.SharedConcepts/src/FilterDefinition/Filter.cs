/*
 * Six data-contract classes hold optional query criteria, and none of them has any behavior of its
 * own. Every class is marked [DataContract] and every property [DataMember], so these properties
 * are the only ones serialized, and a member that is not sent arrives as its default. No property
 * has an initializer, so a new instance holds null lists rather than empty ones, and readers must
 * test for null before iterating. Range criteria come as From/To pairs of nullable values, and
 * either end may stay null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// The date bounds here are plain nullable ints, not DateTime. How they are encoded is up to
    /// whoever builds and reads the filter, and the class checks no ordering between From and To.
    /// </summary>
    [DataContract]
    public class MorMamFilter
    {
        [DataMember]
        public List<long> RefNumbers { get; set; }

        [DataMember]
        public List<long> EmployeeNumbers { get; set; }

        [DataMember]
        public long? EmployeeNumberLike { get; set; }

        [DataMember]
        public int? StartDateFrom { get; set; }

        [DataMember]
        public int? StartDateTo { get; set; }

        [DataMember]
        public int? EndDateFrom { get; set; }

        [DataMember]
        public int? EndDateTo { get; set; }

        /// <summary>
        /// As a bool? this carries three states, so an unset value stays distinct from an explicit
        /// false.
        /// </summary>
        [DataMember]
        public bool? EndDateIsNull { get; set; }

        [DataMember]
        public int? DailyOverlapDateFrom { get; set; }

        [DataMember]
        public int? DailyOverlapDateTo { get; set; }
        
        [DataMember]
        public int? HourlyOverlapDateFrom { get; set; }

        [DataMember]
        public int? HourlyOverlapDateTo { get; set; }

        [DataMember]
        public int? IssueDateFrom { get; set; }

        [DataMember]
        public int? IssueDateTo { get; set; }

        [DataMember]
        public List<Int16> MorMamTypes { get; set; }

        [DataMember]
        public List<Int16> MorMamIncTypes { get; set; }

        [DataMember]
        public List<Guid> UserIds { get; set; }
    }

    /// <summary>
    /// Unlike MorMamFilter, its issue and visit bounds are DateTime? values, so the serializer
    /// carries them as date-times rather than ints.
    /// </summary>
    [DataContract]
    public class VisitorFilter
    {
        [DataMember]
        public List<Int32> Ids { get; set; }

        [DataMember]
        public DateTime? IssueDateFrom { get; set; }

        [DataMember]
        public DateTime? IssueDateTo { get; set; }

        [DataMember]
        public List<long> VisitCardNumbers { get; set; }
        
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
        
        [DataMember]
        public long? VisitCardNumberLike { get; set; }

        [DataMember]
        public bool? VisitDateIsNull { get; set; }
        
        [DataMember]
        public DateTime? VisitDateFrom { get; set; }
        
        [DataMember]
        public DateTime? VisitDateTo { get; set; }

        [DataMember]
        public List<Int32> MealCodes { get; set; }

        [DataMember]
        public List<Int32> RestCodes { get; set; }

        [DataMember]
        public List<Int32> TermCodes { get; set; }

        [DataMember]
        public bool? IsDelivered { get; set; }

        /// <summary>
        /// A string is already a reference type, so it needs no ? to be left null when unset.
        /// </summary>
        [DataMember]
        public string TitleLike { get; set; }

        [DataMember]
        public List<long> Mehman_Card_No { get; set; }
    }

    [DataContract]
    public class DailyWorkFilter
    {
        /// <summary>
        /// Each property carries [DataMember], so the data contract serializer writes these values
        /// and they arrive set on the other side of a WCF call.
        /// </summary>
        [DataMember]
        public List<Int32> Ids { get; set; }
        /// <summary>
        /// DateFrom and DateTo are independent nullables, and nothing here requires DateFrom to
        /// come before DateTo.
        /// </summary>
        [DataMember]
        public int? DateFrom { get; set; }
        [DataMember]
        public int? DateTo { get; set; }
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
    }

    [DataContract]
    public class HandworkFilter
    {
        [DataMember]
        public List<Int32> Ids { get; set; } 

        [DataMember]
        public List<long> EmployeeNumbers { get; set; }

        [DataMember]
        public long? EmployeeNumberLike { get; set; }

        /// <summary>
        /// The year-month bounds are nullable ints whose layout this class does not define.
        /// </summary>
        [DataMember]
        public int? YearMonthFrom { get; set; }

        [DataMember]
        public int? YearMonthTo { get; set; }
    }

    [DataContract]
    public class KarkardFilter
    {
        /// <summary>
        /// As in DailyWorkFilter, these properties carry [DataMember], so the data contract
        /// serializer includes them and the receiver gets every field as sent.
        /// </summary>
        [DataMember]
        public List<Int32> Ids { get; set; }

        [DataMember]
        public int? YearMonthFrom { get; set; }

        [DataMember]
        public int? YearMonthTo { get; set; }

        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
    }

    /// <summary>
    /// Codes and CodeLike are separate members, and the class sets no rule on whether both may be
    /// filled at once.
    /// </summary>
    [DataContract]
    public class SampleFilter
    {
        [DataMember]
        public List<Int32> Codes { get; set; } 

        [DataMember]
        public int? CodeLike { get; set; }

        [DataMember]
        public string Title { get; set; }
    }
}
