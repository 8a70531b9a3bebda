/*
 * Reads and writes Visitor rows through Dapper, opening one connection from the injected factory
 * per call and disposing it when the call ends. Search and GetCount build a WHERE condition from
 * the filter with the alias "vst" and format it into inherited SQL templates; Search adds sort and
 * row-number pieces when paging is requested. Insert and Update run AddVisitorParameters on the
 * entity first and then pass the entity itself as the parameter object. Every command uses the
 * factory's command timeout.
 */
namespace Dalnoro.Data.Shared
{
    #region Usings

    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Dapper;
    using Dalnoro.Common;
    using Dalnoro.Data.Assets;
    using Dalnoro.ServiceShared.Dto.Dalnoro;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using Dalnoro.SharedConcepts.GeneralDefinitions;

    #endregion

    public class VisitorRepository : VisitorBaseRepository, IVisitorRepository
    {
        #region Fields

        #endregion

        #region Constructors and Destructors

        public VisitorRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        #endregion

        #region IService Implementations

        public List<Visitor> Search(PagingData<VisitorFilter, VisitorSortEnumeration> searchInfo)
        {
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                string commandText;
                // A null searchInfo falls through to an unfiltered, unordered select, with both
                // template placeholders empty and no parameters.
                if (searchInfo != null)
                {
                    var where = BuildSearchCondition(searchInfo.Filter, "vst");
                    var order = searchInfo.GetSortStatement(SortExpressions, "");
                    var groupBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // The paged template takes three arguments (condition, order, row number),
                    // while the unpaged one takes only two, so groupBy is used only for paging.
                    commandText = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, where, order, groupBy)
                        : string.Format(CommandSelect, where, order);
                    // Parameters come from searchInfo.GetParameters() here, whereas GetCount binds
                    // searchInfo.Filter directly.
                    return dbConnection
                        .Query<Visitor>(commandText, searchInfo.GetParameters(), commandType: CommandType.Text,
                            commandTimeout: _connectionFactory.GetCommandTimeout())
                        .ToList();
                }
                commandText = string.Format(CommandSelect, "", "");
                return dbConnection
                    .Query<Visitor>(commandText, null, commandType: CommandType.Text,
                        commandTimeout: _connectionFactory.GetCommandTimeout())
                    .ToList();
            }
        }

        public int GetCount(PagingData<VisitorFilter, VisitorSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var where = BuildSearchCondition(searchInfo.Filter, "vst");
                using (var dbConnection = _connectionFactory.GetConnection())
                {
                    // The filter object is the Dapper parameter source, so named parameters in the
                    // built condition are bound from its properties.
                    return
                        dbConnection.ExecuteScalar<int>(string.Format(CommandCount, where), searchInfo.Filter,
                            commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            // A null searchInfo counts every row, since the condition placeholder is left empty.
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                return dbConnection.ExecuteScalar<int>(string.Format(CommandCount, string.Empty), null,
                    commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void Insert(Visitor entity)
        {
            // AddVisitorParameters runs on the entity before Dapper reads its properties as
            // command parameters.
            AddVisitorParameters(entity);
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                dbConnection.Execute(CommandInsert, entity,  commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void Update(Visitor entity)
        {
            AddVisitorParameters(entity);
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                dbConnection.Execute(CommandUpdate, entity,
                    commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void Delete(Visitor entity)
        {
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                // Delete skips AddVisitorParameters, so only the entity's current property values
                // supply its parameters.
                dbConnection.Execute(CommandDelete, entity,
                    commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        

        #endregion
    }
}
