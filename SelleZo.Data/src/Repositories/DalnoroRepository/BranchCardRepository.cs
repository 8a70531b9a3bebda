using System.Collections.Generic;
using System.Data;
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
    /// Base for the BranchCard repository: holds the connection source and builds the SQL text,
    /// which the derived class then runs against [dbo].[BranchCards].
    /// </summary>
    public abstract class BranchCardBaseRepository
    {
        #region Properties
        protected IConnectionFactory ConnectionFactory;
        #endregion

        #region Constructors

        protected BranchCardBaseRepository(IConnectionFactory connectionFactory)
        {
            ConnectionFactory = connectionFactory;
        }
        #endregion

        #region Build Sql and Search Clause (based on Filters)

        #region Build Aliased Fields

        /// <summary>
        /// Each field name below is the property name that the matching SelectExpr aliases to, so a
        /// rename must change both.
        /// </summary>
        internal const string IdField = "Id";
        internal const string CardNoField = "CardNo";
        internal const string BranchCodeField = "BranchCode";
        internal const string TitleField = "Title";
        internal const string SubTitleField = "SubTitle";
        internal const string OneTitleField = "OneTitle";
        internal const string RepActiveField = "RepActive";
        internal const string SysActiveField = "SysActive";
        internal const string ReportOrderField = "ReportOrder";
        internal const string RsTypeField = "RsType";
        internal const string WfLimitValueField = "WfLimitValue";

        internal const string IdSelectExpr = "[Id] AS Id";
        internal const string CardNoSelectExpr = "[Card_No] AS CardNo";
        internal const string BranchCodeSelectExpr = "[BranchCode] AS BranchCode";
        internal const string TitleSelectExpr = "[Title] AS Title";
        internal const string SubTitleSelectExpr = "[Sub_Title] AS SubTitle";
        internal const string OneTitleSelectExpr = "[OneTitle] AS OneTitle";
        internal const string RepActiveSelectExpr = "[Rep_Active] AS RepActive";
        internal const string SysActiveSelectExpr = "[Sys_Active] AS SysActive";
        internal const string ReportOrderSelectExpr = "[ReportOrder] AS ReportOrder";
        internal const string RsTypeSelectExpr = "[R_S_Type] AS RsType";
        internal const string WfLimitValueSelectExpr = "[WF_LimitValue] AS WfLimitValue";
        #endregion

        /// <summary>
        /// SQL Select Command for search method with Search and OrderBy clause
        /// </summary>
        protected const string SelectCommand = @" SELECT	
   bc.[Id] AS Id
 , bc.[Card_No] AS CardNo
 , bc.[BranchCode] AS BranchCode
 , bc.[Title] AS Title
 , bc.[Sub_Title] AS SubTitle
 , bc.[OneTitle] AS OneTitle
 , bc.[Rep_Active] AS RepActive
 , bc.[Sys_Active] AS SysActive
 , bc.[ReportOrder] AS ReportOrder
 , bc.[R_S_Type] AS RsType
 , bc.[WF_LimitValue] AS WfLimitValue
    FROM [dbo].[BranchCards] AS bc
    WHERE 1 = 1	
    {0}	-- Search 
    {1}	-- Order By	";

        /// <summary>
        /// Gets Search Where clause built based on BranchCard_Filter
        /// </summary>
        /// <param name="filter">BranchCard_Filter to generate search Where clause</param>
        /// <param name="branchCardAccName">Name or alias of [BranchCards] table to be used in SQL query</param>
        /// <returns>Where clause of SQL Query based on BranchCard_Filter</returns>
        protected static string GetSearchClause(NewBranchCardFilter filter, string branchCardAccName)
        {
            // Each clause starts with " AND " so it can follow "WHERE 1 = 1" directly.
            StringBuilder whereClause = new StringBuilder();

            // A null filter gives an empty clause, so every row is returned.
            if (filter == null)
                return whereClause.ToString();

            // Only Id, CardNo and BranchCode can be filtered; an empty or null list adds no
            // condition.
            if (filter.Id.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + branchCardAccName + ".[Id] IN @Id");

            if (filter.CardNo.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + branchCardAccName + ".[Card_No] IN @CardNo");

            // The names @Id, @CardNo and @BranchCode must match the filter's property names,
            // because the filter object itself is the parameter source.
            if (filter.BranchCode.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + branchCardAccName + ".[BranchCode] IN @BranchCode");

            return whereClause.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Represents BranchCard repository using Dapper
    /// </summary>
    public class BranchCardRepository : BranchCardBaseRepository, IBranchCardRepository
    {
        #region Constructors

        /// <summary>
        /// Adds only the Search operation on top of the base class.
        /// </summary>
        public BranchCardRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }
        #endregion

        #region Public Methods Implementations
        
        /// <summary>
        /// Executes Select SQL command and gets BranchCards collection fetched from database based on the provided
        /// BranchCard_Filter items values and order clause present in entered BranchCard_Filter (if no filter provided, it gets all BranchCards)
        /// Supports filtering by Id, CardNo, BranchCode
        /// </summary>
        /// <param name="branchCardFilter">BranchCard_Filter items</param>
        /// <returns>BranchCards collection fetched from database based on entered BranchCard_Filter items and its Order member's value</returns>
        public List<NewBranchCard> Search(NewBranchCardFilter branchCardFilter)
        {
            // The connection is disposed on return, so the results are read into a list while it
            // is still open.
            using (var conn = ConnectionFactory.Connection())
            {
                if (branchCardFilter != null)
                {
                    // build Search(Where) clause
                    var searchClause = GetSearchClause(branchCardFilter, "bc");

                    // The order-by slot is always empty, so the row order is not defined.
                    var sqlCommand = string.Format(SelectCommand, searchClause, string.Empty);

                    // Passing BranchCard_Filter object to Query method on purpose to be accessible in
                    // Where clause of SQL command as parameters
                    return conn.Query<NewBranchCard>(sqlCommand, branchCardFilter, null, true, ConnectionFactory.TimeoutCommand(), CommandType.Text).ToList();
                }
                else
                {
                    // With no filter, the whole BranchCards table is read.
                    var sqlCommand = string.Format(SelectCommand, string.Empty, string.Empty);
                    return conn.Query<NewBranchCard>(sqlCommand, null, null, true, ConnectionFactory.TimeoutCommand(), CommandType.Text).ToList();
                }
            }
        }
        #endregion
    }
}
