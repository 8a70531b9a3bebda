using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dalnoro.Common;
using MD.PersianDateTime;
using Dapper;

namespace Dalnoro.Framework.BusinessBase.Self.PwBusinessObject
{   
    public class ZaltaVelSelfDataFileBusinessObject
    {
        #region Fields

        protected readonly DbContext Context;

        #endregion

        #region Constructors

        public ZaltaVelSelfDataFileBusinessObject(DbContext context)
        {
            Context = context;
        }

        #endregion


        #region Dapper

        #region Daily DataFile

        /// <summary>
        /// می Date جستجوی داده خام در رکوردهای دیتابیس کارا در یک بازه
        /// TotalTime در این تابع رکوردها سریعتر ایجاد میشوند چون جمع زمان حضور هر شخص از قبل در چرخه تهیه رکوردهای تک تک کارمندان ساخته می شود//
        /// اعداد بدست آمده سبک می باشند و تبدیل به فرمت مورد نظر سیستم (مثال 1:10 ) با استفاده از یوزر دیفاین فانگشن انجام می پذیرد////
        /// </summary>
        public List<Dto.SelfDataOrganizerDataFileInfo> SearchInDailyDataFileWithDapperWithTotalMinuteTime(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // With an empty or null list, IN () would be invalid SQL, so an empty result is
            // returned before any connection is opened.
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<Dto.SelfDataOrganizerDataFileInfo>();

            // Dates are sent as whole OLE Automation day numbers, for example 30 Dec 1899 is 0 and
            // 1 Jan 2000 is 36526. The cast drops the time of day, which assumes [Date_] holds the
            // same day numbers.
            Int32 startIntDate = (int)startDatePersian.ToDateTime().ToOADate();
            Int32 endIntDate = (int)endDatePersian.ToDateTime().ToOADate();

            string employeeNos = string.Join(", ", employeeNumbers);
            // BETWEEN includes both ends, so records on the start day and the end day are both
            // returned. Duration and PrevDay come back as zero and are filled in after the read.
            string q = @"SELECT CAST([Emp_No] AS INT) AS Emp_No,
                                                                                    CAST(dbo.Miladi2Shamsi(dbo.ZaltaVel2Miladi([Date_]),0) AS INT) AS [Date],
                                                                                    CAST([Time_] AS INT) AS [Time],
                                                                                    [Status],
                                                                                    0           AS [Duration],
                                                                                    0           AS [PrevDay]
                                                                             FROM   [DataFile] 
                                                                             WHERE  [Emp_No] IN ({0})
                                                                                    AND [Date_] BETWEEN @StartDate AND @EndDate";

            // The number list is pasted into the IN clause, since a SQL IN list cannot be a single
            // parameter. The values are ints, so only digits, signs and commas are inserted.
            q = string.Format(q, employeeNos);

            // This opens a separate ADO.NET connection from the context's connection string,
            // outside any transaction the DbContext holds.
            using (SqlConnection connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                var parameterCollection = new { StartDate = startIntDate, EndDate = endIntDate };
                CommandType? commandType = null;
                var infoList = connection.Query<Dto.SelfDataOrganizerDataFileInfo>(q, parameterCollection, null, false, Context.Database.CommandTimeout, commandType).ToList();

                foreach (var item in infoList)
                {
                    // PrevDay takes the converted Shamsi date from the query. Convert.ToInt32
                    // holds an eight-digit date without overflow.
                    item.PrevDay = Convert.ToInt32(item.Date);

                    // Status 3 and 4 make the time negative, so summing Duration over a day gives
                    // minutes present without pairing records. For example, in at 480 and out at
                    // 1020 sum to 540 once the out record's status is 3 or 4.
                    item.Duration = item.Status == 4 || item.Status == 3 ? -item.Time : item.Time;
                }
                return infoList;
            }
        }

        /// <summary>
        /// می Date جستجوی داده خام در رکوردهای دیتابیس کارا در یک بازه
        /// در این تابع رکوردها با زمان معمولی ساخته می شوند//
        /// برای بدست آوردن مدت حضر یک شخع و همچنین بستن شیفت ها//
        /// </summary>
        public List<Dto.SelfDataOrganizerDataFileInfo> SearchInDailyDataFileWithDapperWithNormalTime(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<Dto.SelfDataOrganizerDataFileInfo>();

            Int32 startIntDate = (int)startDatePersian.ToDateTime().ToOADate();
            Int32 endIntDate = (int)endDatePersian.ToDateTime().ToOADate();

            string employeeNos = string.Join(", ", employeeNumbers);
            string q = @"SELECT CAST([Emp_No] AS INT) AS Emp_No,
                                                                                    CAST(dbo.Miladi2Shamsi(dbo.ZaltaVel2Miladi([Date_]),0) AS INT) AS [Date],
                                                                                    CAST([Time_] AS INT) AS [Time],
                                                                                    [Status],
                                                                                    0           AS [Duration],
                                                                                    0           AS [PrevDay]
                                                                             FROM   [DataFile] 
                                                                             WHERE  [Emp_No] IN ({0})
                                                                                    AND [Date_] BETWEEN @StartDate AND @EndDate";


            ////در این قسمت متغیر کوئری برای مشخص شدن رکوردهایی که یک کارمند در بازه مورد نظر دارای رکورد می باشد استفاده می شود//
            q = string.Format(q, employeeNos);

            using (SqlConnection connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                var parameterCollection = new { StartDate = startIntDate, EndDate = endIntDate };
                CommandType? commandType = null;
                // Rows keep their raw Time and the zero Duration and PrevDay, unlike the
                // total-minute variant.
                var infoList = connection.Query<Dto.SelfDataOrganizerDataFileInfo>(q, parameterCollection, null, false, Context.Database.CommandTimeout, commandType).ToList();

                return infoList;
            }
        }



        /// <summary>
        /// Returns each employee from the list who has at least one record on the given day.
        /// DISTINCT keeps one entry per employee however many punches there are.
        /// </summary>
        public List<int> SearchEmployeeNumbersOfDataFileAtSpecificDate(List<int> employeeNumbers, PersianDateTime datePersian)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<int>();

            // The equality match assumes [Date_] stores whole day numbers, with no fractional
            // part.
            Int32 intDate = (int)datePersian.ToDateTime().ToOADate();

            string employeeNos = string.Join(", ", employeeNumbers);
            string q = @"SELECT DISTINCT [Emp_No]
                                                                        FROM   [DataFile]
                                                                        WHERE  [Emp_No] IN ({0})
                                                                               AND [Date_] = @Date";


            ////در این قسمت متغیر کوئری برای مشخص شدن رکوردهایی که یک کارمند در بازه مورد نظر دارای رکورد می باشد استفاده می شود//
            q = string.Format(q, employeeNos);

            using (SqlConnection connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                var parameterCollection = new { Date = intDate };
                CommandType? commandType = null;
                var infoList = connection.Query<int>(q, parameterCollection, null, false, Context.Database.CommandTimeout, commandType).ToList();

                return infoList;
            }
        }

        #endregion

        #endregion
    }
}
