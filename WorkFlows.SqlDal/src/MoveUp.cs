/*
 * Stores and reads rows of WF_MoveUp, each of which records a request moving from one manager and
 * section to another. Insert writes a row and, if the request's card type has SendEmail set, sends
 * mail about the request. The reads return rows by manager, the flow from stored procedure
 * WF_RequestGetFlow, or a short list of managers built by inline SQL.
 */
using System.Data;
using System.Data.SqlClient;
using WorkFlows.Tools;

namespace WorkFlows.SqlDal
{
    public class MoveUp : BaseDAL
    {
        public MoveUp(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// SqlException number 2627 is treated as success and any other SqlException returns false.
        /// Exceptions of other types, such as those raised while loading the request or sending
        /// mail, reach the caller.
        /// </summary>
        public bool Insert(int requestId, double fromMgrNo, double toMgrNo, int cardNo, double fromSecNo, double toSecNo)
        {
            try
            {
                string sql = "INSERT INTO WF_MoveUp(RequestId,FromManagerEmp_No,ToManagerEmp_No,CardNo,FromSec_No,ToSec_No) " +
                     string.Format("VALUES({0},{1},{2},{3},{4},{5})", requestId, fromMgrNo, toMgrNo, cardNo, fromSecNo, toSecNo);
                // Zero affected rows also counts as success, and mail then goes out for the
                // request reloaded by id.
                var insertResult = this.ExecuteNonQuery(CommandType.Text, sql) >= 0;
                if (insertResult)
                {
                    var requestRow = WorkFlowsDatabase.Instance.Requests.GetDataById(requestId);
                    if (WorkFlowsDatabase.Instance.WFCardType.Get(requestRow.CardNo).SendEmail)
                    {
                        this.SendMail(requestRow, null, 0, true);
                    }
                }

                return insertResult;
            }
            catch (SqlException exp)
            {
                if (exp.Number == 2627)
                {
                    return true;
                }
            }

            return false;
        }

        public DataTable GetByManager(double fromMgrNo)
        {
            string sql = "SELECT * FROM WF_MoveUp mu WHERE mu.FromManagerEmp_No=" + fromMgrNo.ToString();
            return this.ExecuteDataTable(CommandType.Text, sql);
        }

        public DataTable GetFlows(int requestId)
        {
            return this.ExecuteDataTable("WF_RequestGetFlow", requestId);
        }

        /// <summary>
        /// Returns up to countTop managers. These are every FromManager of the request with sort
        /// key 0, plus the ToManager of the latest move by DateMoveUp with key 1. A manager who is
        /// the request's current employee is left out while the request is not final-approved. Rows
        /// are ordered by key, then date. With the default of 3 and four moves, only the three
        /// oldest from-managers are returned.
        /// </summary>
        public DataTable GetFlowsTopCount(int RequestId, int countTop = 3)
        {
            string sql = string.Format("SELECT TOP {0} * FROM ( \n", countTop)
                + "\tSELECT 0 i, e.Emp_No, e.Pers_No, e.Name, e.Family ,wmu.DateMoveUp \n"
                + "\tFROM WF_MoveUp AS wmu \n"
                + "\tLEFT OUTER JOIN Employee AS e ON e.Emp_No=wmu.FromManagerEmp_No  \n"
                + string.Format("\tWHERE wmu.RequestId={0} \n", RequestId)
                + "\tUNION ALL   \n"
                + "\tSELECT * FROM (SELECT TOP 1 1 i, e.Emp_No, e.Pers_No, e.Name, e.Family ,wmu.DateMoveUp \n"
                + "\tFROM WF_MoveUp AS wmu \n"
                + "\tLEFT OUTER JOIN Employee AS e ON e.Emp_No=wmu.ToManagerEmp_No  \n"
                + string.Format("\tWHERE wmu.RequestId={0}  \n", RequestId)
                + "\tORDER BY wmu.DateMoveUp DESC) lt  \n"
                + ")dt  \n"
                + "WHERE dt.Emp_No NOT IN (SELECT wr.CurEmp_NO \n"
                + string.Format("                          FROM WF_Requests AS wr WHERE wr.RequestId={0} AND (wr.IsFinalApproved IS NULL OR wr.IsFinalApproved =0 )) \n", RequestId)
                + "ORDER BY dt.i, dt.DateMoveUp";
            return this.ExecuteDataTable(CommandType.Text, sql);
        }
    }
}
