/*
 * Reads, counts and updates visit card rows through Dapper, using connections from the injected
 * factory. Search and SearchExtended build SQL text by filling inherited command templates with
 * three parts: a where clause from the filter, a sort clause and, for paged queries, a row-number
 * clause. They then map the rows to VisitCard or VisitCardExtended. GetCount builds the same
 * filter condition into a count template, so a page and its total share one where clause. Every
 * call opens and disposes its own connection and uses the factory's command timeout.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
namespace Dalnoro.Data.Shared
{
    public class VisitCardRepository : VisitCardBaseRepository, IVisitCardRepository
    {
        public VisitCardRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        public List<VisitCard> Search(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string expression;
                if (searchInfo != null)
                {
                    // Filter conditions are qualified with the alias vcd, so each template these
                    // clauses go into has to expose that alias.
                    string whereClause = BuildSearchCondition(searchInfo.Filter, "vcd");
                    string sortClause = searchInfo.GetSortStatement(SortColumnMap, "");
                    string rowNumberClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // A page size equal to this fixed value selects the unpaged template, and the
                    // row-number clause built above goes unused. Any other size, zero included,
                    // uses the paging template, whose three placeholders take the where, sort and
                    // row-number clauses in that order.
                    if (searchInfo.PageInfo.ItemPerPage != 0xb78)
                    {
                        expression = string.Format(CommandSelectWithPaging, new object[] { whereClause, sortClause, rowNumberClause });
                    }
                    else
                    {
                        expression = string.Format(CommandSelect, whereClause, sortClause);
                    }
                    return connection.Query<VisitCard>(expression, searchInfo.GetParameters(), null, true, new int?(_connectionFactory.GetCommandTimeout()), CommandType.Text).ToList<VisitCard>();
                }
                // With no search info, both placeholders get empty strings, so the query runs with
                // no filter or sort clause and no parameters.
                expression = string.Format(CommandSelect, string.Empty, string.Empty);
                return connection.Query<VisitCard>(expression, null, null, true, new int?(_connectionFactory.GetCommandTimeout()), CommandType.Text).ToList<VisitCard>();
            }
        }
        /// <summary>
        /// Follows the same branching as Search, but uses the extended templates and maps rows to
        /// VisitCardExtended.
        /// </summary>
        public List<VisitCardExtended> SearchExtended(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string expression;
                if (searchInfo != null)
                {
                    string whereClause = BuildSearchCondition(searchInfo.Filter, "vcd");
                    string sortClause = searchInfo.GetSortStatement(SortColumnMap, "");
                    string rowNumberClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    if (searchInfo.PageInfo.ItemPerPage != 0xb78)
                    {
                        expression = string.Format(CommandSelectExtendedWithPaging, new object[] { whereClause, sortClause, rowNumberClause });
                    }
                    else
                    {
                        expression = string.Format(CommandSelectExtended, whereClause, sortClause);
                    }
                    return connection.Query<VisitCardExtended>(expression, searchInfo.GetParameters(), null, true, new int?(_connectionFactory.GetCommandTimeout()), CommandType.Text).ToList<VisitCardExtended>();
                }
                expression = string.Format(CommandSelectExtended, string.Empty, string.Empty);
                return connection.Query<VisitCardExtended>(expression, null, null, true, new int?(_connectionFactory.GetCommandTimeout()), CommandType.Text).ToList<VisitCardExtended>();
            }
        }


        public int GetCount(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo)
        {
            int count;
            if (searchInfo != null)
            {
                string whereClause = BuildSearchCondition(searchInfo.Filter, "vcd");
                using (var connection = _connectionFactory.GetConnection())
                {
                    // Parameter values are bound from the filter object itself here, rather than
                    // from searchInfo.GetParameters() as in the search methods.
                    count = connection.ExecuteScalar<int>(string.Format(CommandCountVisitCards, whereClause), searchInfo.Filter, null, new int?(_connectionFactory.GetCommandTimeout()), CommandType.Text);
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetConnection())
                {
                    count = connection.ExecuteScalar<int>(string.Format(CommandCountVisitCards, string.Empty), null, null, new int?(_connectionFactory.GetCommandTimeout()), CommandType.Text);
                }
            }
            return count;
        }

        public void Update(VisitCard entity)
        {
            // The entity goes through PrepareVisitCardParameters before it becomes the parameter
            // object for CommandUpdate, which Dapper binds from its properties by name.
            PrepareVisitCardParameters(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdate, entity, null, new int?(_connectionFactory.GetCommandTimeout()), CommandType.Text);
            }
        }

        /// <summary>
        /// Returns 0 for a null or empty list and 1 when filtering leaves nothing to write.
        /// Otherwise it returns the row count Execute reports for the whole batch.
        /// </summary>
        public int UpdateSCN(List<VisitCard> visitCards)
        {
            if (visitCards.IsCollectionNullOrEmpty<VisitCard>())
            {
                return 0;
            }
            // This changes the caller's list. A card is removed only when its number is at least
            // the first threshold and it has an SCN below the second; cards without an SCN always
            // stay.
            visitCards.RemoveAll(each => each.Visit_Card_No >= 0x5f90 && each.SCN.HasValue && each.SCN.Value < 0x5F94L);
            if (visitCards.IsCollectionNullOrEmpty<VisitCard>())
            {
                return 1;
            }
            // One UPDATE per remaining card is appended to a single text and sent in one Execute
            // call, with the SCN and card number written into the text instead of passed as
            // parameters.
            var builder = new System.Text.StringBuilder();
            foreach (VisitCard visitCard in visitCards)
            {
                builder.Append(string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}", new object[] { "[dbo].[VisitCards]", ScnColumn, visitCard.SCN, VisitCardNoColumn, visitCard.Visit_Card_No }));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.Execute(builder.ToString(), null, null, new int?(_connectionFactory.GetCommandTimeout()), CommandType.Text);
            }
        }
    }
}
