/*
 * Holds a set of optional employee search criteria as a data contract, so DataContractSerializer
 * can carry it between client and service. The class has no logic. Because no property has an
 * initializer, every criterion starts out null until a client sets it, and the code that reads it
 * decides what each one means.
 */
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Every member is a nullable value or a reference type, so a client can leave any single
    /// criterion unset.
    /// </summary>
    [DataContract]
    public class NewEmployeeFilter
    {
        /// <summary>
        /// Each DataMember has no Name or Order. The serializer therefore uses the property name as
        /// the element name and writes members in alphabetical order, so renaming any property
        /// changes the wire format for existing clients.
        /// </summary>
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
        /// <summary>
        /// Serialization keeps a null list and an empty list apart: a null list is written as nil,
        /// while an empty list is written as an element with no items.
        /// </summary>
        [DataMember]
        public List<long> NotInEmployeeNumbers { get; set; }
        [DataMember]
        public long? EmployeeNumberLike { get; set; }
        [DataMember]
        public List<long> PersonalNumbers { get; set; }
        [DataMember]
        public long? PersonalNumberLike { get; set; }
        [DataMember]
        public string NameLike { get; set; }
        [DataMember]
        public string FamilyLike { get; set; }
        [DataMember]
        public string NameFamilyLike { get; set; }
        [DataMember]
        public string FamilyNameLike { get; set; }
        [DataMember]
        public string NationalId { get; set; }
        [DataMember]
        public string NationalIdLike { get; set; }
        /// <summary>
        /// EmpDateFrom/EmpDateTo and EndDateFrom/EndDateTo are plain nullable ints. Nothing here
        /// checks that From is not greater than To, or that only one end of a range is set.
        /// </summary>
        [DataMember]
        public int? EmpDateFrom { get; set; }
        [DataMember]
        public int? EmpDateTo { get; set; }
        [DataMember]
        public int? EndDateFrom { get; set; }
        [DataMember]
        public int? EndDateTo { get; set; }
        /// <summary>
        /// This nullable flag has three states: true, false, or null when no value was given.
        /// </summary>
        [DataMember]
        public bool? EndDateHasValue { get; set; }
        /// <summary>
        /// Gender accepts any byte from 0 to 255; this class does not restrict it to particular
        /// values.
        /// </summary>
        [DataMember]
        public byte? Gender { get; set; }
        [DataMember]
        public bool? IsCut { get; set; }
        /// <summary>
        /// IsUniq holds a list of short values.
        /// </summary>
        [DataMember]
        public List<short> IsUniq { get; set; }
        [DataMember]
        public List<int> SectionNumbers { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        [DataMember]
        public List<int> EmpTypeNumbers { get; set; }
        [DataMember]
        public List<int> NotEmpTypeNumbers { get; set; }
        [DataMember]
        public string EmpTypeTitle { get; set; }
        [DataMember]
        public List<int> GradeNumbers { get; set; }
        [DataMember]
        public string GradeTitle { get; set; }
        /// <summary>
        /// PositionNumberIsNull and PositionNumbers can both be set at once, even when they
        /// contradict each other. The same holds for GroupNumberIsNull with GroupNumbers and for
        /// each SpecialGroup IsNull flag with its Ids list.
        /// </summary>
        [DataMember]
        public bool? PositionNumberIsNull { get; set; }
        [DataMember]
        public List<int> PositionNumbers { get; set; }
        [DataMember]
        public string PositionTitle { get; set; }
        [DataMember]
        public bool? GroupNumberIsNull { get; set; }
        [DataMember]
        public List<short> GroupNumbers { get; set; }
        [DataMember]
        public string GroupTitle { get; set; }
        [DataMember]
        public List<int> BranchCodes { get; set; }
        /// <summary>
        /// FixKars is a list of short values, like IsUniq, GroupNumbers and FloatingTypes.
        /// </summary>
        [DataMember]
        public List<short> FixKars { get; set; }
        [DataMember]
        public bool? SysActive { get; set; }
        [DataMember]
        public List<short> FloatingTypes { get; set; }
        /// <summary>
        /// Each of the five special groups has the same three members: a nullable IsNull flag, a
        /// short id list and a string value.
        /// </summary>
        [DataMember]
        public bool? SpecialGroup1IsNull { get; set; }
        [DataMember]
        public List<short> SpecialGroup1Ids { get; set; }
        [DataMember]
        public string SpecialGroup1Value { get; set; }
        [DataMember]
        public bool? SpecialGroup2IsNull { get; set; }
        [DataMember]
        public List<short> SpecialGroup2Ids { get; set; }
        [DataMember]
        public string SpecialGroup2Value { get; set; }
        [DataMember]
        public bool? SpecialGroup3IsNull { get; set; }
        [DataMember]
        public List<short> SpecialGroup3Ids { get; set; }
        [DataMember]
        public string SpecialGroup3Value { get; set; }
        [DataMember]
        public bool? SpecialGroup4IsNull { get; set; }
        [DataMember]
        public List<short> SpecialGroup4Ids { get; set; }
        [DataMember]
        public string SpecialGroup4Value { get; set; }
        [DataMember]
        public bool? SpecialGroup5IsNull { get; set; }
        /// <summary>
        /// As with the other special groups, this Ids list and the Value string are independent
        /// members, so setting one does not clear or fill the other.
        /// </summary>
        [DataMember]
        public List<short> SpecialGroup5Ids { get; set; }
        [DataMember]
        public string SpecialGroup5Value { get; set; }

    }
}
