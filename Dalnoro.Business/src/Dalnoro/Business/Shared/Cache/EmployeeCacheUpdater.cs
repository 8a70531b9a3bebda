using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Dalnoro.Data;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    /// <summary>
    /// Keeps the employee cache fresh while the service runs: loads every employee with the
    /// branch of the section he is in, on start and then every interval.
    /// </summary>
    public static class EmployeeCacheUpdater
    {
        /// <summary>
        /// Start and Stop must use this same name, since it is the key the scheduler cancels by.
        /// </summary>
        private const string JobName = "EmployeeCache";
        private static readonly TimeSpan UpdateInterval = TimeSpan.FromMinutes(10);

        /// <summary>
        /// The cache loader's query. Sec_No and BranchCode come from Sections through an inner join, so an employee whose
        /// section row is absent is not cached.
        /// </summary>
        private const string EmployeeSelectQuery = @"SELECT e.[Emp_No], e.[Pers_No], e.[Name], e.[Family], e.[Emp_Date], e.[End_Date],
                                                            e.[Pos_No], s.[Sec_No], e.[Grade_No], e.[Emp_Type], e.[IsCut], e.[Gender],
                                                            s.[BranchCode], e.[Is_Uniq], e.[Ez_Type], e.[Sys_Active], e.[Fix_Kar], e.[Is_Mehman]
                                                     FROM   [Dalnoro].[dbo].[Employee] AS e
                                                            INNER JOIN Sections AS s ON s.Sec_No = e.Sec_No";

        private static readonly ICacheManager<EmployeeCache> cache = new DictionaryBaseCacheManager<EmployeeCache>();

        public static ICacheManager<EmployeeCache> Cache
        {
            get { return cache; }
        }

        public static void Start(CacheUpdateScheduler scheduler)
        {
            scheduler.Schedule(JobName, UpdateInterval, Reload);
        }

        public static void Stop(CacheUpdateScheduler scheduler)
        {
            scheduler.Cancel(JobName);
        }

        /// <summary>
        /// Reads all rows first, so a failed read leaves the cache as it was.
        /// </summary>
        private static void Reload()
        {
            // Every row is buffered here before the cache is touched, so a row that throws in
            // ReadEmployee aborts the reload with the old entries still in place.
            var employees = new List<EmployeeCache>();
            using (var context = new DalnoroEntities())
            {
                // The raw connection of the context is used so the join with Sections can run as
                // plain SQL; the context disposes it when the using block ends.
                DbConnection connection = context.Database.Connection;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = EmployeeSelectQuery;
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            employees.Add(ReadEmployee(reader));
                    }
                }
            }

            // Clear runs only after the whole read succeeded; an empty result still clears,
            // leaving the cache empty.
            cache.Clear();
            foreach (var employee in employees)
                cache.AddOrUpdate(employee);
        }

        /// <summary>
        /// Maps one row of EmployeeSelectQuery. Only End_Date, Pos_No and Is_Mehman accept NULL;
        /// Convert on DBNull throws InvalidCastException, so a NULL in any other numeric or bit
        /// column fails the whole reload. Name and Family become null for NULL through "as string".
        /// A NULL Is_Mehman is read as false.
        /// </summary>
        private static EmployeeCache ReadEmployee(IDataRecord record)
        {
            return new EmployeeCache
            {
                Emp_No = Convert.ToInt32(record["Emp_No"]),
                Pers_No = Convert.ToInt64(record["Pers_No"]),
                Name = record["Name"] as string,
                Family = record["Family"] as string,
                Emp_Date = Convert.ToInt32(record["Emp_Date"]),
                End_Date = record["End_Date"] is DBNull ? (int?)null : Convert.ToInt32(record["End_Date"]),
                Pos_No = record["Pos_No"] is DBNull ? (int?)null : Convert.ToInt32(record["Pos_No"]),
                Sec_No = Convert.ToInt32(record["Sec_No"]),
                Grade_No = Convert.ToInt32(record["Grade_No"]),
                Emp_Type = Convert.ToInt32(record["Emp_Type"]),
                IsCut = Convert.ToBoolean(record["IsCut"]),
                Gender = Convert.ToByte(record["Gender"]),
                BranchCode = Convert.ToInt32(record["BranchCode"]),
                Is_Uniq = Convert.ToInt16(record["Is_Uniq"]),
                Ez_Type = Convert.ToInt16(record["Ez_Type"]),
                Sys_Active = Convert.ToBoolean(record["Sys_Active"]),
                Fix_Kar = Convert.ToInt16(record["Fix_Kar"]),
                SelfInfo = new SelfEmployeeCacheInformation
                {
                    IsMehman = !(record["Is_Mehman"] is DBNull) && Convert.ToBoolean(record["Is_Mehman"])
                }
            };
        }
    }
}
