/*
 * Holds the SQL text for the [dbo].[Sections] table and builds its dynamic WHERE and JOIN
 * fragments for section repositories. The command templates are composite-format strings.
 * BuildJoinClause fills the joins slot, BuildSearchClause fills the search slot, and
 * SortExpressions values feed the order-by or ROW_NUMBER slot. Both builders read the same
 * SectionFilter, so the joins they add match the aliases the search text refers to. The insert,
 * update and delete commands take Dapper parameters named after the columns, and
 * BindNewSectionParameters prepares a new entity before its insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using Dapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    public abstract class DalnoroSectionBaseRepository
    {
        #region Core

        /// <summary>
        /// Kept for derived repositories to open connections; the constructor stores it as given,
        /// without any check.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
        protected DalnoroSectionBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region Constants
        /// <summary>
        /// Raw column names of the Sections table; they match the parameter names used in the
        /// insert and update commands.
        /// </summary>
        internal const string SecNoColumn = "Sec_No";
        internal const string TitleColumn = "Title";
        internal const string LocalTelColumn = "LocalTel";
        internal const string ParentColumn = "TFather";
        internal const string ManagerColumn = "ManagerEmp_No";
        internal const string RadehIdColumn = "RadehId";
        internal const string WfSubstituteEmpNoColumn = "WF_SubstituteEmp_No";
        internal const string WfSetManagerColumn = "WF_SetManager";
        internal const string WfSetConfermentColumn = "WF_SetConferment";
        internal const string WfLimitOverTimeColumn = "WF_LimitOverTime";
        internal const string WfParallelApproveStartDateColumn = "WF_ParallelApproveStartDate";
        internal const string ShiftAccessColumn = "ShiftAccess";
        internal const string BranchCodeColumn = "BranchCode";
        internal const string WfParallelApproveEmpNoColumn = "WF_ParallelApproveEmp_No";
        #endregion Constants

        #region Sorting

        /// <summary>
        /// Maps each sort option to a column qualified with alias s, which only resolves where the
        /// main table is aliased s. In the paging template that is the inner query behind
        /// ROW_NUMBER, not the outer tmp query.
        /// </summary>
        internal static readonly Dictionary<SectionSortEnumeration, string> SortExpressions =
            new Dictionary<SectionSortEnumeration, string>();
        /// <summary>
        /// Runs once before the type is first used; Add throws on a duplicate key, so each enum
        /// value can be registered only once.
        /// </summary>
        static DalnoroSectionBaseRepository()
        {
            SortExpressions.Add(SectionSortEnumeration.Title , "s.[Title]");
            SortExpressions.Add(SectionSortEnumeration.SectionNumber , "s.[Sec_No]");
        }

        #endregion Sorting

        #region Filter

        #region Constants
        /// <summary>
        /// Projections without a table alias; each keeps the output name equal to the source
        /// column, so mapping by column name is unchanged.
        /// </summary>
        internal const string SecNoProjection = "[Sec_No] AS Sec_No";
        internal const string TitleProjection = "[Title] AS Title";
        internal const string LocalTelProjection = "[LocalTel] AS LocalTel";
        internal const string ParentProjection = "[TFather] AS TFather";
        internal const string ManagerProjection = "[ManagerEmp_No] AS ManagerEmp_No";
        internal const string RadehIdProjection = "[RadehId] AS RadehId";
        internal const string WfSubstituteEmpNoProjection = "[WF_SubstituteEmp_No] AS WF_SubstituteEmp_No";
        internal const string WfSetManagerProjection = "[WF_SetManager] AS WF_SetManager";
        internal const string WfSetConfermentProjection = "[WF_SetConferment] AS WF_SetConferment";
        internal const string WfLimitOverTimeProjection = "[WF_LimitOverTime] AS WF_LimitOverTime";
        internal const string WfParallelApproveStartDateProjection = "[WF_ParallelApproveStartDate] AS " +
                                                                        "WF_ParallelApproveStartDate";

        internal const string ShiftAccessProjection = "[ShiftAccess] AS ShiftAccess";
        internal const string BranchCodeProjection = "[BranchCode] AS BranchCode";
        internal const string WfParallelApproveEmpNoProjection = "[WF_ParallelApproveEmp_No] AS " +
                                                                        "WF_ParallelApproveEmp_No";
        #endregion Constants

        #region Command Repository

        /// <summary>
        /// Parent join used when filtering by parent title; the outer join keeps sections whose
        /// TFather has no match, and the leading tab separates it from a preceding join.
        /// </summary>
        protected const string CommandJoinParentSection = "\tLEFT OUTER JOIN [dbo].[Sections] AS sp ON s.[TFather]\n \t\t\t= sp.[Sec_No]";
        
        /// <summary>
        /// Exposes the manager as alias e; the manager-name filter in BuildSearchClause hard-codes
        /// that alias.
        /// </summary>
        protected const string CommandJoinEmployee = "\tLEFT OUTER JOIN [dbo].[Employee] AS e ON s.[ManagerEmp_No]\n \t\t\t= e.[Emp_No]";
        /// <summary>
        /// Count template: {0} takes the search text and {1} the joins. WHERE 1 = 1 lets every
        /// search fragment start with AND, and each trailing -- label is an SQL line comment that
        /// ends at the next newline.
        /// </summary>
        protected const string CommandSelectCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[Sections] AS s\n \t{1}\t-- Joins\t\t\t\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";
        /// <summary>
        /// List template: {0} takes the search text, {1} the order-by text and {2} the joins.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   s.[Sec_No] AS Sec_No\n , s.[Title] AS Title\n , s.[LocalTel] AS LocalTel\n , s.[TFather] AS TFather\n , s.[ManagerEmp_No] AS ManagerEmp_No\n , s.[RadehId] AS RadehId\n " +
                                     ", s.[WF_SubstituteEmp_No] AS WF_SubstituteEmp_No\n , s.[WF_SetManager] AS WF_SetManager\n , s.[WF_SetConferment] AS WF_SetConferment\n , s.[WF_LimitOverTime] AS WF_LimitOverTime\n , s.[WF_ParallelApproveStartDate] AS WF_ParallelApproveStartDate\n " +
                                        ", s.[WF_ParallelApproveEmp_No] AS WF_ParallelApproveEmp_No\n , s.[ShiftAccess] AS ShiftAccess\n , s.[BranchCode] AS BranchCode\n\tFROM [dbo].[Sections] AS s\n \t{2}\t-- Joins\t\t\t\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";
        /// <summary>
        /// Paged template: the inner query numbers the filtered rows with ROW_NUMBER() OVER ({1}),
        /// so {1} must hold an ORDER BY. {3} takes the joins and {0} the search text, while {2}
        /// filters the outer tmp rows. For example, with page size 10, a {2} of WHERE tmp.RowNumber
        /// BETWEEN 21 AND 30 returns the third page.
        /// </summary>
        protected const string CommandSelectWithPaging =
            " SELECT \t\t\n   tmp.[Sec_No] AS Sec_No\n , tmp.[Title] AS Title\n , tmp.[LocalTel] AS LocalTel\n , tmp.[TFather] AS TFather\n , tmp.[ManagerEmp_No] AS ManagerEmp_No\n , tmp.[RadehId] AS RadehId\n , tmp.[WF_SubstituteEmp_No] AS WF_SubstituteEmp_No\n , tmp.[WF_SetManager] AS WF_SetManager\n , tmp.[WF_SetConferment] AS WF_SetConferment\n , tmp.[WF_LimitOverTime] AS WF_LimitOverTime\n , tmp.[WF_ParallelApproveStartDate] AS WF_ParallelApproveStartDate\n , tmp.[WF_ParallelApproveEmp_No] AS WF_ParallelApproveEmp_No\n , tmp.[ShiftAccess] AS ShiftAccess\n , tmp.[BranchCode] AS BranchCode\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " ,s.[Sec_No] AS Sec_No\n ,s.[Title] AS Title\n ,s.[LocalTel] " +
            "AS LocalTel\n ,s.[TFather] AS TFather\n ,s.[ManagerEmp_No] AS ManagerEmp_No\n" +
            " ,s.[RadehId] AS RadehId\n ,s.[WF_SubstituteEmp_No] AS WF_SubstituteEmp_No" +
            "\n ,s.[WF_SetManager] AS WF_SetManager\n ,s.[WF_SetConferment] AS " +
            "WF_SetConferment\n ,s.[WF_LimitOverTime] AS WF_LimitOverTime\n ,s.[WF_ParallelApproveStartDate] AS WF_ParallelApproveStartDate\n ,s.[WF_ParallelApproveEmp_No] AS WF_ParallelApproveEmp_No\n ,s.[ShiftAccess] AS ShiftAccess\n ,s.[BranchCode] AS BranchCode\n \t\t\tFROM [dbo].[Sections] AS s\n \t\t\t{3}\t-- Joins\t\t\t\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";
        /// <summary>
        /// Each value comes from a parameter named like its column, so Dapper binds the entity
        /// property of that name; Sec_No is supplied by the caller, not generated.
        /// </summary>
        protected const string CommandInsert =
            " INSERT INTO \t\t[dbo].[Sections]\n (\n   [Sec_No]\n , [Title]\n , [LocalTel]\n , [TFather]\n , [ManagerEmp_No]\n , [RadehId]\n , [WF_SubstituteEmp_No]\n , [WF_SetManager]\n , [WF_SetConferment]\n , [WF_LimitOverTime]\n , [WF_ParallelApproveStartDate]\n , [WF_ParallelApproveEmp_No]\n , [ShiftAccess]\n , [BranchCode]\n )\n VALUES\n (\n   @Sec_No\n , @Title\n , @LocalTel\n , @TFather\n , @ManagerEmp_No\n , @RadehId\n , @WF_SubstituteEmp_No\n , @WF_SetManager\n , @WF_SetConferment\n , @WF_LimitOverTime\n , @WF_ParallelApproveStartDate\n , @WF_ParallelApproveEmp_No\n , @ShiftAccess\n , @BranchCode\n )";
        protected const string CommandUpdate =
            " UPDATE\t\t[dbo].[Sections]\n SET \n    [Title] = @Title\n   ,[LocalTel] = @LocalTel\n   ,[TFather] = @TFather\n   ,[ManagerEmp_No] = @ManagerEmp_No\n   ,[RadehId] = @RadehId\n   ,[WF_SubstituteEmp_No] = @WF_SubstituteEmp_No\n   ,[WF_SetManager] = @WF_SetManager\n   ,[WF_SetConferment] = @WF_SetConferment\n   ,[WF_LimitOverTime] = @WF_LimitOverTime\n   ,[WF_ParallelApproveStartDate] = @WF_ParallelApproveStartDate\n   ,[WF_ParallelApproveEmp_No] = @WF_ParallelApproveEmp_No\n   ,[ShiftAccess] = @ShiftAccess\n   ,[BranchCode] = @BranchCode\n WHERE [Sec_No] = @Sec_No";
        protected const string CommandDelete =
            " DELETE FROM\t\t[dbo].[Sections]\n WHERE [Sec_No] = @Sec_No";
        internal static string BuildSearchClause(SectionFilter section, string mainTableInQuery, string bossTableInQuery, string bossEmployeeInQuery)
        {
            var sql = new StringBuilder();
            if (section != null)
            {
               
                    // When NonCorp is unset, the search keeps only rows whose NonCorp column is 0.
                    if (!section.NonCorp.HasValue)
                        sql.Append(" AND " + mainTableInQuery + ".[NonCorp] = 0");

                    if (section.SectionNumbers.IsCollectionNotNullOrEmpty())
                        sql.Append(" AND " + mainTableInQuery + ".[Sec_No] IN  @SectionNumbers");
                 
                if (section.SectionNumberLike.HasValue)
                    sql.Append(" AND " + mainTableInQuery + ".[Sec_No] LIKE  " +
                               string.Concat("", section.SectionNumberLike.Value, ""));

                if (section.RadehIds.IsCollectionNotNullOrEmpty())
                    sql.Append(" AND " + mainTableInQuery + ".[RadehId] IN  @RadehIds");

                if (section.BranchCodes.IsCollectionNotNullOrEmpty())
                    sql.Append(" AND " + mainTableInQuery + ".[BranchCode] IN  @BranchCodes");


                if (section.ParentSectionNumbers.IsCollectionNotNullOrEmpty())
                    sql.Append(" AND " + mainTableInQuery + ".[TFather] IN  @ParentSectionNumbers");

                if (section.ManagerEmployeeNumbers.IsCollectionNotNullOrEmpty())
                    sql.Append(" AND " + mainTableInQuery + ".[ManagerEmp_No] IN  @ManagerEmployeeNumbers");

                // Text filters match anywhere inside the value. The parent-title and manager-name
                // tests need the joins that BuildJoinClause adds under the same conditions.
                if (!string.IsNullOrEmpty(section.Title))
                    sql.Append(" AND " + mainTableInQuery + ".[Title] LIKE  " + ToLikeLiteral(section.Title));
                if (!string.IsNullOrEmpty(section.ParentTitle))
                    sql.Append(" AND " + bossTableInQuery + ".[Title] LIKE  " + ToLikeLiteral(section.ParentTitle));
                if (!string.IsNullOrEmpty(section.ManagerEmployeeFullName))
                    sql.Append(" AND ( e.[Name] + ' ' + e.[Family] ) LIKE  " + ToLikeLiteral(section.ManagerEmployeeFullName));

            }
            return sql.ToString();
        }

        /// <summary>
        /// Builds a Unicode literal with % on both sides and every single quote doubled; for ab'c
        /// it returns N'%ab''c%'. A null value would throw here, so callers test for null or empty
        /// first.
        /// </summary>
        private static string ToLikeLiteral(string value)
        {
            return "N'%" + value.Replace("'", "''") + "%'";
        }

        /// <summary>
        /// Adds only the joins BuildSearchClause will need: the employee join when a manager name
        /// is searched and the parent join when a parent title is searched. With neither, or with a
        /// null filter, it returns an empty string.
        /// </summary>
        internal static string BuildJoinClause(SectionFilter section)
        {
            var sql = new StringBuilder();
            if (section != null)
            {
                if (!string.IsNullOrEmpty(section.ManagerEmployeeFullName))
                    sql.Append(CommandJoinEmployee);
                if (!string.IsNullOrEmpty(section.ParentTitle))
                    sql.Append(CommandJoinParentSection);
            }

            return sql.ToString();

        }

        #endregion Command Repository

        #endregion Filter
        /// <summary>
        /// Replaces null workflow flags with false on the entity itself, so an insert run
        /// afterwards writes false rather than NULL; values already set are kept.
        /// </summary>
        internal static void BindNewSectionParameters(NewDalnoroSection entity)
        {
            entity.WF_SetManager = entity.WF_SetManager ?? false;
            entity.WF_SetConferment = entity.WF_SetConferment ?? false;


        }
        #endregion Core

    }
}
