/*
 * Runs the HpShifts templates through Dapper. Search fills both the filter and order slots and
 * maps each row to NewHpShift, while GetCount fills only the filter slot and reads back the COUNT
 * value. Each call opens its own connection from the factory, applies the factory's command
 * timeout and disposes the connection when its using block ends. When the paging argument itself
 * is null, both methods run their template with empty slots and no parameters, so they return
 * every row or the total row count.
 */
using System.Collections.Generic;
using Dapper;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Linq;
using System.Data;
using Dalnoro.Data.Assets;

namespace Dalnoro.Data.Repositories
{
    public class HpShiftRepository : HpShiftBaseRepository ,IHpShiftRepository
    {
        public HpShiftRepository(IConnectionFactory connectionFactory) 
            : base (connectionFactory)
        {
        }

        public List<NewHpShift> Search(PagingData<HpShiftFilter, HpShiftSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                string whereClause = BuildFilterClause(searchInfo.Filter, "hs");
                // The paging object turns its sort selection into order text using
                // SortColumnNames, and whatever it returns is placed verbatim at {1}.
                string orderByClause = searchInfo.GetSortStatement(SortColumnNames, "");
                using (IDbConnection cn = _connectionFactory.GetOpenConnection())
                {
                    var query = string.Format(CommandSelect, whereClause, orderByClause);
                    // Filter is the parameter object, so Dapper binds @Ids and @ShiftId from its
                    // properties; when Filter is null the where clause is empty and no parameter
                    // is referenced.
                    return cn.Query<NewHpShift>(query, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
            else
            {
                using (IDbConnection cn = _connectionFactory.GetOpenConnection())
                {
                    var query = string.Format(CommandSelect, string.Empty, string.Empty);
                    return cn.Query<NewHpShift>(query, null, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
        }

        public int GetCount(PagingData<HpShiftFilter, HpShiftSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                string whereClause = BuildFilterClause(searchInfo.Filter, "hs");
                using (IDbConnection cn = _connectionFactory.GetOpenConnection())
                {
                    var query = string.Format(CommandSelectCount, whereClause);
                    // ExecuteScalar reads the single COUNT(1) value as an int.
                    return cn.ExecuteScalar<int>(query, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            else
            {
                using (IDbConnection cn = _connectionFactory.GetOpenConnection())
                {
                    var query = string.Format(CommandSelectCount, string.Empty);
                    return cn.ExecuteScalar<int>(query, null, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
        }
    }
}
