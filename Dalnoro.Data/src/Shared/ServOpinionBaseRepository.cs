/*
 * Holds the SQL text and clause-building helpers shared by repositories over the ServOpinions
 * table. A derived repository takes a template and fills its numbered placeholders with a filter
 * clause from BuildFilterClause, plus ordering or paging text, then runs it through connections
 * from the injected factory. Date, point and service-id filters are bound as named parameters,
 * while ids and employee numbers are written into the SQL text itself. Updates and deletes match
 * rows on employee number and service id together.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public abstract class ServOpinionBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;
        /// <summary>
        /// Maps five sort options to bracketed column names, ready to be placed into an ORDER BY or
        /// OVER clause.
        /// </summary>
        internal readonly Dictionary<ServOpinionSortEnumeration, string> SortColumnMap = new Dictionary<ServOpinionSortEnumeration, string>
        {
              { ServOpinionSortEnumeration.EmployeeNumber, "[Emp_No]" } 
            , { ServOpinionSortEnumeration.Id, "[Id]" } 
            , { ServOpinionSortEnumeration.Points, "[Points]" } 
            , { ServOpinionSortEnumeration.RegisterDate, "[RegisterDate]" } 
            , { ServOpinionSortEnumeration.ServId, "[ServId]" } 
         };
                
        internal const string IdColumn = "Id";
        internal const string EmpNoColumn = "Emp_No";
        internal const string ServIdColumn = "ServId";
        internal const string PointsColumn = "Points";
        internal const string RegisterDateColumn = "RegisterDate";
        internal const string DescriptionColumn = "Description";
        internal const string IdSelectClause = "[Id] AS Id";
        internal const string EmpNoSelectClause = "[Emp_No] AS Emp_No";
        internal const string ServIdSelectClause = "[ServId] AS ServId";
        internal const string PointsSelectClause = "[Points] AS Points";
        internal const string RegisterDateSelectClause = "[RegisterDate] AS RegisterDate";
        internal const string DescriptionSelectClause = "[Description] AS Description";

        /// <summary>
        /// {0} takes the filter clause and {1} the ORDER BY text; WHERE 1 = 1 lets every filter
        /// piece, even the first, start with AND.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   [Id] AS Id\n , [Emp_No] AS Emp_No\n , [ServId] AS ServId\n , [Points] AS Points\n , [RegisterDate] AS RegisterDate\n , [Description] AS Description\n\tFROM [dbo].[ServOpinions] AS srvop\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// ROW_NUMBER numbers rows in the order given by {1} inside the derived table tmp, so {2}
        /// can select a row range by RowNumber; {0} is the filter clause, which sits inside tmp and
        /// so must use the srvop alias.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp.[Id] AS Id\n , tmp.[Emp_No] AS Emp_No\n , tmp.[ServId] AS ServId\n , tmp.[Points] AS Points\n , tmp.[RegisterDate] AS RegisterDate\n , tmp.[Description] AS Description\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[Id] AS Id\n ,[Emp_No] AS Emp_No\n ,[ServId] AS ServId\n ,[Points] AS Points\n ,[RegisterDate] AS RegisterDate\n ,[Description] AS Description\n \t\t\tFROM [dbo].[ServOpinions] AS srvop\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// Takes the same {0} filter clause as the selects, so the count matches the rows they
        /// return.
        /// </summary>
        protected const string CommandSelectCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[ServOpinions] AS srvop\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";

        /// <summary>
        /// Id is left out of the column list; the five @ parameters must be supplied by name.
        /// </summary>
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[ServOpinions]\n (\n   [Emp_No]\n , [ServId]\n , [Points]\n , [RegisterDate]\n , [Description]\n )\n VALUES\n (\n   @Emp_No\n , @ServId\n , @Points\n , @RegisterDate\n , @Description\n )";
        
        /// <summary>
        /// Rows are matched on employee number and service id rather than Id, so every row with
        /// that pair is updated.
        /// </summary>
        protected const string CommandUpdate = " UPDATE\t\t[dbo].[ServOpinions]\n SET \n   [Points] = @Points\n , [RegisterDate] = @RegisterDate\n , [Description] = @Description\n WHERE [Emp_No] = @Emp_No\n AND [ServId] = @ServId";
        
        /// <summary>
        /// Deletes by the same employee number and service id pair as the update.
        /// </summary>
        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[ServOpinions]\n WHERE [Emp_No] = @Emp_No\n AND [ServId] = @ServId";

        protected ServOpinionBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Builds AND-joined conditions, each qualified by contextPrefix, which should be the
        /// query's alias (srvop in these templates); a null filter gives an empty string and so an
        /// unfiltered query.
        /// </summary>
        internal static string BuildFilterClause(ServOpinionFilter filter, string contextPrefix)
        {
            var result = new System.Text.StringBuilder();

            if (filter != null)
            {                
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids))
                {
                    // Values go straight into the SQL text: Ids {3, 7} with prefix "srvop" give "
                    // AND srvop.[Id] IN  ( 3, 7 )".
                    var inList = string.Join(", ", filter.Ids.Select(sltItem => sltItem.ToString()));
                    result.Append(string.Concat(" AND ", contextPrefix, ".[Id] IN  ( ", inList, " )"));
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EmployeeNumbers))
                {
                    var inList = string.Join(", ", filter.EmployeeNumbers.Select(sltItem => sltItem.ToString()));
                    result.Append(string.Concat(" AND ", contextPrefix, ".[Emp_No] IN  ( ", inList, " )"));
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.ServIds))
                {
                    // Unlike Ids, service ids stay a parameter, so the caller must bind a
                    // collection named @ServIds.
                    result.Append(" AND " + contextPrefix + ".[ServId] IN @ServIds");
                }
                // Each bound is inclusive and independent, so a From value alone gives an
                // open-ended range; the caller must bind @RegisterDateFrom, @RegisterDateTo,
                // @PointFrom and @PointTo for whichever are set.
                if (filter.RegisterDateFrom.HasValue)
                {
                    result.Append(" AND " + contextPrefix + ".[RegisterDate] >= @RegisterDateFrom");
                }
                if (filter.RegisterDateTo.HasValue)
                {
                    result.Append(" AND " + contextPrefix + ".[RegisterDate] <= @RegisterDateTo");
                }
                if (filter.PointFrom.HasValue)
                {
                    result.Append(" AND " + contextPrefix + ".[Points] >= @PointFrom");
                }
                if (filter.PointTo.HasValue)
                {
                    result.Append(" AND " + contextPrefix + ".[Points] <= @PointTo");
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Rewrites Description in place with the PersianCharsToUnicode extension, changing the
        /// caller's object rather than returning a new one.
        /// </summary>
        internal static void NormalizeOpinion(ServOpinion serviceOpinion)
        {
            serviceOpinion.Description = serviceOpinion.Description.PersianCharsToUnicode();
        }
    }
}
