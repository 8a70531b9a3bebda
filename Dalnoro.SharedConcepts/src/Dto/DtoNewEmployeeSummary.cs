/*
 * Defines data-contract transfer objects for employee summaries. There is a base summary of
 * identity, employment, section, grade and position fields, a variant that adds five special-group
 * id/value pairs, and a variant that adds user account and access fields. Because the classes
 * carry [DataContract], DataContractSerializer writes only members marked [DataMember], and every
 * property here is marked. Each derived type inherits the base summary's members, so its payload
 * holds those fields alongside its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public partial class DtoNewEmployeeSummary : DtoBase
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public long Pers_No { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public string NameFamily { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        [DataMember]
        public string NationalId { get; set; }

        [DataMember]
        public int Emp_Date { get; set; }

        /// <summary>
        /// Nullable, so a summary can carry no end date at all, while Emp_Date, a plain int, is
        /// always present and defaults to 0 when unset.
        /// </summary>
        [DataMember]
        public int? End_Date { get; set; }

        [DataMember]
        public byte Gender { get; set; }

        [DataMember]
        public bool IsCut { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }

        [DataMember]
        public int Emp_Type { get; set; }

        [DataMember]
        public string EmpTypeTitle { get; set; }

        [DataMember]
        public int Grade_No { get; set; }

        [DataMember]
        public string GradeTitle { get; set; }

        /// <summary>
        /// Nullable, unlike Sec_No and Grade_No, so an employee can have no position number while
        /// PositionTitle stays an ordinary string.
        /// </summary>
        [DataMember]
        public int? Pos_No { get; set; }
        /// <summary>
        /// The blank line below does not detach this attribute; it still applies to PositionTitle.
        /// </summary>
        [DataMember]

        public string PositionTitle { get; set; }
        /// <summary>
        /// Still applies to Sys_Active despite the blank line.
        /// </summary>
        [DataMember]

        public bool Sys_Active { get; set; }
        /// <summary>
        /// Still applies to BranchCode despite the blank line.
        /// </summary>
        [DataMember]

        public int BranchCode { get; set; }
    }

    /// <summary>
    /// Derives from DtoNewDalnoroEmployeeSummary, not DtoNewEmployeeSummary, so it carries that
    /// type's members and not the ones declared above.
    /// </summary>
    [DataContract]
    public class DtoNewDalnoroEmployeeSummarySp : DtoNewDalnoroEmployeeSummary
    {
        [DataMember]
        public int? SpecialGroup1Id { get; set; }
        [DataMember]
        public string SpecialGroup1Value { get; set; }
        [DataMember]
        public int? SpecialGroup2Id { get; set; }
        [DataMember]
        public string SpecialGroup2Value { get; set; }
        [DataMember]
        public int? SpecialGroup3Id { get; set; }
        [DataMember]
        public string SpecialGroup3Value { get; set; }
        [DataMember]
        public int? SpecialGroup4Id { get; set; }
        [DataMember]
        public string SpecialGroup4Value { get; set; }
        [DataMember]
        public int? SpecialGroup5Id { get; set; }
        [DataMember]
        public string SpecialGroup5Value { get; set; }
    }
    [DataContract]
    public class DtoNewEmployeeSummarySp : DtoNewEmployeeSummary
    {
        /// <summary>
        /// These are the same five id/value pairs as DtoNewDalnoroEmployeeSummarySp, declared again
        /// here because the two classes have different bases; each Id is nullable, so an unassigned
        /// group can be left null.
        /// </summary>
        [DataMember]
        public int? SpecialGroup1Id { get; set; }
        [DataMember]
        public string SpecialGroup1Value { get; set; }
        [DataMember]
        public int? SpecialGroup2Id { get; set; }
        [DataMember]
        public string SpecialGroup2Value { get; set; }
        [DataMember]
        public int? SpecialGroup3Id { get; set; }
        [DataMember]
        public string SpecialGroup3Value { get; set; }
        [DataMember]
        public int? SpecialGroup4Id { get; set; }
        [DataMember]
        public string SpecialGroup4Value { get; set; }
        [DataMember]
        public int? SpecialGroup5Id { get; set; }
        [DataMember]
        public string SpecialGroup5Value { get; set; }
    }

    /// <summary>
    /// Extends the employee summary rather than wrapping it, so one object carries both the
    /// employee fields and the account fields below.
    /// </summary>
    [DataContract]
    public class DtoNewUserAccessInfo : DtoNewEmployeeSummary
    {
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public int UserAccessSetting { get; set; }
        [DataMember]
        public int UserApplicationAccess { get; set; }
        [DataMember]
        public short AccessDomain { get; set; }
    }
}
