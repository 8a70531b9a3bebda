/*
 * Holds the SQL text and helpers shared by the user-activity repositories: the column mappings,
 * the SELECT, paged SELECT, COUNT and INSERT templates for [dbo].[UserActivity], and a builder
 * that turns a filter into WHERE conditions. A derived repository fills the templates with
 * string.Format. It puts BuildSearchCondition's text into {0} and sort or paging text into {1} and
 * {2}, then runs the command on a connection from the injected factory. The table stores several
 * values in the generic columns F1 to F5, and every template must map them to the same
 * NewUserActivity property names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Data.Shared
{
    public abstract class UserActivityBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Maps each sort option to a bracketed column name for the sort statement. ActionCode
        /// sorts on [F1] and ActionType on [F5]; the SELECTs return these columns as MenuCode and
        /// ActionType.
        /// </summary>
        internal readonly Dictionary<UserActivitySortEnumeration, string>
            SortColumnNames = new Dictionary<UserActivitySortEnumeration, string>
            {
                {
                    UserActivitySortEnumeration.UserId,
                    "[" +
                    nameof(NewUserActivity.UserId) + "]"
                },
                {
                    UserActivitySortEnumeration.ActionCode,
                    "[F1]"
                },
                {
                    UserActivitySortEnumeration.ActionType,
                    "[F5]"
                },
                {
                    UserActivitySortEnumeration.ActivityDate,
                    "[" +
                    nameof(NewUserActivity.ActivityDate) + "]"
                },
                {
                    UserActivitySortEnumeration.ClientIp,
                    "[" +
                    nameof(NewUserActivity.ClientIp) + "]"
                }
            };

        /// <summary>
        /// Used as column names read from the paged query's derived table and as @-parameter names
        /// in the INSERT. Each must match a NewUserActivity property for Dapper to bind it.
        /// </summary>
        internal const string ColumnId = "Id";
        internal const string ColumnUserId = "UserId";
        internal const string ColumnApplicationId = "ApplicationId";
        internal const string ColumnActivityDate = "ActivityDate";
        internal const string ColumnClientIp = "ClientIp";
        internal const string ColumnMenuCode = "MenuCode";
        internal const string ColumnReserve1 = "Reserve1";
        internal const string ColumnEntityId = "EntityId";
        internal const string ColumnReserve2 = "Reserve2";
        internal const string ColumnActionType = "ActionType";
        internal const string ColumnDescription = "Description";


        /// <summary>
        /// Aliases F1 to F5 as MenuCode, Reserve1, EntityId, Reserve2 and ActionType so that Dapper
        /// maps each row onto NewUserActivity by column name.
        /// </summary>
        internal const string SelectId = "[Id] AS Id";
        internal const string SelectUserId = "[UserId] AS UserId";
        internal const string SelectApplicationId = "[ApplicationId] AS ApplicationId";
        internal const string SelectActivityDate = "[ActivityDate] AS ActivityDate";
        internal const string SelectClientIp = "[ClientIp] AS ClientIp";
        internal const string SelectMenuCode = "[F1] AS MenuCode";
        internal const string SelectReserve1 = "[F2] AS Reserve1";
        internal const string SelectEntityId = "[F3] AS EntityId";
        internal const string SelectReserve2 = "[F4] AS Reserve2";
        internal const string SelectActionType = "[F5] AS ActionType";
        internal const string SelectDescription = "[Description] AS Description";


        /// <summary>
        /// WHERE 1 = 1 lets every search condition start with AND. With empty {0} and {1}, the
        /// query returns every row in table order.
        /// </summary>
        protected const string CommandSelect =
            " SELECT\t\t\n " + "  " + SelectId + "\n" +
                       " , " + SelectUserId + "\n" +
                       " , " + SelectApplicationId + "\n" +
                       " , " + SelectActivityDate + "\n" +
                       " , " + SelectClientIp + "\n" +
                       " , " + SelectMenuCode + "\n" +
                       " , " + SelectReserve1 + "\n" +
                       " , " + SelectEntityId + "\n" +
                       " , " + SelectReserve2 + "\n" +
                       " , " + SelectActionType + "\n" +
                       " , " + SelectDescription + "\n" +
 "\t" + "FROM [dbo].[UserActivity] AS ua\n " +
 "\tWHERE  1 = 1\t\t\t\n" +
 " \t{0}\t-- Search\t\t\t\n" +
 "  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The inner query numbers rows with ROW_NUMBER() OVER ({1}), so the sort text must be
        /// valid inside OVER. {2} follows ") tmp" directly, so it must carry its own WHERE.
        /// RowNumber is not in the outer list and so is not returned.
        /// </summary>
        protected const string CommandSelectWithPaging =
            " SELECT \t\t\n" +
 "  tmp." + ColumnId + "\n" +
                        " , tmp." + ColumnUserId + "\n" +
                        " , tmp." + ColumnApplicationId + "\n" +
                        " , tmp." + ColumnActivityDate + "\n" +
                        " , tmp." + ColumnClientIp + "\n" +
                        " , tmp." + ColumnMenuCode + "\n" +
                        " , tmp." + ColumnReserve1 + "\n" +
                        " , tmp." + ColumnEntityId + "\n" +
                        " , tmp." + ColumnReserve2 + "\n" +
                        " , tmp." + ColumnActionType + "\n" +
                        " , tmp." + ColumnDescription + "\n" +
 "  FROM\t\t\t\n" +
 " \t\t(\t\t\t\n" +
 " \t\t\tSELECT\t" + "ROW_NUMBER() OVER ({1}) AS  " + "RowNumber" + "  " + "\n" +
                        " " + "," + SelectId + "\n" +
                         " " + "," + SelectUserId + "\n" +
                         " " + "," + SelectApplicationId + "\n" +
                         " " + "," + SelectActivityDate + "\n" +
                         " " + "," + SelectClientIp + "\n" +
                         " " + "," + SelectMenuCode + "\n" +
                         " " + "," + SelectReserve1 + "\n" +
                         " " + "," + SelectEntityId + "\n" +
                         " " + "," + SelectReserve2 + "\n" +
                         " " + "," + SelectActionType + "\n" +
                         " " + "," + SelectDescription + "\n" +
 " \t\t\tFROM [dbo].[UserActivity] AS ua\n" +
 " \t\t\tWHERE  1 = 1\t\t\t\n" +
 " \t\t\t{0}\t-- Search\t\t\t\n" +
 " \t\t) tmp" + "\t\t\t\t\t\t\n" +
 "  {2}" + "\t-- Paging\t\t\t\t\t";


        /// <summary>
        /// Shares the {0} search text with the selects, so a count covers the same rows as an
        /// unpaged search with the same filter.
        /// </summary>
        protected const string CommandSelectCount =
            " SELECT\t\t " + "COUNT(1)"
        + " \n\t" + "FROM [dbo].[UserActivity] AS ua\n " 
        + "\tWHERE  1 = 1\t\t\t\n" 
        + " \t{0}" + "\t-- Search\t\t\t";


        /// <summary>
        /// Id is not listed, so the table itself must supply it. MenuCode through ActionType fill
        /// F1 to F5 in the same order in which the Select constants read them back.
        /// </summary>
        protected const string CommandInsert =
            " INSERT INTO \t\t[dbo]." + "[UserActivity]" + @"
 (
   [" + ColumnUserId + @"]
 , [" + ColumnApplicationId + @"]
 , [" + ColumnActivityDate + @"]
 , [" + ColumnClientIp + @"]
 , [F1]
 , [F2]
 , [F3]
 , [F4]
 , [F5]
 , [" + ColumnDescription + @"]
 )
 VALUES
 (
   @" + ColumnUserId + @"
 , @" + ColumnApplicationId + @"
 , @" + ColumnActivityDate + @"
 , @" + ColumnClientIp + @"
 , @" + ColumnMenuCode + @"
 , @" + ColumnReserve1 + @"
 , @" + ColumnEntityId + @"
 , @" + ColumnReserve2 + @"
 , @" + ColumnActionType + @"
 , @" + ColumnDescription + @"
 )";

        protected UserActivityBaseRepository(IConnectionFactory connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Returns an empty string for a null filter or one with nothing set. User ids are written
        /// into the text as quoted literals and application enums as their integer values. Dates,
        /// menu codes and action types stay @-parameters that the caller's parameter object must
        /// supply; Dapper expands a list after IN into one parameter per item. Example: UserIds {a,
        /// b} with alias ua gives " AND ua.[UserId] IN  ( 'a', 'b' )".
        /// </summary>
        internal static string BuildSearchCondition(UserActivityFilter filter, string alias)
        {
            StringBuilder result = new StringBuilder();

            if (filter != null)
            {
                /* User Id */
                if (filter.UserIds.IsCollectionNotNullOrEmpty())
                    result.Append(" AND " + alias + ".[UserId] IN  ( " +
                        string.Join(", ", filter.UserIds.Select(w => "'" + w.ToString() + "'")) +
                                          " )");
                /* Application Id */
                if (filter.ApplicationEnums.IsCollectionNotNullOrEmpty())
                    result.Append(" AND " + alias + ".[ApplicationId] IN  ( " +
                        string.Join(", ", filter.ApplicationEnums.Select(w => ((int)w).ToString())) +
                            " )");

                /* Activity Date From */
                if (filter.ActivityDateFrom.HasValue)
                {
                    // Both date bounds are inclusive.
                    result.Append(" AND " + alias + ".[ActivityDate] >=  @ActivityDateFrom");
                }
                /* Activity Date To */
                if (filter.ActivityDateTo.HasValue)
                {
                    result.Append(" AND " + alias + ".[ActivityDate] <=  @ActivityDateTo");
                }
                /* MenuCodes */
                if (filter.MenuCodes.IsCollectionNotNullOrEmpty())
                {
                    result.Append(" AND " + alias + ".[F1] IN  @MenuCodes");
                }
                /* ActionTypes */
                if (filter.ActionTypes.IsCollectionNotNullOrEmpty())
                {
                    result.Append(" AND " + alias + ".[F5] IN  @ActionTypes");
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Changes the passed object itself. The caller's ActivityDate is replaced with local time
        /// and its ApplicationId with the PpmWeb value.
        /// </summary>
        internal static void PrepareForInsert(NewUserActivity value)
        {
            value.ActivityDate = DateTime.Now;
            value.ApplicationId = (int) ApplicationEnum.PpmWeb;
        }
    }
}
