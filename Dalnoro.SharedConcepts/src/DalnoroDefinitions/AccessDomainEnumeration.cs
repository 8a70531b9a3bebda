/*
 * Lists the access domains a permission can cover as short codes 0 through 24 with no gaps. The
 * data contract serializer writes each value by its member name, so renaming a member changes the
 * serialized form, and renumbering a member changes stored numbers.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Zero is None, so an unset domain grants no domain.
    /// </summary>
    [DataContract]
    public enum AccessDomainEnumeration : short
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Admin = 1,
        [EnumMember]
        OnlySelf = 2,
        [EnumMember]
        OnlySelfSection = 3,
        [EnumMember]
        AllSections = 4,
        [EnumMember]
        SomeSections = 5,
        [EnumMember]
        SomeEmployees = 6,
        /// <summary>
        /// This member name starts in lower case and is serialized exactly as written, so a
        /// case-sensitive Enum.Parse of "SelfApplication" fails.
        /// </summary>
        [EnumMember]
        selfApplication = 7,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Account = 8,
        [EnumMember]
        Accounts = 9,
        [EnumMember]
        Branch = 10,
        [EnumMember]
        BranchManager = 11,
        [EnumMember]
        BranchMember = 12,
        [EnumMember]
        Employee = 13,
        [EnumMember]
        Global = 14,
        [EnumMember]
        Organization = 15,
        [EnumMember]
        Personal = 16,
        [EnumMember]
        Restricted = 17,
        [EnumMember]
        Section = 18,
        [EnumMember]
        SectionManager = 19,
        [EnumMember]
        SectionMember = 20,
        [EnumMember]
        Sections = 21,
        [EnumMember]
        SubBranches = 22,
        [EnumMember]
        SubSections = 23,
        /// <summary>
        /// The highest code is 24, so the next member takes 25.
        /// </summary>
        [EnumMember]
        UserHierarchy = 24
    }
}
