/*
 * Reads and writes message rows through Dapper, building SQL by filling inherited command
 * templates with a filter condition and sort clauses. Each method opens its own connection from
 * the factory, disposes it before returning and applies the factory's command timeout. Search and
 * GetCount build their condition from the same filter against the "msgs" alias, so a count lines
 * up with a search that uses the same filter.
 */
namespace Dalnoro.Data.Shared
{
    using Dalnoro.Data.Assets;
    using Dalnoro.ServiceShared.Dto.Shared;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using System.Collections.Generic;
    using System.Linq;
    using Dapper;
    using System.Data;
    using Dalnoro.SharedConcepts.GeneralDefinitions;

    public class MessageRepository : MessageBaseRepository, IMessageRepository
    {
        public MessageRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {

        }
        public List<NewMessage> Search(PagingData<MessageFilter, MessageSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // A null searchInfo means no filter, no sort and no paging, so the query returns
                // every row.
                if (searchInfo != null)
                {
                    var condition = BuildSearchCondition(searchInfo.Filter, "msgs");
                    var orderBy = searchInfo.GetSortStatement(SortColumnNames, "");
                    // Only the paged template takes this row-number clause as its third
                    // placeholder; the unpaged format call passes just the condition and ordering.
                    var rowNumberOrderBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    var command = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, condition, orderBy, rowNumberOrderBy)
                        : string.Format(CommandSelect, condition, orderBy);

                    // Passing true buffers the results, so every row is read before the using
                    // block disposes the connection.
                    return connection.Query<NewMessage>(command, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }

                var selectAll = string.Format(CommandSelect, string.Empty, string.Empty);

                return connection.Query<NewMessage>(selectAll, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }

        public int GetCount(PagingData<MessageFilter, MessageSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var condition = BuildSearchCondition(searchInfo.Filter, "msgs");

                using (var connection = _connectionFactory.GetConnection())
                {
                    // Parameters here are bound from the filter object itself rather than from
                    // GetParameters, so the condition's placeholders must match the filter's
                    // property names.
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, condition), searchInfo.Filter, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }

            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public void Insert(NewMessage entity)
        {
            // Insert and Update both run the entity through AddInsertParameters before Dapper
            // binds its properties as command parameters.
            AddInsertParameters(entity);

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandInsert, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);

                // Reads the table's current identity value on the same connection and writes it
                // into MessageId, so the caller's entity carries the new key.
                entity.MessageId = connection.ExecuteScalar<int>(" SELECT  IDENT_CURRENT('[dbo].[Messages]')");
            }
        }
        public void Update(NewMessage entity)
        {
            AddInsertParameters(entity);

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdate, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public void Delete(long MessageCode)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // The anonymous object's property name becomes the bound parameter name, so it
                // must match the name used in CommandDelete.
                connection.Execute(CommandDelete, new { MessageCode = MessageCode }, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
    }
}
