/*
 * Reads workflow report data from SQL Server and shapes it into model rows or DataTables: manager
 * turnover, per-employee request counts, request cards, logs and overtime summaries. Some methods
 * call stored procedures through the BaseDAL helpers and others build SQL text here. Reader-based
 * methods copy each column into a model object, turning DBNull into 0 before numeric conversion,
 * and some then filter the list in memory by operation or employee. The manager turnover methods
 * load a multi-table dataset and pivot the per-manager status counts into one row per manager.
 * Text queries add optional WHERE clauses only for non-empty filters and run with
 * CommandType.Text.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System;
using WorkFlows.Model;
using WorkFlows.Tools;

namespace WorkFlows.SqlDal
{
    /// <summary>
    ///   گزارشات سیستم
    /// </summary>
    public class Reports : BaseDAL
    {
        /// <summary>
        /// سازنده کلاس 
        /// </summary>
        public Reports(WorkFlowsDatabase owner) : base(owner)
        {

        }
        #region کارکرد مدیران
        /// <summary>
        /// تعداد درخواست بر اساس عملیات به تفکیک ماه
        /// </summary>
        public List<TurnoverManagerRow> TurnoverRequestInMonth(string fdate, string tdate, string employee, Int32[] operations)
        {

            // Rows are collected unfiltered because the procedure is not given the operations; the
            // operation filter is applied in memory after the reader is closed.
            var nl = new List<TurnoverManagerRow>();
            // A null or empty employee is sent as an empty string, never as null; the arguments
            // follow the procedure name in the order from date, to date, employee.
            using (var dr = ExecuteReader("WF_Rep_TurnoverRequestInMonth", fdate, tdate, string.IsNullOrEmpty(employee) ? "" : employee))
            {
                // When the reader has no rows, the method falls through and returns an empty list.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var item = new TurnoverManagerRow();
                        // Each numeric column is replaced by 0 when it is DBNull or null, because
                        // Convert.ToInt32 throws InvalidCastException on DBNull; a null EmpNO
                        // therefore reads as employee 0.
                        item.EmpNO = Convert.ToInt32(dr["EmpNO"] is DBNull || dr["EmpNO"] == null ? 0 : dr["EmpNO"]);
                        // Convert.ToString turns DBNull into an empty string, so text columns need
                        // no guard.
                        item.EmpName = Convert.ToString(dr["EmpName"]);
                        item.YD = Convert.ToInt32(dr["YD"] is DBNull || dr["YD"] == null ? 0 : dr["YD"]);
                        // MD is narrowed to Int16, so a value outside -32768..32767 makes
                        // Convert.ToInt16 throw OverflowException.
                        item.MD = Convert.ToInt16(dr["MD"] is DBNull || dr["MD"] == null ? 0 : dr["MD"]);
                        item.CountReq = Convert.ToInt32(dr["CountReq"] is DBNull || dr["CountReq"] == null ? 0 : dr["CountReq"]);
                        // OperationsID is stored as Int16 and compared against the Int32
                        // operations array at the end through implicit widening.
                        item.OperationsID = Convert.ToInt16(dr["OperationsID"] is DBNull || dr["OperationsID"] == null ? 0 : dr["OperationsID"]);
                        nl.Add(item);
                    }
                }
            }
            // Keeps only rows whose OperationsID appears in operations. An empty array gives an
            // empty list, and a null array makes Contains throw ArgumentNullException once at
            // least one row was read.
            return nl.Where(row => operations.Contains(row.OperationsID)).ToList();
        }

        /// <summary>
        /// تعداد درخواست بر اساس عملیات به تفکیک هفته
        /// </summary>
        public List<TurnoverManagerRow> TurnoverRequestInWeek(DateTime fdate, DateTime tdate, string employee, Int32[] operations)
        {

            // Same read-then-filter pattern as the monthly report, but the procedure takes
            // DateTime bounds instead of strings and returns a week index WD in place of MD.
            var nl = new List<TurnoverManagerRow>();
            using (var dr = ExecuteReader("WF_Rep_TurnoverRequestInWeek", fdate, tdate, string.IsNullOrEmpty(employee) ? "" : employee))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var item = new TurnoverManagerRow();
                        item.EmpNO = Convert.ToInt32(dr["EmpNO"] is DBNull || dr["EmpNO"] == null ? 0 : dr["EmpNO"]);
                        item.EmpName = Convert.ToString(dr["EmpName"]);
                        item.YD = Convert.ToInt32(dr["YD"] is DBNull || dr["YD"] == null ? 0 : dr["YD"]);
                        item.WD = Convert.ToInt16(dr["WD"] is DBNull || dr["WD"] == null ? 0 : dr["WD"]);
                        item.CountReq = Convert.ToInt32(dr["CountReq"] is DBNull || dr["CountReq"] == null ? 0 : dr["CountReq"]);
                        item.OperationsID = Convert.ToInt16(dr["OperationsID"] is DBNull || dr["OperationsID"] == null ? 0 : dr["OperationsID"]);
                        // Approximates the week's date as 1 January of YD plus WD weeks; for YD
                        // 2024 and WD 3 that is 2024-01-22. YD must lie between 1 and 9999, so a
                        // null YD read as 0 makes this DateTime constructor throw.
                        var weekDate = new DateTime(item.YD, 1, 1).AddDays(item.WD * 7);
                        // The WD returned by the procedure is overwritten by the week number
                        // ShDate derives from that date, so callers see only the ShDate value.
                        item.WD = (short)ShDate.DateToWeekNo(weekDate);
                        // The display label holds the ShDate week number, the ShDate year, a
                        // newline and the ShDate month name of the same date; the Persian literals
                        // are the words for week, year and month.
                        item.WDName = "هفته " + (short)ShDate.DateToWeekNo(weekDate) + " سال " + ShDate.YearOf(weekDate) + "\n  " + ShDate.MonthName(ShDate.MonthOf(weekDate))  + " ماه";
                        nl.Add(item);
                    }
                }
            }
            return nl.Where(row => operations.Contains(row.OperationsID)).ToList();
        }

        /// <summary>
        /// کارکرد مدیران سامانه
        /// </summary>
        public List<TurnoverEmgrRow> GetTurnoverEmgr(DateTime fromDate, DateTime toDate, string OperationID, string managerNo)
        {
            // No in-memory filtering follows here: OperationID and managerNo go straight to the
            // procedure, with managerNo passed before OperationID.
            var nl = new List<TurnoverEmgrRow>();
            using (var dr = ExecuteReader("WF_GetTurnoverEmgr", fromDate, toDate, managerNo, OperationID))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var item = new TurnoverEmgrRow();
                        item.CurEmp_NO = Convert.ToDouble(dr["CurEmp_NO"] is DBNull || dr["CurEmp_NO"] == null ? 0 : dr["CurEmp_NO"]);
                        item.ManagerName = Convert.ToString(dr["ManagerName"]);
                        item.InKartablCount = Convert.ToInt32(dr["InKartablCount"] is DBNull || dr["InKartablCount"] == null ? 0 : dr["InKartablCount"]);
                        item.AcceptCount = Convert.ToInt32(dr["AcceptCount"] is DBNull || dr["AcceptCount"] == null ? 0 : dr["AcceptCount"]);
                        item.RejectCount = Convert.ToInt32(dr["RejectCount"] is DBNull || dr["RejectCount"] == null ? 0 : dr["RejectCount"]);
                        // The Rev columns fill separate fields and take no part in TotalRequest.
                        item.InKartablCountRev = Convert.ToInt32(dr["InKartablCountRev"] is DBNull || dr["InKartablCountRev"] == null ? 0 : dr["InKartablCountRev"]);
                        item.AcceptCountRev = Convert.ToInt32(dr["AcceptCountRev"] is DBNull || dr["AcceptCountRev"] == null ? 0 : dr["AcceptCountRev"]);
                        item.RejectCountRev = Convert.ToInt32(dr["RejectCountRev"] is DBNull || dr["RejectCountRev"] == null ? 0 : dr["RejectCountRev"]);
                        item.MoveUpCount = Convert.ToInt32(dr["MoveUpCount"] is DBNull || dr["MoveUpCount"] == null ? 0 : dr["MoveUpCount"]);
                        // The total is in-kartabl plus accepted plus rejected plus moved-up; with
                        // 2, 5, 1 and 3 it is 11.
                        item.TotalRequest = item.InKartablCount + item.AcceptCount + item.RejectCount + item.MoveUpCount;
                        nl.Add(item);
                    }
                }

                // Returning inside the using block still disposes the reader after the list is
                // complete.
                return nl;
            }
        }


        /// <summary>
        /// Builds the same row model as the reader version, but from a dataset. Table 0 holds
        /// per-manager counts split by IsFinalApproved, with cnt and cntrev columns. Table 1 holds
        /// a per-manager cnt used as the moved-up count. Each lookup takes only the first matching
        /// row and falls back to 0 when nothing matches.
        /// </summary>
        public List<TurnoverEmgrRow> GetTurnoverManager(DateTime fromDate, DateTime toDate, string OperationID, string managerNo, string managersName)
        {

            // Arguments go in the order from date, to date, managerNo, OperationID. The dataset
            // must hold at least two tables, or the Tables[1] access below throws.
            var myRes = ExecuteDataset("WF_GetTurnoverManager", fromDate, toDate, managerNo, OperationID);
            // ToTable with distinct set to true yields one row per distinct CurEmp_NO and fullName
            // pair, so one manager number listed under two names produces two output rows.
            var managers = myRes.Tables[0].DefaultView.ToTable(true, "CurEmp_NO", "fullName");
            var dt= new List<TurnoverEmgrRow>();
            foreach (DataRow manager in managers.Rows)
            {
                var item = new TurnoverEmgrRow { CurEmp_NO = manager["CurEmp_NO"].CastInt(), ManagerName = manager["fullName"].ToString() };
                // "IsFinalApproved Is null" selects pending rows, "True" accepted rows and "False"
                // rejected rows; the manager number is formatted straight into the filter
                // expression.
                var myDataRow = myRes.Tables[0].Select(string.Format("CurEmp_NO={0} and IsFinalApproved Is null", item.CurEmp_NO));
                // Convert.ToInt32 on cnt has no DBNull guard, so every matching row must carry a
                // non-null count.
                item.InKartablCount = myDataRow.Length > 0 ? Convert.ToInt32(myDataRow[0]["cnt"]) : 0;

                myDataRow = myRes.Tables[0].Select(string.Format("CurEmp_NO={0} and IsFinalApproved = True", item.CurEmp_NO));
                item.AcceptCount = myDataRow.Length > 0 ? Convert.ToInt32(myDataRow[0]["cnt"]) : 0;

                myDataRow = myRes.Tables[0].Select(string.Format("CurEmp_NO={0} and IsFinalApproved = False", item.CurEmp_NO));
                item.RejectCount = myDataRow.Length > 0 ? Convert.ToInt32(myDataRow[0]["cnt"]) : 0;

                // Repeats the three status filters to read cntrev from the same rows, filling the
                // Rev fields.
                myDataRow = myRes.Tables[0].Select(string.Format("CurEmp_NO={0} and IsFinalApproved Is null", item.CurEmp_NO));
                item.InKartablCountRev = myDataRow.Length > 0 ? Convert.ToInt32(myDataRow[0]["cntrev"]) : 0;

                myDataRow = myRes.Tables[0].Select(string.Format("CurEmp_NO={0} and IsFinalApproved = True", item.CurEmp_NO));
                item.AcceptCountRev = myDataRow.Length > 0 ? Convert.ToInt32(myDataRow[0]["cntrev"]) : 0;

                myDataRow = myRes.Tables[0].Select(string.Format("CurEmp_NO={0} and IsFinalApproved = False", item.CurEmp_NO));
                item.RejectCountRev = myDataRow.Length > 0 ? Convert.ToInt32(myDataRow[0]["cntrev"]) : 0;


                // Table 1 is matched on the manager number only; a manager absent from it gets a
                // moved-up count of 0.
                myDataRow = myRes.Tables[1].Select(string.Format("CurEmp_NO={0}", item.CurEmp_NO));
                item.MoveUpCount = myDataRow.Length > 0 ? Convert.ToInt32(myDataRow[0]["cnt"]) : 0;

                // Same total as the reader version, with the Rev counts left out.
                item.TotalRequest = item.InKartablCount + item.AcceptCount + item.RejectCount + item.MoveUpCount;
                dt.Add(item);
            }
            return dt;
        }

        /// <summary>
        /// Convenience overload covering the last six months up to now. It passes "1,2,3,4,5,6" as
        /// OperationID and "1" as managerNo to the reader-based GetTurnoverEmgr.
        /// </summary>
        public List<TurnoverEmgrRow> GetTurnoverEmgr()
        {
            // DateTime.Now is read twice, so the two bounds can differ by the time between the two
            // reads.
            return GetTurnoverEmgr(System.DateTime.Now.AddMonths(-6), System.DateTime.Now, "1,2,3,4,5,6", "1");
        }
        #endregion

        /// <summary>
        /// گزارش لیست درخواست های کارکنان
        /// </summary>
        public List<RequestByEmpRow> GetRequestByEmp(DateTime fromDate, DateTime toDate, List<double> employee)
        {
            var nl = new List<RequestByEmpRow>();
            // The procedure receives only the date range; the employee list is applied in memory
            // after reading.
            using (var dr = ExecuteReader("WF_Rep_RequestByEmp", fromDate, toDate))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // CastInt converts each numeric column; the OverTime value comes from the
                        // column named OverTimr.
                        var item = new RequestByEmpRow
                        {
                            EmpNo = dr["EMP_NO"].CastInt(),
                            OverTime = dr["OverTimr"].CastInt(),
                            Taradod = dr["Taradod"].CastInt(),
                            Duty = dr["Duty"].CastInt(),
                            Leave = dr["Leave"].CastInt(),
                            Name = Convert.ToString(dr["NAME"]),
                            Family = Convert.ToString(dr["FAMILY"]),
                            SecNo = dr["SEC_NO"].CastInt(),
                            Title = Convert.ToString(dr["TITLE"])
                        };
                        // TotalCount adds the four request kinds; for Taradod 3, Duty 1, Leave 2
                        // and OverTime 4 it is 10.
                        item.TotalCount = item.Taradod + item.Duty + item.Leave + item.OverTime;

                        nl.Add(item);
                    }
                }
                // An empty employee list returns every row; otherwise only rows whose EmpNo,
                // widened to double, is in the list are returned. A null list throws
                // NullReferenceException at Count.
                return employee.Count > 0 ? nl.Where(q2 => employee.Contains(q2.EmpNo)).ToList() : nl;
            }
        }
        /// <summary>
        /// گزارش کارت درخواست ها
        /// </summary>
        public List<RequestReport> GetRequest(DateTime fromDate, DateTime toDate, Int32 card_No)
        {
            var nl = new List<RequestReport>();
            // card_No is passed as the third argument, and the rows come back without further
            // filtering.
            using (var dr = ExecuteReader("WF_Rep_Request", fromDate, toDate, card_No))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var item = new RequestReport();
                        item.OperationsId = Convert.ToInt32(dr["OperationsID"] is DBNull || dr["OperationsID"] == null ? 0 : dr["OperationsID"]);
                        // StartDate has no DBNull guard, so the procedure must always supply it or
                        // Convert.ToDateTime throws InvalidCastException.
                        item.StartDate = Convert.ToDateTime(dr["StartDate"]);
                        item.EmpNo = Convert.ToDouble(dr["EMP_NO"] is DBNull || dr["EMP_NO"] == null ? 0 : dr["EMP_NO"]);
                        item.PersNo = Convert.ToDouble(dr["PERS_NO"] is DBNull || dr["PERS_NO"] == null ? 0 : dr["PERS_NO"]);
                        item.Name = Convert.ToString(dr["NAME"]);
                        item.Family = Convert.ToString(dr["FAMILY"]);
                        item.Title = Convert.ToString(dr["TITLE"]);
                        // IsFinalApproved stays nullable, so a DBNull becomes null and stays
                        // distinct from false.
                        item.IsFinalApproved = (dr["IsFinalApproved"] is DBNull || dr["IsFinalApproved"] == null) ? (bool?)null : Convert.ToBoolean(dr["IsFinalApproved"]);
                        item.SecNo = Convert.ToDouble(dr["SEC_NO"] is DBNull || dr["SEC_NO"] == null ? 0 : dr["SEC_NO"]);
                        item.RequestId = Convert.ToInt32(dr["RequestId"] is DBNull || dr["RequestId"] == null ? 0 : dr["RequestId"]);
                        // Card_No is narrowed to Int16 even though the method takes an Int32 card
                        // number.
                        item.CardNo = Convert.ToInt16(dr["Card_No"] is DBNull || dr["Card_No"] == null ? 0 : dr["Card_No"]);
                        item.CardTitle = Convert.ToString(dr["CardTITLE"]);
                        item.Distination = Convert.ToString(dr["Distination"]);
                        // Like StartDate, IsDay is converted without a DBNull guard.
                        item.IsDay = Convert.ToBoolean(dr["IsDay"]);
                        item.Duration = Convert.ToString(dr["Duration"]);

                        nl.Add(item);
                    }
                }
                return nl;
            }
        }

        /// <summary>
        /// گزارش تعداد کارت درخواست به ازای هر ماه برای هر بخش
        /// </summary>
        public DataTable GetCountRequestInMonthForSections(DateTime startDate, DateTime endDate, int secNo, List<int> cards)
        {
            // Counts requests per card and per PersianStartDate divided by 100, aliased
            // PersianYearMonth; for an integer 14020715 the division gives 140207. Only cards
            // whose BranchCode equals CurrentUserInfo.BranchCode are joined. Dates are written as
            // yyyy-MM-dd through ENUSCulture, so the text does not follow the thread's culture,
            // and BETWEEN includes both bounds. A secNo of 0 or less adds no section filter, and
            // an empty cards list adds no card filter; a null cards list throws at Any.
            var query = $"SELECT wc.Card_No,  \n" +
                        $"\t   wc.Title CardTitle, \n" +
                        $"       wr.PersianStartDate / 100 PersianYearMonth,        \n" +
                        $"       COUNT(1) Cnt \n" +
                        $"FROM   WF_Requests AS wr \n" +
                        $"       JOIN Employee AS e " +
                        $" ON  e.Emp_No = wr.Emp_No        \n" +
                        $"       JOIN WF_Cards AS wc " +
                        $"ON  wc.Card_No = wr.Card_No AND wc.BranchCode = {CurrentUserInfo.BranchCode} \n" +
                        $"WHERE  wr.StartDate BETWEEN '{startDate.ToString("yyyy-MM-dd", ENUSCulture)}' AND '{endDate.ToString("yyyy-MM-dd", ENUSCulture)}' " +
                        $"{(secNo > 0 ? $"AND e.Sec_No={secNo} \n" : "")}" +
                        $"{(cards.Any() ? $"AND wc.Card_No IN ({string.Join(",", cards)}) \n" : "")}" +

                        "GROUP BY        \n" +
                        "       wc.Card_No, \n" +
                        "       wc.Title, \n" +
                        "       wr.PersianStartDate / 100";
            // Runs the assembled text as CommandType.Text and returns the resulting DataTable.
            return ExecuteDataTable(CommandType.Text, query
            );
        }

        /// <summary>
        /// گزارش تعداد کارت درخواست به ازای هر هفته برای هر بخش
        /// </summary>
        public DataTable GetCountRequestInWeekForSections(DateTime startDate, DateTime endDate, int secNo, List<int> cards)
        {
            // Groups per card and per week key, (PersianStartDate / 10000) * 100 plus DATEPART(wk)
            // of StartDate; for an integer 14020715 in week 29 that is 140200 + 29 = 140229. The
            // week comes from the Gregorian StartDate while the year part comes from
            // PersianStartDate. GROUP BY lists the two parts separately, which SQL Server accepts
            // because the selected key is built only from them. Cards are joined with BranchCode
            // fixed to 1; the section and card filters behave as in the monthly query.
            var query = $"SELECT wc.Card_No,  \n" +
                        $"\t   wc.Title CardTitle, \n" +
                        $"       (wr.PersianStartDate/10000)*100+DATEPART(wk,wr.StartDate) PersianYearWeek, \n" +
                        $"       COUNT(1) Cnt \n" +
                        $"FROM   WF_Requests AS wr \n" +
                        $"       JOIN Employee AS e  ON  e.Emp_No = wr.Emp_No        \n" +
                        $"       JOIN WF_Cards AS wc ON  wc.Card_No = wr.Card_No AND wc.BranchCode = 1 \n" +
                        $"WHERE  wr.StartDate BETWEEN '{startDate.ToString("yyyy-MM-dd", ENUSCulture)}' AND '{endDate.ToString("yyyy-MM-dd", ENUSCulture)}' " +
                        $"{(secNo > 0 ? $"AND e.Sec_No={secNo} \n" : "")}" +
                        $"{(cards.Any() ? $"AND wc.Card_No IN ({string.Join(",", cards)}) \n" : "")}" +
                        $"GROUP BY        \n" +
                        $"       wc.Card_No, \n" +
                        $"       wc.Title, \n" +
                        $"       wr.PersianStartDate/10000*100, \n" +
                        $"       DATEPART(wk,wr.StartDate)";
            return ExecuteDataTable(CommandType.Text, query
            );
        }

        /// <summary>
        /// گزارش لاگ کارکنان
        /// </summary>
        public List<LogReport> GetLog(DateTime fromDate, DateTime toDate)
        {
            var nl = new List<LogReport>();
            // Reads every log row of the period through the procedure, with no further filtering.
            using (var dr = ExecuteReader("WF_Rep_Log", fromDate, toDate))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // LogDate is converted without a DBNull guard, so a missing value throws
                        // InvalidCastException.
                        var item = new LogReport
                        {
                            LogID = Convert.ToInt32(dr["LogID"] is DBNull || dr["LogID"] == null ? 0 : dr["LogID"]),
                            LogDate = Convert.ToDateTime(dr["LogDate"]),
                            EMP_NO = Convert.ToDouble(dr["EMP_NO"] is DBNull || dr["EMP_NO"] == null ? 0 : dr["EMP_NO"]),
                            EmployeeName = Convert.ToString(dr["EmployeeName"]),
                            FullName = Convert.ToString(dr["FullName"]),
                            LogMsg = Convert.ToString(dr["LogMsg"]),
                            CurrentPage = Convert.ToString(dr["CurrentPage"])
                        };
                        // FullName becomes FullName, a space, then EmployeeName; a DBNull FullName
                        // has already turned into an empty string, so the result then starts with
                        // a space.
                        item.FullName += " " + item.EmployeeName;

                        nl.Add(item);
                    }
                }
                return nl;
            }
        }

        /// <summary>
        /// دریافت لیست درخواست‌ها.
        /// </summary>
        /// <param name="startDate">تاریخ شروع.</param>
        /// <param name="endDate">تاریخ پایان.</param>
        /// <param name="actionId">نوع‌ کارت‌ درخواست.</param>
        /// <param name="acceptCode">وضعیت درخواست.</param>
        /// <param name="finalApproved">وضعیت تاییدیه نهایی.</param>
        /// <param name="secList">لبست بخش ها.</param>
        public DataTable GetRequest(DateTime startDate, DateTime endDate, int? actionId, AcceptCodeEnum? acceptCode, FinalApprovedEnum? finalApproved, List<int> secList)
        {
            // Reads from WF_GetRequest_VI. When actionId is null, the WHERE clause starts with 1 =
            // 1, so every later clause can begin with AND whichever filters are present.
            // MiladyStartDate is compared against both bounds inclusively.
            var query = "SELECT * \n" +
                "FROM   WF_GetRequest_VI AS r \n" +
                $"WHERE  {(actionId.HasValue ? $"r.ActionId = {actionId}" : "1 = 1")} \n" +
                $"      AND r.MiladyStartDate BETWEEN '{startDate.ToString("yyyy-MM-dd", ENUSCulture)}' " +
                $"      AND '{endDate.ToString("yyyy-MM-dd", ENUSCulture)}' \n";
            // A null finalApproved adds no approval filter at all.
            if (finalApproved.HasValue)
            {
                // Approved and Discussed are compared by their short enum value; any other enum
                // value becomes IS NULL and selects requests without a final decision.
                if (finalApproved == FinalApprovedEnum.Approved || finalApproved == FinalApprovedEnum.Discussed)
                {
                    query += $"       AND r.IsFinalApproved = {(short)finalApproved.Value} \n";
                }
                else
                {
                    query += $"       AND r.IsFinalApproved  IS NULL \n";
                }
            }
            if (acceptCode.HasValue)
            {
                // ISNULL makes a missing AcceptCode compare as 0, so such rows match the
                // AcceptCodeEnum member whose value is 0.
                query += $"       AND ISNULL(r.AcceptCode,0) ={(int)acceptCode.Value}";
            }

            // A null or empty secList leaves sections unfiltered; otherwise the ids are joined
            // with commas into an IN list.
            if (secList != null && secList.Any())
            {
                query += " AND r.Sec_No in (" + String.Join(",", secList) + ")";
            }
            return ExecuteDataTable(CommandType.Text, query);
        }

        /// <summary>
        /// گزارش کارکرد مدیران، بر اساس تایید و رد درخواست های کارکنان گزارش داده شده توسط مدیران.
        /// </summary>
        /// <param name="startDate">گزارش از تاریخ</param>
        public DataTable GetTurnoverManager(DateTime fromDate, DateTime toDate, string managerNo, int operationID, bool isShowReview,DateTime startDate)
        {
            // A null or empty manager list is sent to the procedure as a single comma instead of
            // an empty value; GetRemovedRequests and GetRequestByEmployees make the same
            // substitution.
            if (managerNo.IsNullOrEmpty())
                managerNo = ",";
            // This overload passes operationID as an int and appends startDate, in the order from
            // date, to date, managerNo, operationID, startDate.
            var myRes = ExecuteDataset("WF_GetTurnoverManager", fromDate, toDate, managerNo, operationID, startDate);

            // Table 0 holds counts per manager and per numeric IsFinalApproved code, with cnt and
            // cntrev columns. Table 1 holds per-manager cnt and cntrev that become the in-kartabl
            // counts and are subtracted from the pending counts. Table 2 holds the per-manager
            // moved-up count. Every lookup below reads only the first matching row and leaves 0
            // when nothing matches.
            var dtReq = myRes.Tables[0];
            var dtRev = myRes.Tables[1];
            var dtChangeRow = myRes.Tables[2];

            // One output row is built per distinct CurEmp_NO and fullName pair in table 0;
            // managers present only in tables 1 or 2 get no row.
            var managers = dtReq.DefaultView.ToTable(true, "CurEmp_NO", "fullName");
            var dt = new DataTable();

            // Emp_No and TotalRequest are integer columns, while the six status columns are
            // strings so the review mode can store values such as 5(2).
            dt.Columns.Add("Emp_No", typeof(int));
            dt.Columns.Add("NameFamily", typeof(string));
            dt.Columns.Add("InKartablCount", typeof(string));
            dt.Columns.Add("ExpireCount", typeof(string));
            dt.Columns.Add("AcceptCount", typeof(string));
            dt.Columns.Add("RejectCount", typeof(string));
            dt.Columns.Add("MoveUpCount", typeof(string));
            dt.Columns.Add("RevokeCount", typeof(string));
            dt.Columns.Add("ErrorCount", typeof(string));
            dt.Columns.Add("TotalRequest", typeof(int));

            foreach (DataRow manager in managers.Rows)
            {
                var empNo = manager["CurEmp_NO"].CastInt();
                var dr = dt.NewRow();
                dr["Emp_No"] = manager["CurEmp_NO"];
                dr["NameFamily"] = manager["fullName"];

                // Each pair holds the cnt and cntrev figures for one status and stays 0 when the
                // manager has no matching row.
                var changeRow = 0;
                var changeRowRev = 0;
                var notApprovedRow = 0;
                var notApprovedRowRev = 0;
                var approvedRow = 0;
                var approvedRowRev = 0;
                var rejectRow = 0;
                var rejectRowRev = 0;
                var errorRow = 0;
                var errorRowRev = 0;
                var revokeRow = 0;
                var revokeRowRev = 0;

                // Table 1 is matched on the manager only, and its counts become the in-kartabl
                // figures.
                var myDataRow = dtRev.Select($"CurEmp_NO={empNo}");
                if (myDataRow.Length > 0)
                {
                    changeRow = myDataRow[0]["cnt"].CastInt();
                    changeRowRev = myDataRow[0]["cntrev"].CastInt();
                }

                myDataRow = dtReq.Select($"CurEmp_NO={empNo} and IsFinalApproved Is null");
                if (myDataRow.Length > 0)
                {
                    // Pending requests are the null-status count less the in-kartabl count; with
                    // 10 pending and 4 in kartabl, ExpireCount is 6 and InKartablCount 4. Without
                    // a null-status row, the value stays 0 rather than going negative.
                    notApprovedRow = myDataRow[0]["cnt"].CastInt() - changeRow;
                    notApprovedRowRev = myDataRow[0]["cntrev"].CastInt() - changeRowRev;
                }

                // Here IsFinalApproved is matched as a numeric code: 1, 23, 21 and 19 count as
                // accepted, 7, 8 and 9 as errors, 22 as revoked, and 0 as rejected. Codes outside
                // these lists are counted nowhere.
                myDataRow = dtReq.Select($"CurEmp_NO={empNo} and IsFinalApproved in (1,23,21,19)");
                if (myDataRow.Length > 0)
                {
                    approvedRow = myDataRow[0]["cnt"].CastInt();
                    approvedRowRev = myDataRow[0]["cntrev"].CastInt();
                }

                myDataRow = dtReq.Select($"CurEmp_NO={empNo} and IsFinalApproved in (7,8,9)");
                if (myDataRow.Length > 0)
                {
                    errorRow = myDataRow[0]["cnt"].CastInt();
                    errorRowRev = myDataRow[0]["cntrev"].CastInt();
                }

                myDataRow = dtReq.Select($"CurEmp_NO={empNo} and IsFinalApproved = 22");
                if (myDataRow.Length > 0)
                {
                    revokeRow = myDataRow[0]["cnt"].CastInt();
                    revokeRowRev = myDataRow[0]["cntrev"].CastInt();
                }

                myDataRow = dtReq.Select($"CurEmp_NO={empNo} and IsFinalApproved = 0");
                if (myDataRow.Length > 0)
                {
                    rejectRow = myDataRow[0]["cnt"].CastInt();
                    rejectRowRev = myDataRow[0]["cntrev"].CastInt();
                }

                // With isShowReview, each status shows the main count followed by the review count
                // in parentheses when that is above 0; 5 and 2 give "5(2)", while 5 and 0 give
                // "5".
                if (isShowReview)
                {
                    dr["InKartablCount"] = changeRow + (changeRowRev > 0 ? $"({changeRowRev})" : "");
                    dr["ExpireCount"] = notApprovedRow + (notApprovedRowRev > 0 ? $"({notApprovedRowRev})" : "");
                    dr["AcceptCount"] = approvedRow + (approvedRowRev > 0 ? $"({approvedRowRev})" : "");
                    dr["RejectCount"] = rejectRow + (rejectRowRev > 0 ? $"({rejectRowRev})" : "");
                    dr["RevokeCount"] = revokeRow + (revokeRowRev > 0 ? $"({revokeRowRev})" : "");
                    dr["ErrorCount"] = errorRow + (errorRowRev > 0 ? $"({errorRowRev})" : "");
                }
                else
                {
                    // Without review only the main counts are stored, kept as text in the string
                    // columns.
                    dr["InKartablCount"] = changeRow;
                    dr["ExpireCount"] = notApprovedRow;
                    dr["AcceptCount"] = approvedRow;
                    dr["RejectCount"] = rejectRow;
                    dr["RevokeCount"] = revokeRow;
                    dr["ErrorCount"] = errorRow;
                }

                // Table 2 supplies MoveUpCount, which is shown without a review count in either
                // mode.
                myDataRow = dtChangeRow.Select($"CurEmp_NO={empNo}");
                var moveupCount = myDataRow.Length > 0
                    ? myDataRow[0]["cnt"].CastInt()
                    : 0;
                dr["MoveUpCount"] = moveupCount;

                // Revoked, error and all review counts are left out of the total; with in-kartabl
                // 4, accepted 3, rejected 1, moved-up 2 and expired 6 it is 16.
                dr["TotalRequest"] = changeRow + approvedRow +
                  rejectRow + moveupCount + notApprovedRow;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// دریافت گزارش کارکرد مدیران.
        /// شامل درخواست‌های حذف شده
        /// </summary>
        public DataTable GetRemovedRequests(DateTime fromDate, DateTime toDate, string managerNo)
        {
            if (managerNo.IsNullOrEmpty())
                managerNo = ",";
            // The dates and manager list go straight to the procedure, and its table is returned
            // unchanged.
            return ExecuteDataTable("WF_GetRemovedRequests", fromDate, toDate, managerNo);
        }

        /// <summary>
        /// employees is one string handed to WF_GetRequestByEmployees; when null or empty it is
        /// replaced by a comma before the call.
        /// </summary>
        public DataTable GetRequestByEmployees(DateTime startDate, DateTime endDate, string employees)
        {
            if (employees.IsNullOrEmpty())
                employees = ",";
            return ExecuteDataTable("WF_GetRequestByEmployees", startDate, endDate, employees);
        }


        /// <summary>
        /// گزارش اضافه کاری کارکنان بخش
        /// </summary>
        /// <param name="actions">کارت های درخواست</param>
        /// <param name="startDate">ایتدای دوره</param>
        /// <param name="endDate">اتمام دوره</param>
        /// <param name="sections">فقط بخش های انتخاب شده</param>
        /// <param name="requestStatus">فقط درخواست های با وضعیت مشخص شده</param>
        /// <param name="ezReasonIds">فقط دلایل مشخص شده</param>
        /// <param name="periodStartDate">تاریخ شروع نهایی سازی</param>
        public DataTable GetOverTimeRequestByRequestStatus(List<int> actions, DateTime startDate, DateTime endDate, List<int> sections, List<int> requestStatus, List<int> ezReasonIds, DateTime periodStartDate)
        {
            // The inner query yields one row per request with section, ezReasonId (null as 0),
            // StartDate, a RequestStatus code and a duration. The outer query applies the date,
            // reason, status and section filters, then counts and sums per section and status.
            // RequestStatus is decided in order: IsFinalApproved 0 gives 2, 1 gives 1, a start
            // before periodStartDate gives 3, a null IsFinalApproved gives 0, and anything else
            // gives 3. A pending request dated before periodStartDate therefore reports 3, not 0.
            // actions must not be null, while the other three lists treat null as no filter.
            var query = "SELECT dt.Sec_No, \n" +
                          "       dt.SectionTitle, \n" +
                          "       dt.RequestStatus, \n" +
                          "       COUNT(1)             Cnt, \n" +
                          "       SUM(dt.duration)     Duration \n" +
                          "FROM   ( \n" +
                          "           SELECT s.Sec_No, \n" +
                          "                  s.Title           SectionTitle, \n" +
                          "                  ISNULL(wr.ezReasonId,0) ezReasonId, \n" +
                          "                  wr.StartDate, \n" +
                          "                  CASE  \n" +
                          "                       WHEN wr.IsFinalApproved = 0 THEN 2 \n" +
                          "                       WHEN wr.IsFinalApproved = 1 THEN 1 \n" +
                          $"                       WHEN wr.StartDate < '{periodStartDate.ToString("yyyy-MM-dd", ENUSCulture)}' THEN 3 \n" +
                          "                       WHEN wr.IsFinalApproved IS NULL THEN 0 \n" +
                          "                       ELSE 3 \n" +
                          "                  END               RequestStatus, \n" +
                          "                  CASE  \n" +
                          "                       WHEN wr.ActionId = 13 THEN dbo.Time2Min(wr.Duration) \n" +
                          "                       ELSE ( \n" +
                          "                                DATEDIFF(DAY, wr.StartDate, ISNULL(wr.EndDate, wr.StartDate)) + 1 \n" +
                          "                            ) *( \n" +
                          "                                dbo.Time2Min(ISNULL(wr.StartHour,0)) + dbo.Time2Min(ISNULL(wr.EndHour,0)) + dbo.Time2Min(ISNULL(wr.Duration,0))  \n" +
                          "                            ) \n" +
                          "                  END               duration \n" +
                          "           FROM   WF_Requests    AS wr \n" +
                          "                  JOIN Employee  AS e \n" +
                          "                       ON  e.Emp_No = wr.Emp_No \n" +
                          "                  JOIN Sections  AS s \n" +
                          "                       ON  s.Sec_No = e.Sec_No \n" +
                          (actions.Any() ? $"           WHERE  wr.ActionId IN ({string.Join(",", actions)}) \n" : "") +
                          "       )                    dt \n" +
                          "WHERE  \n" +
                          $"\tdt.StartDate BETWEEN '{startDate.ToString("yyyy-MM-dd", ENUSCulture)}' AND '{endDate.ToString("yyyy-MM-dd", ENUSCulture)}' \n" +
                          $"{(ezReasonIds != null && ezReasonIds.Any() ? $"\tAND dt.ezReasonId IN ({string.Join(",", ezReasonIds)}) \n" : "")}" +
                          $"{(requestStatus != null && requestStatus.Any() ? $"\tAND dt.RequestStatus IN ({string.Join(",", requestStatus)}) \n" : "")}" +
                          $"{(sections != null && sections.Any() ? $"\tAND dt.Sec_No IN ({string.Join(",", sections)})  \n" : "")}" +
                          "GROUP BY \n" +
                          "       dt.Sec_No, \n" +
                          "       dt.SectionTitle, \n" +
                          "       dt.RequestStatus \n" +
                          "ORDER BY \n" +
                          "       dt.Sec_No";
            // For ActionId 13, the duration is Time2Min of Duration alone. Any other request
            // multiplies the inclusive day count (DATEDIFF plus 1, a missing EndDate taken as
            // StartDate) by the sum of Time2Min of StartHour, EndHour and Duration, each null
            // replaced by 0. A request over three calendar days whose three Time2Min values are 0,
            // 0 and 90 yields 3 × 90 = 270.
            return ExecuteDataTable(CommandType.Text, query);
        }

        /// <summary>
        /// گزارش اضافه کاری کارکنان بخش به تفکیک عنوان دلیل
        /// </summary>
        /// <param name="actions">کارت های درخواست</param>
        /// <param name="startDate">ایتدای دوره</param>
        /// <param name="endDate">اتمام دوره</param>
        /// <param name="sections">فقط بخش های انتخاب شده</param>
        /// <param name="requestStatus">فقط درخواست های با وضعیت مشخص شده</param>
        /// <param name="ezReasonIds">فقط دلایل مشخص شده</param>
        /// <param name="periodStartDate">تاریخ شروع نهایی سازی</param>
        public DataTable GetOverTimeRequestByEzReason(List<int> actions, DateTime startDate, DateTime endDate, List<int> sections, List<int> requestStatus, List<int> ezReasonIds, DateTime periodStartDate)
        {
            // Same inner query as the request-status report, but the outer query groups by
            // ezReasonId instead of RequestStatus; RequestStatus is still computed so it can be
            // filtered on. Sec_No is taken from Employee here, which equals the Sections value
            // through the join condition.
            var query = "SELECT dt.Sec_No, \n" +
                          "       dt.SectionTitle, \n" +
                          "       dt.ezReasonId, \n" +
                          "       COUNT(1)     Cnt, \n" +
                          "       SUM(dt.Duration)         Duration \n" +
                          "FROM   ( \n" +
                          "           SELECT e.Sec_No, \n" +
                          "                  s.Title    SectionTitle, \n" +
                          "                  ISNULL(wr.ezReasonId,0) ezReasonId, \n" +
                          "                  wr.StartDate, \n" +
                          "                  CASE  \n" +
                          "                       WHEN wr.IsFinalApproved = 0 THEN 2 \n" +
                          "                       WHEN wr.IsFinalApproved = 1 THEN 1 \n" +
                          $"                       WHEN wr.StartDate < '{periodStartDate.ToString("yyyy-MM-dd", ENUSCulture)}' THEN 3 \n" +
                          "                       WHEN wr.IsFinalApproved IS NULL THEN 0 \n" +
                          "                       ELSE 3 \n" +
                          "                  END               RequestStatus, \n" +
                          "                  CASE  \n" +
                          "                       WHEN wr.ActionId = 13 THEN dbo.Time2Min(wr.Duration) \n" +
                          "                       ELSE ( \n" +
                          "                                DATEDIFF(DAY, wr.StartDate, ISNULL(wr.EndDate, wr.StartDate)) + 1 \n" +
                          "                            ) * ( \n" +
                          "                                dbo.Time2Min(ISNULL(wr.StartHour,0)) + dbo.Time2Min(ISNULL(wr.EndHour,0)) + dbo.Time2Min(ISNULL(wr.Duration,0)) \n" +
                          "                            ) \n" +
                          "                  END               Duration \n" +
                          "           FROM   WF_Requests    AS wr \n" +
                          "                  JOIN Employee  AS e \n" +
                          "                       ON  e.Emp_No = wr.Emp_No \n" +
                          "                  JOIN Sections  AS s \n" +
                          "                       ON  s.Sec_No = e.Sec_No \n" +
                          (actions.Any() ? $"           WHERE  wr.ActionId IN ({string.Join(",", actions)}) \n" : "") +
                          "       )                        dt \n" +
                          "WHERE   \n" +
                          $"\tdt.StartDate BETWEEN '{startDate.ToString("yyyy-MM-dd", ENUSCulture)}' AND '{endDate.ToString("yyyy-MM-dd", ENUSCulture)}' \n" +
                          $"{(ezReasonIds != null && ezReasonIds.Any() ? $"\tAND dt.ezReasonId IN ({string.Join(",", ezReasonIds)}) \n" : "")}" +
                          $"{(requestStatus != null && requestStatus.Any() ? $"\tAND dt.RequestStatus IN ({string.Join(",", requestStatus)}) \n" : "")}" +
                          $"{(sections != null && sections.Any() ? $"\tAND dt.Sec_No IN ({string.Join(",", sections)})  \n" : "")}" +
                          "GROUP BY \n" +
                          "       dt.Sec_No, \n" +
                          "       dt.SectionTitle, \n" +
                          "       dt.ezReasonId \n" +
                          "ORDER BY \n" +
                          "       dt.Sec_No";
            // Rows are ordered by Sec_No only, so the order of reasons within a section is left to
            // SQL Server.
            return ExecuteDataTable(CommandType.Text, query);
        }
      


    }



}
