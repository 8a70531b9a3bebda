/*
 * Runs the search, count and write operations on the gates table, each on a freshly opened
 * connection that is disposed when the call ends. Search and GetCount pass the filter through
 * BuildFilterClause, which also rewrites the filter's Title, before formatting the base-class
 * templates. Insert and update run the entity through ValidateGate before binding its properties
 * as parameters. Every command uses the factory's command timeout.
 */
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Data.Repositories
{
    public class GateRepository : GateBaseRepository, IGateRepository
    {
        public GateRepository(IConnectionFactory connectionFactory) : base(connectionFactory) { }

        public List<NewGate> Search(PagingData<GateFilter, GateSortEnumeration> searchInfo)
        {
            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                if (searchInfo != null)
                {
                    var whereClause = BuildFilterClause(searchInfo.Filter, "gt");
                    // The sort text fills the ORDER BY slot in the plain query. In the paged query
                    // it becomes the window ordering for ROW_NUMBER.
                    var sortClause = searchInfo.GetSortStatement(GateSortNames, "");
                    // Builds the row-range text over tmp.RowNumber, which is used only when the
                    // query is paged.
                    var orderClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // IsPaged chooses the template. The plain template has only two slots, so
                    // orderClause is not passed to it.
                    string sql = searchInfo.IsPaged() ?
                                    string.Format(CommandSelectWithPaging, whereClause, sortClause, orderClause) :
                                    string.Format(CommandSelect, whereClause, sortClause);
                    return connection.Query<NewGate>(sql, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
                else
                {
                    // With no paging data there is no filter or sort, so every gate is returned in
                    // whatever order the server gives.
                    string sql = string.Format(CommandSelect, string.Empty, string.Empty);
                    return connection.Query<NewGate>(sql, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
            }
        }

        public int GetCount(PagingData<GateFilter, GateSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var whereClause = BuildFilterClause(searchInfo.Filter, "gt");

                using (IDbConnection connection = _connectionFactory.GetOpenConnection())
                {
                    string sql = string.Format(CommandCount, whereClause);
                    // Parameters are bound from the filter itself, the same object whose Title
                    // BuildFilterClause just prefixed, so @Title, @GateIds and @BranchCodes
                    // resolve from its properties.
                    return connection.ExecuteScalar<int>(sql, searchInfo.Filter, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
            else
            {
                using (IDbConnection connection = _connectionFactory.GetOpenConnection())
                {
                    string sql = string.Format(CommandCount, string.Empty);
                    return connection.ExecuteScalar<int>(sql, null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
        }

        public void Insert(NewGate entity)
        {
            // Title is converted before the connection opens, and the change stays on the caller's
            // entity.
            ValidateGate(entity);
            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                connection.Execute(CommandInsert, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public void Update(NewGate entity)
        {
            ValidateGate(entity);
            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                connection.Execute(CommandUpdate, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public void Delete(int id)
        {
            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                // Only the id is bound, through an anonymous object whose GateId property fills
                // @GateId.
                connection.Execute(CommandDelete, new
                {
                    GateId = id
                }, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
    }
}
