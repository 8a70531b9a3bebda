/*
 * Holds a user summary with a Guid id, name fields, an active flag, branch, access values and
 * section title; it has only settable properties and no logic.
 */
using System;
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDalnoroUserSummary
    {
        public Guid UserId { get; set; }
        public string Username { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// These three numbers are nullable, so a user may lack them, while the non-nullable fields
        /// below default to zero.
        /// </summary>
        public long? Emp_No { get; set; }
        public long? Pers_No { get; set; }
        public int? Sec_No { get; set; }
        public bool IsActive { get; set; }
        public int BranchCode { get; set; }
        public short AccessDomain { get; set; }
        public short AccessLevel { get; set; }
        public short AccessTime { get; set; }
        public int? WF_AccessDomain { get; set; }
        public string SectionTitle { get; set; }
    }
}
