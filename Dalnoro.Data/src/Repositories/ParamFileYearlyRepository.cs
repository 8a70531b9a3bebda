/*
 * Reads and writes NewParamFileYearly rows through Dapper, using SQL text and helpers from the
 * base repository. Each method opens its own connection from the factory, applies the factory's
 * command timeout, and disposes the connection before returning. Search builds filter and sort
 * fragments and splices them into the select text, while Insert and Update first run the entity
 * through PrepareForInsert.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
namespace Dalnoro.Data.Repositories
{
    public class ParamFileYearlyRepository : ParamFileYearlyBaseRepository, IParamFileYearlyRepository
    {
        public ParamFileYearlyRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        public void Insert(NewParamFileYearly entity)
        {
            PrepareForInsert(entity);
            using (var con = _connectionFactory.GetConnection())
            {
                // Dapper binds the entity's properties to the command's parameters by name; no
                // transaction is passed, so each call commits on its own.
                con.Execute(CommandInsert, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void Update(NewParamFileYearly entity)
        {
            // Update runs the same preparation as Insert before its command is sent.
            PrepareForInsert(entity);
            using (var con = _connectionFactory.GetConnection())
            {
                con.Execute(CommandUpdate, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public List<NewParamFileYearly> Search(PagingData<ParamFileYearlyFilter, ParamFileYearlySortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                // The where and order-by fragments fill the two format slots of CommandSelect,
                // while the filter object supplies the parameter values by name.
                string sqlWhere = BuildWhereClause(searchInfo.Filter, "pfy");
                string sqlOrderBy = searchInfo.GetSortStatement(SortColumns, "");
                using (var con = _connectionFactory.GetConnection())
                {
                    return con.Query<NewParamFileYearly>(string.Format(CommandSelect,sqlWhere,sqlOrderBy), searchInfo.Filter, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
            // With no search info both slots are empty and no parameters are bound.
            using (var con = _connectionFactory.GetConnection())
            {
                return con.Query<NewParamFileYearly>(string.Format(CommandSelect, string.Empty,string.Empty), null, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        public NewParamFileYearly GetFirstWithReplace(int branchCode, int year)
        {
            using (var con = _connectionFactory.GetConnection())
            {
                // QueryFirstOrDefault yields null when no row matches and keeps only the first row
                // otherwise.
                return con.QueryFirstOrDefault<NewParamFileYearly>(CommandSelectWithNearest, new{branchCode, year}, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
    }

}
