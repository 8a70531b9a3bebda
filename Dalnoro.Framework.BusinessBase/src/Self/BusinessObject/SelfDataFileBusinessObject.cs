using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared;
using MD.PersianDateTime;

namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    /// <summary>
    /// عملیات مدیریت داده های پردازش شده حضور و غیاب در حوزه شخصی
    /// </summary>
    public class SelfDataFileBusinessObject
    {
        protected readonly DbContext Context;

        private const string SearchInDailyDataFileWithDapperQueryWithNoEmployeeNumber = "SELECT [Emp_No],\r\n                                                                                    [Date],\r\n                                                                                    [Time],\r\n                                                                                    [Status],\r\n                                                                                    [Duration],\r\n                                                                                    [PrevDay]\r\n                                                                             FROM   [DataFile] o\r\n                                                                             WHERE  o.[Emp_No] IN ({0})\r\n                                                                                    AND o.[Date] BETWEEN @StartDate AND @EndDate";

        private const string SearchEmployeeNumbersOfDataFileAtSpecificDateQuery = "SELECT DISTINCT [Emp_No]\r\n                                                                        FROM   [DataFile] o\r\n                                                                        WHERE  o.[Emp_No] IN ({0})\r\n                                                                               AND o.[Date] = @Date";

        /// <summary>
        /// عملیات مدیریت حوزه خصوصی داده های پردازش شده حضور و غیاب
        /// </summary>
        /// <param name="context">زمینه دیتابیس که این شی کسب و کاری از آن استفاده می کند</param>
        public SelfDataFileBusinessObject(DbContext context)
        {
            Context = context;
        }

        /// <summary>
        /// یافتن رکوردهای مطابق در جدول داده های پردازش شده حضور و غیاب به همراه زمان در دقیقه
        /// </summary>
        /// <param name="employeeNumbers">کارمندانی که جهت یافتن حضور و غیاب های آنها در جدول داده های پردازش شده حضور و غیاب جستجو می شود</param>
        /// <param name="startDatePersian">تاریخ شروع بازه ای که با تاریخ حضور و غیاب های کارکنان سازگار است</param>
        /// <param name="endDatePersian">تاریخ پایان بازه ای که با تاریخ حضور و غیاب های کارکنان سازگار است</param>
        /// <returns>اطلاعات ویژه حضور و غیاب های مربوط به سازمان دهنده حوزه شخصی با زمان در دقیقه</returns>
        public List<SelfDataOrganizerDataFileInfo> SearchInDailyDataFileWithDapperWithTotalMinuteTime(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // An empty list returns early because the IN clause would otherwise be "IN ()", which
            // SQL Server rejects. Null is treated the same way as empty.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<SelfDataOrganizerDataFileInfo>();
            }
            // Dates are compared as the integers that ToInteger produces, so the column is matched
            // numerically. BETWEEN includes both the start and the end day.
            int startDateInteger = startDatePersian.ToInteger();
            int endDateInteger = endDatePersian.ToInteger();
            // The employee numbers are ints, so the joined text holds only digits, minus signs,
            // commas and spaces. For example, [12, 45, 7] becomes "12, 45, 7", which fills the {0}
            // of the IN clause.
            string employeeNumbersStr = string.Format("{0}", string.Join(", ", employeeNumbers));
            // A separate connection is built from the context's connection string, so this query
            // does not share the context's open connection or transaction. Dapper opens a closed
            // connection for the call and closes it afterwards.
            var connection = new SqlConnection(Context.Database.Connection.ConnectionString);
            try
            {
                string query = string.Format(SearchInDailyDataFileWithDapperQueryWithNoEmployeeNumber, employeeNumbersStr);
                // Buffered is true, so all rows are read before the connection is disposed in
                // finally. The context's CommandTimeout is passed, so a null value leaves the
                // provider default in place.
                var result = connection.Query<SelfDataOrganizerDataFileInfo>(query, new { StartDate = startDateInteger, EndDate = endDateInteger }, null, true, Context.Database.CommandTimeout).ToList();
                foreach (var row in result)
                {
                    // Enum.Parse accepts either a member name or a numeric string. It throws when
                    // the value is not defined text or is null, and one bad row fails the whole
                    // call.
                    row.Status = Enum.Parse(typeof(EntranceStatus), row.StatusInfo).ToString();
                    row.Time = Enum.Parse(typeof(EntranceTime), row.TimeInfo).ToString();
                    // The explicit int cast of TotalMinuteTimeTicks is unchecked by default. A
                    // value outside the int range wraps instead of throwing.
                    row.TotalMinuteTime = (int)row.TotalMinuteTimeTicks;
                }
                return result;
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// یافتن رکوردهای مطابق در جدول داده های پردازش شده حضور و غیاب
        /// </summary>
        /// <param name="employeeNumbers">کارمندانی که جهت یافتن حضور و غیاب های آنها در جدول داده های پردازش شده حضور و غیاب جستجو می شود</param>
        /// <param name="startDatePersian">تاریخ شروع بازه ای که با تاریخ حضور و غیاب های کارکنان سازگار است</param>
        /// <param name="endDatePersian">تاریخ پایان بازه ای که با تاریخ حضور و غیاب های کارکنان سازگار است</param>
        /// <returns>اطلاعات ویژه حضور و غیاب های مربوط به سازمان دهنده حوزه شخصی</returns>
        public List<SelfDataOrganizerDataFileInfo> SearchInDailyDataFileWithDapperWithNormalTime(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // Same query and rules as the total-minute variant, but the rows are returned as
            // mapped. Status, Time and TotalMinuteTime are not filled in here.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<SelfDataOrganizerDataFileInfo>();
            }
            int startDateInteger = startDatePersian.ToInteger();
            int endDateInteger = endDatePersian.ToInteger();
            string employeeNumbersStr = string.Format("{0}", string.Join(", ", employeeNumbers));
            var connection = new SqlConnection(Context.Database.Connection.ConnectionString);
            try
            {
                string query = string.Format(SearchInDailyDataFileWithDapperQueryWithNoEmployeeNumber, employeeNumbersStr);
                return connection.Query<SelfDataOrganizerDataFileInfo>(query, new { StartDate = startDateInteger, EndDate = endDateInteger }, null, true, Context.Database.CommandTimeout).ToList();
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// یافتن شماره کارمندانی که در تاریخ مشخص داده ای در جدول داده های پردازش شده حضور و غیاب آنها وجود دارد
        /// </summary>
        /// <param name="employeeNumbers">فهرست شماره کارمندان که جستجو در میان آن فهرست صورت می گیرد</param>
        /// <param name="datePersian">تاریخ پرداختن به جستجو</param>
        /// <returns>فهرست شماره کارمندانی که رکورد در جدول داده های پردازش شده حضور و غیاب آنها در تاریخ مشخص وجود دارد</returns>
        public List<int> SearchEmployeeNumbersOfDataFileAtSpecificDate(List<int> employeeNumbers, PersianDateTime datePersian)
        {
            // An empty or null list returns no numbers without touching the database.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<int>();
            }
            // Only rows whose integer Date equals this day are matched. DISTINCT in the query
            // returns each employee number at most once, whatever number of records that employee
            // has on the day.
            int dateInteger = datePersian.ToInteger();
            string employeeNumbersStr = string.Format("{0}", string.Join(", ", employeeNumbers));
            var connection = new SqlConnection(Context.Database.Connection.ConnectionString);
            try
            {
                string query = string.Format(SearchEmployeeNumbersOfDataFileAtSpecificDateQuery, employeeNumbersStr);
                // Numbers that are not in employeeNumbers are never returned. The result order is
                // not guaranteed because the query has no ORDER BY.
                return connection.Query<int>(query, new { Date = dateInteger }, null, true, Context.Database.CommandTimeout).ToList();
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
        }
    }
}
