  /*
   * User entity with its stored columns, enum views over its numeric codes, a cached
   * Persian-calendar view of the expiry date, and its related entities. The constructor fills
   * every list navigation with an empty list, so callers can add to them straight away. The static
   * name arrays split the column names into groups, and a new array is built on each read. The
   * enum and date properties only read or cache column values and never write back to them.
   */
  using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalnoro.Common;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    [MetadataType(typeof(Metadata.UserMetadata))]
    public class User : EntityBaseType
    {
        /// <summary>
        /// Only the ten list navigations are created here; single references such as Branch,
        /// ParentUser, UserAccessGroup and Employee stay null until they are set or loaded.
        /// </summary>
        public User()
        {
            UserEmployees = new List<UserEmployee> ();
            UserFunctions = new List<UserFunction> ();
            Recoveries = new List<Recovery> ();
            UserSections = new List<UserSection> ();
            ChildUsers = new List<User> ();
            UserActivities = new List<UserActivity> ();
            UserProfiles = new List<UserProfile> ();
            Handworks = new List<Handwork> ();
            UserCards = new List<UserCard> ();
            UserGates = new List<UserGate> ();
        }

        #region Static and Readonly Fields


        /// <summary>
        /// Splitting on ';' gives 19 names, built fresh on every access, so a caller may change the
        /// array without affecting others. UserId, NofFL, NofSL, WF_AccessDomain,
        /// PasswordChangeDate, CreationDate, MaxSession and Checksum are not in this group.
        /// </summary>
        public static string[] DalnoroRelatedFieldName { get { return "Username;Password;Emp_No;IsActive;UserAccessGroupId;BranchCode;ParentUserId;AccessDomain;AccessLevel;AccessTime;ShiftStartTolerance;ShiftEndTolerance;FreeStartTime;FreeEndTime;ExpireDate;ActiveDirectoryUsername;ApplicationId;PastDataAccessMounth;UserAccessSetting".Split(';'); } }

        /// <summary>
        /// Split with no ';' present gives a one-element array holding only WF_AccessDomain.
        /// </summary>
        public static string[] WorkFlowRelatedFieldName { get { return "WF_AccessDomain".Split(';'); } }

        /// <summary>
        /// Returns null rather than an empty array, so callers must check for null before they
        /// loop.
        /// </summary>
        public static string[] OtherSystemRelatedFieldName { get { return null; } }

        #region UserAccessSetting Constant Values
        public const string DatabaseNameUserApplicationAccess = "UAA";
        public const string DatabaseNameUserAccessSetting = "UAS";
        #endregion

        #endregion Static and Readonly Fields
        #region Calculated Properties

        /// <summary>
        /// A null column maps to null. Any other value is cast without a range check, so a number
        /// with no named member still comes through as an unnamed enum value.
        /// </summary>
        public WfAccessDomainEnumeration? WfAccessDomainEnum
        {
            get
            {
                if (WF_AccessDomain == null) return null;
                return (WfAccessDomainEnumeration)WF_AccessDomain;
            }
        }

        /// <summary>
        /// Like the other casts below, this does not check that the short is a defined member.
        /// </summary>
        public AccessDomainEnumeration DalnoroAccessDomainEnum { get { return (AccessDomainEnumeration)AccessDomain; } }

        public AccessLevelEnumeration AccessLevelEnum { get { return (AccessLevelEnumeration)AccessLevel; } }

        public AccessTimeEnumeration AccessTimeEnum { get { return (AccessTimeEnumeration)AccessTime; } }

        public ApplicationEnum ApplicationIdEnum { get { return (ApplicationEnum)ApplicationId; } }

        public OnlyUdaEnumeration UserAccessSettingEnum { get { return (OnlyUdaEnumeration)UserAccessSetting; } }

        /// <summary>
        /// Converts ExpireDate once and caches the result. If ExpireDate is null, nothing is cached
        /// and the conversion is tried again on the next read. Changing ExpireDate later does not
        /// clear the cache.
        /// </summary>
        public PersianDateTime? ExpireDateStandardDatePersian
        {
            get
            {
                if (_ExpireDateStandardDatePersian == null)
                {
                    int? standardDate = ExpireDate;
                    if (standardDate != null) _ExpireDateStandardDatePersian = DateTimeConvertor.StandardDateToPersianDateTime(standardDate.Value);
                }
                return _ExpireDateStandardDatePersian;
            }
            // Setting this replaces the cached value only; ExpireDate itself is left as it was.
            set { _ExpireDateStandardDatePersian = value; }
        }
        private PersianDateTime? _ExpireDateStandardDatePersian;
        #endregion Calculated Properties

        #region Properties


        public System.Guid UserId { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public Nullable<int> Emp_No { get; set; }

        public bool IsActive { get; set; }

        public Nullable<int> UserAccessGroupId { get; set; }

        public int BranchCode { get; set; }

        public Nullable<System.Guid> ParentUserId { get; set; }

        public short AccessDomain { get; set; }

        public short AccessLevel { get; set; }

        public short AccessTime { get; set; }

        public int ShiftStartTolerance { get; set; }

        public int ShiftEndTolerance { get; set; }

        public int FreeStartTime { get; set; }

        public int FreeEndTime { get; set; }

        public int NofFL { get; set; }

        public int NofSL { get; set; }

        /// <summary>
        /// Kept as an int and turned into a calendar date only through
        /// ExpireDateStandardDatePersian.
        /// </summary>
        public Nullable<int> ExpireDate { get; set; }

        public string ActiveDirectoryUsername { get; set; }

        public int PastDataAccessMounth { get; set; }

        /// <summary>
        /// Nullable, unlike AccessDomain; WfAccessDomainEnum passes the null through.
        /// </summary>
        public Nullable<int> WF_AccessDomain { get; set; }

        public int ApplicationId { get; set; }
        public int UserAccessSetting { get; set; }
        public Nullable<System.DateTime> PasswordChangeDate { get; set; }

        public Nullable<System.DateTime> CreationDate { get; set; }
        public byte MaxSession { get; set; }

        public long Checksum { get; set; }
        #endregion Properties

        #region Navigations


        public virtual Branch Branch { get; set; }

        public virtual List<UserEmployee> UserEmployees { get; set; }

        public virtual List<UserFunction> UserFunctions { get; set; }

        public virtual List<Recovery> Recoveries { get; set; }

        public virtual List<UserSection> UserSections { get; set; }

        public virtual UserAccessGroup UserAccessGroup { get; set; }

        public virtual List<User> ChildUsers { get; set; }

        /// <summary>
        /// Self-reference via ParentUserId; ChildUsers is the reverse side of the same link.
        /// </summary>
        public virtual User ParentUser { get; set; }

        public virtual List<UserActivity> UserActivities { get; set; }

        public virtual List<UserProfile> UserProfiles { get; set; }

        public virtual List<Handwork> Handworks { get; set; }

        public virtual ViewEmployee ViewEmployee { get; set; }

        public virtual List<UserCard> UserCards { get; set; }

        public virtual List<UserGate> UserGates { get; set; }
        public virtual Employee Employee { get; set; }

        #endregion Navigations
    }
}
