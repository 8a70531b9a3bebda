/*
 * Reads and updates branch configuration data through Dapper, using the SQL command text, filter
 * builder, sort-name map and AddParameters inherited from the base repository. Each method opens
 * its own connection from the factory, disposes of it before returning, and applies the factory's
 * command timeout. The update methods call AddParameters on the entity and then execute an update
 * command with that entity as the parameter object. The search methods fill a select template with
 * a where clause and an order-by clause, and bind the filter object as the parameters.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Data.Assets; 
using Dalnoro.ServiceShared.Dto.Dalnoro;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public class DalnoroBranchConfigRepository: DalnoroBranchConfigBaseRepository, IDalnoroBranchConfigRepository
    {
        public DalnoroBranchConfigRepository(IConnectionFactory connectionFactory): base(connectionFactory)
        {
        }
        public void UpdateDalnoroInfo(NewDalnoroBranchConfig entity)
        {
            // AddParameters runs before Execute, so Dapper reads the entity's properties only
            // after that call has handled it.
            AddParameters(entity);
            using (var dbConnection = _connectionFactory.GetOpenConnection())
                dbConnection.Execute(CommandUpdateDalnoro, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
        }
        public void UpdateWorkflowInfo(NewWorkflowParamFile entity)
        {
            // This follows the same order as UpdateDalnoroInfo, but uses the workflow update
            // command and entity type.
            AddParameters(entity);
            using (var dbConnection = _connectionFactory.GetOpenConnection())
                dbConnection.Execute(CommandUpdateWorkflow, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
        }
        public List<NewDalnoroBranchConfig> SearchInDalnoroBranchConfig(PagingData<BranchConfigFilter, BranchConfigSortEnumeration>  searchInfo)
        {
            // When searchInfo is null, both template placeholders are filled with empty strings
            // and no parameter object is passed.
            if (searchInfo != null)
            {
                // "bc" is the alias the clause is built against. The same filter object is bound
                // as Dapper parameters below, so its properties can supply values for the clause.
                var whereClause = BuildFilterClause(searchInfo.Filter, "bc");
                var orederbyClause = searchInfo.GetSortStatement(SortNameMap, "");        
                using (var dbConnection = _connectionFactory.GetOpenConnection())
                {
                    // With buffered true, every row is read before the connection is disposed, so
                    // the returned list does not depend on the open connection.
                    return dbConnection.Query<NewDalnoroBranchConfig>(string.Format(CommandSelectDalnoro, whereClause, orederbyClause), searchInfo.Filter, transaction: null,
                            buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();

                }
            }
            else
            {
                using (var dbConnection = _connectionFactory.GetOpenConnection())
                {
                    return dbConnection.Query<NewDalnoroBranchConfig>(string.Format(CommandSelectDalnoro, string.Empty, string.Empty), null, transaction: null,
                            buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();

                }
            }          
        }
        /// <summary>
        /// This mirrors SearchInDalnoroBranchConfig, but uses the workflow select template and maps
        /// rows to NewWorkflowParamFile.
        /// </summary>
        public List<NewWorkflowParamFile> SearchInWorkflowBranchConfig(PagingData<BranchConfigFilter, BranchConfigSortEnumeration>  searchInfo)
        {
            if (searchInfo != null)
            {
                var whereClause = BuildFilterClause(searchInfo.Filter, "bc");
                var orederbyClause = searchInfo.GetSortStatement(SortNameMap, "");        
                using (var dbConnection = _connectionFactory.GetOpenConnection())
                {
                    return dbConnection.Query<NewWorkflowParamFile>(string.Format(CommandSelectWorkflow, whereClause, orederbyClause), searchInfo.Filter, transaction: null,
                            buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();

                }
            }
            else
            {
                using (var dbConnection = _connectionFactory.GetOpenConnection())
                {
                    return dbConnection.Query<NewWorkflowParamFile>(string.Format(CommandSelectWorkflow, string.Empty, string.Empty), null, transaction: null,
                            buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();

                }
            }          
        }
    }
}
