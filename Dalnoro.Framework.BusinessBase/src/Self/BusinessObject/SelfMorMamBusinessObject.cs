using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    /// <summary>
    /// عملیات مدیریت داده های مأموریت های موردی و روزانه در حوزه شخصی
    /// </summary>
    public class SelfMorMamBusinessObject
    {
        private readonly DbContext _context;

        /// <summary>
        /// The NOT(...) condition keeps every mission that overlaps the range, including both ends.
        /// For example, a mission from 14010105 to 14010110 matches the range 14010110 to 14010120.
        /// Rows with a null E_Date are always left out.
        /// </summary>
        private const string SearchInDailyMorMamWithDapperQueryWithNoEmployeeNumber = "SELECT [Emp_No],\r\n                                                                                    [S_Date],\r\n                                                                                    [E_Date],\r\n                                                                                    [Type]\r\n                                                                             FROM   [Mor_Mam] mm\r\n                                                                             WHERE  mm.[Emp_No] IN ({0})\r\n                                                                                    AND mm.E_Date IS NOT NULL\r\n                                                                                    AND NOT (mm.S_Date > @EndDate OR mm.E_Date < @StartDate)";

        /// <summary>
        /// Same overlap rule as the query above, with a second IN list {1} that is filled with the
        /// card type values.
        /// </summary>
        private const string SearchInCardMorMamQuery = "SELECT [Emp_No],\r\n                                                                                               [S_Date],\r\n                                                                                               [E_Date],\r\n                                                                                               [Type]\r\n                                                                                        FROM   [Mor_Mam] mm\r\n                                                                                        WHERE  mm.[Emp_No] IN ({0})\r\n                                                                                               AND mm.[Type] IN ({1})\r\n                                                                                               AND mm.E_Date IS NOT NULL\r\n                                                                                               AND NOT (mm.S_Date > @EndDate OR mm.E_Date < @StartDate)";

        /// <summary>
        /// The count covers every employee, because there is no Emp_No filter. A mission is counted
        /// when the date falls between S_Date and E_Date, both included.
        /// </summary>
        private const string SelectCountMorMamInDateQuery = "SELECT COUNT(mm.RefNumber)\r\n                                                           FROM   [Mor_Mam] mm\r\n                                                           WHERE  mm.E_Date IS NOT NULL\r\n                                                                  AND mm.S_Date <= @Date\r\n                                                                  AND mm.E_Date >= @Date";

        /// <summary>
        /// عملیات مدیریت داده های مأموریت های موردی و روزانه در حوزه شخصی
        /// </summary>
        /// <param name="context">زمینه دیتا که با این شی کسب و کاری در ارتباط است</param>
        public SelfMorMamBusinessObject(DbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// یافتن داده های مربوط به مأموریت های موردی و روزانه در حوزه شخصی
        /// </summary>
        /// <param name="employeeNumbers">فهرست شماره کارمندان برای جستجو در داده های مأموریت های آنها</param>
        /// <param name="startDatePersian">تاریخ شروع بازه جستجو در داده های مأموریت</param>
        /// <param name="endDatePersian">تاریخ پایان بازه جستجو در داده های مأموریت</param>
        /// <param name="cards">شماره کارت هایی جهت فیلتر کردن داده ها</param>
        /// <returns>داده های مربوط به مأموریت های موردی و روزانه در حوزه شخصی</returns>
        public List<SelfDataOrganizerMorMamInfo> SearchInDailyMorMamWithDapper(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> cards = null)
        {
            // An empty employee list returns early, so the IN clause is never empty. The cards
            // list is checked separately further down.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<SelfDataOrganizerMorMamInfo>();
            }
            int startDateInteger = startDatePersian.ToInteger();
            int endDateInteger = endDatePersian.ToInteger();
            var connection = new SqlConnection(_context.Database.Connection.ConnectionString);
            try
            {
                // A null or empty cards list means no filter on Type. Passing an empty list
                // therefore returns missions of every type, not none.
                if (CollectionHelper.IsCollectionNullOrEmpty(cards))
                {
                    string employeeNumbersStr = string.Format("{0}", string.Join(", ", employeeNumbers));
                    string query = string.Format(SearchInDailyMorMamWithDapperQueryWithNoEmployeeNumber, employeeNumbersStr);
                    return connection.Query<SelfDataOrganizerMorMamInfo>(query, new { StartDate = startDateInteger, EndDate = endDateInteger }, null, true, _context.Database.CommandTimeout).ToList();
                }
                else
                {
                    // Each card enumeration is written as its underlying int value, which is
                    // compared with the Type column. Duplicate cards only repeat a value inside
                    // the IN list.
                    string cardStr = string.Format("{0}", string.Join(", ", cards.Select(q => (int)q)));
                    string employeeNumbersStr = string.Format("{0}", string.Join(", ", employeeNumbers));
                    string query = string.Format(SearchInCardMorMamQuery, employeeNumbersStr, cardStr);
                    return connection.Query<SelfDataOrganizerMorMamInfo>(query, new { StartDate = startDateInteger, EndDate = endDateInteger }, null, true, _context.Database.CommandTimeout).ToList();
                }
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
        /// شمارش تعداد رکوردهای مأموریت در تاریخ
        /// </summary>
        /// <param name="datePersian">تاریخ حضور و غیاب</param>
        /// <returns>تعداد رکوردهای مأموریت در تاریخ مشخص</returns>
        public int SelectCountMorMamInDate(PersianDateTime datePersian)
        {
            // The date is converted once and sent as a parameter. Only the employee and card lists
            // are put into the SQL text.
            int dateInteger = datePersian.ToInteger();
            var connection = new SqlConnection(_context.Database.Connection.ConnectionString);
            try
            {
                // ExecuteScalar<int> reads the single COUNT value. COUNT(RefNumber) skips rows
                // whose RefNumber is null and returns 0 when no row matches.
                return connection.ExecuteScalar<int>(SelectCountMorMamInDateQuery, new { Date = dateInteger }, null, _context.Database.CommandTimeout, CommandType.Text);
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
