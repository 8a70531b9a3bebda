/*
 * User entity exposed as SelfEntities.SelfUsers1, with computed properties that read stored
 * numeric columns as the shared DalnoroDefinitions enums and turn the integer ExpireDate into a
 * Persian calendar date on first read.
 */
using System;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    public class SelfUser : SelfEntityBaseType
    {
        public SelfUser()
        {
        }

        public Guid UserId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ActiveDirectoryUsername { get; set; }
        public int? Emp_No { get; set; }
        public bool IsActive { get; set; }
        public Guid? ParentUserId { get; set; }
        public int BranchCode { get; set; }
        public int? ExpireDate { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public long? Pers_No { get; set; }
        public int? Sec_No { get; set; }
        public string SectionTitle { get; set; }
        public int ApplicationId { get; set; }

        public DateTime? PasswordChangeDate { get; set; }
        public short AccessDomain { get; set; }
        public int UserAccessSetting { get; set; }

        /// <summary>
        /// True only when ApplicationId equals the Admin member of ApplicationEnum; no other field
        /// is consulted.
        /// </summary>
        public bool IsAdmin { get { return ApplicationId == (int)DalnoroDefinitions.ApplicationEnum.Admin; } }
        /// <summary>
        /// A plain cast, so an AccessDomain value with no matching member still converts to an
        /// unnamed enum value instead of throwing.
        /// </summary>
        public DalnoroDefinitions.AccessDomainEnumeration DalnoroAccessDomainEnum { get { return (DalnoroDefinitions.AccessDomainEnumeration)AccessDomain; } }
        public DalnoroDefinitions.ApplicationEnum ApplicationIdEnum { get { return (DalnoroDefinitions.ApplicationEnum)ApplicationId; } }

        private PersianDateTime? _ExpireDateStandardDatePersian;
        public PersianDateTime? ExpireDateStandardDatePersian
        {
            get {
                // Parses only while nothing is cached, so once a value has been read or assigned,
                // later changes to ExpireDate are not reflected; a null ExpireDate leaves the
                // result null.
                if (!_ExpireDateStandardDatePersian.HasValue && ExpireDate.HasValue)
                    _ExpireDateStandardDatePersian = PersianDateTime.Parse(ExpireDate.Value);
                return _ExpireDateStandardDatePersian;
            }
            set { _ExpireDateStandardDatePersian = value; }
        }
    }
}
