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
        public List<long> EmployeeNumbers { get; set; }
        public List<long> NotInEmployeeNumbers { get; set; }
        public long? EmployeeNumberLike { get; set; }
        public List<long> PersonalNumbers { get; set; }
        public long? PersonalNumberLike { get; set; }
        public string NameLike { get; set; }
        public string FamilyLike { get; set; }
        public string NameFamilyLike { get; set; }
        public string FamilyNameLike { get; set; }
        public string NationalId { get; set; }
        public string NationalIdLike { get; set; }
        public int? EmpDateFrom { get; set; }
        public int? EmpDateTo { get; set; }
        public int? EndDateFrom { get; set; }
        public int? EndDateTo { get; set; }
        /// <summary>
        /// This nullable flag has three states: true, false, or null when no value was given.
        /// </summary>
        public bool? EndDateHasValue { get; set; }
        public byte? Gender { get; set; }
        public bool? IsCut { get; set; }
        public List<short> IsUniq { get; set; }
        public List<int> SectionNumbers { get; set; }
        public string SectionTitle { get; set; }
        public List<int> EmpTypeNumbers { get; set; }
        public List<int> NotEmpTypeNumbers { get; set; }
        public string EmpTypeTitle { get; set; }
        public List<int> GradeNumbers { get; set; }
        public string GradeTitle { get; set; }
        public bool? PositionNumberIsNull { get; set; }
        public List<int> PositionNumbers { get; set; }
        public string PositionTitle { get; set; }
        public bool? GroupNumberIsNull { get; set; }
        public List<short> GroupNumbers { get; set; }
        public string GroupTitle { get; set; }
        public List<int> BranchCodes { get; set; }
        /// <summary>
        /// FixKars is a list of short values, like IsUniq, GroupNumbers and FloatingTypes.
        /// </summary>
        public List<short> FixKars { get; set; }
        public bool? SysActive { get; set; }
        public List<short> FloatingTypes { get; set; }
        /// <summary>
        /// Each of the five special groups has the same three members: a nullable IsNull flag, a
        /// short id list and a string value.
        /// </summary>
        public bool? SpecialGroup1IsNull { get; set; }
        public List<short> SpecialGroup1Ids { get; set; }
        public string SpecialGroup1Value { get; set; }
        public bool? SpecialGroup2IsNull { get; set; }
        public List<short> SpecialGroup2Ids { get; set; }
        public string SpecialGroup2Value { get; set; }
        public bool? SpecialGroup3IsNull { get; set; }
        public List<short> SpecialGroup3Ids { get; set; }
        public string SpecialGroup3Value { get; set; }
        public bool? SpecialGroup4IsNull { get; set; }
        public List<short> SpecialGroup4Ids { get; set; }
        public string SpecialGroup4Value { get; set; }
        public bool? SpecialGroup5IsNull { get; set; }
        public List<short> SpecialGroup5Ids { get; set; }
        public string SpecialGroup5Value { get; set; }

    }
}
