/*
 * Reads and updates HospitalProductivity rows through Dapper, using the SQL text and filter
 * builder from the base class. Search and GetCount each open their own connection and fill the
 * query placeholders with filter, sort and paging fragments. Each falls back to the unfiltered
 * query when searchInfo is null. Update converts the entity's Grade, then writes GTime to the row
 * whose Id matches. Every command uses the timeout from the connection factory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;

using Dalnoro.Data.Assets;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using DalnoroDregree=Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public class HospitalProductivityRepository : HospitalProductivityBaseRepository, IHospitalProductivityRepository
    {
        public HospitalProductivityRepository(IConnectionFactory connectionFactory) : base(connectionFactory) { }


        public List<DalnoroDregree.NewHospitalProductivity> 
           Search(PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration> searchInfo)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                string commandText;

                if (searchInfo != null)
                {
                    var selectCommandWhereCls = BuildFilterClause(searchInfo.Filter, "hprd");
                    // The same order-by text serves as the ROW_NUMBER ordering in the paged query
                    // and as the final ORDER BY in the plain one.
                    var selectCommandOrderByCls = searchInfo.GetSortStatement(SortColumnMap, "");
                    // Builds the {2} paging condition against the RowNumber column of the derived
                    // table tmp.
                    var selectCommandPagingCls = searchInfo.GetRowNumberStatement("tmp", $@" RowNumber  ");

                    // The plain query has no {2} slot, so the paging clause is built but not used
                    // when IsPaged is false.
                    commandText = searchInfo.IsPaged()
                                          ? string.Format(CommandSelectWithPaging, selectCommandWhereCls,
                                                          selectCommandOrderByCls, selectCommandPagingCls)
                                          : string.Format(CommandSelect, selectCommandWhereCls,
                                                          selectCommandOrderByCls);

                   // ToList reads every row before the using block disposes the connection. The
                   // parameters must supply @Ids and @Grade whenever the filter clause refers to
                   // them.
                   return conn.Query<NewHospitalProductivity>(commandText,searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }

                // With no search info both placeholders are empty, so all rows come back in
                // whatever order the server returns them.
                commandText = string.Format(CommandSelect, string.Empty,string.Empty);
                return conn.Query<NewHospitalProductivity>(commandText, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        public int GetCount(PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var selectCommandWhereCls = BuildFilterClause(searchInfo.Filter, "hprd");
                using (var conn = _connectionFactory.GetConnection())
                {
                    var commandText = string.Format(CountCommand, selectCommandWhereCls);
                    // Dapper binds @Ids and @Grade by name from the filter object's properties.
                    return conn.ExecuteScalar<int>(commandText, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            // A null searchInfo counts every row in the table.
            using (var conn = _connectionFactory.GetConnection())
            {
                var commandText = string.Format(CountCommand, string.Empty);
                return conn.ExecuteScalar<int>(commandText, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Update(NewHospitalProductivity entity)
        {
            // Converts Grade in place on the caller's entity before the update runs.
            PrepareEntity(entity);

            using (var conn = _connectionFactory.GetConnection())
            {
                // Dapper binds @GTime and @Id from the entity's properties; an Id that matches no
                // row updates nothing and raises no error here.
                var rows = conn.Execute(CommandUpdate, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
    }
}
