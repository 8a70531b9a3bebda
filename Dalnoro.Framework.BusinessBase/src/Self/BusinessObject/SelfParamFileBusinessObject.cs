/*
 * Looks up, for one branch, the monthly or yearly parameter row that applies at a given Persian
 * calendar period. It runs Dapper queries over a fresh SqlConnection built from the Entity
 * Framework context's connection string. Each lookup picks the newest row at or before the
 * requested period, so a period with no row of its own falls back to the latest earlier one. The
 * two methods share only the context, which supplies the connection string and command timeout,
 * and they can be called in any order.
 */
using System.Data.Entity;
using System.Data.SqlClient;
using Dapper;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    public class SelfParamFileBusinessObject
    {
        #region Sql Statements

        /// <summary>
        /// Year and month are folded into one sortable number, Year*100+Month, so year 1402 month 7
        /// becomes 140207. Rows at or below the requested value qualify, and the descending sort
        /// with TOP 1 keeps the newest of them.
        /// </summary>
        const string GetReleatedParamMonthlyDataOrganizerSql = @" SELECT TOP 1 [BranchCode], [Fard_Absnt], [Fard_Abs_T], [Fard_AbsntPartTime] FROM ParamFileMonthly p 
 WHERE p.BranchCode = @BranchCode AND (p.[Year] * 100 +  p.[Month]) <= @YearMonthPersian
 ORDER BY (p.[Year] * 100 +  p.[Month]) DESC";


        /// <summary>
        /// The same fallback rule works on the year alone: for 1402, a 1400 row is returned when
        /// 1401 and 1402 have no row.
        /// </summary>
        const string GetReleatedParamYearlyDataOrganizerSql = @" SELECT TOP 1 [BranchCode], [RamezanSDate], [RamezanEDate], [RamezanSDate2] ,[RamezanEDate2] FROM ParamFileYearly p 
 WHERE p.BranchCode = @BranchCode AND p.[Year] <= @YearPersian
 ORDER BY p.[Year] DESC";
        #endregion

        #region Properties
        /// <summary>
        /// The queries below use the context only for its connection string and command timeout,
        /// and they do not go through the context's entity sets.
        /// </summary>
        protected readonly DbContext Context;
        #endregion

        #region Constructor

        /// <summary>
        /// The context is stored as given, and no connection is opened here.
        /// </summary>
        public SelfParamFileBusinessObject(DbContext context)
        {
            Context = context;
        }

        #endregion

        #region Methods

        /// <summary>
        /// دریافت اطلاعات اعتبار بندی اطلاعات جدول پارامتر ماهیانه
        /// </summary>
        /// <param name="branchCode">کد شعبه</param>
        /// <param name="yearPersian">سال شمسی</param>
        /// <param name="monthPersian">ماه شمسی</param>
        /// <returns></returns>
        public SelfDataOrganizerParamFileMonthly GetParamFileMonthlyDataOrganizerRelatedData(int branchCode,
            int yearPersian, int monthPersian)
        {
            // A new connection is made on each call and disposed when the using block ends. Dapper
            // opens the connection itself for the query.
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The key is built the same way as in the SQL, so year 1402 month 3 is sent as
                // 140203 and matches a row stored for 1402/02. When the branch has no row at or
                // before that period, the default value comes back.
                return connection.QueryFirstOrDefault<SelfDataOrganizerParamFileMonthly>(GetReleatedParamMonthlyDataOrganizerSql,
                                                                                         new
                                                                                             {
                                                                                                 BranchCode = branchCode,
                                                                                                 YearMonthPersian =
                                                                                                     yearPersian*100 +
                                                                                                     monthPersian
                                                                                             }, commandType: System.Data.CommandType.Text,
                                                                                         commandTimeout: Context.Database.CommandTimeout);
            }
        }

        /// <summary>
        /// دریافت اطلاعات اعتبار بندی اطلاعات جدول پارامتر سالیانه
        /// </summary>
        /// <param name="branchCode">کد شعبه</param>
        /// <param name="yearPersian">سال شمسی</param>
        /// <returns></returns>
        public SelfDataOrganizerParamFileYearly GetParamFileYearlyDataOrganizerRelatedData(int branchCode, int yearPersian)
        {
            // A separate connection is used here as well, with the same lifetime as in the monthly
            // lookup.
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The year is passed unchanged. If no row exists for the branch at or before that
                // year, the default value is returned.
                return connection.QueryFirstOrDefault<SelfDataOrganizerParamFileYearly>(GetReleatedParamYearlyDataOrganizerSql,
                                                                                         new
                                                                                         {
                                                                                             BranchCode = branchCode,
                                                                                             YearPersian =yearPersian
                                                                                         }, commandType: System.Data.CommandType.Text,
                                                                                         commandTimeout: Context.Database.CommandTimeout);
            }
        }

        #endregion
        
    }
}
