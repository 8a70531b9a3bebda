/*
 * Fills the server-side caches for groups and HP shifts from the database and exposes the cache
 * managers that hold them. Each full load clears its manager, opens its own connection with the
 * shared connection string, runs a fixed query and turns each result row into a cache object. A
 * static reader method does that conversion by copying columns by name. LoadGroupByNo refreshes
 * one group without clearing the rest, and LoadAllCaches runs the loaders of the partial class in
 * a fixed sequence that ends with groups and HP shifts.
 */
#region Imports

using System;
using System.Data.SqlClient;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using ServiceShared.CacheManagment;
using LinqKit;

#endregion

namespace Singletons
{
    /// <summary>
    /// مسئول بارگذاری و بروز رسانی اطلاعات کش در سمت سرور می باشد.
    /// </summary>
    #region Class Declaration

    internal sealed partial class CacheLoader
    {
        #region Properties

        /// <summary>
        /// Gives callers read access to the manager that LoadGroups and LoadGroupByNo fill.
        /// </summary>
        public ICacheManager<GroupCache> GroupCacheManager
        {
            get { return this.groupCacheManager; }
        }

        #endregion

        #region GroupCache

        /// <summary>
        /// Full reload of all groups. The manager is cleared before the connection opens, so
        /// readers of the cache see no groups until the loop adds them again. If opening the
        /// connection or running the query throws, the cache stays empty.
        /// </summary>
        public void LoadGroups()
        {
            this.groupCacheManager.Clear();

            using (var connection = 
                new SqlConnection(ConnectionString.DalnoroConnectionStringBuilder.ConnectionString))
            using (var command = new SqlCommand(GroupsQuery, connection))
            {
                connection.Open();
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // AddOrUpdate receives a newly built GroupCache for every row the query
                    // returns.
                    this.groupCacheManager.AddOrUpdate(ReadGroup(reader));
                }
            }
        }

        /// <summary>
        /// Refreshes a single group in place. The cache is not cleared, and only the first returned
        /// row is read. When no row matches, nothing is added or removed, so an entry already
        /// cached under that number stays as it was.
        /// </summary>
        public void LoadGroupByNo(int groupNumber)
        {
            using (var connection = new SqlConnection(
                ConnectionString.DalnoroConnectionStringBuilder.ConnectionString))
            using (var command = new SqlCommand(GroupByNoQuery, connection))
            {
                // The group number is bound as a command parameter instead of being written into
                // the query text.
                command.Parameters.Add(new SqlParameter("Grp_No", groupNumber));

                connection.Open();
                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    this.groupCacheManager.AddOrUpdate(ReadGroup(reader));
                }
            }
        }

        /// <summary>
        /// Copies the reader's current row into a new GroupCache by column name, so the caller must
        /// already have moved the reader onto a row with Read. Columns read as int? or bool? may
        /// come back without a value. Ez_Type, Kasr_EsthType and Grp_No are read as plain int. Most
        /// time-like settings are kept as unparsed strings.
        /// </summary>
        private static GroupCache ReadGroup(SqlDataReader reader)
        {
            var result = new GroupCache();

            result.After_Gh_Holiday = reader.CheckDBValue<string>("After_Gh_Holiday");
            result.Bain_Bh = reader.CheckDBValue<int?>("Bain_Bh");
            result.Bain_Bim = reader.CheckDBValue<int?>("Bain_Bim");
            result.Bain_Esth = reader.CheckDBValue<int?>("Bain_Esth");
            result.Bain_Gh = reader.CheckDBValue<int?>("Bain_Gh");
            result.Ez_Type = reader.CheckDBValue<int>("Ez_Type");
            result.Fard_Absnt = reader.CheckDBValue<int?>("Fard_Absnt");
            result.Fard_Abs_T = reader.CheckDBValue<string>("Fard_Abs_T");
            result.Grp_No = reader.CheckDBValue<int>("Grp_No");
            result.HolidayMissionOvertime = reader.CheckDBValue<string>("HolidayMissionOvertime");
            result.HolidayMissionTime = reader.CheckDBValue<string>("HolidayMissionTime");
            result.HolidayOffOvertime = reader.CheckDBValue<string>("HolidayOffOvertime");
            result.HolidayOtherMorTime = reader.CheckDBValue<string>("HolidayOtherMorTime");
            result.Holiday_KasrBh = reader.CheckDBValue<string>("Holiday_KasrBh");
            result.Holiday_KasrEsth = reader.CheckDBValue<string>("Holiday_KasrEsth");
            result.H_E_Time = reader.CheckDBValue<string>("H_E_Time");
            result.H_E_TimeRz = reader.CheckDBValue<string>("H_E_TimeRz");
            result.H_S_Time = reader.CheckDBValue<string>("H_S_Time");
            result.H_S_TimeRz = reader.CheckDBValue<string>("H_S_TimeRz");
            result.Kasr_Esth = reader.CheckDBValue<string>("Kasr_Esth");
            result.Kasr_EsthType = reader.CheckDBValue<int>("Kasr_EsthType");
            result.MaxHolidayW = reader.CheckDBValue<string>("MaxHolidayW");
            result.MaxHolidOver = reader.CheckDBValue<string>("MaxHolidOver");
            result.Mazad_Time = reader.CheckDBValue<string>("Mazad_Time");
            result.Mazad_TimeR = reader.CheckDBValue<string>("Mazad_TimeR");
            result.Mazad_TimeRz = reader.CheckDBValue<string>("Mazad_TimeRz");
            result.MinHolidOver = reader.CheckDBValue<string>("MinHolidOver");
            result.Peldavia_Dif = reader.CheckDBValue<int?>("Peldavia_Dif");
            result.Peldavia_Prsnt = reader.CheckDBValue<bool?>("Peldavia_Prsnt");
            result.Peldavia_Shabka = reader.CheckDBValue<int?>("Peldavia_Shabka");
            result.RasmiMissionOvertime = reader.CheckDBValue<string>("RasmiMissionOvertime");
            result.Sh3_Shabka = reader.CheckDBValue<int?>("Sh3_Shabka");
            result.Title = reader.CheckDBValue<string>("Title");

            return result;
        }

        #endregion

        #region HpShift

        public ICacheManager<HpShiftCache> HpShiftCacheManager
        {
            get { return this.hpShiftCacheManager; }
        }

        /// <summary>
        /// Follows the same clear-then-fill pattern as LoadGroups. The HP shift cache is empty
        /// while the query runs and stays empty if the query fails.
        /// </summary>
        public void LoadHpShifts()
        {
            this.hpShiftCacheManager.Clear();

            using (var connection = 
                new SqlConnection(ConnectionString.DalnoroConnectionStringBuilder.ConnectionString))
            using (var command = new SqlCommand(HpShiftsQuery, connection))
            {
                connection.Open();
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    this.hpShiftCacheManager.AddOrUpdate(ReadHpShift(reader));
                }
            }
        }

        /// <summary>
        /// Maps one row to an HpShiftCache, reading Id and ShiftId as Guid and PTime and ShiftTime
        /// as strings.
        /// </summary>
        private static HpShiftCache ReadHpShift(SqlDataReader reader)
        {
            var result = new HpShiftCache();
            result.Id = reader.CheckDBValue<Guid>("Id");
            result.PTime = reader.CheckDBValue<string>("PTime");
            result.ShiftId = reader.CheckDBValue<Guid>("ShiftId");
            result.ShiftTime = reader.CheckDBValue<string>("ShiftTime");
            return result;
        }

        #endregion

        #region ShiftCache

        /// <summary>
        /// Maps one shift rest-part row, reading DayType and Shift_No as int and the start and end
        /// times as strings.
        /// </summary>
        private static ShiftRestPartCacheInformation ReadShiftRestPart(SqlDataReader reader)
        {
            var result = new ShiftRestPartCacheInformation();

            result.DayType = reader.CheckDBValue<int>("DayType");
            result.End_Time = reader.CheckDBValue<string>("End_Time");
            result.Id = reader.CheckDBValue<Guid>("Id");
            result.Shift_No = reader.CheckDBValue<int>("Shift_No");
            result.Start_Time = reader.CheckDBValue<string>("Start_Time");

            return result;
        }

        /// <summary>
        /// Maps one shift overtime row. AddedDay and EndAddedDay are read as bool flags next to the
        /// start and end times, and Mojaz is read as int? so it may have no value.
        /// </summary>
        private static ShiftOverTimeCacheInformation ReadShiftOverTime(SqlDataReader reader)
        {
            var result = new ShiftOverTimeCacheInformation();

            result.Mojaz = reader.CheckDBValue<int?>("Mojaz");
            result.Id = reader.CheckDBValue<Guid>("Id");
            result.StartTime = reader.CheckDBValue<string>("StartTime");
            result.AddedDay = reader.CheckDBValue<bool>("AddedDay");
            result.EndTime = reader.CheckDBValue<string>("EndTime");
            result.EndAddedDay = reader.CheckDBValue<bool>("EndAddedDay");
            result.Shift_No = reader.CheckDBValue<int>("Shift_No");
            
            return result;
        }

        #endregion

        #region AllCaches

        /// <summary>
        /// Runs the loaders one after another on the calling thread. An exception from any loader
        /// stops the sequence, so caches later in the list keep whatever they held before.
        /// </summary>
        public void LoadAllCaches()
        {
            LoadBranches();
            LoadEmployees();
            LoadAll();
            LoadSections();
            LoadUsers();
            LoadCardCaches();
            LoadDeviceCaches();
            LoadAll2();
            LoadGroups();
            LoadHpShifts();
        }

        #endregion
    }

    #endregion
}
