/*
 * Carries one user record across a data-contract boundary: a required UserId, login and access
 * settings, personnel details and five child lists of related entries. Static string arrays group
 * property names into sets, and read-only properties cast the stored integer codes to enum types
 * for callers. The expiry date is converted on demand to a Persian-calendar value and cached in a
 * private field. NewUserCard is a card entry that holds its own UserId next to a card number.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using MD.PersianDateTime;
    using SharedConcepts.DalnoroDefinitions;
    using SharedConcepts.DalnoroExtenstionAndUtilities;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Shared;

    /// <summary>
    /// The explicit contract Name keeps the serialized type name fixed even if the class is
    /// renamed. Only members marked DataMember travel in the contract, so the enum views, the
    /// static name arrays and the cached Persian date are not sent.
    /// </summary>
    [DataContract(Name = "NewDalnoroUser")]
    [Serializable()]
    public sealed class NewDalnoroUser
    {
        /// <summary>
        /// Creating the five lists here lets callers add entries without null checks.
        /// DataContractSerializer does not run constructors when it deserializes, so a list missing
        /// from incoming data comes back null.
        /// </summary>
        public NewDalnoroUser()
        {
            UserEmployees = new List<NewUserEmployee>();
            UserFunctions = new List<NewUserFunction>();
            UserSections = new List<NewUserSection>();
            UserCards = new List<NewUserCard>();
            UserGates = new List<NewUserGate>();
        }

        /// <summary>
        /// This is the only required member. Deserializing data that lacks it throws a
        /// SerializationException instead of leaving an empty Guid.
        /// </summary>
        [DataMember(IsRequired = true, Order = 0)]
        public Guid UserId { get; set; }

        /// <summary>
        /// The Order values run from 0 to 41 in declaration order and fix the member order in
        /// serialized output. A new member should take the next free number.
        /// </summary>
        [DataMember(IsRequired = false, Order = 1)]
        public string Username { get; set; }

        [DataMember(IsRequired = false, Order = 2)]
        public string Password { get; set; }

        [DataMember(IsRequired = false, Order = 3)]
        public long? Emp_No { get; set; }

        [DataMember(IsRequired = false, Order = 4)]
        public bool IsActive { get; set; }

        [DataMember(IsRequired = false, Order = 5)]
        public Int32? UserAccessGroupId { get; set; }

        [DataMember(IsRequired = false, Order = 6)]
        public Int32 BranchCode { get; set; }

        [DataMember(IsRequired = false, Order = 7)]
        public Guid? ParentUserId { get; set; }

        [DataMember(IsRequired = false, Order = 8)]
        public Int16 AccessDomain { get; set; }

        [DataMember(IsRequired = false, Order = 9)]
        public Int16 AccessLevel { get; set; }

        [DataMember(IsRequired = false, Order = 10)]
        public Int16 AccessTime { get; set; }

        [DataMember(IsRequired = false, Order = 11)]
        public Int32 ShiftStartTolerance { get; set; }

        [DataMember(IsRequired = false, Order = 12)]
        public Int32 ShiftEndTolerance { get; set; }

        [DataMember(IsRequired = false, Order = 13)]
        public Int32 FreeStartTime { get; set; }

        [DataMember(IsRequired = false, Order = 14)]
        public Int32 FreeEndTime { get; set; }

        [DataMember(IsRequired = false, Order = 15)]
        public Int32 NofFL { get; set; }

        [DataMember(IsRequired = false, Order = 16)]
        public Int32 NofSL { get; set; }

        /// <summary>
        /// ExpireDate is stored as a nullable integer, and ExpireDateStandardDatePersian converts
        /// it to a Persian-calendar date.
        /// </summary>
        [DataMember(IsRequired = false, Order = 17)]
        public Int32? ExpireDate { get; set; }

        [DataMember(IsRequired = false, Order = 18)]
        public string ActiveDirectoryUsername { get; set; }

        [DataMember(IsRequired = false, Order = 19)]
        public Int32 PastDataAccessMounth { get; set; }

        [DataMember(IsRequired = false, Order = 20)]
        public Int32? WF_AccessDomain { get; set; }

        [DataMember(IsRequired = false, Order = 21)]
        public Int32 ApplicationId { get; set; }

        [DataMember(IsRequired = false, Order = 22)]
        public Int32 UserAccessSetting { get; set; }

        [DataMember(IsRequired = false, Order = 23)]
        public DateTime? PasswordChangeDate { get; set; }

        [DataMember(IsRequired = false, Order = 24)]
        public DateTime? CreationDate { get; set; }

        [DataMember(IsRequired = false, Order = 25)]
        public long? Pers_No { get; set; }

        [DataMember(IsRequired = false, Order = 26)]
        public string Name { get; set; }

        [DataMember(IsRequired = false, Order = 27)]
        public string Family { get; set; }

        [DataMember(IsRequired = false, Order = 28)]
        public string NameFamily { get; set; }

        [DataMember(IsRequired = false, Order = 29)]
        public string FamilyName { get; set; }

        [DataMember(IsRequired = false, Order = 30)]
        public Int32? Sec_No { get; set; }

        [DataMember(IsRequired = false, Order = 31)]
        public bool? IsCut { get; set; }

        [DataMember(IsRequired = false, Order = 32)]
        public bool? Sys_Active { get; set; }

        [DataMember(IsRequired = false, Order = 33)]
        public string SectionTitle { get; set; }

        [DataMember(IsRequired = false, Order = 34)]
        public int? Emp_Date { get; set; }

        [DataMember(IsRequired = false, Order = 35)]
        public int? End_Date { get; set; }

        [DataMember(IsRequired = false, Order = 36)]
        public string NationalId { get; set; }

        /// <summary>
        /// Each child list is replaced whole by its setter. The entries carry their own fields, and
        /// nothing here links them to this user.
        /// </summary>
        [DataMember(IsRequired = false, Order = 37)]
        public List<NewUserEmployee> UserEmployees { get; set; }

        [DataMember(IsRequired = false, Order = 38)]
        public List<NewUserFunction> UserFunctions { get; set; }

        [DataMember(IsRequired = false, Order = 39)]
        public List<NewUserSection> UserSections { get; set; }

        [DataMember(IsRequired = false, Order = 40)]
        public List<NewUserCard> UserCards { get; set; }

        [DataMember(IsRequired = false, Order = 41)]
        public List<NewUserGate> UserGates { get; set; }

        /// <summary>
        /// A new array is built on every read, so a caller may change the returned array without
        /// affecting later reads. It names 19 properties. UserId, NofFL, NofSL, WF_AccessDomain,
        /// the dates, the personnel fields and the lists are left out.
        /// </summary>
        public static string[] DalnoroRelatedFieldName
        {
            get
            {
                return new[]
                {
                    "Username",
                    "Password",
                    "Emp_No",
                    "IsActive",
                    "UserAccessGroupId",
                    "BranchCode",
                    "ParentUserId",
                    "AccessDomain",
                    "AccessLevel",
                    "AccessTime",
                    "ShiftStartTolerance",
                    "ShiftEndTolerance",
                    "FreeStartTime",
                    "FreeEndTime",
                    "ExpireDate",
                    "ActiveDirectoryUsername",
                    "ApplicationId",
                    "PastDataAccessMounth",
                    "UserAccessSetting"
                };
            }
        }

        /// <summary>
        /// Holds only WF_AccessDomain, the property behind WfAccessDomainEnum.
        /// </summary>
        public static string[] WorkFlowRelatedFieldName
        {
            get
            {
                return new[]
                {
                    "WF_AccessDomain"
                };
            }
        }

        public static string[] OtherSystemRelatedFieldName
        {
            get
            {
                // Currently this holds the same names, in the same order, as DalnoroRelatedFieldName.
                // The two lists are kept separately, so an edit to one does not carry over to the
                // other.
                return new[]
                {
                    "Username",
                    "Password",
                    "Emp_No",
                    "IsActive",
                    "UserAccessGroupId",
                    "BranchCode",
                    "ParentUserId",
                    "AccessDomain",
                    "AccessLevel",
                    "AccessTime",
                    "ShiftStartTolerance",
                    "ShiftEndTolerance",
                    "FreeStartTime",
                    "FreeEndTime",
                    "ExpireDate",
                    "ActiveDirectoryUsername",
                    "ApplicationId",
                    "PastDataAccessMounth",
                    "UserAccessSetting"
                };
            }
        }

        /// <summary>
        /// Passes null through and casts any other value directly. A C# enum cast does not check
        /// that the number is defined, so a stored 99 yields (WfAccessDomainEnumeration)99 with no
        /// member name.
        /// </summary>
        public WfAccessDomainEnumeration? WfAccessDomainEnum
        {
            get
            {
                var value = WF_AccessDomain;

                if (value == null)
                {
                    return null;
                }

                return (WfAccessDomainEnumeration)value.Value;
            }
        }

        /// <summary>
        /// Widens the Int16 to int before the cast. As with the other views, there is no range
        /// check, so any stored number becomes an enum value.
        /// </summary>
        public AccessDomainEnumeration DalnoroAccessDomainEnum
        {
            get { return (AccessDomainEnumeration) (int) AccessDomain; }
        }

        public AccessLevelEnumeration AccessLevelEnum
        {
            get { return (AccessLevelEnumeration) (int) AccessLevel; }
        }

        public AccessTimeEnumeration AccessTimeEnum
        {
            get { return (AccessTimeEnumeration) (int) AccessTime; }
        }

        /// <summary>
        /// ApplicationId and UserAccessSetting are already Int32, so they are cast without an
        /// intermediate step.
        /// </summary>
        public ApplicationEnum ApplicationIdEnum
        {
            get { return (ApplicationEnum)ApplicationId; }
        }

        public OnlyUdaEnumeration UserAccessSettingEnum
        {
            get { return (OnlyUdaEnumeration)UserAccessSetting; }
        }

        /// <summary>
        /// A null value here means the date has not been computed yet or has been cleared.
        /// </summary>
        private PersianDateTime? _expireDateStandardDatePersian;
        public PersianDateTime? ExpireDateStandardDatePersian
        {
            get
            {
                // The conversion runs only while the cache is empty. Once a value is stored, later
                // changes to ExpireDate do not show here until the setter is given null.
                if (null == _expireDateStandardDatePersian)
                {
                    var date = ExpireDate;

                    // When ExpireDate is null, nothing is cached and null is returned, so the next
                    // read tries the conversion again.
                    if (date != null)
                    {
                        // Stores the result through the property setter, which writes the same
                        // backing field that the getter returns below.
                        ExpireDateStandardDatePersian = date.Value.ToPersianDateTime();
                    }
                }

                return _expireDateStandardDatePersian;
            }
            // Lets a caller supply the date directly, which skips the conversion, or assign null
            // to force a fresh conversion on the next read.
            set { _expireDateStandardDatePersian = value; }
        }
    }

    /// <summary>
    /// One card entry in the UserCards list of a NewDalnoroUser.
    /// </summary>
    public class NewUserCard
    {
        /// <summary>
        /// Id is optional, while Card_No and UserId below are marked required.
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int Id { get; set; }

        /// <summary>
        /// Card_No is an Int16, so card numbers must fall within -32768 to 32767.
        /// </summary>
        [DataMember(IsRequired = true, Order = 1)]
        public Int16 Card_No { get; set; }

        /// <summary>
        /// This UserId is set separately from the owning NewDalnoroUser's UserId, and nothing in
        /// this code checks that the two match.
        /// </summary>
        [DataMember(IsRequired = true, Order = 2)]
        public Guid UserId { get; set; }
    }
}
