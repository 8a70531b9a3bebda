/*
 * Reads and updates workflow card type rows through Dapper, using SQL templates and helpers from
 * the base repository. Search fills the two placeholders of SelectCardTypesQuery with a where
 * clause built from the filter and a sort statement. Update marks every entity active and then
 * runs the update statement for each one.
 */
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common;

namespace Dalnoro.Data.Repositories
{
    public class WorkflowCardTypeRepository : WorkflowCardTypeBaseRepository, IWorkflowCardTypeRepository
    {
        #region constructors

        public WorkflowCardTypeRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        #endregion

        #region Search

        public List<NewWorkflowCardType> Search(PagingData<NewWorkflowCardTypeFilter, NewWorkflowCardTypeSortEnumeration> searchInfo)
        {
            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                // Without paging data, both placeholders become empty strings, so the query runs
                // with no filter, no ordering and no parameters.
                if (searchInfo == null)
                {
                    string query = String.Format(SelectCardTypesQuery, string.Empty, string.Empty);
                    return connection.Query<NewWorkflowCardType>( query, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }

                var filters = BuildFilterWhereClause(searchInfo.Filter, "wfct");
                var orderBy = searchInfo.GetSortStatement(SortExpressions, "");

                string sql = string.Format(SelectCardTypesQuery, filters, orderBy);

                // Passing the filter object as parameters lets Dapper bind its properties by name
                // into the generated where clause.
                return connection.Query<NewWorkflowCardType>(sql, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        #endregion

        #region Update

        public void Update(List<NewWorkflowCardType> entities)
        {
            // A null or empty list returns before any connection is opened.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return;
            }

            // This overwrites IsActive on the caller's own objects, so every entity is saved as
            // active whatever value it arrived with.
            foreach (var entity in entities)
            {
                entity.IsActive = 1;
            }

            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                // Given a list, Dapper executes the statement once per entity, all on this one
                // connection.
                connection.Execute(UpdateCardTypeQuery, entities, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        #endregion
    }
}
