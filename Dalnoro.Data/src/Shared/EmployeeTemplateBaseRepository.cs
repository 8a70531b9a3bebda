using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using System.Data.SqlClient;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;


namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Class EmployeeTemplateBaseRepository.
    /// </summary>
    public abstract class EmployeeTemplateBaseRepository
    {

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeTemplateBaseRepository"/> class.
        /// </summary>
        /// <param name="connectionFactory">The connection factory.</param>
        protected EmployeeTemplateBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Initializes the sort column map.
        /// </summary>
        static EmployeeTemplateBaseRepository()
        {
            // Values are bracketed column names for building the ORDER BY and the ROW_NUMBER OVER
            // clause in the paging texts. An enumeration member missing here has no sort column.
            // The static constructor fills the map once, before the first use of the type.
            SortColumnMap = new Dictionary<EmployeeTemplateSortEnumeration, string>
            {
                { EmployeeTemplateSortEnumeration.Id, "[Id]" },
                { EmployeeTemplateSortEnumeration.EmployeeNumber, "[Emp_No]" },
                { EmployeeTemplateSortEnumeration.EnrollType, "[EnrollType]" },
                { EmployeeTemplateSortEnumeration.TemplateIndex, "[TemplateIndex]" },
                { EmployeeTemplateSortEnumeration.ProducerNo, "[ProducerNo]" },
                { EmployeeTemplateSortEnumeration.EnrollStandard, "[EnrollStandard]" }
            };
        }

        #endregion

        #region Properties

        /// <summary>
        /// The _connection factory
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
        /// <summary>
        /// The employee key
        /// </summary>
        protected const string EmployeeKey = @"{0}%{1}%{2}%{3}%{4}";

        /// <summary>
        /// The sort definitions
        /// </summary>
        internal static readonly Dictionary<EmployeeTemplateSortEnumeration, string> SortColumnMap;

        /// <summary>
        /// The id field
        /// </summary>
        internal const string IdColumn = @"Id";
        /// <summary>
        /// The emp no field
        /// </summary>
        internal const string EmpNoColumn = @"Emp_No";
        /// <summary>
        /// The enroll type field
        /// </summary>
        internal const string EnrollTypeColumn = @"EnrollType";
        /// <summary>
        /// The template index field
        /// </summary>
        internal const string TemplateIndexColumn = @"TemplateIndex";
        /// <summary>
        /// The producer no field
        /// </summary>
        internal const string ProducerNoColumn = @"ProducerNo";
        /// <summary>
        /// The enroll standard field
        /// </summary>
        internal const string EnrollStandardColumn = @"EnrollStandard";
        /// <summary>
        /// The binary data field
        /// </summary>
        internal const string BinaryDataColumn = @"BinaryData";
        /// <summary>
        /// The check sum field
        /// </summary>
        internal const string CheckSumColumn = @"CheckSum";

        /// <summary>
        /// The id select
        /// </summary>
        internal const string IdSelectColumn = @"[Id] AS Id";
        /// <summary>
        /// The emp no select
        /// </summary>
        internal const string EmpNoSelectColumn = @"[Emp_No] AS Emp_No";
        /// <summary>
        /// The enroll type select
        /// </summary>
        internal const string EnrollTypeSelectColumn = @"[EnrollType] AS EnrollType";
        /// <summary>
        /// The template index select
        /// </summary>
        internal const string TemplateIndexSelectColumn = @"[TemplateIndex] AS TemplateIndex";
        /// <summary>
        /// The producer no select
        /// </summary>
        internal const string ProducerNoSelectColumn = @"[ProducerNo] AS ProducerNo";
        /// <summary>
        /// The enroll standard select
        /// </summary>
        internal const string EnrollStandardSelectColumn = @"[EnrollStandard] AS EnrollStandard";
        /// <summary>
        /// The binary data select
        /// </summary>
        internal const string BinaryDataSelectColumn = @"[BinaryData] AS BinaryData";
        /// <summary>
        /// The check sum select
        /// </summary>
        internal const string CheckSumSelectColumn = @"[CheckSum] AS CheckSum";
        /// <summary>
        /// The COMMAND select
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   [Id] AS Id\n , [Emp_No] AS Emp_No\n , [EnrollType] AS EnrollType\n , [TemplateIndex] AS TemplateIndex\n , [ProducerNo] AS ProducerNo\n , [EnrollStandard] AS EnrollStandard\n , [BinaryData] AS BinaryData\n , [CheckSum] AS CheckSum\n\tFROM [dbo].[EmployeeTemplate] AS etmp\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The COMMAND select with key
        /// </summary>
        protected const string CommandSelectWithKey = " SELECT\t\t\n   [Id] AS Id\n , [Emp_No] AS Emp_No\n , [EnrollType] AS EnrollType\n , [TemplateIndex] AS TemplateIndex\n , [ProducerNo] AS ProducerNo\n , [EnrollStandard] AS EnrollStandard\n , [BinaryData] AS BinaryData\n , [CheckSum] AS CheckSum\n\tFROM [dbo].[EmployeeTemplate] AS etmp\n \tWHERE \t\t\t\n CAST([Emp_No] AS NVARCHAR(12)) + '%' + \n CAST([TemplateIndex] AS NVARCHAR(12)) + '%' + \n CAST([EnrollStandard] AS NVARCHAR(12)) + '%' + \n CAST([EnrollType] AS NVARCHAR(12)) + '%' + \n CAST([ProducerNo] AS NVARCHAR(12))  IN ({0})";

        /// <summary>
        /// The COMMAND select with paging
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp.[Id] AS Id\n , tmp.[Emp_No] AS Emp_No\n , tmp.[EnrollType] AS EnrollType\n , tmp.[TemplateIndex] AS TemplateIndex\n , tmp.[ProducerNo] AS ProducerNo\n , tmp.[EnrollStandard] AS EnrollStandard\n , tmp.[BinaryData] AS BinaryData\n , tmp.[CheckSum] AS CheckSum\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[Id] AS Id\n ,[Emp_No] AS Emp_No\n ,[EnrollType] AS EnrollType\n ,[TemplateIndex] AS TemplateIndex\n ,[ProducerNo] AS ProducerNo\n ,[EnrollStandard] AS EnrollStandard\n ,[BinaryData] AS BinaryData\n ,[CheckSum] AS CheckSum\n \t\t\tFROM [dbo].[EmployeeTemplate] AS etmp\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// The COMMAND select summary
        /// </summary>
        protected const string CommandSelectSummary = " SELECT\t\t\n   [Id] AS Id\n , [Emp_No] AS Emp_No\n , [EnrollType] AS EnrollType\n , [TemplateIndex] AS TemplateIndex\n , [ProducerNo] AS ProducerNo\n , [EnrollStandard] AS EnrollStandard\n\tFROM [dbo].[EmployeeTemplate] AS etmp\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The COMMAND select summary with paging
        /// </summary>
        protected const string CommandSelectSummaryWithPaging = " SELECT \t\t\n   tmp.[Id] AS Id\n , tmp.[Emp_No] AS Emp_No\n , tmp.[EnrollType] AS EnrollType\n , tmp.[TemplateIndex] AS TemplateIndex\n , tmp.[ProducerNo] AS ProducerNo\n , tmp.[EnrollStandard] AS EnrollStandard\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[Id] AS Id\n ,[Emp_No] AS Emp_No\n ,[EnrollType] AS EnrollType\n ,[TemplateIndex] AS TemplateIndex\n ,[ProducerNo] AS ProducerNo\n ,[EnrollStandard] AS EnrollStandard\n \t\t\tFROM [dbo].[EmployeeTemplate] AS etmp\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// The COMMAND select count
        /// </summary>
        internal const string CommandCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[EmployeeTemplate] AS etmp\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";

        /// <summary>
        /// The COMMAND insert
        /// </summary>
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[EmployeeTemplate]\n (\n   [Emp_No]\n , [EnrollType]\n , [TemplateIndex]\n , [ProducerNo]\n , [EnrollStandard]\n , [BinaryData]\n , [CheckSum]\n )\n VALUES\n (\n   @Emp_No\n , @EnrollType\n , @TemplateIndex\n , @ProducerNo\n , @EnrollStandard\n , @BinaryData\n , @CheckSum\n )";

        /// <summary>
        /// The COMMAND update
        /// </summary>
        protected const string CommandUpdate = " UPDATE\t\t[dbo].[EmployeeTemplate]\n SET \n   [Emp_No] = @Emp_No\n   ,[EnrollType] = @EnrollType\n   ,[TemplateIndex] = @TemplateIndex\n   ,[ProducerNo] = @ProducerNo\n   ,[EnrollStandard] = @EnrollStandard\n   ,[BinaryData] = @BinaryData\n   ,[CheckSum] = @CheckSum\n WHERE [Id] = @Id";

        /// <summary>
        /// The COMMAND delete
        /// </summary>
        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[EmployeeTemplate]\n WHERE [Id] IN @Id";

        #endregion

        #region ExternalCommands

        /// <summary>
        /// Gets the where command.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="tablePrefixName">The table prefix name.</param>
        /// <returns>string.</returns>
        internal static string BuildSearchClause(EmployeeTemplateFilter filter, string tablePrefixName)
        {
            // The result is spliced in at the {0} "Search" slot, right after "WHERE 1 = 1". So
            // every condition starts with " AND", and an empty result leaves the query unfiltered.
            var sb = new StringBuilder();
            // A null filter yields an empty string, so the query returns every template row.
            if (filter != null)
            {                          
                // Each condition is added only for a non-empty collection. An empty list adds no
                // condition at all, rather than matching nothing.
                if (filter.Ids.IsCollectionNotNullOrEmpty())
                {                                  
                    // Ids are written into the SQL text as literals, so the caller's param object
                    // needs no Ids member. For example, ids 4, 9 and 12 give "IN ( 4, 9, 12 )".
                    var joinedIds = string.Join(", ", from item in filter.Ids select $"{item}");
                    // tablePrefixName must match the table alias used in the target text. The
                    // shown texts use "etmp".
                    sb.Append($" AND {tablePrefixName}.[Id] IN  ( {joinedIds} )");
                }
                // Emp_No values are joined the same way as Ids and are not passed as parameters.
                if( filter.EmployeeNumbers.IsCollectionNotNullOrEmpty())
                {
                    var joinedEmpNos = string.Join(", ", from item in filter.EmployeeNumbers select $"{item}");
                    // The double space before "(" has no effect in SQL.
                    sb.Append($" AND {tablePrefixName}.[Emp_No] IN  ( {joinedEmpNos} )");
                }
                // From here on, values come from Dapper parameters. The object passed as param
                // must expose members with exactly these names: EnrollTypes, EnrollStandards,
                // ProducerNumbers, TemplateIndexFrom and TemplateIndexTo.
                if (filter.EnrollTypes.IsCollectionNotNullOrEmpty())
                {  
                    // Dapper expands a list parameter after IN into a parenthesized list of
                    // separate parameters. That is why the text has no parentheses here.
                    sb.Append($" AND {tablePrefixName}.[EnrollType] IN  @EnrollTypes");
                }
                if (filter.EnrollStandards.IsCollectionNotNullOrEmpty())
                {  
                    // The same list expansion applies, bound to the EnrollStandards member.
                    sb.Append($" AND {tablePrefixName}.[EnrollStandard] IN  @EnrollStandards");
                }
                if (filter.ProducerNumbers.IsCollectionNotNullOrEmpty())
                {  
                    // The filter member is named ProducerNumbers, while the column is ProducerNo.
                    // Keep the parameter name tied to the filter member.
                    sb.Append($" AND {tablePrefixName}.[ProducerNo] IN  @ProducerNumbers");
                }
                // Both range ends are optional and independent. Supplying only one gives an
                // open-ended range.
                if (filter.TemplateIndexFrom.HasValue)
                {  
                    // The lower bound is inclusive. For example, From = 2 keeps TemplateIndex 2
                    // and above.
                    sb.Append($" AND {tablePrefixName}.[TemplateIndex] >= @TemplateIndexFrom");
                }
                // The upper bound is also inclusive. For example, From = 2 and To = 5 keep indexes
                // 2 through 5, and From greater than To matches no rows.
                if (filter.TemplateIndexTo.HasValue)
                {  
                    sb.Append($" AND {tablePrefixName}.[TemplateIndex] <= @TemplateIndexTo");
                }

            }
            // The order of the conditions does not change the result, because they are all joined
            // with AND.
            return sb.ToString();
        }

        #endregion
    }
}
