/*
 * Carries one user's account and personnel data as a data contract, so every property marked
 * DataMember is serialized with it. The type has no logic, so whoever fills it must keep related
 * fields consistent, such as NameFamily and FamilyName with the separate Name and Family parts.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfUser
    {
        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string ActiveDirectoryUsername { get; set; }

        [DataMember]
        public int ApplicationId { get; set; }

        [DataMember]
        public int UserAccessSetting { get; set; }

        /// <summary>
        /// Emp_No, Pers_No and Sec_No are nullable, so a user need not be tied to a personnel or
        /// section record.
        /// </summary>
        [DataMember]
        public int? Emp_No { get; set; }

        [DataMember]
        public long? Pers_No { get; set; }

        /// <summary>
        /// وضعیت فعال بودن کاربر
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// Null when there is no parent user; nothing here checks that it matches another UserId.
        /// </summary>
        [DataMember]
        public Guid? ParentUserId { get; set; }

        /// <summary>
        /// تاریخ انقضا چت روم
        /// </summary>
        [DataMember]
        public string ExpireDate { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NameFamily { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        [DataMember]
        public int? Sec_No { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }


        [DataMember]
        public DateTime? PasswordChangeDate { get; set; }

        [DataMember]
        public bool IsAdmin { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
