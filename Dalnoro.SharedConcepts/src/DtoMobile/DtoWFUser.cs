/*
 * Carries a workflow user's identity, account settings and assigned roles as plain data. Each role
 * property searches EmployeeRoles, on first read, for the first entry whose Menus matches a
 * RoleEnumeration value, and keeps what it finds in a private field. The Is flags report whether
 * such an entry exists. EmployeeRoles should be set before any role property is read, because a
 * role found once is not looked up again.
 */
using Dalnoro.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using WF_B = Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration;
namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoWFUser
    {
        #region Fields
        /// <summary>
        /// These are cache fields for the role properties below. Each stays null until a lookup
        /// finds a matching role, so a missing role is searched for again on every read.
        /// </summary>
        private DtoWFEmployeeRole _admin;
        private DtoWFEmployeeRole _clerical;
        private DtoWFEmployeeRole _manager;
        private DtoWFEmployeeRole _substitute;
        private DtoWFEmployeeRole _parallelKartabl;
        private DtoWFEmployeeRole _parallelSectionKartabl;
        private DtoWFEmployeeRole _sentencePrinter;
        private DtoWFEmployeeRole _conferment;
        private DtoWFEmployeeRole _specialKrtabl;
        private DtoWFEmployeeRole _warden;
        #endregion

        #region Properties
        public Guid? UserId { get; set; }
        public int BranchCode { get; set; }
        public string Username { get; set; }
        public byte Gender { get; set; }
        public string NationalId { get; set; }
        public string MobileNumber { get; set; }
        public int EmpNo { get; set; }
        public long PersNo { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// Built on each read. C# treats a null part as empty, so Name "X" with a null Family gives
        /// "X " with a trailing space.
        /// </summary>
        public string FullName { get { return Name + " " + Family; } }
        public int GrpNo { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsUniq { get; set; }
        public bool SysActive { get; set; }
        public bool IsCut { get; set; }
        public int SecNo { get; set; }
        public string Section { get; set; }
        public int MaxDayOver { get; set; }
        public int MaxHolidOver { get; set; }
        public int UserAccessSetting { get; set; }
        public int UAA { get; set; }
        public short AD { get; set; }
        public bool PasswordMustBeChanged { get; set; }
        /// <summary>
        /// Returns null while EmployeeRoles is null; otherwise it returns the cached role or runs
        /// FirstOrDefault and stores the result. For example, a list holding entries whose Menus
        /// match Clerical and Admin gives Admin the second entry; if two entries match, only the
        /// first is used. Every role property below follows the same pattern.
        /// </summary>
        public DtoWFEmployeeRole Admin { get { return (EmployeeRoles == null ? null : _admin ?? (_admin = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.Admin)))); } }
        public DtoWFEmployeeRole Clerical { get { return (EmployeeRoles == null ? null : _clerical ?? (_clerical = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.Clerical)))); } }
        public DtoWFEmployeeRole Manager { get { return (EmployeeRoles == null ? null : _manager ?? (_manager = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.Manager)))); } }
        public DtoWFEmployeeRole Substitute { get { return (EmployeeRoles == null ? null : _substitute ?? (_substitute = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.Substitute)))); } }
        public DtoWFEmployeeRole ParallelKartabl { get { return (EmployeeRoles == null ? null : _parallelKartabl ?? (_parallelKartabl = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.ParallelKartabl)))); } }
        public DtoWFEmployeeRole ParallelSectionKartabl { get { return (EmployeeRoles == null ? null : _parallelSectionKartabl ?? (_parallelSectionKartabl = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.ParallelSectionKartabl)))); } }
        public DtoWFEmployeeRole SentencePrinter { get { return (EmployeeRoles == null ? null : _sentencePrinter ?? (_sentencePrinter = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.SentencePrinter)))); } }
        public DtoWFEmployeeRole Conferment { get { return (EmployeeRoles == null ? null : _conferment ?? (_conferment = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.Conferment)))); } }
        public DtoWFEmployeeRole SpecialKrtabl { get { return (EmployeeRoles == null ? null : _specialKrtabl ?? (_specialKrtabl = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.SpecialKartabl)))); } }
        public DtoWFEmployeeRole Warden { get { return (EmployeeRoles == null ? null : _warden ?? (_warden = this.EmployeeRoles.FirstOrDefault(c => c.Menus.Equals((int)WF_B.Warden)))); } }

        /// <summary>
        /// Each flag reads its role property, so it is false while EmployeeRoles is null, and it
        /// fills the matching cache field the first time it is true.
        /// </summary>
        public bool IsManager { get { return Manager != null; } }
        public bool IsClerical { get { return Clerical != null; } }
        public bool IsConferment { get { return Conferment != null; } }
        public bool IsSpecialKrtabl { get { return SpecialKrtabl != null; } }
        public bool IsParallelKartabl { get { return ParallelKartabl != null; } }
        public bool IsParallelSectionKartabl { get { return ParallelSectionKartabl != null; } }
        public bool IsSentencePrinter { get { return SentencePrinter != null; } }
        public bool IsWarden { get { return Warden != null; } }
        /// <summary>
        /// Replacing this list does not clear role fields already filled, so a role cached from an
        /// earlier list is still returned.
        /// </summary>
        public List<DtoWFEmployeeRole> EmployeeRoles { get; set; }
        public List<int> WFAccessMenu { get; set; }
        public bool K_UPC { get; set; }
        public bool ShowRemainKardex { get; set; }
        #endregion
    }
}
