/*
 * Runs the base class templates through Dapper. Search and GetCount build the filter fragment,
 * format it into a template and query with the filter lists bound as parameters. Insert and Delete
 * hand Dapper a sequence, so their command runs once per element. Each method opens its own
 * connection from the factory, applies the factory's command timeout, and disposes the connection
 * when done.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Data.Repositories
{
    public class PayStructureRepository : PayStructureBaseRepository, IPayStructureRepository
    {
        public PayStructureRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory) { }



        /// <summary>
        /// With no searchInfo, every row is returned in table order with no parameters. Otherwise
        /// the same orderStr lands in {1} of either template: an ORDER BY in the plain select, or
        /// the OVER clause in the paged one.
        /// </summary>
        public List<NewPayStructure> Search(PagingData<PayStructureFilter, PayStructureSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string resultCommand, filterStr, orderStr, rowNumber;

                if (searchInfo != null)
                {
                    filterStr = PayStructureRepository.PrepareDynamicWhereClause(searchInfo.Filter, "msgs");
                    orderStr = searchInfo.GetSortStatement(PayStructureRepository.SortDescriptions, "");
                    // The row-number condition is built on every call but only reaches the SQL in
                    // the paged template.
                    rowNumber = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    resultCommand = searchInfo.IsPaged()
                        ? string.Format(PayStructureRepository.CommandSelectWithPaging, filterStr, orderStr, rowNumber)
                        : string.Format(PayStructureRepository.CommandSelect, filterStr, orderStr);
                    return connection.Query<NewPayStructure>(resultCommand, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }

                resultCommand = string.Format(PayStructureRepository.CommandSelect, string.Empty, string.Empty);
                return connection.Query<NewPayStructure>(resultCommand, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }


        /// <summary>
        /// Binds searchInfo.Filter directly as the parameter object, so its BranchCodes, PayFormats
        /// and Ids properties resolve the @-names produced by PrepareDynamicWhereClause.
        /// </summary>
        public int GetCount(PagingData<PayStructureFilter, PayStructureSortEnumeration> searchInfo)
        {
            string filterStr;
            if (searchInfo != null)
            {
                filterStr = PayStructureRepository.PrepareDynamicWhereClause(searchInfo.Filter, "msgs");
                using (var connection = _connectionFactory.GetConnection())
                {
                    var resultCommand = string.Format(PayStructureRepository.CommandSelectCount, filterStr);
                    return connection.ExecuteScalar<int>(resultCommand, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                var resultCommand = string.Format(PayStructureRepository.CommandSelectCount, string.Empty);
                return connection.ExecuteScalar<int>(resultCommand, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }


        public void Insert(List<NewPayStructure> entities)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                conn.Execute(PayStructureRepository.CommandInsert, entities, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }



        public void Delete(List<int> ids)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                // Each id is wrapped as an object with an Id property so @Id binds. A list of
                // three ids therefore runs three single-row deletes.
                conn.Execute(PayStructureRepository.CommandDelete, ids.Select(id => new { Id = id }), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

    }

}
