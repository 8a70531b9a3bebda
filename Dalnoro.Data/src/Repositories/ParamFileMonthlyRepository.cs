/*
 * Inserts, updates, searches and fetches single monthly parameter records. It relies on the SQL
 * templates, filter builder, sort map and preparation helper inherited from
 * ParamFileMonthlyBaseRepository. Insert and Update first pass the entity through
 * AddInsertParameters, then bind its properties by name to the command. Each method opens and
 * disposes its own connection.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data;
using Dalnoro.Common;

namespace Dalnoro.Data.Repositories
{
    public class ParamFileMonthlyRepository : ParamFileMonthlyBaseRepository, IParamFileMonthlyRepository
    {
        #region Constructs

        public ParamFileMonthlyRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion

         #region Methods

        public void Insert(NewParamFileMonthly entity)
        {
            // Preparation runs before the connection opens, so the bound values reflect whatever
            // AddInsertParameters sets on the entity.
            AddInsertParameters(entity);

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandInsert, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Update(NewParamFileMonthly entity)
        {
            // Update reuses the same preparation step as Insert, so both commands receive an
            // entity prepared the same way.
            AddInsertParameters(entity);

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdate, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public List<NewParamFileMonthly> Search(PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration> searchInfo)
        {
            string commandWhere;
            string commandSort;

            List<NewParamFileMonthly> result;
            if (searchInfo != null)
            {
                // The condition uses alias pfm. Its parameters are bound from searchInfo.Filter,
                // so the filter's property names must match the parameter names in that text.
                commandWhere = BuildFilterCondition(searchInfo.Filter, "pfm");
                commandSort = searchInfo.GetSortStatement(SortColumnMap, "");

                using (var connection = _connectionFactory.GetConnection())
                {
                    result = connection.Query<NewParamFileMonthly>(string.Format(CommandSelect, commandWhere, commandSort), searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
            else
            {
                // With no search info, the select runs with empty condition and sort slots.
                using (var connection = _connectionFactory.GetConnection())
                {
                    result = connection.Query<NewParamFileMonthly>(string.Format(CommandSelect, string.Empty, string.Empty), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }

            return result;
        }

        /// <summary>
        /// BranchCode, Year and Month are passed as named parameters to CommandSelectWithNearest.
        /// QueryFirstOrDefault takes the first returned row, or the type's default when no row
        /// comes back.
        /// </summary>
        public NewParamFileMonthly GetFirstWithReplace(int branchCode, int year, int month)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.QueryFirstOrDefault<NewParamFileMonthly>(CommandSelectWithNearest, new { BranchCode = branchCode, Year = year, Month = month }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        #endregion
    }
}
