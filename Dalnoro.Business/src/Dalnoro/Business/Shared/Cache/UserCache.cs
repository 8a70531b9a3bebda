/*
 * Describes a cached user: identity, branch, parent user, access settings, active state, login
 * fields and the date the password was changed. It is marked Serializable and implements
 * ICacheable, and GetKey supplies its cache key. The short and int fields hold raw values, and
 * each property ending in Enum casts its field to an enumeration on every read, with no range
 * check.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache {
    [Serializable]
    public class UserCache : ICacheable {
        //Properties
        #region Properties
        public Guid UserId { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Nullable, so a user may have no employee number at all.
        /// </summary>
        public int? Emp_No { get; set; }
        public int BranchCode { get; set; }
        public Guid? ParentUserId { get; set; }
        public short AccessDomain { get; set; }
        public short AccessLevel { get; set; }
        public short AccessTime { get; set; }
        public bool IsActive { get; set; }
        public string ActiveDirectoryUsername { get; set; }
        public int UserAccessSetting { get; set; }
        public int ApplicationId { get; set; }
        public int? WF_AccessDomain { get; set; }
        public int? ExpireDate { get; set; }
        public string Password { get; set; }
        public DateTime? PasswordChangeDate { get; set; }
        /// <summary>
        /// An AccessDomain value with no matching AccessDomainEnumeration member is still returned
        /// as that number typed as the enumeration. The same applies to the other casts below.
        /// </summary>
        public AccessDomainEnumeration DalnoroAccessDomainEnum
        {
            get { return (AccessDomainEnumeration)AccessDomain; }
        }
        public AccessLevelEnumeration AccessLevelEnum
        {
            get { return (AccessLevelEnumeration)AccessLevel; }
        }
        public AccessTimeEnumeration AccessTimeEnum
        {
            get { return (AccessTimeEnumeration)AccessTime; }
        }
        /// <summary>
        /// A null WF_AccessDomain gives null here, and a non-null value is cast in the same way as
        /// the others.
        /// </summary>
        public WfAccessDomainEnumeration? WfAccessDomainEnum
        {
            get { return (WfAccessDomainEnumeration?)WF_AccessDomain; }
        }
        public ApplicationEnum ApplicationIdEnum
        {
            get { return (ApplicationEnum)ApplicationId; }
        }
        public OnlyUdaEnumeration UserAccessSettingEnum {
            get { return (OnlyUdaEnumeration)UserAccessSetting; }
        }
        #endregion
        //Methods
        #region Methods
        public string GetKey()
        {
            return UserId.ToString();
        }
        #endregion
    }
}
