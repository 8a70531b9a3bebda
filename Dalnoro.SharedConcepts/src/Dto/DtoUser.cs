/*
 * Carries one user account across a serialization boundary: sign-in name, password, branch, access
 * limits, shift tolerances and session settings, followed by the related records loaded with the
 * user. It only holds data and has no behaviour of its own. The shared SuperAdminUser instance is
 * a plain default-constructed object, so every value on it starts at its type default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, and every property below
    /// carries that mark, so each one, the password included, travels with the object.
    /// </summary>
    [DataContract]
    public class DtoUser : DtoBase
    {
        /// <summary>
        /// The super administrator's user: callers tell it by reference; it has no id, name or
        /// branch of its own.
        /// </summary>
        public static readonly DtoUser SuperAdminUser = new DtoUser();

        #region Parameters

        [DataMember] public Guid UserId { get; set; }
        [DataMember] public string Username { get; set; }
        [DataMember] public string Password { get; set; }
        /// <summary>
        /// The nullable ints, the Guid and the DateTime among these properties can be left unset as
        /// null, while the plain value types always travel with a value, zero or false by default.
        /// </summary>
        [DataMember] public int? Emp_No { get; set; }
        [DataMember] public bool IsActive { get; set; }
        [DataMember] public int? UserAccessGroupId { get; set; }
        [DataMember] public int BranchCode { get; set; }
        [DataMember] public Guid? ParentUserId { get; set; }
        [DataMember] public short AccessDomain { get; set; }
        [DataMember] public short AccessLevel { get; set; }
        [DataMember] public short AccessTime { get; set; }
        [DataMember] public int ShiftStartTolerance { get; set; }
        [DataMember] public int ShiftEndTolerance { get; set; }
        [DataMember] public int FreeStartTime { get; set; }
        [DataMember] public int FreeEndTime { get; set; }
        [DataMember] public int? ExpireDate { get; set; }
        [DataMember] public int ApplicationId { get; set; }
        [DataMember] public int PastDataAccessMonth { get; set; }
        [DataMember] public string ActiveDirectoryUsername { get; set; }
        [DataMember] public int? WF_AccessDomain { get; set; }
        [DataMember] public int OnlyUda { get; set; }
        [DataMember] public DateTime? PasswordChangeDate { get; set; }
        [DataMember] public bool PasswordMustBeChanged { get; set; }
        [DataMember] public bool HasAccessToPresale { get; set; }
        [DataMember] public string CloudId { get; set; }
        [DataMember] public byte MaxSession { get; set; }

        #endregion

        #region Objects

        /// <summary>
        /// None of these references or lists is set by the class itself, so each stays null until
        /// it is filled and consumers must check before use.
        /// </summary>
        [DataMember] public DtoBranch Branch { get; set; }
        [DataMember] public List<DtoUserEmployee> UserEmployees { get; set; }
        [DataMember] public List<DtoUserFunction> UserFunctions { get; set; }
        [DataMember] public List<DtoRecovery> Recoveries { get; set; }
        [DataMember] public List<DtoUserSection> UserSections { get; set; }
        [DataMember] public DtoUserAccessGroup UserAccessGroup { get; set; }
        /// <summary>
        /// The contract does not set IsReference, so references are not preserved: a user whose
        /// ParentUser lists it again in ChildUsers forms a cycle the serializer cannot write.
        /// </summary>
        [DataMember] public List<DtoUser> ChildUsers { get; set; }
        [DataMember] public DtoUser ParentUser { get; set; }
        [DataMember] public List<DtoUserActivity> UserActivities { get; set; }
        [DataMember] public List<DtoUserProfile> UserProfiles { get; set; }
        [DataMember] public List<DtoHandwork> Handworks { get; set; }
        [DataMember] public List<DtoOver> Overs { get; set; }
        [DataMember] public DtoEmployee ViewEmployee { get; set; }
        [DataMember] public List<DtoUserGate> UserGates { get; set; }
        [DataMember] public List<DtoUserCard> UserCards { get; set; }

        #endregion
    }
}
