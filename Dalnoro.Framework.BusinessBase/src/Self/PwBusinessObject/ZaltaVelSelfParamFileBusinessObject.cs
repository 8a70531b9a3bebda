/*
 * Reads configuration values from the PARMFILE table with raw SQL run through Dapper. Each public
 * method opens its own SqlConnection, built from the injected DbContext's connection string, and
 * uses the context's command timeout. No other state is shared, so the methods can be called in
 * any order. Single-row methods return null when PARMFILE is empty, and the list method returns an
 * empty list. Date columns are turned into integer Shamsi values on the server by the
 * dbo.ZaltaVel2Miladi and dbo.Miladi2Shamsi functions. Many of the returned columns are constants
 * written into the SQL, not stored data.
 */
namespace Dalnoro.Framework.BusinessBase.Self.PwBusinessObject
{
    #region Using
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Collections.Generic;
    using Dapper;
    using System.Data;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using global::Dalnoro.SharedConcepts.SelfDto;
    using Dto;
    #endregion

    /// <summary>
    /// The class to work on PARMFILE
    /// </summary>
    public class ZaltaVelSelfParamFileBusinessObject
    {
        #region Direct SQL
        /// <summary>
        /// Reads START_DAY and the two conversion flags from the first PARMFILE row. No ORDER BY is
        /// given, so if there are several rows, which one is read is not fixed.
        /// </summary>
        private const string SqlSelectSelfParamFile =
                    @"SELECT TOP 1 [START_DAY],
                                                                    [CONV_C2P],
                                                                    [CNO_EQ_PNO]
                                                             FROM   [PARMFILE]";

        /// <summary>
        /// Most columns are constant values rather than PARMFILE data. Only CNO_EQ_PNO, CONV_C2P,
        /// CUR_YEAR, MAZAD_YEAR, M_M_DATE, M_M_Date_Main, NAFT, PAY_FORMAT, POS_NEED, READ_CLOCK
        /// and START_DAY are read. Nullable columns get defaults: 0 for flags, 1400 for the years,
        /// 13700101 for dates and 1 for the start day. PAY_FORMAT is passed through unchanged and
        /// may be null. There is no TOP, so one BranchConfig is produced per PARMFILE row, and each
        /// has BranchCode 1.
        /// </summary>
        private const string SqlSelectBranchConfigCacheInformation =
                    @"SELECT CAST(0 AS BIT)      AS ActiveDirectory,
                                                                            CAST(0 AS BIT)      AS Bim1To30,
                                                                            1                   AS BranchCode,
                                                                            CASE 
                                                                                 WHEN p.CNO_EQ_PNO IS NULL THEN 0
                                                                                 ELSE p.CNO_EQ_PNO
                                                                            END                 AS Cno_Eq_Pno,
                                                                            CASE 
                                                                                 WHEN p.CONV_C2P IS NULL THEN 0
                                                                                 ELSE p.CONV_C2P
                                                                            END                 AS Conv_C2P,
                                                                            CAST(
                                                                                CASE 
                                                                                     WHEN p.CUR_YEAR IS NULL THEN 1400
                                                                                     ELSE p.CUR_YEAR
                                                                                END AS INT
                                                                            )                   AS CurrentYear,
                                                                            2                   AS EmpPrevMonthAccess,
                                                                            720                 AS EstehDayTime,
                                                                            CAST(0 AS BIT)      AS EzReason,
                                                                            101                 AS FinancialYear,
                                                                            CAST(0 AS BIT)      AS IsEstehDayTimeFix,
                                                                            CAST(0 AS BIT)      AS Is_Mor_Day,
                                                                            12                  AS ManagerPrevMonthAccess,
                                                                            CAST(
                                                                                CASE 
                                                                                     WHEN p.MAZAD_YEAR IS NULL THEN 1400
                                                                                     ELSE p.MAZAD_YEAR
                                                                                END AS INT
                                                                            )                   AS Mazad_Year,
                                                                            CAST(
                                                                                CASE 
                                                                                     WHEN p.M_M_DATE IS NULL THEN 13700101
                                                                                     ELSE dbo.Miladi2Shamsi(dbo.ZaltaVel2Miladi(p.M_M_DATE), 0)
                                                                                END AS INT
                                                                            )                   AS M_M_Date,
                                                                            CAST(
                                                                                CASE 
                                                                                     WHEN p.M_M_Date_Main IS NULL THEN 13700101
                                                                                     ELSE dbo.Miladi2Shamsi(dbo.ZaltaVel2Miladi(p.M_M_Date_Main), 0)
                                                                                END AS INT
                                                                            )                   AS M_M_Date_Main,
                                                                            CASE 
                                                                                 WHEN p.NAFT IS NULL THEN 0
                                                                                 ELSE p.NAFT
                                                                            END                 AS Naft,
                                                                            CAST(0 AS BIT)      AS NationCodeView,
                                                                            1                   AS NumberOfGates,
                                                                            0                   AS PasswordChangeDays,
                                                                            ':'                 AS PayFieldDelimeter,
                                                                            CAST(2 AS TINYINT)  AS PayFieldDelimeterType,
                                                                            p.PAY_FORMAT        AS PayFormat,
                                                                            CAST(0 AS BIT)      AS PayLeftZero,
                                                                            ':'                 AS PayTimeDelimeter,
                                                                            CAST(0 AS TINYINT)  AS PayWorthlessZero,
                                                                            CASE 
                                                                                 WHEN p.POS_NEED IS NULL THEN 0
                                                                                 ELSE p.POS_NEED
                                                                            END                 AS Pos_Need,
                                                                            CAST(0 AS BIT)      AS PrintCardNumber,
                                                                            CASE 
                                                                                 WHEN p.READ_CLOCK IS NULL THEN 0
                                                                                 ELSE p.READ_CLOCK
                                                                            END                 AS ReadClock,
                                                                            CAST(0 AS BIT)      AS SectionView,
                                                                            CAST(
                                                                                CASE 
                                                                                     WHEN p.START_DAY IS NULL THEN 1
                                                                                     ELSE p.START_DAY
                                                                                END AS INT
                                                                            )                   AS Start_Day,
                                                                            CAST(0 AS BIT)      AS WF_ChangeUsername,
                                                                            CAST(0 AS TINYINT)  AS WF_DayExpireType,
                                                                            32                  AS WF_ExpireLimitDays,
                                                                            CAST(1 AS BIT)      AS WF_HasAttachment,
                                                                            CAST(1 AS BIT)      AS WF_HasTimeInMisionDaily,
                                                                            1                   AS WF_CTDeadLine,
                                                                            ''                  AS WF_MamCntrTitle1,
                                                                            ''                  AS WF_MamCntrTitle2,
                                                                            CAST(6 AS TINYINT)  AS WF_IoShowMonths,
                                                                            CAST(1 AS BIT)      AS WF_MandeControl,
                                                                            CAST(0 AS BIT)      AS WF_NeedDesc,
                                                                            CAST(0 AS BIT)      AS WF_OverDurationIsMandatory,
                                                                            CAST(1 AS BIT)      AS WF_ParallelApprove,
                                                                            0                   AS WF_RegisterTolerance,
                                                                            CAST(0 AS BIT)      AS WF_ShowRemainKardex,
                                                                            CAST(1 AS BIT)      AS WF_SMor_Duration_Need,
                                                                            24                  AS WF_Tolerance,
                                                                            CAST(0 AS BIT)      AS WF_UnautorizedRequest,
                                                                            CAST(0 AS BIT)      AS Za1To30,
                                                                            'C:\\File'           AS PersFilePath,
                                                                            ''                  AS K_ESP,
                                                                            CAST(0 AS BIT)      AS K_UPC
                                                                     FROM   PARMFILE            AS p";

        private const string SqlSelectParamFileMonthlyDataOrganizerRelatedData =
                    @"SELECT 1    AS [BranchCode],
                                                                               CASE 
                                                                                    WHEN [FARD_ABSNT] IS NULL THEN 0
                                                                                    ELSE [FARD_ABSNT]
                                                                               END  AS [FARD_ABSNT],
                                                                               CASE 
                                                                                    WHEN [FARD_ABS_T] IS NULL THEN 0
                                                                                    ELSE [FARD_ABS_T]
                                                                               END  AS [FARD_ABS_T],
                                                                               [fard_absntPartTime]
                                                                        FROM   [zaltavel].[dbo].[PARMFILE]";

        /// <summary>
        /// Returns the Ramadan start and end dates from the first PARMFILE row as Shamsi integers.
        /// There is no ORDER BY, so if the table has several rows, which one is read is not fixed.
        /// The CASE is applied before the conversion functions, so a NULL column is replaced by a
        /// fixed fallback value that then goes through ZaltaVel2Miladi and Miladi2Shamsi like
        /// stored data. This differs from M_M_DATE in the branch config query, whose 13700101
        /// default is returned without conversion. RamezanSDate2 and RamezanEDate2 are always NULL.
        /// </summary>
        private const string SqlSelectParamFileYearlyDataOrganizerRelatedData =
                    @"SELECT TOP 1
                                                                              1     AS [BranchCode],
                                                                              CAST(
                                                                                  dbo.Miladi2Shamsi(
                                                                                      dbo.ZaltaVel2Miladi(
                                                                                          CASE 
                                                                                               WHEN [StartDateRamedan] IS NULL THEN 13980217
                                                                                               ELSE [StartDateRamedan]
                                                                                          END
                                                                                      ),
                                                                                      0
                                                                                  ) AS INT
                                                                              )     AS [RamezanSDate],
                                                                              CAST(
                                                                                  dbo.Miladi2Shamsi(
                                                                                      dbo.ZaltaVel2Miladi(
                                                                                          CASE 
                                                                                               WHEN [EndDateRamedan] IS NULL THEN 13980314
                                                                                               ELSE [EndDateRamedan]
                                                                                          END
                                                                                      ),
                                                                                      0
                                                                                  ) AS INT
                                                                              )     AS [RamezanEDate],
                                                                              NULL  AS [RamezanSDate2],
                                                                              NULL  AS [RamezanEDate2]
                                                                       FROM   PARMFILE";
        #endregion

        /// <summary>
        /// DbContext
        /// </summary>
        protected readonly DbContext Context;

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="context">An object containing the database context</param>
        public ZaltaVelSelfParamFileBusinessObject(DbContext context)
        {
            // The context is kept only to supply the connection string and command timeout to
            // every query. There is no null check here, so a null context only fails later, at the
            // first method call, when Context.Database is read.
            Context = context;
        }

        /// <summary>
        /// Get The PARMFILE config
        /// </summary>
        public DtoSelfParamFile GetSelfParamFile()
        {
            // QueryFirstOrDefault returns null when PARMFILE has no rows, so callers must handle a
            // null DtoSelfParamFile.
            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // Dapper maps START_DAY, CONV_C2P and CNO_EQ_PNO to DtoSelfParamFile by column
                // name. Unlike the branch config query, no NULL defaults are applied. A NULL
                // START_DAY here is not turned into 1, and NULL flags are not turned into 0. The
                // query takes no parameters.
                return conn.QueryFirstOrDefault<DtoSelfParamFile>(
                    ZaltaVelSelfParamFileBusinessObject.SqlSelectSelfParamFile, commandType: CommandType.Text,
                    commandTimeout: Context.Database.CommandTimeout);
            }
        }

        /// <summary>
        /// Returns one BranchConfig per PARMFILE row, and an empty list when the table is empty.
        /// </summary>
        public List<Data.BranchConfig> SearchInBranchConfigCacheInformation()
        {
            // This is a separate connection from the one the DbContext uses, and only the
            // connection string is shared with it. Dapper opens the closed connection for the
            // query, and the using block disposes it afterwards. Each column alias in the SQL has
            // to match a BranchConfig property name for Dapper to fill that property. If a
            // property is renamed without changing its alias, that property keeps its default
            // value and no error is raised.
            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The buffered query (true) reads every row before the connection is disposed, so
                // the returned list is still usable afterwards.
                return conn
                    .Query<Data.BranchConfig>(
                        ZaltaVelSelfParamFileBusinessObject.SqlSelectBranchConfigCacheInformation, null, null, true,
                        Context.Database.CommandTimeout, CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Get Paramfile related  monthly data organizer information
        /// </summary>
        public SelfDataOrganizerParamFileMonthly GetParamFileMonthlyDataOrganizerRelatedData(int branchCode, int yearPersian, int monthPersian)
        {
            // The branch code and year-month are sent as parameters, but the SQL ignores them. The
            // result is null if PARMFILE has no rows.
            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // If PARMFILE has several rows and the query has no TOP, only the first row
                // returned is mapped and the rest are discarded.
                return conn.QueryFirstOrDefault<SelfDataOrganizerParamFileMonthly>(
                    ZaltaVelSelfParamFileBusinessObject.SqlSelectParamFileMonthlyDataOrganizerRelatedData,
                    new { BranchCode = branchCode, YearMonthPersian = DalnoroDateAndTimeMethods.CombineYearMonth(yearPersian, monthPersian) }, commandType: CommandType.Text,
                    commandTimeout: Context.Database.CommandTimeout);
            }
        }

        /// <summary>
        /// Get Paramfile related  yearly data organizer information
        /// </summary>
        public SelfDataOrganizerParamFileYearly GetParamFileYearlyDataOrganizerRelatedData(int branchCode, int yearPersian)
        {
            // The branch and year are sent but not used by the SQL. The result is null when
            // PARMFILE is empty.
            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The anonymous object supplies @BranchCode and @YearPersian, but the SQL has no
                // matching placeholders, so any branch or year gives the same row. BranchCode in
                // the result is always the constant 1 from the SQL, not the branchCode argument.
                // QueryFirstOrDefault takes the single row that TOP 1 returns.
                return conn.QueryFirstOrDefault<SelfDataOrganizerParamFileYearly>(
                    ZaltaVelSelfParamFileBusinessObject.SqlSelectParamFileYearlyDataOrganizerRelatedData,
                    new { BranchCode = branchCode, YearPersian = yearPersian }, commandType: CommandType.Text,
                    commandTimeout: Context.Database.CommandTimeout);
            }
        }
    }
}
