/*
 * Holds the SQL text and helpers for the dbo.MonthSpecTitle table, which is aliased mst in every
 * query template. In the select and count templates, slot {0} takes the filter text from
 * GetSearchClause, and the other slots take a sort clause, a row-number clause or a paging clause.
 * GetSearchClause and ConvertToPersian rewrite Title and Name in place through
 * CommonExtensions.PersianCharsToUnicode, so the values later bound as parameters are the
 * converted ones. Those two methods therefore have to run before the filter or entity is passed to
 * a query.
 */
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dalnoro.Data.Repositories
{
    public abstract class MonthSpecTitleBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;
        /// <summary>
        /// Maps each sort option to a bracketed column name with no table alias, so the same text
        /// fits both the plain select and the inner select of the paged query.
        /// </summary>
        internal static readonly Dictionary<MonthSpecTitleSortEnumeration, string> SortColumns = new Dictionary<MonthSpecTitleSortEnumeration, string>
        {{MonthSpecTitleSortEnumeration.Title, "[Title]"}, {MonthSpecTitleSortEnumeration.SpecCode, "[SpecCode]"}, {MonthSpecTitleSortEnumeration.Name, "[Name]"}, {MonthSpecTitleSortEnumeration.SpecType, "[SpecType]"}, {MonthSpecTitleSortEnumeration.SysActive, "[SysActive]"}};
        internal const string SpecCodeColumn = "SpecCode";
        internal const string TitleColumn = "Title";
        internal const string NameColumn = "Name";
        internal const string SpecTypeColumn = "SpecType";
        internal const string SysActiveColumn = "SysActive";
        internal const string DefaultValueColumn = "DefaultValue";
        internal const string MinValueColumn = "MinValue";
        internal const string MaxValueColumn = "MaxValue";

        internal const string SpecCodeSelect = "[SpecCode] AS SpecCode";
        internal const string TitleSelect = "[Title] AS Title";
        internal const string NameSelect = "[Name] AS Name";
        internal const string SpecTypeSelect = "[SpecType] AS SpecType";
        internal const string SysActiveSelect = "[SysActive] AS SysActive";
        internal const string DefaultValueSelect = "[DefaultValue] AS DefaultValue";
        internal const string MinValueSelect = "[MinValue] AS MinValue";
        internal const string MaxValueSelect = "[MaxValue] AS MaxValue";
        protected MonthSpecTitleBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        /// <summary>
        /// {0} is appended after WHERE 1 = 1, and {1} is a complete ORDER BY clause or empty.
        /// Because the table alias is mst, the filter text must be built with that alias.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   [SpecCode] AS SpecCode\n , [Title] AS Title\n , [Name] AS Name\n , [SpecType] AS SpecType\n , [SysActive] AS SysActive\n , [DefaultValue] AS DefaultValue\n , [MinValue] AS MinValue\n , [MaxValue] AS MaxValue\n\t\tFROM [dbo].[MonthSpecTitle] AS mst\n\t\tWHERE  1 = 1\t\t\t\n\t\t{0}\t-- Search\t\t\t\n\t {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The inner query numbers the filtered rows with ROW_NUMBER() OVER ({1}), so {1} must be
        /// an ORDER BY clause. {2} comes after the derived table tmp, where RowNumber is visible
        /// for page bounds.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp.[SpecCode] AS SpecCode\n , tmp.[Title] AS Title\n , tmp.[Name] AS Name\n , tmp.[SpecType] AS SpecType\n , tmp.[SysActive] AS SysActive\n , tmp.[DefaultValue] AS DefaultValue\n , tmp.[MinValue] AS MinValue\n , tmp.[MaxValue] AS MaxValue\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[SpecCode] AS SpecCode\n ,[Title] AS Title\n ,[Name] AS Name\n ,[SpecType] AS SpecType\n ,[SysActive] AS SysActive\n ,[DefaultValue] AS DefaultValue\n ,[MinValue] AS MinValue\n ,[MaxValue] AS MaxValue\n \t\t\tFROM [dbo].[MonthSpecTitle] AS mst\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// {0} takes the same filter text as the selects, so the count matches the rows those
        /// selects return.
        /// </summary>
        protected const string CommandSelectCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[MonthSpecTitle] AS mst\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Keyed by SpecCode; Name and SpecType are not in the SET list, so an update leaves them
        /// unchanged.
        /// </summary>
        protected const string CommandUpdate =
            " UPDATE\t\t[dbo].[MonthSpecTitle]\n SET \n  [Title] = @Title\n ,[SysActive] = @SysActive\n ,[DefaultValue] = @DefaultValue\n ,[MinValue] = @MinValue\n ,[MaxValue] = @MaxValue\n WHERE [SpecCode] = @SpecCode";

        protected static string GetSearchClause(MonthSpecTitleFilter filter, string monthSpecTitleAccName)
        {
            StringBuilder commandStdBuilder = new StringBuilder();
            if (filter != null)
            {
                // Changes the filter itself, so the bound @Title and @Name carry the converted
                // text, and the emptiness checks below test the converted values.
                filter.Title = CommonExtensions.PersianCharsToUnicode(filter.Title);
                filter.Name = CommonExtensions.PersianCharsToUnicode(filter.Name);
                if (CollectionHelper.IsCollectionNotNullOrEmpty<int>(filter.SpecCodes))
                {
                    // Dapper expands a list parameter after IN into separate values in
                    // parentheses, so the text needs none.
                    commandStdBuilder.Append($" AND {monthSpecTitleAccName}.[SpecCode] IN  @SpecCodes");
                }
                if (StringHelper.IsNotNullOrEmpty(filter.Title))
                {
                    // This is a substring match; because the value is joined in as a parameter,
                    // any % or _ inside it still acts as a wildcard.
                    commandStdBuilder.Append($" AND {monthSpecTitleAccName}.[Title] LIKE N'%' + @Title + N'%'");
                }
                if (StringHelper.IsNotNullOrEmpty(filter.Name))
                {
                    commandStdBuilder.Append($" AND {monthSpecTitleAccName}.[Name] LIKE N'%' + @Name + N'%'");
                }
                // Null means no restriction; any value that is set, including false or 0, adds an
                // equality test.
                if (filter.SpecType != null)
                {
                    commandStdBuilder.Append($" AND {monthSpecTitleAccName}.[SpecType] = @SpecType");
                }
                if (filter.SysActive != null)
                {
                    commandStdBuilder.Append($" AND {monthSpecTitleAccName}.[SysActive] = @SysActive");
                }
            }
            return commandStdBuilder.ToString();
        }
        /// <summary>
        /// Applies the same conversion to an entity's Title and Name before the entity is bound as
        /// parameters.
        /// </summary>
        protected static void ConvertToPersian(NewMonthSpecTitle entity)
        {
            entity.Title = CommonExtensions.PersianCharsToUnicode(entity.Title);
            entity.Name = CommonExtensions.PersianCharsToUnicode(entity.Name);
        }
    }
}
