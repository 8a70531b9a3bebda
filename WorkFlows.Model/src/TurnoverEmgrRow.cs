/*
 * Holds one manager's request counts, filled either from the current row of a SqlDataReader or
 * from separate values. Each of three counts has a companion Rev count. The InKartabl, Accept and
 * Reject properties join each pair into one display string, showing the companion in parentheses
 * only when it is not zero.
 */
using System;
using System.Data.SqlClient;

namespace WorkFlows.Model
{
    public class TurnoverEmgrRow:BaseRow
    {
        public TurnoverEmgrRow()
        {
        }

        /// <summary>
        /// The reader must be on a current row and return every column named here; SqlDataReader
        /// throws IndexOutOfRangeException for an unknown name. DBNull counts become 0, and a
        /// DBNull ManagerName becomes an empty string.
        /// </summary>
        public TurnoverEmgrRow(SqlDataReader dr)
        {
            CurEmp_NO = (Convert.ToDouble(dr["CurEmp_NO"] is DBNull || dr["CurEmp_NO"] == null ? 0 : dr["CurEmp_NO"]));
            ManagerName = (Convert.ToString(dr["ManagerName"]));
            InKartablCount = (Convert.ToInt32(dr["InKartablCount"] is DBNull || dr["InKartablCount"] == null ? 0 : dr["InKartablCount"]));
            AcceptCount = (Convert.ToInt32(dr["AcceptCount"] is DBNull || dr["AcceptCount"] == null ? 0 : dr["AcceptCount"]));
            RejectCount = (Convert.ToInt32(dr["RejectCount"] is DBNull || dr["RejectCount"] == null ? 0 : dr["RejectCount"]));
            InKartablCountRev = (Convert.ToInt32(dr["InKartablCountRev"] is DBNull || dr["InKartablCountRev"] == null ? 0 : dr["InKartablCountRev"]));
            AcceptCountRev = (Convert.ToInt32(dr["AcceptCountRev"] is DBNull || dr["AcceptCountRev"] == null ? 0 : dr["AcceptCountRev"]));
            RejectCountRev = (Convert.ToInt32(dr["RejectCountRev"] is DBNull || dr["RejectCountRev"] == null ? 0 : dr["RejectCountRev"]));
            MoveUpCount = (Convert.ToInt32(dr["MoveUpCount"] is DBNull || dr["MoveUpCount"] == null ? 0 : dr["MoveUpCount"]));
            TotalRequest = (Convert.ToInt32(dr["TotalRequest"] is DBNull || dr["TotalRequest"] == null ? 0 : dr["TotalRequest"]));
        }

        /// <summary>
        /// Stores the values unchanged; nothing ties TotalRequest to the sum of the other counts.
        /// </summary>
        public TurnoverEmgrRow(double curEmpNo, string managerName, int inKartablCount, int acceptCount, int rejectCount, int inKartablCountRev, int acceptCountRev, int rejectCountRev, int moveUpCount,
            int totalRequest)
        {
            CurEmp_NO = curEmpNo;
            ManagerName = managerName;
            InKartablCount = inKartablCount;
            AcceptCount = acceptCount;
            RejectCount = rejectCount;
            InKartablCountRev = inKartablCountRev;
            AcceptCountRev = acceptCountRev;
            RejectCountRev = rejectCountRev;
            MoveUpCount = moveUpCount;
            TotalRequest = totalRequest;
        }

        public double CurEmp_NO { get; set; }
        public string ManagerName { get; set; }
        public int InKartablCount { get; set; }

        public string InKartabl
        {
            get
            {
                // Example: InKartablCount 12 with InKartablCountRev 3 gives "12(3)"; with
                // InKartablCountRev 0 it gives just "12". A negative companion is still shown,
                // e.g. "12(-1)".
                return InKartablCount.ToString() + (InKartablCountRev == 0 ? "" : "(" + InKartablCountRev.ToString() + ")");
            }
        }

        public string Accept
        {
            get
            {
                // Same format as InKartabl, e.g. AcceptCount 5 with AcceptCountRev 2 gives "5(2)".
                return AcceptCount.ToString() + (AcceptCountRev == 0 ? "" : "(" + AcceptCountRev.ToString() + ")");
            }
        }

        public string Reject
        {
            get
            {
                // Same format again, e.g. RejectCount 0 with RejectCountRev 0 gives "0".
                return RejectCount.ToString() + (RejectCountRev == 0 ? "" : "(" + RejectCountRev.ToString() + ")");
            }
        }

        public int AcceptCount { get; set; }
        public int RejectCount { get; set; }
        public int InKartablCountRev { get; set; }
        public int AcceptCountRev { get; set; }
        public int RejectCountRev { get; set; }
        public int MoveUpCount { get; set; }
        public int TotalRequest { get; set; }
    }
}
