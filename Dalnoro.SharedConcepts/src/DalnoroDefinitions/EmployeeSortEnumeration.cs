/*
 * Sort keys for employees, numbered 1 to 10 and serialized by name. Some members carry a
 * WebExpositor resource id.
 */
using System.Runtime.Serialization;

using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum EmployeeSortEnumeration : int
    {
        [EnumMember]
        Emp_No = 1,

        [EnumMember]
        Pers_No = 2,

        /// <summary>
        /// The resource id differs from the member name here and in several members below:
        /// FamilyName uses FamilyAndName, NameFamily uses FullName, and GradeTitle uses Grade_No.
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId="FamilyAndName")]
        FamilyName = 3,

        [EnumMember]
        [WebExpositor(ResourceId="FullName")]
        NameFamily = 4,

        [EnumMember]
        [WebExpositor(ResourceId="Grade_No")]
        GradeTitle = 5,

        [EnumMember]
        Emp_Date = 6,

        [EnumMember]
        [WebExpositor(ResourceId="Emp_Type")]
        EmpTypeTitle = 7,

        [EnumMember]
        [WebExpositor(ResourceId="Sec_No")]
        SectionTitle = 8,

        // Names 019 uses that this enumeration lacked; their numbers are new.
        [EnumMember]
        EmployeeNumberSortTypeAsc = 9,

        [EnumMember]
        EmployeeReferenceCode = 10
    }
}
