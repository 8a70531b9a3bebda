/*
 * Holds the SQL text and filter-to-WHERE logic for the dbo.SpecialGroups table, which the concrete
 * repository formats and runs through Dapper. The select, paged select and count commands all end
 * their fixed WHERE with 1 = 1, so BuildSearchClause can drop zero or more clauses, each starting
 * with AND, into the {0} slot. Sort keys become column names through SortColumnMap, and titles are
 * trimmed in place in both filters and entities before they reach SQL.
 */
using System.Collections.Generic;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public abstract class SpecialGroupBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// .ctor
        /// </summary>
        protected SpecialGroupBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region properties

        /// <summary>
        /// These field names equal the aliases in the select constants, which are the names Dapper
        /// maps result columns onto.
        /// </summary>
        internal const string GroupCodeField = "GroupCode"; 
        internal const string TitleField = "Title"; 
        internal const string SysActiveField = "SysActive"; 

        #endregion //properties

        #region columns

        internal const string GroupCodeSelect = "[GroupCode] AS GroupCode"; 
        internal const string TitleSelect = "[Title] AS Title"; 
        internal const string SysActiveSelect = "[SysActive] AS SysActive"; 

        #endregion //columns

        #region commands

        protected const string CommandSelect = @" SELECT		
   [GroupCode] AS GroupCode
 , [Title] AS Title
 , [SysActive] AS SysActive
	FROM [dbo].[SpecialGroups] AS spg
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";
        /// <summary>
        /// {0} takes the search clause, {1} the text placed inside ROW_NUMBER() OVER(...), and {2}
        /// whatever follows the derived table tmp; Search fills them in that order.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[GroupCode] AS GroupCode
 , tmp.[Title] AS Title
 , tmp.[SysActive] AS SysActive
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[GroupCode] AS GroupCode
 ,[Title] AS Title
 ,[SysActive] AS SysActive
 			FROM [dbo].[SpecialGroups] AS spg
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[SpecialGroups] AS spg
 	WHERE  1 = 1			
 	{0}	-- Search			";
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[SpecialGroups]
 (
   [GroupCode]
 , [Title]
 , [SysActive]
 )
 VALUES
 (
   @GroupCode
 , @Title
 , @SysActive
 )";
        protected const string CommandUpdate = @" UPDATE		[dbo].[SpecialGroups]
 SET 
   [Title] = @Title
 , [SysActive] = @SysActive
 WHERE [GroupCode] = @GroupCode";
        protected const string CommandDelete = @" DELETE FROM		[dbo].[SpecialGroups]
 WHERE [GroupCode] = @GroupCode";

        #endregion //commands

        /// <summary>
        /// Maps each sortable enum value to its bracketed column name, for building the ORDER BY
        /// text.
        /// </summary>
        internal static readonly Dictionary<SpecialGroupSortEnumeration, string> SortColumnMap = new Dictionary<SpecialGroupSortEnumeration, string>
        {
            {SpecialGroupSortEnumeration.Title, "[Title]"}, 
            {SpecialGroupSortEnumeration.GroupCode, "[GroupCode]"}, 
            {SpecialGroupSortEnumeration.SysActive, "[SysActive]"}, 
        };

        internal static string BuildSearchClause(SpecialGroupFilter filter, string tableAlias)
        {
            var sb = new StringBuilder();
            // A null filter yields an empty string, so the commands keep only WHERE 1 = 1.
            if(filter == null) return sb.ToString();

            // The caller's filter object is trimmed itself, so the trimmed title is also the value
            // bound to @SpecialGroupTitle.
            if(filter.SpecialGroupTitle != null) filter.SpecialGroupTitle = filter.SpecialGroupTitle.Trim();

            // For example, GroupCodes {A, B} with SysActive set and alias spg give ' AND
            // spg.[GroupCode] IN  @GroupCodes AND spg.[SysActive] =   @SysActive'; Dapper expands
            // the list parameter into the IN set.
            if(filter.GroupCodes.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + tableAlias + ".[GroupCode] IN  @GroupCodes"); 

            // Any non-null pattern adds this clause, even an empty one, and the value is used as
            // given with no wildcards added.
            if(filter.GroupCodeLike != null) sb.Append(" AND " + tableAlias + ".[GroupCode] LIKE  @GroupCodeLike");

            if (!filter.SpecialGroupTitle.IsNullOrWhiteSpace()) sb.Append(" AND " + tableAlias + ".[Title] LIKE  N'%' + @SpecialGroupTitle + N'%'");

            if(filter.SysActive != null) sb.Append(" AND " + tableAlias + ".[SysActive] =   @SysActive");
        
            return sb.ToString();
        }

        internal static void SaveSpecialGroup(NewSpecialGroup entity)
        {
            // Title must not be null here, and the trimmed value is written back to the entity
            // that is later saved.
            entity.Title = entity.Title.Trim();
        }
    }
}
