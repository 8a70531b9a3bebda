/*
 * Reads card rows and their total count with Dapper by filling inherited SQL format templates with
 * a condition, a sort clause and a row-number clause taken from the paging data. Search and
 * GetCount build the same condition with the aliases "c" and "ct". Both switch to the joined
 * template variants when the filter has card types. A null paging argument falls back to the plain
 * template with both placeholders empty.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public class CardRepository : CardBaseRepository, ICardRepository
    {
        public CardRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// Returns one page or every match, depending on IsPaged. Only the paging templates receive
        /// the third format argument.
        /// </summary>
        public List<NewCard> Search(PagingData<CardFilter, CardSortEnumeration> searchInfo)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                string command;
                if (searchInfo != null)
                {
                    var whereClause = BuildSearchCondition(searchInfo.Filter, "c", "ct");
                    // Despite its name, this holds the sort text built from CardSortColumns on
                    // alias "c".
                    var withoutPagingWhere = searchInfo.GetSortStatement(CardSortColumns, "c");
                    // Row numbers are computed over the derived table "tmp", so the paging
                    // template can select a page by RowNumber.
                    var sortClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    var paged = searchInfo.IsPaged();

                    // When the filter has card types, the joined templates are used. Otherwise the
                    // plain ones are used with the same condition.
                    if (searchInfo.Filter.IsCardTypesNonEmpty())
                    {
                        if (paged)
                            command = string.Format(CommandSelectWithJoinWithPaging, whereClause, withoutPagingWhere, sortClause);
                        else
                            command = string.Format(CommandSelectWithJoin, whereClause, withoutPagingWhere);
                    }
                    else
                    {
                        if (paged)
                            command = string.Format(CommandSelectWithPaging, whereClause, withoutPagingWhere, sortClause);
                        else
                            command = string.Format(CommandSelect, whereClause, withoutPagingWhere);
                    }

                    // Parameters come from GetParameters here, whereas GetCount binds the filter
                    // object directly.
                    return connection.Query<NewCard>(command, searchInfo.GetParameters(),
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                else
                {
                    // Without paging data, every row is returned unfiltered and unsorted, with no
                    // parameters.
                    command = string.Format(CommandSelect,string.Empty,string.Empty );
                    return connection.Query<NewCard>(command, null,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
        }

        /// <summary>
        /// Counts matches with the same condition as Search, so a pager's total agrees with its
        /// pages.
        /// </summary>
        public int GetCount(PagingData<CardFilter, CardSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var whereClause = BuildSearchCondition(searchInfo.Filter, "c", "ct");
                // A count takes no ORDER BY: SQL Server refuses one on a column outside the aggregate.
                var withoutPagingWhere = string.Empty;

                string command;

                if (searchInfo.Filter.IsCardTypesNonEmpty())
                    command = string.Format(CommandSelectCountWithJoin, whereClause, withoutPagingWhere);
                else
                    command = string.Format(CommandSelectCount, whereClause, withoutPagingWhere);

                // The connection is opened only after the command text is ready.
                using (var connection = _connectionFactory.GetConnection())
                    return connection.ExecuteScalar<int>(command, searchInfo.Filter,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }

            // Null paging data counts every row.
            using (IDbConnection connection = _connectionFactory.GetConnection())
                return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty, string.Empty), null,
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
        }
    }
}
