/*
 * Reads and writes handwork rows through Dapper. Each method opens its own connection from the
 * injected factory, disposes it before returning, and applies the factory's command timeout.
 * Search and GetCount build a filter clause against the alias hdw and format it into SQL text
 * templates. Insert, Update and Delete bind entity values as command parameters, and GetById packs
 * many composite keys into one string for a stored procedure.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    public class HandworkRepository : HandworkBaseRepository, IHandworkRepository
    {
        public HandworkRepository(Assets.IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// جستجوی کارهای دستی
        /// </summary>
        public List<NewHandwork> Search(
            PagingData<HandworkFilter, HandworkSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                if (searchInfo != null)
                {
                    // The filter clause is built for the alias hdw and becomes the first
                    // placeholder of whichever select template is chosen below.
                    var filteredList = BuildFilterClause(searchInfo.Filter, "hdw");
                    var orderBy = searchInfo.GetSortStatement(SortColumnMap, "");
                    // The row-number ordering uses the alias tmp and is only consumed by the paged
                    // template, as its third placeholder.
                    var rowNumberOrderBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // Paged queries fill three placeholders (filter, order, row-number order);
                    // unpaged ones fill only filter and order.
                    var commandToRun = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, filteredList, orderBy, rowNumberOrderBy)
                        : string.Format(CommandSelect, filteredList, orderBy);

                    // Values for the filter clause come from the search info's GetParameters, not
                    // from the filter object directly.
                    return connection.Query<NewHandwork>(
                        commandToRun,
                        searchInfo.GetParameters(),
                        commandType: CommandType.Text,
                        commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }

                // With no search info, the unpaged template runs with empty filter and order text
                // and no parameters.
                return connection.Query<NewHandwork>(
                    string.Format(CommandSelect, string.Empty, string.Empty),
                    null,
                    commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }


        public int GetCount(PagingData<HandworkFilter, HandworkSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var filteredList = BuildFilterClause(searchInfo.Filter, "hdw");
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // Dapper binds the filter object's public properties by name here, so
                    // parameter names in the filter clause must match them.
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, filteredList), 
                        searchInfo.Filter,
                        commandType: CommandType.Text,
                        commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // Null search info counts against the template with an empty filter and no
                // parameters.
                return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty),
                    null,
                    commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }



        /// <summary>
        /// درج کار دستی جدید
        /// </summary>
        public void Insert(NewHandwork entity)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // Dapper maps the entity's properties onto the insert command's parameters by
                // name.
                connection.Execute(CommandInsert, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        /// <summary>
        /// ویرایش اطلاعات کار دستی
        /// </summary>
        public void Update(NewHandwork entity)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // The update command also takes all of its parameter values from the entity's
                // properties.
                connection.Execute(CommandUpdate, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        /// <summary>
        /// حذف یک کار دستی
        /// </summary>
        public void Delete(NewHandwork entity)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // Only the server id, client id and entity version are bound; no other entity
                // field is sent with the delete.
                connection.Execute(CommandDelete, new
                {
                    handworkServerId = entity.HandworkServerId,
                    clientId = entity.ClientId,
                    entityVersion = entity.EntityVersion
                }, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        /// <summary>
        /// دریافت لیست کارهای دستی با کد
        /// </summary>
        public List<NewHandworkSelectByKeyResult> GetById(List<NewHandwork> handWorksForSearch)
        {
            var itemidList = new List<NewHandworkSelectByKeyResult>();
            // A null or empty list returns a new empty list without opening a connection.
            if (CollectionHelper.IsCollectionNullOrEmpty(handWorksForSearch)) return itemidList;
            // Each key is joined with percent signs and items with commas, so server id 5, client
            // id 7, version 2 plus server id 8, client id 7, version 1 gives "5%7%2,8%7%1".
            var combined = string.Join(",", handWorksForSearch.Select(context => $"{context.HandworkServerId}%{context.ClientId}%{context.EntityVersion}").ToArray());
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // The whole packed key string travels as the single parameter StrHandWorkList.
                return connection.Query<NewHandworkSelectByKeyResult>
                    (
                        CommandProcedureHandworkSelectByKey,
                        new { StrHandWorkList = combined },
                        commandType: CommandType.StoredProcedure,
                        commandTimeout: _connectionFactory.GetCommandTimeout()
                    ).ToList();
            }
        }
    }
}
