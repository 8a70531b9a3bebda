/*
 * Base class for repositories of the [dbo].[Radeh] table, holding SQL templates for select, paged
 * select, count, insert, update and delete, plus helpers that derived classes use. Each template's
 * {0} slot takes the clause returned by BuildFilterClause. Select templates also take ordering
 * text, which can come from OrderByStatements. The fixed WHERE 1 = 1 lets every filter fragment
 * begin with AND, so an empty filter still yields valid SQL.
 */
namespace Dalnoro.Data.Shared
{
    using System.Linq;
    using System.Text;
    using Dalnoro.Data.Assets;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using System.Collections.Generic;
    using Dalnoro.Common;
    using Dalnoro.ServiceShared.Dto.Shared;

    public abstract class RadehBaseRepository
    {
        #region private

        /// <summary>
        /// Set once by the constructor and available to derived repositories.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
        /// <summary>
        /// Maps a sort option to its bracketed column. It holds only the RadehNumber and Title
        /// entries.
        /// </summary>
        internal static readonly Dictionary<RadehSortEnumeration, string> OrderByStatements;

        #endregion private

        #region constants

        internal const string IdColumn = "Id";
        internal const string RadehNumberColumn = "RadehNumber";
        internal const string TitleColumn = "Title";
        internal const string BranchCodeColumn = "BranchCode";
        internal const string IdSelectColumn = "[Id] AS Id";
        internal const string RadehNumberSelectColumn = "[RadehNumber] AS RadehNumber";
        internal const string TitleSelectColumn = "[Title] AS Title";
        internal const string BranchCodeSelectColumn = "[BranchCode] AS BranchCode";
        /// <summary>
        /// Format slots: {0} is the filter clause and {1} is the full ORDER BY text, or empty.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   [Id] AS Id\n , [RadehNumber] AS RadehNumber\n , [Title] AS Title\n , [BranchCode] AS BranchCode\n\tFROM [dbo].[Radeh] AS rd\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Format slots: {0} is the filter clause, {1} is the ORDER BY placed inside ROW_NUMBER()
        /// OVER, and {2} is the paging condition on tmp.RowNumber.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp.[Id] AS Id\n , tmp.[RadehNumber] AS RadehNumber\n , tmp.[Title] AS Title\n , tmp.[BranchCode] AS BranchCode\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[Id] AS Id\n ,[RadehNumber] AS RadehNumber\n ,[Title] AS Title\n ,[BranchCode] AS BranchCode\n \t\t\tFROM [dbo].[Radeh] AS rd\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

        internal const string CountCommand = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[Radeh] AS rd\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";

        /// <summary>
        /// Id is not listed, so the database must supply it.
        /// </summary>
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[Radeh]\n (\n   [RadehNumber]\n , [Title]\n , [BranchCode]\n )\n VALUES\n (\n   @RadehNumber\n , @Title\n , @BranchCode\n )";

        protected const string CommandUpdate = " UPDATE\t\t[dbo].[Radeh]\n SET \n  [RadehNumber] = @RadehNumber\n ,[Title] = @Title\n ,[BranchCode] = @BranchCode\n WHERE [Id] = @Id";

        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[Radeh]\n WHERE [Id] = @Id";

        #endregion constants

        #region constructor

        protected RadehBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Builds the sort map once, before any use of the class.
        /// </summary>
        static RadehBaseRepository()
        {
            var tmp = new Dictionary<RadehSortEnumeration, string>();
            tmp.Add(RadehSortEnumeration.RadehNumber, @"[RadehNumber]");
            tmp.Add(RadehSortEnumeration.Title, @"[Title]");

            OrderByStatements = tmp;
        }

        #endregion constructor

        #region private methods

        internal static string BuildFilterClause(RadehFilter filter, string parent)
        {
            var builder = new StringBuilder();
            if (filter == null) return builder.ToString();

            // Writes the normalized title back onto the filter, so the caller's object is changed.
            filter.Title = filter.Title.PersianCharsToUnicode();

            var ids = filter.Ids;
            if (ids.IsCollectionNotNullOrEmpty())
                builder.Append($" AND {parent}.[Id] IN  @Ids");

            var radehNumbers = filter.RadehNumbers;
            if (radehNumbers.IsCollectionNotNullOrEmpty())
                builder.Append($" AND {parent}.[RadehNumber] IN  @RadehNumbers");

            var branchCodes = filter.BranchCodes;
            if (branchCodes.IsCollectionNotNullOrEmpty())
                builder.Append($" AND {parent}.[BranchCode] IN  @BranchCodes");

            var RadehNumber = filter.RadehNumberLike;
            if (RadehNumber.HasValue)
                builder.Append($@" AND {parent}.[RadehNumber] LIKE  N'%' + CAST(@RadehNumberLike AS NVARCHAR(20)) + N'%'");

            if (!string.IsNullOrEmpty(filter.Title))
                builder.Append($@" AND {parent}.[Title] LIKE  N'%' + @Title + N'%'");

            return builder.ToString();
        }

        /// <summary>
        /// Only normalizes the entity's Title in place.
        /// </summary>
        internal static void ValidateRadeh(NewRadeh entity)
        {
            entity.Title = entity.Title.PersianCharsToUnicode();
        }

        #endregion private methods
    }
}
