/*
 * Answers workflow questions about an employee's existing requests and their durations by calling
 * stored procedures or inline SQL through Dapper on the Connection member. Three existence checks
 * (hourly, daily and by action) each run a procedure that returns DtoRequestExist rows. Each check
 * then folds those rows into one RequestExistCountRow: for each status 0 to 3, it takes the
 * Counter of the first row whose Counter is one of that check's own values. The remaining methods
 * read a single duration record, two durations summed over fixed card numbers, or request details
 * for a manager. No state is kept between calls apart from the connection.
 */
using System;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Data.CompanyClient;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.Model;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        /// <summary>
        /// بررسی وجود درخواست ساعتی
        /// </summary>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="empNo">شماره پرسنلی کارمند</param>
        /// <param name="startTime">زمان شروع</param>
        /// <param name="endTime">زمان پایان</param>
        /// <param name="requestId">شماره درخواست به جز شماره درخواستی که قرار است با ان یکی سنجیده شود</param>
        /// <param name="branchCode">کد شعبه</param>
        public RequestExistCountRow RequestsHourlyIsExist(DateTime startDate, double empNo, int startTime, int? endTime, int requestId, int branchCode)
        {
            // Runs WF_RequestsHourlyIsExist with the date, time window and branch. ReqId names the
            // request to leave out of the comparison, and a null endTime reaches the procedure as
            // a database null.
            var result = Connection.Query<DtoRequestExist>(
                "WF_RequestsHourlyIsExist",
                new
                {
                    StartDate = startDate,
                    EmpNo = empNo,
                    StartTime = startTime,
                    EndTime = endTime,
                    BranchCode = branchCode,
                    ReqId = requestId
                },
                commandType: CommandType.StoredProcedure).ToList();

            if (result != null)
            {
                // Each field takes the Counter of the first row with that Status whose Counter is
                // 1 or 2, or 0 if there is none, so the field holds that Counter value rather than
                // a row count. Example: rows (Counter 2, Status 1) and (Counter 3, Status 0) give
                // CountExpertApproved 2 and every other field 0, because Counter 3 is outside 1
                // and 2.
                var requestExistCount = new RequestExistCountRow()
                {
                    CountExistRequest = result.FirstOrDefault(i => (i.Counter == 1 || i.Counter == 2) && i.Status == 0)?.Counter ?? 0,
                    CountExpertApproved = result.FirstOrDefault(i => (i.Counter == 1 || i.Counter == 2) && i.Status == 1)?.Counter ?? 0,
                    CountFinalApproved = result.FirstOrDefault(i => (i.Counter == 1 || i.Counter == 2) && i.Status == 2)?.Counter ?? 0,
                    CountRejectApproved = result.FirstOrDefault(i => (i.Counter == 1 || i.Counter == 2) && i.Status == 3)?.Counter ?? 0
                };

                return requestExistCount;
            }
            else
            {
                return new RequestExistCountRow();
            }
        }

        /// <summary>
        /// محاسبه مدت زمان درخواست کارمند
        /// </summary>
        /// <param name="empNo">شماره پرسنلی</param>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="cType">نوع درخواست</param>
        /// <param name="branchCode">کد شعبه</param>
        public DtoMobileRequestDuration GetRequestDuration(int empNo, DateTime startDate, short? cType, int branchCode)
        {
            // Returns the first row from WF_GetRequestDuration. Dapper's QueryFirst throws when
            // the procedure yields no rows, so callers get an exception, not null. The shorthand
            // startDate and cType members become parameters with exactly those names.
            var result = Connection.QueryFirst<DtoMobileRequestDuration>(
                "WF_GetRequestDuration",
                new
                {
                    EMP_NO = empNo,
                    startDate,
                    cType,
                    BranchCode = branchCode
                },
                commandType: CommandType.StoredProcedure);
            return result;
        }

        /// <summary>
        /// بررسی وجود درخواست روزانه
        /// </summary>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <param name="empNo">شماره پرسنلی کارمند</param>
        /// <param name="cardNo">شماره کارت</param>
        /// <param name="requestId">شماره درخواست جز به شماره درحواستی که قرار است با ان یکی سنجیده شود</param>
        /// <param name="branchCode">کد شعبه</param>
        /// <returns>جمع درخواست های موجود و وضعیت درخواست و ...</returns>
        public RequestExistCountRow RequestsDailyIsExist(
            DateTime startDate,
            DateTime endDate,
            int empNo,
            short cardNo,
            int branchCode,
            int requestId = 0)
        {
            // Pins the start to 23:59:00 of its calendar day and drops whatever time the caller
            // passed. A start of 08:30 on some day becomes 23:59 that same day.
            DateTime startDateTime = new DateTime(startDate.Year,
                startDate.Month,
                startDate.Day,
                23, 59, 00);
            // Pins the end to 00:00:00 of its own day. The procedure receives these two adjusted
            // values, not the caller's originals.
            DateTime endDateTime = new DateTime(endDate.Year,
               endDate.Month,
               endDate.Day,
               0, 0, 00);

            // ReqID defaults to 0 when the caller has no request to exclude.
            var result = Connection.Query<DtoRequestExist>(
                "WF_RequestsDailyIsExist",
                new
                {
                    StartDate = startDateTime,
                    EndDate = endDateTime,
                    EmpNo = empNo,
                    ReqID = requestId,
                    BranchCode = branchCode
                },
                commandType: CommandType.StoredProcedure).ToList();

            if (result != null)
            {
                // Folds the rows the same way as the hourly check, but only rows with Counter 3
                // are considered. A status that appears only with other Counter values leaves its
                // field at 0.
                var requestExistCount = new RequestExistCountRow()
                {
                    CountExistRequest = result.FirstOrDefault(i => i.Counter == 3 && i.Status == 0)?.Counter ?? 0,
                    CountExpertApproved = result.FirstOrDefault(i => i.Counter == 3 && i.Status == 1)?.Counter ?? 0,
                    CountFinalApproved = result.FirstOrDefault(i => i.Counter == 3 && i.Status == 2)?.Counter ?? 0,
                    CountRejectApproved = result.FirstOrDefault(i => i.Counter == 3 && i.Status == 3)?.Counter ?? 0
                };

                return requestExistCount;
            }
            else
            {
                return new RequestExistCountRow();
            }
        }

        /// <summary>
        /// بررسی وجود درخواست بروس بر اساس تاریخ و شرایط شرع کارمند
        /// </summary>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="empNo">شماره پرسنلی کارمند</param>
        /// <param name="actionId">شماره شرایط کارمند</param>
        /// <param name="startTime">زمان شروع</param>
        /// <param name="endTime">زمان پایان</param>
        /// <param name="requestId">شماره درخواست</param>
        public RequestExistCountRow RequestsIsExistByAction(DateTime startDate, int empNo, int actionId,
            int startTime, int? endTime, int requestId)
        {
            // Unlike the hourly and daily checks, no branch code is sent. The procedure matches on
            // action id plus the start date and time window, and ReqId names the request to leave
            // out.
            var result = Connection.Query<DtoRequestExist>(
                "WF_RequestsIsExistByAction",
                new
                {
                    StartDate = startDate,
                    EmpNo = empNo,
                    ActionId = actionId,
                    StartTime = startTime,
                    EndTime = endTime,
                    ReqId = requestId
                },
                commandType: CommandType.StoredProcedure).ToList();

            if (result != null)
            {
                // Only rows with Counter 4 are read here. For example, a row (Counter 4, Status 3)
                // sets CountRejectApproved to 4.
                var requestExistCount = new RequestExistCountRow()
                {
                    CountExistRequest = result.FirstOrDefault(i => i.Counter == 4 && i.Status == 0)?.Counter ?? 0,
                    CountExpertApproved = result.FirstOrDefault(i => i.Counter == 4 && i.Status == 1)?.Counter ?? 0,
                    CountFinalApproved = result.FirstOrDefault(i => i.Counter == 4 && i.Status == 2)?.Counter ?? 0,
                    CountRejectApproved = result.FirstOrDefault(i => i.Counter == 4 && i.Status == 3)?.Counter ?? 0
                };

                return requestExistCount;
            }
            else
            {
                return new RequestExistCountRow();
            }
        }

        /// <summary>
        /// Sums the durations of one employee's requests that still have no final decision
        /// (IsFinalApproved is null), on card number 17, starting on or after the given day.
        /// </summary>
        public int GetSumTimeLeaveDurationByEmpNo(int empNo, DateTime wfStartDate)
        {
            // Each Duration is cast to int and passed through dbo.Time2Min before summing. The
            // daily total below adds the raw cast values instead.
            string query = "SELECT SUM(dbo.Time2Min(CAST(r.Duration AS INT))) SumDuration " +
                           "FROM WF_Requests r " +
                           "WHERE r.IsFinalApproved IS NULL AND r.Card_No=17 AND " +
                           "r.EMP_NO=@EmpNo AND " +
                           "r.StartDate>=@StartDate";

            // Only the date part of wfStartDate is bound. The >= test therefore includes requests
            // starting at any time on that day.
            var result = Connection.ExecuteScalar<int>(query, new { EmpNo = empNo, StartDate = wfStartDate.Date });
            return result;
        }

        /// <summary>
        /// Uses the same undecided-request filter as the hourly total, but for card number 57, and
        /// adds the cast durations without any conversion.
        /// </summary>
        public int GetSumDailyLeaveDurationByEmpNo(int empNo, DateTime wfStartDate)
        {
            string query = "SELECT SUM(CAST(r.Duration AS INT)) SumDuration " +
                           "FROM WF_Requests r " +
                           "WHERE r.IsFinalApproved IS NULL AND r.Card_No=57 AND " +
                           "r.EMP_NO=@EmpNo AND " +
                           "r.StartDate>=@StartDate ";

            // Only the date part of wfStartDate is bound here too, so the whole first day counts.
            var result = Connection.ExecuteScalar<int>(query, new { EmpNo = empNo, StartDate = wfStartDate.Date });
            return result;
        }

        /// <summary>
        /// دریافت اطلاعات درخواست بر اساس شماره درخواست و شماره پرسنلی مدیر
        /// </summary>
        /// <param name="requestId">شماره درخواست</param>
        /// <param name="managerEmpNo">شماره پرسنلی مدیر</param>
        /// <param name="branchCode">شماره شعبه</param>
        /// <returns>اطلاعات درخواست + تعداد روز فراغت باقیمانده در این سال برای کارمند مربوطه</returns>
        public DtoRequestInfo GetDataById(int requestId, long managerEmpNo, int branchCode)
        {
            // Passes requestId, managerEmpNo and branchCode as parameters with those names and
            // returns the first row. QueryFirst throws if the procedure yields no rows, so an id
            // with no matching data surfaces as an exception rather than null.
            var result = Connection.QueryFirst<DtoRequestInfo>(
                "WF_RequestsGetDataByID",
                new
                {
                    requestId,
                    managerEmpNo = managerEmpNo,
                    branchCode = branchCode
                },
                commandType: CommandType.StoredProcedure);
            return result;
        }
    }
}
