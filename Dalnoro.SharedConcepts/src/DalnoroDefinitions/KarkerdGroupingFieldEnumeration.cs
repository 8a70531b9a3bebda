/*
 * Grouping fields numbered 0 to 12 and serialized by name, in declaration order.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum KarkerdGroupingFieldEnumeration:short
    {
        [EnumMember]
        EmployeeNumber = 0,

        [EnumMember]
        SectionNumber = 1,

        [EnumMember]
        GroupNumber = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        BranchId = 3,
        /// <summary>
        /// ByEmployee, ByGroup and BySection (4 to 6) are separate values from EmployeeNumber,
        /// GroupNumber and SectionNumber (0 to 2), so code that checks one set does not match the
        /// other.
        /// </summary>
        [EnumMember]
        ByEmployee = 4,
        [EnumMember]
        ByGroup = 5,
        [EnumMember]
        BySection = 6,
        [EnumMember]
        CardNumber = 7,
        [EnumMember]
        PaygroupTypeId = 8,
        [EnumMember]
        PersonnelNumber = 9,
        [EnumMember]
        SectionId = 10,
        [EnumMember]
        UnSpecified = 11,
        [EnumMember]
        WorkGroupId = 12
    }
}
