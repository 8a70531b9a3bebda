/*
 * Holds a Dapper repository for survey service rows and an abstract base that supplies the SQL
 * text, sort-column map and filter builder for the ReportSubtitle table. Each repository method
 * opens its own connection from the factory and disposes it when done. It fills a SQL template
 * with String.Format, putting in a WHERE fragment, an ORDER BY and a paging clause, and runs it
 * with the factory's command timeout. Filter fragments start with AND so they can follow the
 * templates' WHERE 1 = 1. Subtitle text goes through PersianCharsToUnicode both before it is
 * searched and before it is stored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;
using System.Linq;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Reads and writes survey service rows through SQL templates and clause builders taken from
    /// its base class.
    /// </summary>
    public class SurveyServRepository : SurveyServBaseRepository, ISurveyServRepository
    {
        public SurveyServRepository(Assets.IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// Returns an unpaged or paged list depending on searchInfo.IsPaged(), or every row when
        /// searchInfo is null.
        /// </summary>
        public List<Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServ> Search(Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<SurveyServFilter, SurveyServSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                if (searchInfo != null)
                {
                    var empNo = searchInfo.Filter.EmployeeNumber;
                    // A set EmployeeNumber of 42 yields " AND srvop.[Emp_No] = 42"; only the
                    // unpaged branch passes this fragment to its template.
                    var empNoOfficeCompound = empNo.HasValue ? $" AND {"srvop.[Emp_No]"} = {searchInfo.Filter.EmployeeNumber}" : "";
                    var whereAnd = BuildSearchClause(searchInfo.Filter, "srv");
                    var orderBy = searchInfo.GetSortStatement(SortColumns, "");
                    // Builds the paging clause against the derived table alias tmp and its
                    // RowNumber column.
                    var orderBySelectWithPaging = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    var command = searchInfo.IsPaged() ? String.Format(CommandSelectWithPaging, whereAnd, orderBy, orderBySelectWithPaging) : String.Format(CommandSelect, whereAnd, orderBy, empNoOfficeCompound);
                    // Rows sharing an Id collapse to the first one returned, so the sort order
                    // decides which row survives, and a page can come back shorter than its
                    // requested size.
                    return connection.Query<Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServ>(command,
                        searchInfo.GetParameters(),
                        null,
                        true,
                        _connectionFactory.GetCommandTimeout())
                        .GroupBy(x => x.Id).Select(g => g.First())
                        .ToList<ServiceShared.Dto.Dalnoro.SurveyServ>();
                }
                else
                {
                    // With no search info, all format slots are empty, so the query has no filter
                    // and no ordering.
                    var command = String.Format(CommandSelect, String.Empty, String.Empty, String.Empty);
                    return connection.Query<Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServ>(command,
                        null,
                        null,
                        true,
                        _connectionFactory.GetCommandTimeout())
                        .GroupBy(x => x.Id).Select(g => g.First())
                        .ToList<ServiceShared.Dto.Dalnoro.SurveyServ>();
                }
            }
        }

        /// <summary>
        /// The list is bound as a parameter named ids; Dapper expands an enumerable parameter into
        /// a list of values.
        /// </summary>
        public List<Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServStatistics> GetStatistics(List<int> ids)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                return connection.Query<Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServStatistics>(CommandSelectStatistics,
                    new { ids },
                    null,
                    true,
                    _connectionFactory.GetCommandTimeout())
                    .ToList<ServiceShared.Dto.Dalnoro.SurveyServStatistics>();
            }
        }

        /// <summary>
        /// Unlike Search, binds searchInfo.Filter itself as the parameter object, so every
        /// parameter name in the built clause must match a property of the filter.
        /// </summary>
        public int GetCount(Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<SurveyServFilter, SurveyServSortEnumeration> searchInfo)
        {
            string whereAnd;
            if (searchInfo != null)
            {
                whereAnd = SurveyServBaseRepository.BuildSearchClause(searchInfo.Filter, "srv");
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    var command = String.Format(CommandSelectCount, whereAnd);

                    return connection.ExecuteScalar<int>(command,
                        searchInfo.Filter,
                        null,
                        _connectionFactory.GetCommandTimeout());
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    var command = String.Format(CommandSelectCount, String.Empty);

                    return connection.ExecuteScalar<int>(command,
                        null,
                        null,
                        _connectionFactory.GetCommandTimeout());
                }
            }
        }

        /// <summary>
        /// Changes the caller's entity: its fields are normalized and its Id is replaced with the
        /// database-generated value.
        /// </summary>
        public void Insert(Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServ entity)
        {
            SurveyServBaseRepository.NormalizeEntity(entity);

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // SCOPE_IDENTITY in the insert's own batch gives this row's id, whatever other
                // sessions insert meanwhile.
                entity.Id = connection.ExecuteScalar<int>(CommandInsert + "\n SELECT CAST(SCOPE_IDENTITY() AS INT)",
                    entity,
                    null,
                    _connectionFactory.GetCommandTimeout());
            }
        }

        /// <summary>
        /// Normalizes the entity the same way Insert does; a row count of zero is not reported back
        /// to the caller.
        /// </summary>
        public void Update(Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServ entity)
        {
            SurveyServBaseRepository.NormalizeEntity(entity);

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var affectedRowsNumber = connection.Execute(CommandUpdate,
                    entity,
                    null,
                    _connectionFactory.GetCommandTimeout());
            }
        }

        public void Delete(Int32 id)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var affectedRowsNumber = connection.Execute(CommandDelete,
                    new { id },
                    null,
                    _connectionFactory.GetCommandTimeout());
            }
        }
    }

    /// <summary>
    /// Holds the SQL text and helpers for the ReportSubtitle table, keyed by ReportCode.
    /// </summary>
    public abstract class ReportSubtitleBaseRepository
    {
        protected readonly Dalnoro.Data.Assets.IConnectionFactory _connectionFactory;

        internal const string ReportCodeColumn = "ReportCode";
        internal const string SubtitleColumn = "Subtitle";
        internal const string ReportCodeAlias = "[ReportCode] AS ReportCode";
        internal const string SubtitleAlias = "[Subtitle] AS Subtitle";
        /// <summary>
        /// Filled once by the static constructor, it maps each sort option to a bracketed column
        /// name that can go into an ORDER BY.
        /// </summary>
        internal static readonly Dictionary<ReportSubtitleSortEnumeration, string> SortColumnMap;
        /// <summary>
        /// Slot {0} takes the filter fragment and {1} the full ORDER BY clause.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [ReportCode] AS ReportCode
 , [Subtitle] AS Subtitle
	FROM [dbo].[ReportSubtitle] AS rst
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";
        /// <summary>
        /// Slot {0} filters inside the derived table, {1} is the ordering given to ROW_NUMBER, and
        /// {2} is the clause on tmp.RowNumber that picks the page.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[ReportCode] AS ReportCode
 , tmp.[Subtitle] AS Subtitle
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[ReportCode] AS ReportCode
 ,[Subtitle] AS Subtitle
 			FROM [dbo].[ReportSubtitle] AS rst
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[ReportSubtitle] AS rst
 	WHERE  1 = 1			
 	{0}	-- Search			";

        protected const string CommandInsert = @" INSERT INTO 		[dbo].[ReportSubtitle]
 (
   [ReportCode]
 , [Subtitle]
 )
 VALUES
 (
   @ReportCode
 , @Subtitle
 )";

        /// <summary>
        /// Only Subtitle changes; ReportCode identifies the row and cannot be changed here.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[ReportSubtitle]
 SET 
   [Subtitle] = @Subtitle
 WHERE [ReportCode] = @ReportCode";

        /// <summary>
        /// Removes the row whose code is bound from a ReportCode property of the parameter object.
        /// </summary>
        protected const string CommandDelete = @" DELETE FROM		[dbo].[ReportSubtitle]
 WHERE [ReportCode] = @ReportCode";

        protected ReportSubtitleBaseRepository(Dalnoro.Data.Assets.IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        static ReportSubtitleBaseRepository()
        {
            var res = new Dictionary<ReportSubtitleSortEnumeration, string>();
            res.Add(ReportSubtitleSortEnumeration.ReportCode, "[ReportCode]");
            res.Add(ReportSubtitleSortEnumeration.Subtitle, "[Subtitle]");
            SortColumnMap = res;
        }

        internal static string BuildFilterClause(ReportSubtitleFilter filter, string tableInAlias)
        {
            StringBuilder whereSb = new StringBuilder();

            if (filter != null)
            {
                // Writes the normalized text back to the filter, so the value later bound to
                // @Subtitle is the converted one.
                filter.Subtitle = filter.Subtitle.PersianCharsToUnicode();

                // Relies on Dapper expanding the ReportCodes list when it is bound to
                // @ReportCodes.
                if (filter.ReportCodes.IsCollectionNotNullOrEmpty())
                {
                    whereSb.Append($" AND {tableInAlias}.[ReportCode] IN  @ReportCodes");
                }

                if (filter.ReportCodeLike != null)
                {
                    // The cast turns the bound value into text of at most 20 characters before the
                    // wildcards go around it. The value is checked only for null, so an empty
                    // value still adds the condition.
                    whereSb.Append($" AND {tableInAlias}.[ReportCode] LIKE  '%' + CAST(@ReportCodeLike AS NVARCHAR(20)) + '%'");
                }

                // A subtitle that is empty or only whitespace adds no condition.
                if (!String.IsNullOrWhiteSpace(filter.Subtitle))
                {
                    whereSb.Append($" AND {tableInAlias}.[Subtitle] LIKE  '%' + @Subtitle + '%'");
                }

            }

            return whereSb.ToString();
        }

        /// <summary>
        /// Uses the same character conversion as the filter, so stored subtitles and searched
        /// subtitles go through the same mapping.
        /// </summary>
        internal static void NormalizeEntity(NewReportSubtitle entity)
        {
            entity.Subtitle = entity.Subtitle.PersianCharsToUnicode();
        }
    }
}
