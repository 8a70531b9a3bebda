/*
 * Holds the shared SQL for the [dbo].[EzReason] table as format templates, along with the helpers
 * that fill them. Derived repositories take a connection factory, build a WHERE fragment with
 * BuildSearchClause, pick an ORDER BY column from SortColumns, and string.Format the pieces into
 * the select, paged-select or count templates. Titles in filters and new entities go through
 * PersianCharsToUnicode before binding, so the value sent as @Title is the converted text.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Text;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;


namespace Dalnoro.Data.Repositories
{
    public abstract class EzReasonBaseRepository
    {

        /// <summary>
        /// Set once by the constructor; subclasses use it to obtain connections and command
        /// timeouts.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
        protected EzReasonBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Maps each sortable field to its bracketed column name. It is filled once by the static
        /// constructor and only read afterwards, so only ReasonCode and Title have a column here.
        /// </summary>
        internal static readonly Dictionary<EzReasonSortEnumeration, string> SortColumns;

        #region "Column Name Constants"

        internal const string IdColumn = "Id";
        internal const string ReasonCodeColumn = "ReasonCode";
        internal const string TitleColumn = "Title";
        internal const string IdSelectColumn = "[Id] AS Id";
        internal const string ReasonCodeSelectColumn = "[ReasonCode] AS ReasonCode";
        internal const string TitleSelectColumn = "[Title] AS Title";
        #endregion

        #region "Commands"

        /// <summary>
        /// Placeholder {0} takes the fragment from BuildSearchClause and {1} takes an ORDER BY
        /// clause. WHERE 1 = 1 lets every search fragment start with AND, and an empty string
        /// leaves the query unfiltered.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   [Id] AS Id\n , [ReasonCode] AS ReasonCode\n , [Title] AS Title\n\tFROM [dbo].[EzReason] AS ezr\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Numbers the filtered rows in a derived table aliased tmp. {1} sits inside ROW_NUMBER()
        /// OVER (...), so it must be an ORDER BY clause; {0} is the search fragment and {2} is
        /// appended after the derived table.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp.[Id] AS Id\n , tmp.[ReasonCode] AS ReasonCode\n , tmp.[Title] AS Title\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[Id] AS Id\n ,[ReasonCode] AS ReasonCode\n ,[Title] AS Title\n \t\t\tFROM [dbo].[EzReason] AS ezr\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// Uses the same search fragment but no ordering or paging, so the total covers every
        /// matching row.
        /// </summary>
        internal const string CommandSelectCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[EzReason] AS ezr\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";

        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[EzReason]\n (\n   [ReasonCode]\n , [Title]\n )\n VALUES\n (\n   @ReasonCode\n , @Title\n )";

        protected const string CommandUpdate = " UPDATE\t\t[dbo].[EzReason]\n SET \n  [Title] = @Title\n WHERE [Id] = @Id";

        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[EzReason]\n WHERE [Id] = @Id";

        #endregion

        static EzReasonBaseRepository()
        {

            var sortDictionary = new Dictionary<EzReasonSortEnumeration, string>();

            sortDictionary.Add(EzReasonSortEnumeration.ReasonCode, @"[ReasonCode]");
            sortDictionary.Add(EzReasonSortEnumeration.Title, @"[Title]");

            SortColumns = sortDictionary;
        }

        internal static string BuildSearchClause(EzReasonFilter filterObj, string aliasName)
        {
            var whereClause = new StringBuilder();

            if (filterObj != null)
            {
                // Mutates the caller's filter, so the converted title is both tested below and
                // bound as @Title.
                filterObj.Title = filterObj.Title.PersianCharsToUnicode();

                if (CollectionHelper.IsCollectionNotNullOrEmpty(filterObj.Ids))
                {
                    // A null or empty Ids list adds no condition, leaving ids unrestricted; Dapper
                    // expands @Ids into one parameter per element.
                    whereClause.Append(" AND " + aliasName + ".[Id] IN  @Ids");
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(filterObj.ReasonCodes))
                {
                    whereClause.Append(" AND " + aliasName + ".[ReasonCode] IN  @ReasonCodes");
                }

                if (filterObj.ReasonCodeLike.HasValue)
                    whereClause.Append(" AND " + aliasName + ".[ReasonCode] LIKE  N'%' + CAST(@ReasonCodeLike AS NVARCHAR(20)) + N'%'");

                if ((string.IsNullOrWhiteSpace(filterObj.Title) == false))
                {
                    whereClause.Append(" AND " + aliasName + ".[Title] LIKE  N'%' + @Title + N'%'");
                }
            }

            return whereClause.ToString();
        }

        internal static void AddInsertParameters(NewEzReason entity)
        {
            // Changes the entity in place before it is bound as the insert parameters.
            entity.Title = entity.Title.PersianCharsToUnicode();
        }
    }
}
