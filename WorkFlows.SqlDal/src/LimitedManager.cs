/*
 * Reads and writes WF_ManagerLimit rows, which hold limits per card type. Each row is keyed by a
 * section number, and optionally by a manager employee number. Reads go through stored procedures
 * or inline SELECT text, and GetData and GetDataForOtherManager wrap the resulting DataTable in
 * LimitedManagerRow. Insert and Delete build their SQL text directly and run it through the
 * ExecuteNonQuery of BaseDAL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Model;

namespace WorkFlows.SqlDal
{
    public class LimitedManager : BaseDAL
    {
        public LimitedManager(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        public DataTable GetDataTable(int secNo, long managerEmpNo)
        {
            // The branch code of the current user comes from CurrentUserInfo and is passed as the
            // third procedure argument, after section and manager.
            return this.ExecuteDataTable("WF_GetLimitManager", secNo, managerEmpNo, CurrentUserInfo.BranchCode);
        }

        public LimitedManagerRow GetData(int secNo, long managerEmpNo)
        {
            return new LimitedManagerRow(this.GetDataTable(secNo, managerEmpNo));
        }

        public LimitedManagerRow GetDataForOtherManager(int managerEmpNo)
        {
            return new LimitedManagerRow(this.GetDataTableForOtherManager(managerEmpNo));
        }

        public DataTable GetLimitManagerByRequests(string requestList)
        {
            return this.ExecuteDataTable("WF_GetLimitManagerByRequests", requestList);
        }

        /// <summary>
        /// Reads only rows whose Sec_No is -1 for the given manager, and adds each card type's
        /// Title from WF_CardType. Because the join is inner, a limit whose card type has no
        /// WF_CardType row is left out.
        /// </summary>
        public DataTable GetDataTableForOtherManager(int managerEmpNo)
        {
            string sql = @"
	SELECT la.Sec_No, la.LimitDuration, la.LimitDurationPerMonth, la.WF_CardType,wct.Title 
	FROM   WF_ManagerLimit la 
	       JOIN WF_CardType AS wct ON  wct.CardTypeCode = la.WF_CardType 
	WHERE  la.Sec_No = -1 AND la.ManagerEmp_No=" + managerEmpNo.ToString();
            return this.ExecuteDataTable(CommandType.Text, sql);
        }

        /// <summary>
        /// The ManagerEmp_No column and its value are added only when managerEmpNo is non-null and
        /// positive. Null, zero or a negative number leaves the column out. Each duration goes
        /// through ToString, then loses any '_' and ':' characters, then goes through CastInt, so
        /// an input of 90 gives 90 again.
        /// </summary>
        public bool Insert(int secNo, int wfCardType, int limitDuration, int limitDurationPerMonth, int? managerEmpNo = null)
        {
            string sql = "INSERT INTO WF_ManagerLimit(" +
                        "   Sec_No,   WF_CardType,   LimitDuration,   LimitDurationPerMonth" + (managerEmpNo != null && managerEmpNo > 0 ? "   ,ManagerEmp_No" : "") + ") " +
                        " VALUES(" + string.Format("  {0},", secNo) +
                         string.Format("  {0},", wfCardType) +
                         string.Format("  {0},", limitDuration.ToString().Replace("_", "").Replace(":", "").CastInt()) +
                         string.Format("  {0}", limitDurationPerMonth.ToString().Replace("_", "").Replace(":", "").CastInt()) +
                        (managerEmpNo != null && managerEmpNo > 0 ? string.Format(" ,{0}", managerEmpNo) : "") +
                         ")";
            // True only when at least one row was affected.
            return base.ExecuteNonQuery(CommandType.Text, sql) > 0;
        }

        /// <summary>
        /// By default this deletes every limit of section secNo. A positive managerEmpNo replaces
        /// that with a delete of every limit of that manager, whatever the section. Null, zero or a
        /// negative value keeps the section delete.
        /// </summary>
        public bool Delete(int secNo, int? managerEmpNo = null)
        {
            string sql = "DELETE FROM WF_ManagerLimit WHERE Sec_No=" + secNo.ToString();
            if (managerEmpNo != null)
            {
                if (managerEmpNo > 0)
                {
                    sql = "DELETE FROM WF_ManagerLimit WHERE ManagerEmp_No=" + managerEmpNo.ToString();
                }
            }
            // Zero affected rows also counts as success here.
            return base.ExecuteNonQuery(CommandType.Text, sql) >= 0;
        }
    }
}
