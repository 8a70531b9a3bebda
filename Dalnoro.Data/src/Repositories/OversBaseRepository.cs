/*
 * Holds the SQL text and the filter-to-WHERE builder that repositories for the dbo.Overs table
 * share, plus the connection factory they open connections with. The select, count and
 * paged-select templates all take the output of BuildSearchCondition in slot {0}, so a filtered
 * count and a filtered page see the same rows. The plain select takes a whole ORDER BY clause in
 * {1}; the paged select takes the ordering for ROW_NUMBER in {1} and a paging clause in {2}. Date
 * filters are emitted as @OverDateFrom and @OverDateTo, which the executing code must bind as
 * parameters.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Abstract, so the templates are reached only through derived repositories; apart from the
    /// factory the class keeps no state between queries.
    /// </summary>
    public abstract class OversBaseRepository
    {
        /// <summary>
        /// Set once by the constructor without a null check, so a null factory only shows up when a
        /// derived class first uses it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #region Constructor

        protected OversBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #endregion

        #region Column Mapping

        /// <summary>
        /// Turns a sort choice into a bracketed column for an ORDER BY fragment; note
        /// EmployeeNumber maps to [Emp_No]. Only three values have entries, so looking up any other
        /// value with the indexer throws KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        internal static readonly Dictionary<OverSortEnumeration, string> SortColumnMap = new Dictionary<OverSortEnumeration, string>
        {
            {OverSortEnumeration.Id, "[Id]"},
            {OverSortEnumeration.OverDate, "[OverDate]"},
            {OverSortEnumeration.EmployeeNumber, "[Emp_No]"},
        };

        #endregion

        #region SQL Command Constants

        /// <summary>
        /// Bare column names, identical to the aliases used in the select templates, so Dapper can
        /// match result columns to properties by name.
        /// </summary>
        internal const string ColumnId = "Id";
        internal const string ColumnEmpNo = "Emp_No";
        internal const string ColumnOverTime = "OverTime";
        internal const string ColumnPrevTime = "PrevTime";
        internal const string ColumnBainTime = "BainTime";
        internal const string ColumnAfterTime = "AfterTime";
        internal const string ColumnIssueDate = "IssueDate";
        internal const string ColumnUserId = "UserId";
        internal const string ColumnLastModifyDate = "LastModifyDate";
        internal const string ColumnOverDate = "OverDate";
        internal const string ColumnOverDateStandard = "OverDateStandard";
        internal const string ColumnOutOfWork = "OutOfWork";

        /// <summary>
        /// Each column is aliased to its own name so the result set's column names equal the bare
        /// names above.
        /// </summary>
        internal const string SelectIdColumn = "[Id] AS Id";
        internal const string SelectEmpNoColumn = "[Emp_No] AS Emp_No";
        internal const string SelectOverTimeColumn = "[OverTime] AS OverTime";
        internal const string SelectPrevTimeColumn = "[PrevTime] AS PrevTime";
        internal const string SelectBainTimeColumn = "[BainTime] AS BainTime";
        internal const string SelectAfterTimeColumn = "[AfterTime] AS AfterTime";
        internal const string SelectIssueDateColumn = "[IssueDate] AS IssueDate";
        internal const string SelectUserIdColumn = "[UserId] AS UserId";
        internal const string SelectLastModifyDateColumn = "[LastModifyDate] AS LastModifyDate";
        internal const string SelectOverDateColumn = "[OverDate] AS OverDate";
        internal const string SelectOverDateStandardColumn = "[OverDateStandard] AS OverDateStandard";
        internal const string SelectOutOfWorkColumn = "[OutOfWork] AS OutOfWork";
        /// <summary>
        /// WHERE 1 = 1 lets every search clause begin with " AND", so an empty search string still
        /// gives valid SQL. The "--" text after each slot is a SQL line comment that ends at the
        /// next "\n"; the last one has no newline after it, so anything appended to the formatted
        /// string on that line is commented out.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t" +
                                                "\n   [Id] AS Id" +
                                                "\n , [Emp_No] AS Emp_No" +
                                                "\n , [OverTime] AS OverTime" +
                                                "\n , [PrevTime] AS PrevTime" +
                                                "\n , [BainTime] AS BainTime" +
                                                "\n , [AfterTime] AS AfterTime" +
                                                "\n , [IssueDate] AS IssueDate" +
                                                "\n , [UserId] AS UserId" +
                                                "\n , [LastModifyDate] AS LastModifyDate" +
                                                "\n , [OverDate] AS OverDate" +
                                                "\n , [OverDateStandard] AS OverDateStandard" +
                                                "\n , [OutOfWork] AS OutOfWork" +
                                                "\n\tFROM [dbo].[Overs] AS ov" +
                                                "\n \tWHERE  1 = 1\t\t\t" +
                                                "\n \t{0}\t-- Search\t\t\t" +
                                                "\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The inner query filters with {0} before numbering, so RowNumber runs 1, 2, 3… over
        /// matching rows only. {1} is placed inside OVER ( ), where ROW_NUMBER requires an ORDER
        /// BY, so it must be a full ORDER BY clause. {2} selects by tmp.RowNumber; keeping 11 to
        /// 20, for example, returns the second page of ten. The outer select has no ORDER BY of its
        /// own, so row order in the result is fixed only if {2} adds one.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t" +
                                                         "\n   tmp.[Id] AS Id" +
                                                         "\n , tmp.[Emp_No] AS Emp_No" +
                                                         "\n , tmp.[OverTime] AS OverTime" +
                                                         "\n , tmp.[PrevTime] AS PrevTime" +
                                                         "\n , tmp.[BainTime] AS BainTime" +
                                                         "\n , tmp.[AfterTime] AS AfterTime" +
                                                         "\n , tmp.[IssueDate] AS IssueDate" +
                                                         "\n , tmp.[UserId] AS UserId" +
                                                         "\n , tmp.[LastModifyDate] AS LastModifyDate" +
                                                         "\n , tmp.[OverDate] AS OverDate" +
                                                         "\n , tmp.[OverDateStandard] AS OverDateStandard" +
                                                         "\n , tmp.[OutOfWork] AS OutOfWork" +
                                                         "\n  FROM\t\t\t" +
                                                         "\n \t\t(\t\t\t" +
                                                         "\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  " +
                                                         "\n ,[Id] AS Id" +
                                                         "\n ,[Emp_No] AS Emp_No" +
                                                         "\n ,[OverTime] AS OverTime" +
                                                         "\n ,[PrevTime] AS PrevTime" +
                                                         "\n ,[BainTime] AS BainTime" +
                                                         "\n ,[AfterTime] AS AfterTime" +
                                                         "\n ,[IssueDate] AS IssueDate" +
                                                         "\n ,[UserId] AS UserId" +
                                                         "\n ,[LastModifyDate] AS LastModifyDate" +
                                                         "\n ,[OverDate] AS OverDate" +
                                                         "\n ,[OverDateStandard] AS OverDateStandard" +
                                                         "\n ,[OutOfWork] AS OutOfWork" +
                                                         "\n \t\t\tFROM [dbo].[Overs] AS ov" +
                                                         "\n \t\t\tWHERE  1 = 1\t\t\t" +
                                                         "\n \t\t\t{0}\t-- Search\t\t\t" +
                                                         "\n \t\t) tmp\t\t\t\t\t\t" +
                                                         "\n  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// Uses the same alias and search slot as the select templates, so the same condition
        /// string yields the total behind a paged result.
        /// </summary>
        internal const string CommandSelectCount = " SELECT\t\t COUNT(1) " +
                                                "\n\tFROM [dbo].[Overs] AS ov" +
                                                "\n \tWHERE  1 = 1\t\t\t" +
                                                "\n \t{0}\t-- Search\t\t\t";

        /// <summary>
        /// Slots {0} to {10} fill the eleven listed columns in order, from Emp_No to OutOfWork. Id
        /// is not listed, so its value comes from the database, not from the caller.
        /// </summary>
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[Overs]" +
                                                "\n (" +
                                                "\n   [Emp_No]" +
                                                "\n , [OverTime]" +
                                                "\n , [PrevTime]" +
                                                "\n , [BainTime]" +
                                                "\n , [AfterTime]" +
                                                "\n , [IssueDate]" +
                                                "\n , [UserId]" +
                                                "\n , [LastModifyDate]" +
                                                "\n , [OverDate]" +
                                                "\n , [OverDateStandard]" +
                                                "\n , [OutOfWork]" +
                                                "\n )" +
                                                "\n VALUES" +
                                                "\n (" +
                                                "\n   {0}" +
                                                "\n , {1}" +
                                                "\n , {2}" +
                                                "\n , {3}" +
                                                "\n , {4}" +
                                                "\n , {5}" +
                                                "\n , {6}" +
                                                "\n , {7}" +
                                                "\n , {8}" +
                                                "\n , {9}" +
                                                "\n , {10}" +
                                                "\n )";

        /// <summary>
        /// Emp_No and OverDate are absent from SET, so this command cannot change them; {8} is the
        /// Id of the row to change.
        /// </summary>
        protected const string CommandUpdateWithId = " UPDATE\t\t[dbo].[Overs]" +
                                                     "\n SET " +
                                                     "\n    [OverTime] = {0}" +
                                                     "\n   ,[PrevTime] = {1}" +
                                                     "\n   ,[BainTime] = {2}" +
                                                     "\n   ,[AfterTime] = {3}" +
                                                     "\n   ,[IssueDate] = {4}" +
                                                     "\n   ,[UserId] = {5}" +
                                                     "\n   ,[LastModifyDate] = {6}" +
                                                     "\n   ,[OutOfWork] = {7}" +
                                                     "\n WHERE [Id] = {8}";

        /// <summary>
        /// Same SET list as the Id form, with {8} for Emp_No and {9} for OverDate; every row
        /// matching both values is updated.
        /// </summary>
        protected const string CommandUpdateWithKey = " UPDATE\t\t[dbo].[Overs]" +
                                                      "\n SET " +
                                                      "\n    [OverTime] = {0}" +
                                                      "\n   ,[PrevTime] = {1}" +
                                                      "\n   ,[BainTime] = {2}" +
                                                      "\n   ,[AfterTime] = {3}" +
                                                      "\n   ,[IssueDate] = {4}" +
                                                      "\n   ,[UserId] = {5}" +
                                                      "\n   ,[LastModifyDate] = {6}" +
                                                      "\n   ,[OutOfWork] = {7}" +
                                                      "\n WHERE " +
                                                      "\n   [Emp_No] = {8}" +
                                                      "\n   AND [OverDate] = {9}";

        /// <summary>
        /// {0} takes a comma-separated Id list; SQL Server rejects an empty IN (), so at least one
        /// Id has to be supplied.
        /// </summary>
        protected const string CommandDeleteWithId = " DELETE FROM\t\t[dbo].[Overs]" +
                                                     "\n WHERE [Id] IN ({0})";

        /// <summary>
        /// Deletes every row matching both Emp_No ({0}) and OverDate ({1}).
        /// </summary>
        protected const string CommandDeleteWithKey = " DELETE FROM\t\t[dbo].[Overs]" +
                                                      "\n WHERE " +
                                                      "\n   [Emp_No] = {0}" +
                                                      "\n   AND [OverDate] = {1}";

        /// <summary>
        /// These three are stored procedure names rather than SQL text; their parameters and result
        /// shapes are defined in the database.
        /// </summary>
        protected const string CommandProcedureSumOfOversWithFiledGrouping = "dalnoro_over_SumOfOversWithFiledGrouping";
        protected const string CommandProcedureSumOfOversWithDateGrouping = "dalnoro_over_SumOfOversWithDateGrouping";
        protected const string CommandProcedureOverSelectByKey = "dalnoro_over_SelectByKey";
        #endregion

        #region Helper Method
        /// <summary>
        /// Appends one " AND" clause for each filter member that is set and returns the text for
        /// slot {0} of the templates. tableAlias must match the alias in the template, which is
        /// "ov" for every template here. Example: Ids 3 and 7 with alias "ov" give " AND ov.[Id] IN
        /// ( 3, 7 )". A null filter returns an empty string.
        /// </summary>
        internal static string BuildSearchCondition(OverFilter overFilter, string tableAlias)
        {
            var strBuilder = new StringBuilder();
            if (overFilter != null)
            {
                // Id values are written into the SQL text, each through ToString, joined with ",
                // ".
                if (overFilter.Ids.IsCollectionNotNullOrEmpty())
                {
                    var ids = string.Join(", ", overFilter.Ids.Select(x => x.ToString()));
                    strBuilder.Append($" AND {tableAlias}.[Id] IN  ( {ids} )");
                }

                // Employee numbers are inlined the same way as Ids, joined with ", " inside one IN
                // list.
                if (overFilter.EmployeeNumbers.IsCollectionNotNullOrEmpty())
                {
                    var emp_Nos = string.Join(", ", overFilter.EmployeeNumbers.Select(x => x.ToString()));
                    strBuilder.Append($" AND {tableAlias}.[Emp_No] IN  ( {emp_Nos} )");
                }

                // Every clause is joined with AND, so each member that is set narrows the result
                // further.
                if (overFilter.EmployeeNumberLike.HasValue)
                    strBuilder.Append($" AND {tableAlias}.[Emp_No] LIKE  {overFilter.EmployeeNumberLike.Value.ToString()}");

                // The date is not written into the text; the condition refers to @OverDateFrom, so
                // the caller must pass a parameter with that name or SQL Server reports an
                // undeclared variable. The bound is inclusive.
                if (overFilter.OverDateFrom.HasValue)
                    strBuilder.Append($" AND {tableAlias}.[OverDate] >= @OverDateFrom");

                // Inclusive upper bound, bound as @OverDateTo; setting both dates gives a closed
                // range.
                if (overFilter.OverDateTo.HasValue)
                    strBuilder.Append($" AND {tableAlias}.[OverDate] <= @OverDateTo");
            }

            // Returns an empty string when the filter is null or none of its members are set.
            return strBuilder.ToString();
        }

        #endregion

        /// <summary>
        /// Composite format that joins two values with '%'; formatting it with 123 and "x", for
        /// example, gives "123%x".
        /// </summary>
        protected const string OverDictionaryKey = "{0}%{1}";
    }
}
