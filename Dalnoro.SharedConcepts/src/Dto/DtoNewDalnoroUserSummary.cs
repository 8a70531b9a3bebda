/*
 * Carries a summary of one user across a WCF data contract: identity, names, optional employee,
 * personnel and section numbers, an active flag, a branch, and three short access settings;
 * FullName is computed locally rather than serialized.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
     public class DtoNewDalnoroUserSummary : DtoBase
    {
        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        /// <summary>
        /// Not a DataMember, so it is rebuilt from Name and Family on every read, and a null part
        /// becomes empty text, so Name "A" with a null Family gives "A ".
        /// </summary>
        public string FullName { get { return Name + " " + Family; } }

        /// <summary>
        /// Nullable, so a user without this number stays null rather than zero.
        /// </summary>
        [DataMember]
        public long? Emp_No { get; set; }

        [DataMember]
        public long? Pers_No { get; set; }

        [DataMember]
        public int? Sec_No { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public short AccessDomain { get; set; }

        [DataMember]
        public short AccessLevel { get; set; }

        [DataMember]
        public short AccessTime { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }

        [DataMember]
        public int? WF_AccessDomain { get; set; }
    }
}
