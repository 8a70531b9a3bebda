/*
 * Reads configuration rows from SQL Server into cache objects kept on CacheLoader.
 * LoadSystemConfig opens a connection, runs DalnoroConfigQuery, maps the first row into a new
 * SystemConfigCache, pulls several numeric settings back into bounds read from EmbeddedDataReader,
 * and only then publishes the object through DalnoroConfigInfo. Columns that a schema may lack are
 * read only after an IsTableHasColumn check succeeds. CreateEmployeeCache turns the current row of
 * a reader into an EmployeeCache, and BranchConfigCacheManager exposes the
 * branchConfigCacheManager field.
 */
using System;
using System.Data.SqlClient;
using Dalnoro.Business;

namespace Singletons
{
    internal sealed partial class CacheLoader
    { // class
        /// <summary>
        /// Maps the reader's current row, so the caller must already have advanced it with Read.
        /// Each cast from the indexer is an unboxing cast, so a DBNull or a column of another SQL
        /// type (a smallint read as Int32, say) throws InvalidCastException.
        /// </summary>
        private static Dalnoro.Business.Shared.Cache.EmployeeCache CreateEmployeeCache(
            SqlDataReader reader)
        {
            Dalnoro.Business.Shared.Cache.EmployeeCache employee =
                new Dalnoro.Business.Shared.Cache.EmployeeCache();
            employee.Emp_No = (Int32)reader["Emp_No"];
            employee.Pers_No = (Int32)reader["Pers_No"];
            // ToString does not throw on DBNull, so Name and Family tolerate nulls, unlike the
            // cast columns around them.
            employee.Name = reader["Name"].ToString();
            employee.Family = reader["Family"].ToString();
            employee.Emp_Date = (Int32)reader["Emp_Date"];
            // End_Date and Pos_No are the only columns here checked for DBNull; a null becomes a
            // null Int32? instead of an exception.
            employee.End_Date =
                (reader["End_Date"] != System.DBNull.Value)
                    ? (Int32)reader["End_Date"]
                    : (Int32?)null;
            employee.Pos_No =
                (reader["Pos_No"] != System.DBNull.Value)
                    ? (Int32)reader["Pos_No"]
                    : (Int32?)null;
            employee.Sec_No = (Int32)reader["Sec_No"];
            employee.Grade_No = (Int32)reader["Grade_No"];
            employee.Emp_Type = (Int32)reader["Emp_Type"];
            employee.IsCut = (Boolean)reader["IsCut"];
            employee.Gender = (String)reader["Gender"];
            employee.BranchCode = (Int32)reader["BranchCode"];
            employee.Is_Uniq = (Int16)reader["Is_Uniq"];
            employee.Ez_Type = (Int16)reader["Ez_Type"];
            employee.Sys_Active = (Boolean)reader["Sys_Active"];
            employee.Fix_Kar = (Int16)reader["Fix_Kar"];
            // Is_Mehman is optional: when the result set lacks it, the shared
            // Utility.EmptySelfEmployeeCacheInformation is used in place of a new object.
            employee.SelfEmployeeCacheInformation = !Utility.IsTableHasColumn(reader,"Is_Mehman")
                ? Utility.EmptySelfEmployeeCacheInformation
                : new Dalnoro.Business.Shared.Cache.SelfEmployeeCacheInformation
                {
                    isMehman = (Boolean) reader["Is_Mehman"]
                };

            return employee;
        }

        /// <summary>
        /// Backed by systemConfigCache, which LoadSystemConfig replaces as a whole after a
        /// successful read.
        /// </summary>
        public Dalnoro.Business.Shared.Cache.SystemConfigCache DalnoroConfigInfo
        {
            get { return systemConfigCache; }
            set { systemConfigCache = value; }
        }

        /// <summary>
        /// SYSTEMCONFIGAREA
        /// </summary>
        public void LoadSystemConfig()
        {
            using (System.Data.SqlClient.SqlConnection connection =
                Dalnoro.Data.Persist.Init.CreateConnection())
            using (System.Data.SqlClient.SqlCommand command =
                new System.Data.SqlClient.SqlCommand(DalnoroConfigQuery, connection))
            {
                connection.Open();
                System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                // Only the first row is used. With no rows the method returns early and
                // DalnoroConfigInfo keeps whatever value it had before.
                if (!reader.Read())
                {
                    return;
                }

                // Built in a local and assigned only at the end, so a cast that throws partway
                // through leaves the previously published config untouched.
                Dalnoro.Business.Shared.Cache.SystemConfigCache config =
                    new Dalnoro.Business.Shared.Cache.SystemConfigCache();
                config.CalculationBeforeShiftTelorance =
                    (Int32) reader["CalculationBeforeShiftTelorance"];
                config.CalculationItemPerPage = (Int32) reader["CalculationItemPerPage"];
                config.Id = (Int32) reader["Id"];
                config.IsAutoCollectActive =
                    (Boolean) reader["IsAutoCollectActive"];
                config.DalnoroViewDuration = (Int16) reader["DalnoroViewDuration"];
                config.DalnoroViewPrevMonth = (Int16) reader["DalnoroViewPrevMonth"];
                config.SaveRealTimeData = (Boolean) reader["SaveRealTimeData"];
                config.TimeoutForDeviceConnect =
                    (Int32) reader["TimeoutForDeviceConnect"];
                config.PwPort = (Int32) reader["PwPort"];
                config.SuPort = (Int32) reader["SuPort"];
                config.ZkPort = (Int32) reader["ZkPort"];
                config.SecPay = (Boolean) reader["SecPay"];

                // A null APKL falls back to ConfigSectionParser.EmptyString, while a null APKV
                // stays null.
                config.APKL =
                    (reader["APKL"] == System.DBNull.Value)
                        ? Dalnoro.Framework.BusinessBase.ConfigSectionParser.EmptyString
                        : (String) reader["APKL"];
                config.APKV =
                    (reader["APKV"] != System.DBNull.Value)
                        ? (Int32?) reader["APKV"]
                        : (Int32?) null;

                config.InsDailyWork =
                    (Boolean) reader["InsDailyWork"];

                // Only SsCompanyKey is tested, yet all seven Ss columns are then read, so they are
                // expected to be present together; SsPortType must be a smallint for its Int16
                // cast.
                if (reader.IsTableHasColumn(SsCompanyKey))
                {
                    config.SsUserName = reader[SsUserNameKey].ToString();
                    config.SsPassword = reader[SsPasswordKey].ToString();
                    config.SsComputerName = reader[SsComputerNameKey].ToString();
                    config.SsSa = reader[SsSaKey].ToString();
                    config.SsGateName = reader[SsGateNameKey].ToString();
                    config.SsPortType = (Int16) reader[SsPortTypeKey];
                    config.SsCompanyName = reader[SsCompanyKey].ToString();
                }

                // AbsWage comes from the AutoUpdateKey column when that column exists.
                if (reader.IsTableHasColumn( AutoUpdateKey ))
                {
                    config.AbsWage = reader[AutoUpdateKey].ToString();
                }

                // Each setting is checked against a lower and an upper bound read from
                // EmbeddedDataReader; a value out of range is replaced by the value at the next
                // offset, not by the bound itself. The lower check runs first, so a replaced value
                // is then also compared with the upper bound.
                if (config.CalculationItemPerPage < EmbeddedDataReader.ReadInt32(11716))
                {
                    config.CalculationItemPerPage = EmbeddedDataReader.ReadInt32(11720);
                }

                if (config.CalculationItemPerPage > EmbeddedDataReader.ReadInt32(11724))
                {
                    config.CalculationItemPerPage = EmbeddedDataReader.ReadInt32(11728);
                }

                if (config.CalculationBeforeShiftTelorance < EmbeddedDataReader.ReadInt32(11732))
                {
                    config.CalculationBeforeShiftTelorance = EmbeddedDataReader.ReadInt32(11736);
                }

                if (config.CalculationBeforeShiftTelorance > EmbeddedDataReader.ReadInt32(11740))
                {
                    config.CalculationBeforeShiftTelorance = EmbeddedDataReader.ReadInt32(11744);
                }

                if (config.TimeoutForDeviceConnect < EmbeddedDataReader.ReadInt32(11748))
                {
                    config.TimeoutForDeviceConnect = EmbeddedDataReader.ReadInt32(11752);
                }

                if (config.TimeoutForDeviceConnect > EmbeddedDataReader.ReadInt32(11756))
                {
                    config.TimeoutForDeviceConnect = EmbeddedDataReader.ReadInt32(11760);
                }

                // Both bounds are tested in one condition here, so either violation gives the same
                // replacement value, narrowed to Int16.
                if (config.DalnoroViewDuration > EmbeddedDataReader.ReadInt32(11764) ||
                    config.DalnoroViewDuration < EmbeddedDataReader.ReadInt32(11768))
                {
                    config.DalnoroViewDuration = (Int16) EmbeddedDataReader.ReadInt32(11772);
                }

                if (config.DalnoroViewPrevMonth > EmbeddedDataReader.ReadInt32(11776) ||
                    config.DalnoroViewPrevMonth < EmbeddedDataReader.ReadInt32(11780))
                {
                    config.DalnoroViewPrevMonth = (Int16) EmbeddedDataReader.ReadInt32(11784);
                }

                #region csmparser

                // Optional columns follow; each one is skipped when IsTableHasColumn returns
                // false. MD must be a bit column, KWSD, CapC and LctCode strings, and LtmCode and
                // LcpCode smallints, or their casts throw.
                if (reader.IsTableHasColumn("AU"))
                {
                    config.AbsActive =
                        reader["AU"].ToString();
                }

                if (reader.IsTableHasColumn("MD"))
                {
                    config.MealTokenActive =
                        (Boolean)
                            reader["MD"];
                }

                if (reader.IsTableHasColumn("KWSD"))
                {
                    config.KWsd =
                        (String)
                            reader["KWSD"];
                }

                if (reader.IsTableHasColumn("CapC"))
                {
                    config.CaptureActive =
                        (String)
                            reader["CapC"];
                }

                if (reader.IsTableHasColumn("DalnoroUrl"))
                {
                    config.DalnoroUrl =
                        reader["DalnoroUrl"].ToString();
                }

                if (reader.IsTableHasColumn("SelfUrl"))
                {
                    config.SelfUrl =
                        reader["SelfUrl"].ToString();
                }

                if (reader.IsTableHasColumn("LDalnoroUrl"))
                {
                    config.LDalnoroUrl =
                        reader["LDalnoroUrl"].ToString();
                }

                if (reader.IsTableHasColumn("LSelfUrl"))
                {
                    config.LSelfUrl =
                        reader["LSelfUrl"].ToString();
                }

                if (reader.IsTableHasColumn(LctCode))
                {
                    config.EmployeeTypeNeedPackage =
                        (String)
                            reader[LctCode];
                }

                if (reader.IsTableHasColumn(LtmCode))
                {
                    config.SelfEnableMobileRequest =
                        (Int16)
                             reader[LtmCode];
                }

                if (reader.IsTableHasColumn(LcpCode))
                {
                    config.MobilePasswordLoginEnabled =
                        (Int16)
                             reader[LcpCode];
                }
                #endregion

                // Publishing the finished object in one assignment means readers of
                // DalnoroConfigInfo see either the old config or the complete new one.
                this.DalnoroConfigInfo = config;
                return;
            }
        }

        /// <summary>
        /// Read-only access to the branch configuration cache manager; this file does not set the
        /// field.
        /// </summary>
        public ServiceShared.CacheManagment.ICacheManager<Dalnoro.Business.Shared.Cache.BranchConfigCache> BranchConfigCacheManager
        {
            get { return branchConfigCacheManager; }
        }

    } // class

}
