/*
 * Reads and writes sample records with Dapper, over connections from the injected factory, using
 * SQL templates and helpers from the base class. Search and GetCount build a filter fragment
 * aliased "smp" and splice it into a command template with string.Format. Search also adds sort
 * text and, when paged, row-number text. Each method opens its own connection and disposes it
 * before returning, and every command runs with the factory's command timeout.
 */
using System.Collections.Generic;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dapper;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data;
using System.Linq;

namespace Dalnoro.Data.Repositories
{
    public class SampleRepository : SampleBaseRepository, ISampleRepository
    {
        public SampleRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        { }

        /// <summary>
        /// A null searchInfo fills both template slots with empty strings and sends no parameters.
        /// </summary>
        public List<NewSample> Search(PagingData<SampleFilter, SampleSortEnumeration> searchInfo)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                string command;
                if (searchInfo != null)
                {
                    var finalCommand = BuildWhereClause(searchInfo.Filter, "smp");
                    var sortCmd = searchInfo.GetSortStatement(SortColumnMap, "");
                    // Row-number text is built over the "tmp" alias, with " RowNumber  " as its
                    // name.
                    var rowNumber = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // The paged template takes a third slot for the row-number text, while the
                    // unpaged one takes only the filter and sort slots.
                    command = searchInfo.IsPaged() ? //Pagination
                        string.Format(CommandSelectWithPaging, finalCommand, sortCmd, rowNumber) :
                        string.Format(CommandSelect, finalCommand, sortCmd);
                    // The query is buffered and turned into a list before the using block disposes
                    // the connection.
                    return conn.Query<NewSample>(command, searchInfo.GetParameters(), null, true,
                        _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                command = string.Format(CommandSelect, string.Empty, string.Empty);
                return conn.Query<NewSample>(command, null, null, true,
                    _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }
        public int GetCount(PagingData<SampleFilter, SampleSortEnumeration> searchInfo)
        {
            int count;
            if (searchInfo != null)
            {
                // Uses the same "smp" filter as Search, but binds searchInfo.Filter itself as the
                // parameter object.
                var filterCommand = BuildWhereClause(searchInfo.Filter, "smp");
                using (IDbConnection conn = _connectionFactory.GetConnection())
                {
                    count = conn.ExecuteScalar<int>(string.Format(CommandSelectCount, filterCommand), searchInfo.Filter,
                        commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            else
            {
                using (IDbConnection conn = _connectionFactory.GetConnection())
                {
                    count = conn.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty),
                    commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            return count;
        }
        /// <summary>
        /// Insert2 runs first with the same entity; CommandInsert then runs on a separate
        /// connection, with no shared transaction in this method.
        /// </summary>
        public void Insert(NewSample entity)
        {
            Insert2(entity);

            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                var rows = conn.Execute(CommandInsert, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
        /// <summary>
        /// Update also calls Insert2 before running CommandUpdate.
        /// </summary>
        public void Update(NewSample entity)
        {
            Insert2(entity);

            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                var rows = conn.Execute(CommandUpdate, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
        public void Delete(int SampleNumber)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                // The anonymous object binds the argument under the name SampleNumber.
                var rows = conn.Execute(CommandDelete, new { SampleNumber }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
    }
}
