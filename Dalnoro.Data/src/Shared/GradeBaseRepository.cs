/*
 * Holds the SQL text and helper routines that a derived repository uses to read and change rows of
 * the [dbo].[Grades] table. Each command is a format string: {0} takes the filter fragments from
 * BuildFilterClause, {1} an ORDER BY or OVER clause, and {2} a row-number paging condition. Named
 * parameters such as @Grade_No, @Title and @GradeNumbers must come from the object the caller runs
 * the command with. A static map turns each sort enumeration value into a bracketed column name
 * for building the order clause.
 */
namespace Dalnoro.Data.Shared
{
    #region using statements

    using System;
    using System.Collections.Generic;
    using System.Text;
    using Dalnoro.Common;
    using Dalnoro.Data.Assets;
    using Dalnoro.SharedConcepts.GeneralDefinitions;
    using Dalnoro.ServiceShared.Dto.Shared;
    using Dalnoro.SharedConcepts.FilterDefinition;
    #endregion

    public abstract class GradeBaseRepository
    {
        #region Fields

        /// <summary>
        /// Set once by the derived repository's constructor and shared by every query it runs.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #endregion

        #region Constructors and Destructors

        protected GradeBaseRepository(IConnectionFactory connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Runs once, before the first use of the type, so SortColumns is filled before any sort
        /// clause is built.
        /// </summary>
        static GradeBaseRepository()
        {
            // Only three sort values are mapped, each to a bracketed column name; a value outside
            // these has no entry.
            SortColumns = new Dictionary<GradeSortEnumeration, string>();
            SortColumns.Add(GradeSortEnumeration.GradeNumber, "[Grade_No]");
            SortColumns.Add(GradeSortEnumeration.Title, "[Title]");
            SortColumns.Add(GradeSortEnumeration.Sequence, "[Sequence]");
        }

        #endregion

        #region Static Fields
        /// <summary>
        /// Static and shared by all instances.
        /// </summary>
        internal static readonly Dictionary<GradeSortEnumeration, string> SortColumns;

        internal const string ColumnGradeNo = "Grade_No";

        internal const string ColumnTitle = "Title";

        internal const string ColumnSequence = "Sequence";

        /// <summary>
        /// Unlike the Column constants, these carry both the bracketed source column and its alias,
        /// ready for a select list.
        /// </summary>
        internal const string SelectGradeNo = "[Grade_No] AS Grade_No";

        internal const string SelectTitle = "[Title] AS Title";

        internal const string SelectSequence = "[Sequence] AS Sequence";

		#endregion

        #region Constants

        /// <summary>
        /// The command select
        /// </summary>
		protected const string CommandSelect =
             " SELECT" +
             "\t\t\n   [Grade_No] AS Grade_No\n , [Title] AS Title\n , [Sequence] AS Sequence" +
             "\n\tFROM [dbo].[Grades] AS grd" +
             "\n \tWHERE  1 = 1\t\t\t" +
             "\n \t{0}\t-- Search\t\t\t" +
             "\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The command select with paging
        /// </summary>
		protected const string CommandSelectWithPaging =
            " SELECT \t\t" +
            "\n   tmp.[Grade_No] AS Grade_No\n , tmp.[Title] AS Title\n , tmp.[Sequence] AS Sequence" +
            "\n  FROM\t\t\t" +
            "\n \t\t(\t\t\t" +
            "\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  " +
            "\n ,[Grade_No] AS Grade_No\n ,[Title] AS Title\n ,[Sequence] AS Sequence" +
            "\n \t\t\tFROM [dbo].[Grades] AS grd" +
            "\n \t\t\tWHERE  1 = 1\t\t\t" +
            "\n \t\t\t{0}\t-- Search\t\t\t" +
            "\n \t\t) tmp\t\t\t\t\t\t" +
            "\n  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// The command count
        /// </summary>
        protected const string CommandSelectCount =
                         " SELECT\t\t COUNT(1) " +
                         "\n\tFROM [dbo].[Grades] AS grd" +
                         "\n \tWHERE  1 = 1\t\t\t" +
                         "\n \t{0}\t-- Search\t\t\t";

        /// <summary>
        /// The command insert
        /// </summary>
		protected const string CommandInsert =
             " INSERT INTO \t\t[dbo].[Grades]" +
             "\n (" +
             "\n   [Grade_No]\n , [Title]\n , [Sequence]" +
             "\n )" +
             "\n VALUES" +
             "\n (" +
             "\n  @Grade_No\n , @Title\n , @Sequence" +
             "\n )";

        /// <summary>
        /// The command update
        /// </summary>
		protected const string CommandUpdate =
             " UPDATE\t\t[dbo].[Grades]" +
             "\n SET " +
             "\n   [Title] = @Title\n , [Sequence] = @Sequence" +
             "\n WHERE [Grade_No] = @Grade_No";

        /// <summary>
        /// The command delete
        /// </summary>
		protected const string CommandDelete =
                    " DELETE FROM\t\t[dbo].[Grades]" +
                    "\n WHERE [Grade_No] = @Grade_No";
        #endregion

        #region Static Methods

        /// <summary>
        /// Gets the where clause.
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <param name="prefix">The prefix.</param>
        /// <returns>System.String.</returns>
        internal static string BuildFilterClause(GradeFilter filters, string prefix)
        {
            var builder = new System.Text.StringBuilder();

            if (filters != null)
            {
                // Runs before any fragment is appended; the message is formatted with the filter's
                // Title.
                filters.ValidateNormal(string.Format(TextMessages.MissingFilterMessage, filters.Title));
                
				// The bare IN @GradeNumbers needs the query library to expand a list parameter, as
				// Dapper does. For example, GradeNumbers {3, 5} and Title "Ma" with prefix "grd"
				// give " AND grd.[Grade_No] IN  @GradeNumbers AND grd.[Title] LIKE  @Title". The
				// prefix must match the grd alias that the templates give the table.
				if (CollectionHelper.IsCollectionNotNullOrEmpty(filters.GradeNumbers))
                    builder.Append(" AND " + prefix + ".[Grade_No] IN  @GradeNumbers");

                if (filters.GradeNumberLike != null)
                    builder.Append(" AND " + prefix + ".[Grade_No] LIKE  " + filters.GradeNumberLike.Value.ToString());
                if (!string.IsNullOrWhiteSpace(filters.Title))
                    builder.Append(" AND " + prefix + ".[Title] LIKE  @Title");
			}

            return builder.ToString();
        }

        /// <summary>
        /// Validates the grade.
        /// </summary>
        /// <param name="gradesInfo">The grade information.</param>
        internal static void ValidateGrade(NewGrade gradesInfo)
        {
            // gradesInfo.Title is read while the message is formatted, so a null gradesInfo throws
            // NullReferenceException before ValidateNormal runs.
            gradesInfo.ValidateNormal(string.Format(TextMessages.MissingEntityMessage, gradesInfo.Title));
        }
        #endregion
    }
}
