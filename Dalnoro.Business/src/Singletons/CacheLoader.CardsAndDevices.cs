/*
 * Fills in-memory cache managers with card and device rows read from SQL Server, and maps user
 * rows into UserCache objects. Full loads clear their manager and then add one mapped object per
 * returned row, while by-key loads add only the first matching row and leave the rest of the cache
 * untouched. Each load opens its own connection from ConnectionProvider, and the using blocks
 * dispose the command and connection when it ends. The Map and Read helpers look up columns by
 * name, so each query must return exactly those column names.
 */
using System;
using System.Data.SqlClient;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using ServiceShared.CacheManagment;

namespace Singletons
{
    internal sealed partial class CacheLoader
    {
        /// <summary>
        /// Nullable columns become null, or an empty string for text. The other columns are
        /// converted directly, so a DBNull there makes Convert throw InvalidCastException.
        /// </summary>
        private static UserCache ReadUserCache(SqlDataReader reader)
        {
            var result = new UserCache();
            result.BranchCode = Convert.ToInt32(reader["BranchCode"]);
            result.AccessDomain = Convert.ToInt64(reader["AccessDomain"]);
            result.AccessLevel = Convert.ToInt64(reader["AccessLevel"]);
            result.AccessTime = Convert.ToInt64(reader["AccessTime"]);
            result.ActiveDirectoryUsername = reader["ActiveDirectoryUsername"] != DBNull.Value ? Convert.ToString(reader["ActiveDirectoryUsername"]) : SharedConstants.String.Empty;
            result.EmpNo = reader["Emp_No"] != DBNull.Value ? Convert.ToInt32(reader["Emp_No"]) : (int?)null;
            result.ExpireDate = reader["ExpireDate"] != DBNull.Value ? Convert.ToInt32(reader["ExpireDate"]) : (int?)null;
            result.IsActive = Convert.ToBoolean(reader["IsActive"]);
            // GetGuid needs a uniqueidentifier column. GetOrdinal turns the column name into the
            // index that GetGuid takes.
            result.ParentUserId = reader["ParentUserId"] != DBNull.Value ? reader.GetGuid(reader.GetOrdinal("ParentUserId")) : (Guid?)null;
            result.Password = reader["Password"] == DBNull.Value ? SharedConstants.String.Empty : Convert.ToString(reader["Password"]);
            result.PCD = reader["PCD"] != DBNull.Value ? Convert.ToDateTime(reader["PCD"]) : (DateTime?)null;
            result.UserId = reader.GetGuid(reader.GetOrdinal("UserId"));
            result.Username = reader["Username"] == DBNull.Value ? SharedConstants.String.Empty : Convert.ToString(reader["Username"]);
            result.WF_AccessDomain = reader["WF_AccessDomain"] != DBNull.Value ? Convert.ToInt32(reader["WF_AccessDomain"]) : (int?)null;
            // The property names differ from the column names here, so the query has to expose
            // columns named UAA and UAS.
            result.LastActivityTimestamp = Convert.ToInt32(reader["UAA"]);
            result.TimeLimitCoef = Convert.ToInt32(reader["UAS"]);
            return result;
        }

        /// <summary>
        /// Returns the same manager instance that the load methods clear and refill, so a held
        /// reference sees each reload.
        /// </summary>
        public ICacheManager<CardCache> CardCacheManager
        {
            get
            {
                return cardCacheManager;
            }
        }

        public void LoadCardCaches()
        {
            // Clearing first means a reload starts empty, so entries for rows no longer returned
            // by the query do not remain.
            cardCacheManager.Clear();
            using (var connection = ConnectionProvider.GetConnection())
            using (var command = new SqlCommand(BranchCardsQuery, connection))
            {
                // The command's Connection is the connection created above, and it must be open
                // before ExecuteReader is called.
                command.Connection.Open();
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    cardCacheManager.Add(MapCardCache(reader));
                }
            }
        }

        /// <summary>
        /// Does not clear the manager. If no row matches the id, the cache is left as it was.
        /// </summary>
        public void LoadCardCacheById(int id)
        {
            using (var connection = ConnectionProvider.GetConnection())
            using (var command = new SqlCommand(BranchCardByIdQuery, connection))
            {
                // The query must use an @Id parameter. Boxing the int selects the
                // SqlParameter(string, object) overload; without the cast, an id of 0 would bind
                // to the overload that takes a SqlDbType.
                command.Parameters.Add(new SqlParameter("Id", (object)id));
                command.Connection.Open();
                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    cardCacheManager.Add(MapCardCache(reader));
                }
            }
        }

        /// <summary>
        /// Every column read here is treated as non-null. The bit columns map to bools through
        /// Convert.ToBoolean.
        /// </summary>
        private static CardCache MapCardCache(SqlDataReader reader)
        {
            var cache = new CardCache();
            cache.BranchCode = Convert.ToInt32(reader["BranchCode"]);
            cache.CardType = Convert.ToInt64(reader["CardType"]);
            cache.Id = Convert.ToInt32(reader["Id"]);
            cache.Card_No = Convert.ToInt64(reader["Card_No"]);
            cache.IsCertification = Convert.ToBoolean(reader["IsCertification"]);
            cache.IsDay = Convert.ToInt64(reader["IsDay"]);
            cache.ReportOrder = Convert.ToInt32(reader["ReportOrder"]);
            cache.Rep_Active = Convert.ToBoolean(reader["Rep_Active"]);
            cache.R_S_Type = Convert.ToInt64(reader["R_S_Type"]);
            cache.Sys_Active = Convert.ToBoolean(reader["Sys_Active"]);
            return cache;
        }

        public ICacheManager<DeviceCache> DeviceCacheManager
        {
            get
            {
                return deviceCacheManager;
            }
        }

        public void LoadDeviceCaches()
        {
            // Same clear-then-fill order as LoadCardCaches, this time using the device list query.
            deviceCacheManager.Clear();
            using (var connection = ConnectionProvider.GetConnection())
            using (var command = new SqlCommand(DeviceListSql, connection))
            {
                command.Connection.Open();
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    deviceCacheManager.Add(MapDeviceCache(reader));
                }
            }
        }

        /// <summary>
        /// Adds at most one device, taken from the first row returned. The manager is not cleared
        /// beforehand.
        /// </summary>
        public void LoadDeviceCacheByNumber(int deviceNumber)
        {
            using (var connection = ConnectionProvider.GetConnection())
            using (var command = new SqlCommand(DeviceByNumberQuery, connection))
            {
                // As with the card id, the boxing cast picks the value overload, and the query
                // must reference @DeviceNumber.
                command.Parameters.Add(new SqlParameter("DeviceNumber", (object)deviceNumber));
                command.Connection.Open();
                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    deviceCacheManager.Add(MapDeviceCache(reader));
                }
            }
        }

        /// <summary>
        /// All eleven columns are required and must be non-null. Any DBNull value makes Convert
        /// throw.
        /// </summary>
        private static DeviceCache MapDeviceCache(SqlDataReader reader)
        {
            var cache = new DeviceCache();
            cache.BranchCode = Convert.ToInt32(reader["BranchCode"]);
            cache.DeviceNumber = Convert.ToInt32(reader["DeviceNumber"]);
            cache.DeviceType = Convert.ToInt64(reader["DeviceType"]);
            cache.EnrollStandard = Convert.ToInt64(reader["EnrollStandard"]);
            cache.GateId = Convert.ToInt32(reader["GateId"]);
            cache.HasFace = Convert.ToBoolean(reader["HasFace"]);
            cache.HasFingerPrint = Convert.ToBoolean(reader["HasFingerPrint"]);
            cache.HasRfReader = Convert.ToBoolean(reader["HasRfReader"]);
            cache.ProducerNo = Convert.ToInt64(reader["ProducerNo"]);
            cache.ProductNumber = Convert.ToInt32(reader["ProductNumber"]);
            cache.ProductType = Convert.ToInt64(reader["ProductType"]);
            return cache;
        }

        public ICacheManager<ShiftCache> ShiftCacheManager
        {
            get
            {
                return shiftCacheManager;
            }
        }
    }
}
