/*
 * Fills in-memory caches from database queries: branch configuration rows and yearly parameter
 * file rows are read with a SqlDataReader, and each row is turned into a cache item and passed to
 * AddOrUpdateItem. The full loaders clear their cache first and then add every row their query
 * returns. LoadBranchConfig refreshes a single branch by code and does not clear anything.
 * ReadBranchConfig is the row mapper shared by both branch loaders, so any column change in either
 * branch query must also be made there.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Dalnoro.SharedConcepts;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.CacheManagment;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;

namespace Singletons
{
    internal sealed partial class CacheLoader
    {
        public void LoadBranchConfigs()
        {
            // The cache is cleared before the connection opens. If the connection or query fails,
            // the cache is left empty or holding only the rows read before the failure, not the
            // previous set.
            this.BranchConfigCacheManager.Clear();
            using (var conn = DalDbConnection.Create())
            using (var cmd = new SqlCommand(BranchConfigQuery, conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        this.BranchConfigCacheManager.AddOrUpdateItem(ReadBranchConfig(reader));
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes one branch in place; cached entries for other branches are not touched.
        /// </summary>
        public void LoadBranchConfig(int branchCode)
        {
            using (var conn = DalDbConnection.Create())
            using (var cmd = new SqlCommand(BranchConfigByCodeQuery, conn))
            {
                SqlParameter prmBranchCode = cmd.Parameters.AddWithValue("BranchCode", branchCode);
                conn.Open();

                    using (var reader = cmd.ExecuteReader())
                {
                    // Only the first row is used. When no row matches, nothing is added or
                    // removed, so an entry already cached for that code stays as it was.
                    if (reader.Read())
                    {
                        this.BranchConfigCacheManager.AddOrUpdateItem(ReadBranchConfig(reader));
                    }
                }
            }
        }

        /// <summary>
        /// Maps the row the reader is currently on, so Read must already have returned true. Each
        /// column is looked up by name, and a name missing from the query's result makes the
        /// indexer throw.
        /// </summary>
        static BranchConfigCache ReadBranchConfig(SqlDataReader reader)
        {
            // Only M_Y, P_F_D, P_T_D, WF_MCT1, WF_MCT2 and K_PFP are checked for DBNull. A NULL
            // M_Y becomes null, and the five decimals become zero: P_F_D stored as NULL reads as
            // 0m, while 12.5 reads as 12.5m. The int, decimal, DateTime and Boolean conversions on
            // the other columns throw InvalidCastException on DBNull, so those columns must hold
            // values.
            var result = new BranchConfigCache()
            {
                K_AD = Convert.ToString(reader["K_AD"]),
                _b1To30 = Convert.ToString(reader["B1To30"]),
                BranchCode = Convert.ToInt32(reader["BranchCode"]),
                K_CEP = Convert.ToString(reader["K_CEP"]),
                K_CC2P = Convert.ToString(reader["K_CC2P"]),
                K_CY = Convert.ToInt32(reader["K_CY"]),
                K_EPMA = Convert.ToInt32(reader["K_EPMA"]),
                E_D_T = Convert.ToInt32(reader["E_D_T"]),
                EzR = Convert.ToString(reader["EzR"]),
                K_FY = Convert.ToInt32(reader["K_FY"]),
                K_INMFRK = Convert.ToString(reader["K_INMFRK"]),
                K_IMD = Convert.ToString(reader["K_IMD"]),
                K_M_P_M_A = Convert.ToInt32(reader["K_M_P_M_A"]),
                M_Y = ((reader["M_Y"]==DBNull.Value)?(int?)null:Convert.ToInt32(reader["M_Y"])),
                K_MMD = Convert.ToInt32(reader["K_MMD"]),
                K_MMDM = Convert.ToInt32(reader["K_MMDM"]),
                K_N = Convert.ToString(reader["K_N"]),
                K_NCV = Convert.ToString(reader["K_NCV"]),
                K_NoG = Convert.ToInt32(reader["K_NoG"]),
                PVD = Convert.ToInt32(reader["PVD"]),
                P_F_D = ((reader["P_F_D"]==DBNull.Value)?Decimal.Zero:Convert.ToDecimal(reader["P_F_D"])),
                P_F_D_T = Convert.ToDateTime(reader["P_F_D_T"]),
                P_F = Convert.ToDateTime(reader["P_F"]),
                P_L_Z = Convert.ToString(reader["P_L_Z"]),
                P_T_D = ((reader["P_T_D"]==DBNull.Value)?Decimal.Zero:Convert.ToDecimal(reader["P_T_D"])),
                P_W_Z = Convert.ToDateTime(reader["P_W_Z"]),
                K_PN = Convert.ToString(reader["K_PN"]),
                K_PCN = Convert.ToString(reader["K_PCN"]),
                K_RC = Convert.ToString(reader["K_RC"]),
                K_SV = Convert.ToString(reader["K_SV"]),
                K_SD = Convert.ToInt32(reader["K_SD"]),
                WF_CU = Convert.ToString(reader["WF_CU"]),
                WF_DET = Convert.ToDateTime(reader["WF_DET"]),
                WF_ELD = Convert.ToInt32(reader["WF_ELD"]),
                WF_HA = Convert.ToString(reader["WF_HA"]),
                WF_HTIMD = Convert.ToString(reader["WF_HTIMD"]),
                WF_CTDL = Convert.ToInt32(reader["WF_CTDL"]),
                WF_MCT1 = ((reader["WF_MCT1"]==DBNull.Value)?Decimal.Zero:Convert.ToDecimal(reader["WF_MCT1"])),
                WF_MCT2 = ((reader["WF_MCT2"]==DBNull.Value)?Decimal.Zero:Convert.ToDecimal(reader["WF_MCT2"])),
                WF_ISM = Convert.ToBoolean(reader["WF_ISM"]),
                WF_MCl = Convert.ToString(reader["WF_MCl"]),
                WF_ND = Convert.ToString(reader["WF_ND"]),
                WF_O_D_M = Convert.ToString(reader["WF_O_D_M"]),
                WF_PA = Convert.ToString(reader["WF_PA"]),
                WF_RT = Convert.ToInt32(reader["WF_RT"]),
                WF_SRK = Convert.ToString(reader["WF_SRK"]),
                WF_SMDN = Convert.ToString(reader["WF_SMDN"]),
                WF_TL = Convert.ToInt32(reader["WF_TL"]),
                WF_UR = Convert.ToString(reader["WF_UR"]),
                _B1To30 = Convert.ToString(reader["B1To30"]),
                K_PFP = ((reader["K_PFP"]==DBNull.Value)?Decimal.Zero:Convert.ToDecimal(reader["K_PFP"])),
                K_ESP = Convert.ToDecimal(reader["K_ESP"]),
                K_UPC = Convert.ToString(reader["K_UPC"]),
            };
            return result;
        }

        /// <summary>
        /// Read-only access to the same instance that LoadParamFileYearly clears and refills, so
        /// callers see each reload without having to fetch the manager again.
        /// </summary>
        public ICacheManager<ParamFileYearlyCache> ParamFileYearlyCacheManager { get { return this.paramFileCacheManager; } }

        public void LoadParamFileYearly()
        {
            // Uses the same clear-then-refill order as LoadBranchConfigs. While the reload runs,
            // the cache holds only the rows added so far.
            this.paramFileCacheManager.Clear();
            using (var conn = DalDbConnection.Create())
            using (var cmd = new SqlCommand(ParamFileYearlyQuery, conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        this.paramFileCacheManager.AddOrUpdateItem(ReadParamFileYearly(reader));
                    }
                }
            }
        }
    }
}
