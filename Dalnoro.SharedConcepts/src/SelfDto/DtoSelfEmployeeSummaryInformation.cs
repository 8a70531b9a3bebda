/*
 * Carries an employee's summary fields through DataContractSerializer, and every property is a
 * DataMember, so each one is serialized under its own name. DtoSelfUserAccessInfo derives from
 * this class, so these members also appear in that contract.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeeSummaryInformation
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public long Pers_No { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        /// <summary>
        /// NameFamily and FamilyName are stored as separate strings, and nothing here builds them
        /// from Name and Family, so callers must fill each one.
        /// </summary>
        [DataMember]
        public string NameFamily { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        /// <summary>
        /// Gender is a byte, so any value from 0 to 255 is accepted without a check.
        /// </summary>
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
        public bool Sys_Active { get; set; }

        [DataMember]
        public bool IsMehman { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public bool ShiftOrder { get; set; }
    }
}
