using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    /// <summary>
    /// Base for BranchConfig: it builds the SQL text only and holds the connection source.
    /// </summary>
    public abstract class BranchConfigBaseRepository
    {
        #region Properties
        protected IConnectionFactory ConnectionFactory;
        #endregion

        #region Constructors

        protected BranchConfigBaseRepository(IConnectionFactory connectionFactory)
        {
            ConnectionFactory = connectionFactory;
        }
        #endregion

        #region Build Sql and Search Clause (based on Filters)

        #region Build Aliased Fields

        /// <summary>
        /// Each field name below is the property name that the matching SelectExpr aliases to.
        /// </summary>
        internal const string BranchCodeField = "BranchCode";
        internal const string ConvC2PField = "ConvC2P";
        internal const string StartDayField = "StartDay";

        internal const string BranchCodeSelectExpr = "[BranchCode] AS BranchCode";
        internal const string ConvC2PSelectExpr = "[K_CC2P] AS ConvC2P";
        internal const string StartDaySelectExpr = "[K_SD] AS StartDay";
        #endregion

        /// <summary>
        /// SQL Select Command for search method with Search and OrderBy clause
        /// </summary>
        protected const string SelectCommand = @" SELECT	
   bcf.[BranchCode] AS BranchCode
 , bcf.[K_CC2P] AS ConvC2P
 , bcf.[K_SD] AS StartDay
    FROM [dbo].[BranchConfig] AS bcf
    WHERE 1 = 1	
    {0}	-- Search 
    {1}	-- Order By	";

        /// <summary>
        /// Gets Search Where clause built based on BranchConfig_Filter
        /// </summary>
        /// <param name="filter">BranchConfig_Filter to generate search Where clause</param>
        /// <param name="branchConfigAccName">Name or alias of [BranchConfig] table to be used in SQL query</param>
        /// <returns>Where clause of SQL Query based on BranchConfig_Filter</returns>
        protected static string GetSearchClause(NewBranchConfigFilter filter, string branchConfigAccName)
        {
            // Each clause starts with " AND " so it can follow "WHERE 1 = 1" directly.
            StringBuilder whereClause = new StringBuilder();

            // A null filter gives an empty clause, so there is no condition.
            if (filter == null)
                return whereClause.ToString();

            if (filter.BranchCode.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + branchConfigAccName + ".[BranchCode] IN @BranchCode");

            // ConvC2P is a single nullable value compared with "=", while BranchCode and StartDay
            // are lists matched with "IN".
            if (filter.ConvC2P.HasValue)
                whereClause.Append(@" AND " + branchConfigAccName + ".[K_CC2P] = @ConvC2P");

            if (filter.StartDay.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + branchConfigAccName + ".[K_SD] IN @StartDay");

            // The parameter names must match the filter's properties, which act as the parameter
            // source.
            return whereClause.ToString();
        }
        #endregion
    }
}
