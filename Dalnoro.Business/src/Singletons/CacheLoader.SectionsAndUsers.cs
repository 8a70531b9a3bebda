/*
 * Fills in-memory caches from SQL Server with yearly parameter rows, sections and users. Each
 * loader opens its own connection using the connection string from DataStorageLocal.Instance and
 * runs one query. A static Read* helper turns each row into a cache item, and the matching cache
 * manager's AddOrUpdate stores it. LoadSections and LoadUsers clear their cache before reading, so
 * rows gone from the table also leave the cache. The single-item and batch loaders only add or
 * replace entries and leave all others as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.CacheManagment;

namespace Singletons
{
    internal sealed partial class CacheLoader
    {
        #region ParamFileYearly

        /// <summary>
        /// Looks up one row by branch and year and adds or replaces it in
        /// ParamFileYearlyCacheManager. If there is no row, the cache is left unchanged and no
        /// error is raised. If the query returns several rows, only the first is used.
        /// </summary>
        public void LoadParamFileYearly(
           int branchCode,
           int year)
        {
            using (var connection = new SqlConnection())
            {
                // The connection string is read again on every call, so a change to
                // DalnoroEntities affects the next load without rebuilding this object.
                connection.ConnectionString =
                    Dalnoro.CustomRoutine.DataStorageLocal.Instance.DalnoroEntities;

                using (var command = new SqlCommand(
                    ParamFileYearlyByBranchYearQuery, connection))
                {
                    command.Parameters.AddWithValue(
                        "BranchCode", branchCode);

                    command.Parameters.AddWithValue(
                        "Year", year);

                    connection.Open();

                    var reader =
                        command.ExecuteReader();

                    if (reader.Read())
                    {
                        ParamFileYearlyCacheManager.AddOrUpdate(
                             ReadParamFileYearly(reader));
                    }
                }
            }
        }

        /// <summary>
        /// Copies the reader's current row into a new ParamFileYearlyCache. Apart from the second
        /// Ramezan pair, every column is cast directly, so a NULL or non-int value there throws
        /// InvalidCastException and the whole load fails.
        /// </summary>
        private static ParamFileYearlyCache ReadParamFileYearly(
           SqlDataReader reader)
        {
            var item = new ParamFileYearlyCache();

            item.Id =
                (int)reader["Id"];

            item.BranchCode =
                (int)reader["BranchCode"];

            item.MaxMonthlyEste =
                (int)reader["MaxMonthlyEste"];

            item.MaxYearlyEste =
                (int)reader["MaxYearlyEste"];

            item.RamezanSDate =
                (int)reader["RamezanSDate"];

            item.RamezanEDate =
                (int)reader["RamezanEDate"];

            // RamezanSDate2 and RamezanEDate2 are optional. DBNull becomes null instead of failing
            // the cast.
            item.RamezanSDate2 =
                reader["RamezanSDate2"] != System.DBNull.Value ?
                (int)reader["RamezanSDate2"] :
                (int?)null;

            item.RamezanEDate2 =
                reader["RamezanEDate2"] != System.DBNull.Value ?
                (int)reader["RamezanEDate2"] :
                (int?)null;

            item.Year =
                (int)reader["Year"];

            return item;
        }

        #endregion

        /// <summary>
        /// Runs the three loaders in this order. An exception in one stops the ones after it, and
        /// caches filled earlier in the call keep their new contents.
        /// </summary>
        public void LoadAll()
        {
            LoadParamFileYearly();
            LoadBranchConfigs();
            LoadSystemConfig();
        }

        #region Section

        public ICacheManager<SectionCache> SectionCacheManager => sectionCacheManager;

        public void LoadSections()
        {
            // Clearing before the query lets deleted sections drop out of the cache. During the
            // reload, readers see an empty or partly filled cache, and the same holds if the query
            // throws after this line.
            SectionCacheManager.Clear();

            using (var connection = new SqlConnection())
            {
                connection.ConnectionString =
                    Dalnoro.CustomRoutine.DataStorageLocal.Instance.DalnoroEntities;

                using (var command = new SqlCommand(
                    SectionsQuery, connection))
                {
                    connection.Open();

                    var reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        SectionCacheManager.AddOrUpdate(
                             ReadSection(reader));
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the cached entry for one section number. If the row no longer exists, the old
        /// entry is kept rather than removed.
        /// </summary>
        public void LoadSection(int sectionNo)
        {
            using (var connection = new SqlConnection())
            {
                connection.ConnectionString =
                    Dalnoro.CustomRoutine.DataStorageLocal.Instance.DalnoroEntities;

                using (var command = new SqlCommand(
                    SectionByNoQuery, connection))
                {
                    command.Parameters.AddWithValue(
                        "Sec_No", sectionNo);

                    connection.Open();

                    var reader =
                        command.ExecuteReader();

                    if (reader.Read())
                    {
                        SectionCacheManager.AddOrUpdate(
                            ReadSection(reader));
                    }
                }
            }
        }

        /// <summary>
        /// Builds a SectionCache from the current row. ManagerEmp_No and TFather may be NULL and
        /// become null. Title, NonCorp, ShiftAccess and the int columns are cast directly and throw
        /// on NULL.
        /// </summary>
        private static SectionCache ReadSection(
            SqlDataReader reader)
        {
            var item = new SectionCache();

            item.BranchCode =
                (int)reader["BranchCode"];

            item.ManagerEmp_No =
                reader["ManagerEmp_No"] != System.DBNull.Value ?
                (int)reader["ManagerEmp_No"] :
                (int?)null;

            item.Title =
                (string)reader["Title"];

            item.Sec_No =
                (int)reader["Sec_No"];

            item.TFather =
                reader["TFather"] != System.DBNull.Value ?
                (int)reader["TFather"] :
                (int?)null;

            item.NonCorp =
                (bool)reader["NonCorp"];

            item.ShiftAccess =
                (bool)reader["ShiftAccess"];

            return item;
        }

        #endregion

        #region User

        public ICacheManager<UserCache> UserCacheManager => userCacheManager;

        public void LoadUsers()
        {
            // As with sections, the cache is emptied first so that removed users disappear. It
            // stays empty or partial if the read fails.
            UserCacheManager.Clear();

            using (var connection = new SqlConnection())
            {
                connection.ConnectionString =
                    Dalnoro.CustomRoutine.DataStorageLocal.Instance.DalnoroEntities;

                using (var command = new SqlCommand(
                    UsersQuery, connection))
                {
                    connection.Open();

                    var reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        UserCache item = ReadUserCache(reader);

                        UserCacheManager.AddOrUpdate(item);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes one user by Guid. No matching row leaves any existing entry in place.
        /// </summary>
        public void LoadUser(
            Guid id)
        {
            using (var connection = new SqlConnection())
            {
                connection.ConnectionString =
                    Dalnoro.CustomRoutine.DataStorageLocal.Instance.DalnoroEntities;

                using (var command = new SqlCommand(
                    UserByIdQuery, connection))
                {
                    command.Parameters.AddWithValue(
                        "UserId", id);

                    connection.Open();

                    var reader =
                        command.ExecuteReader();

                    if (reader.Read())
                    {
                        UserCache item = ReadUserCache(reader);

                        UserCacheManager.AddOrUpdate(item);
                    }
                }
            }
        }

        /// <summary>
        /// Adds or replaces the users whose ids match and leaves every other cached user untouched.
        /// Ids with no row are skipped silently. A null list throws at the Count check.
        /// </summary>
        public void LoadUsersByIds(
            List<Guid> ids)
        {
            if (ids.Count == 0)
            {
                return;
            }

            // One named parameter per id keeps the ids out of the SQL text; for three ids the list
            // becomes "@UserId0, @UserId1, @UserId2". An empty list returns above, so the IN
            // clause always has at least one name.
            var parameterNames = ids
                .Select((id, index) => "@UserId" + index)
                .ToList();

            var idString = String.Join(
                ", ",
                parameterNames);

            using (var connection = new SqlConnection())
            {
                connection.ConnectionString =
                    Dalnoro.CustomRoutine.DataStorageLocal.Instance.DalnoroEntities;

                // Only the generated parameter names are placed at the format item of
                // UsersByIdsQuery. The id values are bound separately below. For three ids, "{0}"
                // becomes "@UserId0, @UserId1, @UserId2".
                string sql =
                    String.Format(
                        UsersByIdsQuery,
                        idString);

                using (var command = new SqlCommand(
                    sql,
                    connection))
                {
                    // Pairs each name with its id by position, because parameterNames was built in
                    // the same order as ids. A repeated id gets its own parameter.
                    for (var index = 0; index < ids.Count; index++)
                    {
                        command.Parameters.AddWithValue(
                            parameterNames[index], ids[index]);
                    }

                    connection.Open();

                    var reader =
                        command.ExecuteReader();

                    // Rows come back in whatever order the query returns. Each row goes through
                    // the same mapper as LoadUsers and LoadUser, so cached items look the same
                    // whichever loader filled them.
                    while (reader.Read())
                    {
                        UserCache item =
                            ReadUserCache(reader);

                        UserCacheManager.AddOrUpdate(item);
                    }
                }
            }
        }

        #endregion
    }
}
