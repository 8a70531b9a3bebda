/*
 * Holds one employee's request count for a period given by YD and MD, together with a WD value and
 * its name. MonthName builds a display label on each read from ShDate.MonthName(MD), a fixed text
 * and YD.
 */
using System.Data.SqlClient;
using WorkFlows.Tools;

namespace WorkFlows.Model
{
    public class TurnoverManagerRow:BaseRow
    {
        /// <summary>
        /// OperationsID is not a parameter, so it stays 0 until set separately.
        /// </summary>
        public TurnoverManagerRow(int EmpNO, string EmpName, int YD, short MD, short WD, int CountReq, string WDName)
        {
            this.EmpNO = EmpNO;
            this.EmpName = EmpName;
            this.YD = YD;
            this.MD = MD;
            this.WD = WD;
            this.CountReq = CountReq;
            this.WDName = WDName;
        }

        public TurnoverManagerRow()
        {
        }

        public int EmpNO { get; set; }
        public string EmpName { get; set; }
        public int YD { get; set; }
        public short MD { get; set; }
        public short WD { get; set; }
        public string WDName { get; set; }
        /// <summary>
        /// Computed on every read, so it always follows the current MD and YD values.
        /// </summary>
        public string MonthName { get { return ShDate.MonthName(MD) + " سال" + YD.ToString(); } }
        public int CountReq { get; set; }
        public int OperationsID { get; set; }
    }
}
