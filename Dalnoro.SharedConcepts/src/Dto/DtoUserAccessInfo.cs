/*
 * Carries a user's account and access details across a serialization boundary, adding them to the
 * employee summary data inherited from DtoEmployeeSummaryInformation. Each property is a plain
 * read-write wrapper over its own private field, with no validation or derived values, so callers
 * can set and read them in any order.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Under [DataContract], data-contract serializers write only members marked [DataMember], so
    /// all five properties below are included while their backing fields are not; the fields are
    /// also hidden from the debugger so each value shows once, through its property.
    /// </summary>
    [DataContract]
    public class DtoUserAccessInfo : DtoEmployeeSummaryInformation
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Guid _userId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _username;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _userAccessSetting;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _userApplicationAccess;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private short _accessDomain;

        public DtoUserAccessInfo()
        {
        }

        /// <summary>
        ///     Id of the user
        /// </summary>
        [DataMember]
        public Guid UserId
        {
            get => _userId;
            set => _userId = value;
        }

        /// <summary>
        ///     نام کاربری
        /// </summary>
        [DataMember]
        public string Username
        {
            get => _username;
            set => _username = value;
        }

        /// <summary>
        ///     نوع تخصیص کاربری
        /// </summary>
        [DataMember]
        public int UserAccessSetting
        {
            get => _userAccessSetting;
            set => _userAccessSetting = value;
        }

        /// <summary>
        ///     دسترسی های مورد استفاده در برنامه
        /// </summary>
        [DataMember]
        public int UserApplicationAccess
        {
            get => _userApplicationAccess;
            set => _userApplicationAccess = value;
        }

        /// <summary>
        ///     واحد دسترسی کاربر
        /// </summary>
        [DataMember]
        public short AccessDomain
        {
            get => _accessDomain;
            set => _accessDomain = value;
        }
    }
}
