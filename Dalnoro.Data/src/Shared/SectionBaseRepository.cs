/*
 * Holds the SQL text and WHERE/JOIN builders shared by section repositories, all querying
 * [dbo].[Sections] under the alias s. The templates cover full rows, summaries, counts, sections
 * with their parent title and manager name, and employee counts per section, and each has numbered
 * placeholders for search conditions, ordering, paging and joins. BuildSearchCondition and
 * BuildJoins produce the fragments that go into those placeholders. Filter values mostly stay as
 * named @ parameters to be bound when the query runs, and SortExpressions, filled once in the
 * static constructor, supplies the order-by columns.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Text;
using Collections = Dalnoro.Common.CollectionHelper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dapper;
using Dalnoro.SharedConcepts.FilterDefinition;

#endregion

namespace Dalnoro.Data.Shared
{
	public abstract class SectionBaseRepository
	{

	#region Fields

        /// <summary>
        /// Supplied once through the constructor and kept for derived repositories to open
        /// connections.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Maps a sort choice to a column expression qualified with alias s. Only Title and
        /// SectionNumber are added, so looking up any other value with the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<SectionSortEnumeration, string> SortExpressions;

		/// <summary>
		/// These names equal the AS aliases in the templates, so result columns can be found by
		/// them.
		/// </summary>
		internal const string ColumnSectionNumber = "Sec_No";
		internal const string ColumnTitle = "Title";
		internal const string ColumnLocalTel = "LocalTel";
		internal const string ColumnParentSection = "TFather";
		internal const string ColumnBranchCode = "BranchCode";
		internal const string ColumnManagerEmployeeNumber = "ManagerEmp_No";
		internal const string ColumnRadehId = "RadehId";
		internal const string ColumnNonCorp = "NonCorp";
		internal const string ColumnParentTitle = "ParentTitle";
		internal const string ColumnManagerFullName = "ManagerFullName";
		internal const string ColumnEmployeeCount = "EmployeeCount";

		internal const string SelectSectionNumber = "[Sec_No] AS Sec_No";
		internal const string SelectTitle = "[Title] AS Title";
		internal const string SelectLocalTel = "[LocalTel] AS LocalTel";
		internal const string SelectParentSection = "[TFather] AS TFather";
		internal const string SelectBranchCode = "[BranchCode] AS BranchCode";
		internal const string SelectManagerEmployeeNumber = "[ManagerEmp_No] AS ManagerEmp_No";
		internal const string SelectRadehId = "[RadehId] AS RadehId";
		internal const string SelectNonCorp = "[NonCorp] AS NonCorp";

		/// <summary>
		/// Adds aliases sp (parent section) and e (manager employee); the ParentTitle and
		/// manager-name search conditions only work when these are present.
		/// </summary>
		protected const string CommandJoinParentSection = @"	LEFT OUTER JOIN [dbo].[Sections] AS sp ON s.[TFather]
 			= sp.[Sec_No]";
		protected const string CommandJoinEmployee = @"	LEFT OUTER JOIN [dbo].[Employee] AS e ON s.[ManagerEmp_No]
 			= e.[Emp_No]";

		#region Select



		/// <summary>
		/// WHERE 1 = 1 lets every search condition begin with " AND ", including when there are
		/// none. Slots: {0} search, {1} order by, {2} joins.
		/// </summary>
		protected const string CommandSelect = @" SELECT		
   s.[Sec_No] AS Sec_No
 , s.[Title] AS Title
 , s.[LocalTel] AS LocalTel
 , s.[TFather] AS TFather
 , s.[BranchCode] AS BranchCode
 , s.[ManagerEmp_No] AS ManagerEmp_No
 , s.[RadehId] AS RadehId
 , s.[NonCorp] AS NonCorp
	FROM [dbo].[Sections] AS s
 	{2}	-- Joins			
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

		/// <summary>
		/// The slot order differs from CommandSelect: {1} goes inside ROW_NUMBER() OVER (...), so
		/// it must be a full ORDER BY clause, {2} filters the outer tmp rows by RowNumber, and {3}
		/// holds joins.
		/// </summary>
		protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Sec_No] AS Sec_No
 , tmp.[Title] AS Title
 , tmp.[LocalTel] AS LocalTel
 , tmp.[TFather] AS TFather
 , tmp.[BranchCode] AS BranchCode
 , tmp.[ManagerEmp_No] AS ManagerEmp_No
 , tmp.[RadehId] AS RadehId
 , tmp.[NonCorp] AS NonCorp
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,s.[Sec_No] AS Sec_No
 ,s.[Title] AS Title
 ,s.[LocalTel] AS LocalTel
 ,s.[TFather] AS TFather
 ,s.[BranchCode] AS BranchCode
 ,s.[ManagerEmp_No] AS ManagerEmp_No
 ,s.[RadehId] AS RadehId
 ,s.[NonCorp] AS NonCorp
 			FROM [dbo].[Sections] AS s
 			{3}	-- Joins			
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

		#endregion



		#region Summary

		/// <summary>
		/// Same shape and slots as CommandSelect, but returns only number, title and branch code.
		/// </summary>
		protected const string CommandSelectSummary = @" SELECT		
   s.[Sec_No] AS Sec_No
 , s.[Title] AS Title
 , s.[BranchCode] AS BranchCode
	FROM [dbo].[Sections] AS s
 	{2}	-- Joins			
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

		protected const string CommandSelectSummaryWithPaging = @" SELECT 		
   tmp.[Sec_No] AS Sec_No
 , tmp.[Title] AS Title
 , tmp.[BranchCode] AS BranchCode
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,s.[Sec_No] AS Sec_No
 ,s.[Title] AS Title
 ,s.[BranchCode] AS BranchCode
 			FROM [dbo].[Sections] AS s
 			{3}	-- Joins			
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";
		#endregion

		#region Count
		/// <summary>
		/// Here {1} is joins and {0} search, so a count built from the same fragments as a select
		/// covers the same rows.
		/// </summary>
		internal const string CommandCountSections = @" SELECT		 COUNT(1) 
 	FROM [dbo].[Sections] AS s
 	{1}	-- Joins			
 	WHERE  1 = 1			
 	{0}	-- Search			";
		#endregion



		#region SummaryWithManagerAndParent

		/// <summary>
		/// The two joins are fixed in the text and there is no joins slot, so BuildJoins output
		/// must not be added here. LEFT joins keep sections that have no parent or manager, with
		/// the joined columns NULL.
		/// </summary>
		protected const string CommandSelectWithManagerAndParentSummary = @" SELECT		
   s.[Sec_No] AS Sec_No
 , s.[Title] AS Title
 , s.[TFather] AS TFather
 , sp.[Title]  AS  ParentTitle
 , s.[ManagerEmp_No] AS ManagerEmp_No
 , ( e.[Name] + ' ' + e.[Family] )  AS  ManagerFullName
 , s.[BranchCode] AS BranchCode
 	FROM  [dbo].[Sections] AS s
 	LEFT OUTER JOIN [dbo].[Sections] AS sp ON s.[TFather]
 			= sp.[Sec_No]
 	LEFT OUTER JOIN [dbo].[Employee] AS e ON s.[ManagerEmp_No]
 			= e.[Emp_No]
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

		/// <summary>
		/// Like CommandSelectWithPaging, but the joins are already written in, so only {0}, {1} and
		/// {2} are used.
		/// </summary>
		protected const string CommandSelectWithManagerAndParentSummaryWithPaging = @" SELECT 		
   tmp.[Sec_No] AS Sec_No
 , tmp.[Title] AS Title
 , tmp.[TFather] AS TFather
 , tmp.ParentTitle
 , tmp.[ManagerEmp_No] AS ManagerEmp_No
 , tmp.ManagerFullName
 , tmp.[BranchCode] AS BranchCode
 , tmp.BranchCode
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 , s.[Sec_No] AS Sec_No
 , s.[Title] AS Title
 , s.[TFather] AS TFather
 , sp.[Title]  AS  ParentTitle
 , s.[ManagerEmp_No] AS ManagerEmp_No
 , ( e.[Name] + ' ' + e.[Family] )  AS  ManagerFullName
 , s.[BranchCode] AS BranchCode
 	FROM  [dbo].[Sections] AS s
 	LEFT OUTER JOIN [dbo].[Sections] AS sp ON s.[TFather]
 			= sp.[Sec_No]
 	LEFT OUTER JOIN [dbo].[Employee] AS e ON s.[ManagerEmp_No]
 			= e.[Emp_No]
 	WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";
		#endregion

		#region EmployeeCount
		/// <summary>
		/// Groups Employee rows by section to give one count per section; {0} takes extra AND
		/// conditions on the Employee table.
		/// </summary>
		protected const string CommandSectionEmployeeCount = @"	SELECT	
  [Sec_No]
, COUNT([Sec_No])  AS EmployeeCount
	FROM [dbo].[Employee]
	WHERE 1 = 1	
	{0}			
	GROUP BY	[Sec_No]";
		#endregion



		#endregion

		#region Command Procedure
		/// <summary>
		/// Stored procedure names, kept next to the query text.
		/// </summary>
		protected const string CommandProcedureChangeSectionManager = "WF_ChangeSectionManager";
		protected const string CommandProcedureMergeSection = "dalnoro_sec_MergeSection";
		#endregion

		#region Constructor
		protected SectionBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}

        /// <summary>
        /// Runs once before the class is first used, so SortExpressions is filled before any query
        /// reads it.
        /// </summary>
        static SectionBaseRepository()
        {
			var sortDictionary = new Dictionary<SectionSortEnumeration, string>();

			sortDictionary.Add(SectionSortEnumeration.Title, "s.[Title]");
			sortDictionary.Add(SectionSortEnumeration.SectionNumber, "s.[Sec_No]");

			SortExpressions = sortDictionary;
		}
		#endregion

		#region Generate Where Clause

		internal static string BuildSearchCondition(Dalnoro.SharedConcepts.FilterDefinition.SectionFilter filters, string ColumnTableAlias, string ColumnSectionNumberTableAlias, string CommandProcedureManagerAliasTable)
		{
			StringBuilder command = new StringBuilder();

			if (filters != null)
			{
				// The title is converted before its empty check and written back, so the filter
				// object itself is changed.
				filters.Title = filters.Title.PersianCharsToUnicode();

                if (filters.SectionNumbers.IsCollectionNotNullOrEmpty())
				{
					command.Append(" AND " + ColumnTableAlias + ".[Sec_No] IN  @SectionNumbers");
				}

				if (filters.SectionNumberLike.HasValue)
				{
					// Unlike the others, this value goes straight into the SQL text instead of a
					// parameter, matching any number that contains it.
					command.Append(" AND " + ColumnTableAlias + ".[Sec_No] LIKE  '%" + filters.SectionNumberLike.ToString() + "%'");
				}

                if (filters.RadehIds.IsCollectionNotNullOrEmpty())
                {
                    command.Append(" AND " + ColumnTableAlias + ".[RadehId] IN  @RadehIds");
                }

                if (filters.BranchCodes.IsCollectionNotNullOrEmpty())
                {
                    command.Append(" AND " + ColumnTableAlias + ".[BranchCode] IN  @BranchCodes");
                }

                if (filters.ParentSectionNumbers.IsCollectionNotNullOrEmpty())
                {
                    command.Append(" AND " + ColumnTableAlias + ".[TFather] IN  @ParentSectionNumbers");
                }

                if (filters.ManagerEmployeeNumbers.IsCollectionNotNullOrEmpty())
                {
					command.Append(" AND " + ColumnTableAlias + ".[ManagerEmp_No] IN  @ManagerEmployeeNumbers");
                }

				if (string.IsNullOrEmpty(filters.Title) == false)
				{
					command.Append(" AND " + ColumnTableAlias + ".[Title] LIKE  '%' + @Title + '%'");
				}

				if (string.IsNullOrEmpty(filters.ParentTitle) == false)
				{
					command.Append(" AND " + ColumnSectionNumberTableAlias + ".[Title] LIKE  '%' + @ParentTitle + '%'");
				}

				if (string.IsNullOrEmpty(filters.ManagerEmployeeFullName) == false)
				{
					// The alias e is fixed here, so this condition needs CommandJoinEmployee or a
					// template that already joins e.
					command.Append(" AND ( e.[Name] + ' ' + e.[Family] ) LIKE  '%' + @ManagerEmployeeFullName + '%'");
				}


			}
			return command.ToString();
		}

		/// <summary>
		/// Adds only the joins needed by the ParentTitle and manager-name conditions: the employee
		/// join first, then the parent join. Unlike BuildSearchCondition it does not check for
		/// null, so filters must not be null.
		/// </summary>
		internal static string BuildJoins(Dalnoro.SharedConcepts.FilterDefinition.SectionFilter filters)
		{
			StringBuilder command = new StringBuilder();

			if (string.IsNullOrEmpty(filters.ManagerEmployeeFullName) == false)
			{
				command.Append(CommandJoinEmployee);
			}

			if (string.IsNullOrEmpty(filters.ParentTitle) == false)
			{
				command.Append(CommandJoinParentSection);
			}
			return command.ToString();
		}

		#endregion
	}
}
