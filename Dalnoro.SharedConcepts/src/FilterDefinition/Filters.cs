/*
 * Declares data-contract classes holding optional criteria for filtering people, receptions,
 * service opinions, survey services and hospital productivity records, plus one parameter bundle
 * that pairs an opinion filter with sort and paging data. Every property is marked DataMember, so
 * DataContractSerializer writes and reads each one. The classes hold no behavior and check no
 * values, so any meaning given to a criterion comes from the code that receives them.
 */
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// The nullable Boolean properties have three states (null, true and false), so after
    /// deserialization an unset Gender or IsBlackList can be told apart from false.
    /// </summary>
    [DataContract]
    public class PersonFilter
    {
        [DataMember]
        public List<string> NationalIds { get; set; }
        [DataMember]
        public String NationalIdLike { get; set; }
        [DataMember]
        public String NameLike { get; set; }
        [DataMember]
        public String FamilyLike { get; set; }
        [DataMember]
        public String FullNameLike { get; set; }
        [DataMember]
        public Boolean? Gender { get; set; }
        [DataMember]
        public String MobileLike { get; set; }
        [DataMember]
        public Boolean? IsBlackList { get; set; }
        [DataMember]
        public String BlackListReasonLike { get; set; }
        [DataMember]
        public String GSearch { get; set; }
    }

    /// <summary>
    /// Lists, strings and nullable members arrive as null when a message omits them. The three
    /// NofAttendance values are separate properties, so any number of them may be set at once.
    /// </summary>
    [DataContract]
    public class ReceptionFilter
    {
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public DateTime? EntryDateTimeFrom { get; set; }
        [DataMember]
        public DateTime? EntryDateTimeTo { get; set; }
        [DataMember]
        public DateTime? ExitDateTimeFrom { get; set; }
        [DataMember]
        public DateTime? ExitDateTimeTo { get; set; }
        [DataMember]
        public Boolean? ExitDateTimeIsNull { get; set; }
        [DataMember]
        public List<int> EmployeeNumbers { get; set; }
        [DataMember]
        public List<int> SectionNumbers { get; set; }
        [DataMember]
        public String ReasonLike { get; set; }
        [DataMember]
        public String CompanyNameLike { get; set; }
        [DataMember]
        public String DescriptionLike { get; set; }
        [DataMember]
        public int? NofAttendanceGreaterThan { get; set; }
        [DataMember]
        public int? NofAttendanceEqual { get; set; }
        [DataMember]
        public int? NofAttendanceLessThan { get; set; }
        [DataMember]
        public Boolean? HasCar { get; set; }
        [DataMember]
        public String GSearch { get; set; }
    }

    [DataContract]
    public class ServOpinionFilter
    {
        [DataMember]
        public List<int> Ids { get; set; }
        /// <summary>
        /// The element type is long, unlike the int EmployeeNumbers list in ReceptionFilter, so a
        /// value such as 3000000000 fits here but would not deserialize into that class.
        /// </summary>
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
        [DataMember]
        public List<int> ServIds { get; set; }
        [DataMember]
        public DateTime? RegisterDateFrom { get; set; }
        [DataMember]
        public DateTime? RegisterDateTo { get; set; }
        [DataMember]
        public int? PointFrom { get; set; }
        [DataMember]
        public int? PointTo { get; set; }
    }

    [DataContract]
    public class ServOpinionSearchParams
    {
        /// <summary>
        /// Filter, Sorts and CurrentPageInfo are nested contracts serialized along with this
        /// object, and each may arrive as null.
        /// </summary>
        [DataMember]
        public ServOpinionFilter Filter { get; set; }
        [DataMember]
        public List<SortInfo<ServOpinionSortEnumeration>> Sorts { get; set; }
        [DataMember]
        public CurrentPageInfo CurrentPageInfo { get; set; }
        /// <summary>
        /// As a plain Boolean rather than a nullable one, this arrives as false, not null, when a
        /// message omits it.
        /// </summary>
        [DataMember]
        public Boolean IncludeSurveyServs { get; set; }
    }

    [DataContract]
    public class SurveyServFilter
    {
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public String Title { get; set; }
        [DataMember]
        public Boolean? SType { get; set; }
        [DataMember]
        public Boolean? IsActive { get; set; }
        /// <summary>
        /// This property is marked DataMember, so DataContract serialization carries it; a message
        /// that omits it arrives as null on the other side of a WCF call.
        /// </summary>
        [DataMember]
        public long? EmployeeNumber { get; set; }
    }


    [DataContract]
    public class HospitalProductivityFilter
    {
        [DataMember]
        public List<int> Ids { get; set; }
        /// <summary>
        /// Grade is a free string with no attribute restricting its values.
        /// </summary>
        [DataMember]
        public String Grade { get; set; }
    }
}
