/*
 * Holds the SQL text, column names and sort-column map that repositories for the EmpYearSpec table
 * build their queries from, plus a helper that turns a filter into WHERE fragments. Each SELECT
 * template opens with "WHERE 1 = 1", so the AND-prefixed string from BuildWhereClause can be
 * dropped into its {0} slot, even when that string is empty. Derived repositories get the
 * connection factory through the protected constructor and format these templates with
 * string.Format before running them.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public abstract class EmpYearSpecBaseRepository
    {
        /// <summary>
        /// Set once in the constructor and shared with derived repositories for opening
        /// connections.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
		/// <summary>
		/// Produces one quoted key such as '5%A%3' from employee number, spec code and year, in the
		/// same shape as the concatenated expression in CommandSelectWithKey.
		/// </summary>
		protected const string EmpYearSpecKey = "'{0}%{1}%{2}'";
		protected EmpYearSpecBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

		#region SortEnumeration

		/// <summary>
		/// Maps each sortable enum value to a bracketed column name for ORDER BY text; it is filled
		/// only by the static constructor.
		/// </summary>
		internal static readonly Dictionary<EmpYearSpecSortEnumeration, string> SortColumns;

		#endregion	
        #region Field Name Constants

	    #region Field Name

		/// <summary>
		/// Bare column names, matching the aliases the SELECT templates give their results.
		/// </summary>
		internal const string IdColumn = "Id";
		internal const string EmpNoColumn = "Emp_No";
		internal const string SpecCodeColumn = "SpecCode";
		internal const string YearColumn = "Year";
		internal const string Measure1Column = "M1";
		internal const string Measure2Column = "M2";
		internal const string Measure3Column = "M3";
		internal const string Measure4Column = "M4";
		internal const string Measure5Column = "M5";
		internal const string Measure6Column = "M6";
		internal const string Measure7Column = "M7";
		internal const string Measure8Column = "M8";
		internal const string Measure9Column = "M9";
		internal const string Measure10Column = "M10";
		internal const string Measure11Column = "M11";
		internal const string Measure12Column = "M12";
		/// <summary>
		/// Select-list items that bracket the column and alias it to the same name.
		/// </summary>
		internal const string IdSelectItem = "[Id] AS Id";
		internal const string EmpNoSelectItem = "[Emp_No] AS Emp_No";
		internal const string SpecCodeSelectItem = "[SpecCode] AS SpecCode";
		internal const string YearSelectItem = "[Year] AS Year";
		internal const string Measure1SelectItem = "[M1] AS M1";
		internal const string Measure2SelectItem = "[M2] AS M2";
		internal const string Measure3SelectItem = "[M3] AS M3";
		internal const string Measure4SelectItem = "[M4] AS M4";
		internal const string Measure5SelectItem = "[M5] AS M5";
		internal const string Measure6SelectItem = "[M6] AS M6";
		internal const string Measure7SelectItem = "[M7] AS M7";
		internal const string Measure8SelectItem = "[M8] AS M8";
		internal const string Measure9SelectItem = "[M9] AS M9";
		internal const string Measure10SelectItem = "[M10] AS M10";
		internal const string Measure11SelectItem = "[M11] AS M11";
		internal const string Measure12SelectItem = "[M12] AS M12";

        #endregion

		#region Command

		protected const string CommandProcedureBulkUpdateForYearSpec = "dalnoro_emp_BulkUpdateForYearSpec";
	    /// <summary>
	    /// The row key is rebuilt in SQL as Emp_No%SpecCode%Year, so {0} must be a parenthesized
	    /// list of quoted keys, e.g. ('5%A%3', '7%B%3'). Since IN is used, the % signs are literal
	    /// separators and not LIKE wildcards.
	    /// </summary>
	    protected const string CommandSelectWithKey = " SELECT\t\t\n   [Id] AS Id\n , [Emp_No] AS Emp_No\n , [SpecCode] AS SpecCode\n , [Year] AS Year\n , [M1] AS M1\n , [M2] AS M2\n , [M3] AS M3\n , [M4] AS M4\n , [M5] AS M5\n , [M6] AS M6\n , [M7] AS M7\n , [M8] AS M8\n , [M9] AS M9\n , [M10] AS M10\n , [M11] AS M11\n , [M12] AS M12\n\tFROM [dbo].[EmpYearSpec] AS eysp\n \tWHERE  \tCAST([Emp_No] AS NVARCHAR(20)) + '%' + CAST([SpecCode] AS NVARCHAR(20)) + '%' + CAST([Year] AS NVARCHAR(20)) IN {0}";
		/// <summary>
		/// {0} takes the output of BuildWhereClause, which must use the eysp alias; {1} takes the
		/// ORDER BY text or an empty string.
		/// </summary>
		protected const string CommandSelect = " SELECT\t\t\n   [Id] AS Id\n , [Emp_No] AS Emp_No\n , [SpecCode] AS SpecCode\n , [Year] AS Year\n , [M1] AS M1\n , [M2] AS M2\n , [M3] AS M3\n , [M4] AS M4\n , [M5] AS M5\n , [M6] AS M6\n , [M7] AS M7\n , [M8] AS M8\n , [M9] AS M9\n , [M10] AS M10\n , [M11] AS M11\n , [M12] AS M12\n\tFROM [dbo].[EmpYearSpec] AS eysp\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";
		/// <summary>
		/// {1} must be a full ORDER BY clause, because ROW_NUMBER() OVER requires one. {2} filters
		/// the outer query, where RowNumber is visible. {0} filters inside the inner query, so it
		/// has to use the eysp alias.
		/// </summary>
		protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp.[Id] AS Id\n , tmp.[Emp_No] AS Emp_No\n , tmp.[SpecCode] AS SpecCode\n , tmp.[Year] AS Year\n , tmp.[M1] AS M1\n , tmp.[M2] AS M2\n , tmp.[M3] AS M3\n , tmp.[M4] AS M4\n , tmp.[M5] AS M5\n , tmp.[M6] AS M6\n , tmp.[M7] AS M7\n , tmp.[M8] AS M8\n , tmp.[M9] AS M9\n , tmp.[M10] AS M10\n , tmp.[M11] AS M11\n , tmp.[M12] AS M12\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[Id] AS Id\n ,[Emp_No] AS Emp_No\n ,[SpecCode] AS SpecCode\n ,[Year] AS Year\n ,[M1] AS M1\n ,[M2] AS M2\n ,[M3] AS M3\n ,[M4] AS M4\n ,[M5] AS M5\n ,[M6] AS M6\n ,[M7] AS M7\n ,[M8] AS M8\n ,[M9] AS M9\n ,[M10] AS M10\n ,[M11] AS M11\n ,[M12] AS M12\n \t\t\tFROM [dbo].[EmpYearSpec] AS eysp\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";
	    /// <summary>
	    /// Takes the same search fragment as the SELECT templates, so counts and pages can share
	    /// one filter.
	    /// </summary>
	    internal const string CountCommand = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[EmpYearSpec] AS eysp\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";
		protected const string CommandInsert = " INSERT INTO \t\t[dbo].[EmpYearSpec]\n ( \n   [Emp_No]\n , [SpecCode]\n , [Year]\n , [M1]\n , [M2]\n , [M3]\n , [M4]\n , [M5]\n , [M6]\n , [M7]\n , [M8]\n , [M9]\n , [M10]\n , [M11]\n , [M12]\n )\n VALUES\n (\n   {0}Emp_No\n , {1}SpecCode\n , {2}Year\n , {3}M1\n , {4}M2\n , {5}M3\n , {6}M4\n , {7}M5\n , {8}M6\n , {9}M7\n , {10}M8\n , {11}M9\n , {12}M10\n , {13}M11\n , {14}M12\n )";
		/// <summary>
		/// {0} to {11} set M1 to M12, and {12} to {14} identify the row by employee, spec code and
		/// year.
		/// </summary>
		protected const string CommandUpdate = " UPDATE\t\t[dbo].[EmpYearSpec]\n SET \n    [M1] = {0}\n  , [M2] = {1}\n  , [M3] = {2}\n  , [M4] = {3}\n  , [M5] = {4}\n  , [M6] = {5}\n  , [M7] = {6}\n  , [M8] = {7}\n  , [M9] = {8}\n  , [M10] = {9}\n  , [M11] = {10}\n  , [M12] = {11}\n WHERE \n   [Emp_No] = {12}\n  AND [SpecCode] = {13}\n  AND [Year] = {14}";
		/// <summary>
		/// The placeholders keep the numbering of CommandUpdate, so string.Format needs at least 15
		/// arguments here even though only the last three appear.
		/// </summary>
		protected const string CommandDelete = " DELETE FROM\t\t[dbo].[EmpYearSpec]\n WHERE \n   [Emp_No] = {12}\n  AND [SpecCode] = {13}\n  AND [Year] = {14}";
	    
	    #endregion
		
        #endregion
		
		#region Method

		/// <summary>
		/// Dictionary.Add throws on a duplicate key. A sort value left out of this map has no
		/// column to look up.
		/// </summary>
		static EmpYearSpecBaseRepository()
        {
			var result = new Dictionary<EmpYearSpecSortEnumeration, string>();
			result.Add(EmpYearSpecSortEnumeration.Id, "[Id]");
			result.Add(EmpYearSpecSortEnumeration.Year, "[Year]");
			result.Add(EmpYearSpecSortEnumeration.SpecCode, "[SpecCode]");
			result.Add(EmpYearSpecSortEnumeration.EmployeeNumber, "[Emp_No]");
            SortColumns = result;
        }
		

		/// <summary>
		/// Returns an empty string when item is null or no criterion is set. Otherwise it returns
		/// AND clauses qualified by tableName.
		/// </summary>
		internal static string BuildWhereClause(EmpYearSpecFilter item, string tableName)
        {
			var result = new StringBuilder(0);
		    if (item != null)
		    {
                if (CollectionHelper.IsCollectionNotNullOrEmpty(item.EmployeeNumbers))
                {
                    // Employee numbers are written into the SQL as literals. With numbers 5 and 7
                    // and tableName "eysp", the clause is " AND eysp.[Emp_No] IN  ( 5, 7 )".
                    string EmpNosKey = string.Join(", ", item.EmployeeNumbers.Select(empNo => empNo.ToString()));
                    result.Append(" AND " + tableName + ".[Emp_No] IN  ( " + EmpNosKey + " )");
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(item.Ids))
                {
                    // @Ids and @SpecCodes are Dapper parameters, so the caller must pass
                    // collections under those names. Dapper expands a list into the IN list.
                    result.Append(" AND " + tableName + ".[Id] IN  @Ids");
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(item.SpecCodes))
                {
                    result.Append(" AND " + tableName + ".[SpecCode] IN  @SpecCodes");
                }
                // YearFrom and YearTo are inlined as literals and both bounds are inclusive;
                // either one can be set alone.
                if (item.YearFrom != null)
                {
                    result.Append(" AND " + tableName + ".[Year] >= " + item.YearFrom);
                }
                if (item.YearTo != null)
                {
                    result.Append(" AND " + tableName + ".[Year] <= " + item.YearTo);
                }
			}
			return result.ToString();
        }
		#endregion
    }
}
