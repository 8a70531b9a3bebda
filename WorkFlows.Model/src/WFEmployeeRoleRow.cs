/*
 * Holds one role assignment for an employee: its role id, access domain, optional date range,
 * limit in days and a set of permission flags. Both row constructors read the same fifteen columns
 * and convert each with the Cast extension methods from the shared utilities library.
 * UserActiveRow picks these rows by RoleId and reads ShowOvers from the RoleId 4 entry.
 */
using System;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Model
{
    public class WFEmployeeRoleRow:BaseRow
    {
        public WFEmployeeRoleRow()
        {
            
        }
        /// <summary>
        /// The DataRow must have every column named here, because a DataRow's name indexer throws
        /// ArgumentException for an unknown column.
        /// </summary>
        public WFEmployeeRoleRow(DataRow dr)
        {
            Id = (dr["Id"].CastInt());
            Emp_No = (dr["Emp_No"].CastInt());
            RoleId = (dr["RoleId"].CastInt());
            AccessDomain = (dr["AccessDomain"].CastInt());
            // StartDate and EndDate are the only values read as nullable; nothing in this class or
            // in the role lookups of UserActiveRow compares or filters on them.
            StartDate = (dr["StartDate"].CastDateTimeNullable());
            EndDate = (dr["EndDate"].CastDateTimeNullable());
            ShowRequest = (dr["ShowRequest"].CastBool());
            ShowReview = (dr["ShowReview"].CastBool());
            LimitDays = (dr["LimitDays"].CastInt());
            JustShift = (dr["JustShift"].CastBool());
            ShowOvers = (dr["ShowOvers"].CastBool());
            SetNiabati = (dr["SetNiabati"].CastBool());
            SetConferment = (dr["SetConferment"].CastBool());
            SetSubstitute = (dr["SetSubstitute"].CastBool());
            PrintAccess = (dr["PrintAccess"].CastBool());
        }
        /// <summary>
        /// Reads the same columns from any IDataRecord, such as a data reader, which must be on a
        /// current row when this runs.
        /// </summary>
        public WFEmployeeRoleRow(IDataRecord dr)
        {
            Id = (dr["Id"].CastInt());
            Emp_No = (dr["Emp_No"].CastInt());
            RoleId = (dr["RoleId"].CastInt());
            AccessDomain = (dr["AccessDomain"].CastInt());
            StartDate = (dr["StartDate"].CastDateTimeNullable());
            EndDate = (dr["EndDate"].CastDateTimeNullable());
            ShowRequest = (dr["ShowRequest"].CastBool());
            ShowReview = (dr["ShowReview"].CastBool());
            LimitDays = (dr["LimitDays"].CastInt());
            JustShift = (dr["JustShift"].CastBool());
            ShowOvers = (dr["ShowOvers"].CastBool());
            SetNiabati = (dr["SetNiabati"].CastBool());
            SetConferment = (dr["SetConferment"].CastBool());
            SetSubstitute = (dr["SetSubstitute"].CastBool());
            PrintAccess = (dr["PrintAccess"].CastBool());
        }
        public int Id { get; set; }

        public int Emp_No { get; set; }

        /// <summary>
        /// The role lookups in UserActiveRow use values 0 through 9 of this field.
        /// </summary>
        public int RoleId { get; set; }

        public int AccessDomain { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool ShowRequest { get; set; }

        public bool ShowReview { get; set; }

        public int LimitDays { get; set; }

        public bool JustShift { get; set; }

        public bool ShowOvers { get; set; }

        public bool SetNiabati { get; set; }

        public bool SetConferment { get; set; }

        public bool SetSubstitute { get; set; }

        public bool PrintAccess { get; set; }
    }
}
