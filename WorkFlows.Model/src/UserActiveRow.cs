/*
 * Describes an active user with identity, section, images, login data and a list of role
 * assignments. Each role property searches EmployeeRoles for the first entry with a fixed RoleId
 * and keeps the match in a backing field, and each Is flag just tests whether that property is
 * non-null. A found match stays cached even if the list is changed later. A lookup that found
 * nothing leaves the field null, so it runs again on the next read and can pick up a role added
 * afterwards. Setting EmployeeRoles to null makes every role getter return null, even when a match
 * is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WorkFlows.Model
{
    public class UserActiveRow
    {
        public int EmpNo { get; set; }
        public long PersNo { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// Joins the two parts with one space; string concatenation treats a null part as empty, so
        /// both null gives a single space.
        /// </summary>
        public string FullName { get { return Name + " " + Family; } }
        public int GrpNo { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsUniq { get; set; }
        public bool SysActive { get; set; }
        public bool IsCut { get; set; }
        public int SecNo { get; set; }
        public byte[] EmpImg { get; set; }
        public string Section { get; set; }

        #region Role...
        /// <summary>
        /// Reading any Is flag runs the matching role getter and so can fill its cache.
        /// </summary>
        public bool IsAdmin { get { return Admin != null; } }

        public bool IsClerical { get { return Clerical != null; } }

        public bool IsManager { get { return Manager != null; } }

        public bool IsSubstitute { get { return Substitute != null; } }

        public bool IsParallelKartabl { get { return ParallelKartabl != null; } }

        public bool IsParallelSectionKartabl { get { return ParallelSectionKartabl != null; } }

        public bool IsSentencePrinter { get { return SentencePrinter != null; } }

        public bool IsConferment { get { return Conferment != null; } }

        public bool IsSpecialKrtabl { get { return SpecialKrtabl != null; } }

        public bool IsWarden { get { return Warden != null; } }
        /// <summary>
        /// True only when the RoleId 4 entry exists and its ShowOvers flag is set; without that
        /// role it is false, not an exception.
        /// </summary>
        public bool IsShowOverAndInOut { get { return Warden != null && Warden.ShowOvers; } }

        /// <summary>
        /// Cache for Admin; once set, it is returned without searching the list again.
        /// </summary>
        private WFEmployeeRoleRow _admin;

        public WFEmployeeRoleRow Admin
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // Example: with roles whose RoleIds are 1, 0 and 0 in that order, the first entry
                // with RoleId 0 is returned and cached; a later 0 entry is never returned.
                return _admin ?? (_admin = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(0)));
            }
        }

        /// <summary>
        /// This cache field is public, so a value assigned to it from outside is what Clerical
        /// returns while EmployeeRoles is non-null.
        /// </summary>
        public WFEmployeeRoleRow _Clerical;

        public WFEmployeeRoleRow Clerical
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // Clerical is the entry with RoleId 6.
                return _Clerical ?? (_Clerical = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(6)));
            }
        }

        private WFEmployeeRoleRow _manager;

        public WFEmployeeRoleRow Manager
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // Manager is the entry with RoleId 1.
                return _manager ?? (_manager = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(1)));
            }
        }

        private WFEmployeeRoleRow _substitute;

        public WFEmployeeRoleRow Substitute
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // Substitute is the entry with RoleId 7.
                return _substitute ?? (_substitute = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(7)));
            }
        }

        private WFEmployeeRoleRow _parallelKartabl;

        public WFEmployeeRoleRow ParallelKartabl
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // ParallelKartabl is the entry with RoleId 8.
                return _parallelKartabl ?? (_parallelKartabl = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(8)));
            }
        }

        private WFEmployeeRoleRow _parallelSectionKartabl;

        public WFEmployeeRoleRow ParallelSectionKartabl
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // ParallelSectionKartabl is the entry with RoleId 9.
                return _parallelSectionKartabl ?? (_parallelSectionKartabl = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(9)));
            }
        }

        private WFEmployeeRoleRow _sentencePrinter;

        public WFEmployeeRoleRow SentencePrinter
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // SentencePrinter is the entry with RoleId 5.
                return _sentencePrinter ?? (_sentencePrinter = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(5)));
            }
        }

        private WFEmployeeRoleRow _conferment;

        public WFEmployeeRoleRow Conferment
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // Conferment is the entry with RoleId 3.
                return _conferment ?? (_conferment = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(3)));
            }
        }

        private WFEmployeeRoleRow _specialKrtabl;

        public WFEmployeeRoleRow SpecialKrtabl
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // SpecialKrtabl is the entry with RoleId 2.
                return _specialKrtabl ?? (_specialKrtabl = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(2)));
            }
        }

        private WFEmployeeRoleRow _warden;

        public WFEmployeeRoleRow Warden
        {
            get
            {
                if (EmployeeRoles == null)
                {
                    return null;
                }

                // Warden is the entry with RoleId 4; IsShowOverAndInOut also reads its ShowOvers
                // flag.
                return _warden ?? (_warden = EmployeeRoles.FirstOrDefault(c => c.RoleId.Equals(4)));
            }
        }

        /// <summary>
        /// Assigning a new list does not clear cached matches, so roles already found from the old
        /// list are still returned.
        /// </summary>
        public List<WFEmployeeRoleRow> EmployeeRoles { get; set; }

        #endregion

        public byte[] SignatureImg { get; set; }

        public string UserPassword { get; set; }
        public string Username { get; set; }
        public Guid? UserId { get; set; }
        public int BranchCode { get; set; }

        public byte Gender { get; set; }
    }
}
