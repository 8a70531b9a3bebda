/*
 * Carries a user account between services through data-contract serialization. It holds login
 * data, employee and personnel numbers, access settings, dates and section details. The integer
 * ApplicationId and UserAccessSetting are also exposed as enum views. A Persian-calendar view of
 * the integer ExpireDate is computed on first read and cached in a private field.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    /// <summary>
    /// Only members marked DataMember are serialized, so the enum views and the Persian expiry date
    /// are rebuilt from ApplicationId, UserAccessSetting and ExpireDate on the receiving side.
    /// </summary>
    [DataContract]
    public sealed class NewUser
    {
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public long? Emp_No { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
        [DataMember]
        public int BranchCode { get; set; }
        [DataMember]
        public Guid? ParentUserId { get; set; }
        [DataMember]
        public int? ExpireDate { get; set; }
        [DataMember]
        public string ActiveDirectoryUsername { get; set; }
        [DataMember]
        public int ApplicationId { get; set; }
        [DataMember]
        public int UserAccessSetting { get; set; }
        [DataMember]
        public DateTime? PasswordChangeDate { get; set; }
        [DataMember]
        public DateTime? CreationDate { get; set; }
        [DataMember]
        public long? Pers_No { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        [DataMember]
        public string NameFamily { get; set; }
        [DataMember]
        public string FamilyName { get; set; }
        [DataMember]
        public int? UserAccessGroupId { get; set; }
        [DataMember]
        public int? Sec_No { get; set; }
        [DataMember]
        public bool? IsCut { get; set; }
        [DataMember]
        public bool? Sys_Active { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        [DataMember]
        public int? Emp_Date { get; set; }
        [DataMember]
        public int? End_Date { get; set; }
        [DataMember]
        public string NationalId { get; set; }
        /// <summary>
        /// A plain cast, so an ApplicationId with no matching enum member still yields an unnamed
        /// enum value rather than failing.
        /// </summary>
        public ApplicationEnum ApplicationIdEnum => (ApplicationEnum)ApplicationId;
        public OnlyUdaEnumeration UserAccessSettingEnum => (OnlyUdaEnumeration)UserAccessSetting;
        /// <summary>
        /// Holds the cached result for ExpireDateStandardDatePersian. Once filled, later changes to
        /// ExpireDate do not reach it.
        /// </summary>
        private PersianDateTime? standardPersianExDate;
        public PersianDateTime? ExpireDateStandardDatePersian
        {
            get
            {
                // Converts only when nothing is cached yet. When ExpireDate is null, the cache
                // stays null and the check runs again on the next read.
                if (standardPersianExDate == null)
                {
                    int? exDate = ExpireDate;
                    if (exDate != null)
                        standardPersianExDate = exDate.Value.ToPersianDateTime();
                }
                return standardPersianExDate;
            }
            // Writes the cache directly and leaves ExpireDate untouched. Assigning null makes the
            // next read rebuild the value from ExpireDate.
            set { standardPersianExDate = value; }
        }
    }
}
