/*
 * Gathers the identity, employee and access fields for one user into plain settable properties.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    /// <summary>
    /// Sealed, so no subclass can add fields.
    /// </summary>
    public sealed class TokenInfo
    {
        public Guid UserId { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Nullable members can hold no value, while non-nullable ones such as BranchCode or
        /// AccessLevel default to zero.
        /// </summary>
        public long? Emp_No { get; set; }
        public int BranchCode { get; set; }
        public string ActiveDirectoryUsername { get; set; }
        /// <summary>
        /// Stores the enum directly instead of deriving it from an int.
        /// </summary>
        public ApplicationEnum ApplicationIdEnum { get; set; }
        public OnlyUdaEnumeration UserAccessSettingEnum { get; set; }
        public long? Pers_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public int? UserAccessGroupId { get; set; }
        public int? Sec_No { get; set; }
        public bool? IsCut { get; set; }
        public bool? Sys_Active { get; set; }
        public string SectionTitle { get; set; }
        public int? Emp_Date { get; set; }
        public int? End_Date { get; set; }
        public short AccessDomain { get; set; }
        public short AccessLevel { get; set; }
        public int? WF_AccessDomain { get; set; }

    }
}
