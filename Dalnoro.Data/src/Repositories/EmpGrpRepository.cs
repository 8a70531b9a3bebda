/*
 * Reads and writes employee group rows with Dapper. The SQL templates, the filter builder and the
 * sort map come from the base repository. Each method opens its own connection from the factory
 * and disposes it before returning. The search methods fill a WHERE clause from the filter and an
 * ORDER BY from the sort, then pick a paged or unpaged template; null search info runs the plain
 * template with both slots empty. The interval and statistics methods send the employee numbers to
 * stored procedures as one comma-joined string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dapper;

namespace Dalnoro.Data.Repositories
{
	public class EmpGrpRepository : EmpGrpBaseRepository, IEmpGrpRepository
    {
        public EmpGrpRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
		{ }

		/// <summary>
		/// Runs one insert per entity, so n entities cost n round trips, and writes each new
		/// identity back into that entity's Id. The caller's objects therefore come back updated.
		/// </summary>
		public void Insert(List<NewEmpGrp> entities)
        {
            using (var organizationDb = _connectionFactory.GetConnection())
            {
                foreach (var entity in entities)
                {
                    // Drops the time part before saving, so a value at 14:30 is stored as midnight
                    // of the same day.
                    entity.DateStandard = entity.DateStandard.Date;
                    // SCOPE_IDENTITY in the insert's own batch gives this row's id, whatever other
                    // sessions insert meanwhile.
                    var res = organizationDb.ExecuteScalar<int>(CommandInsert + "\n SELECT CAST(SCOPE_IDENTITY() AS INT)", entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                    entity.Id = res;
                }
            }
        }

		/// <summary>
		/// Uses the same midnight truncation as Insert before passing the whole list as parameters.
		/// Dapper runs CommandUpdate once per element, matching each element's properties to the
		/// command's parameter names.
		/// </summary>
		public void Update(List<NewEmpGrp> entities)
        {
            using (var organizationDb = _connectionFactory.GetConnection())
            {
                foreach (var item in entities)
                {
                    item.DateStandard = item.DateStandard.Date;
                }
                organizationDb.Execute(CommandUpdate, entities, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

		public void Delete(List<int> ids)
        {
            using (var organizationDb = _connectionFactory.GetConnection())
            {
                // Ids [3, 7, 12] become "3,7,12", which is put into CommandDelete's {0} slot as
                // literal SQL text rather than sent as a parameter.
                var idList = string.Join(",", ids);
                organizationDb.Execute(
                    string.Format(CommandDelete, idList),
                    commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public List<NewEmpGrp> Search(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo)
        {
            string query;
            // Null search info skips filtering, sorting and paging and returns every row from the
            // unpaged template.
            if (searchInfo != null)
            {
                var whereClause = BuildFilterClause(searchInfo.Filter, "egp");
                // SortExpressions maps each sort enumeration value to its SQL column expression.
                // The "tmp" alias and " RowNumber  " name on the next line must match the names
                // used in the paging template.
                var orderByClause = searchInfo.GetSortStatement(SortExpressions, "");
                var readyForPaging = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                // The paged template takes three slots ({0} where, {1} order by, {2} row number);
                // the unpaged one uses only the first two.
                if (searchInfo.IsPaged())
                    query = string.Format(CommandSelectWithPaging, whereClause, orderByClause, readyForPaging);
                else
                    query = string.Format(CommandSelect, whereClause, orderByClause);
                // With buffered: false, Dapper streams rows as they are read. ToList drains them
                // while the connection is still open, which has to happen inside the using block,
                // before disposal.
                using (var organizationDb = _connectionFactory.GetConnection())
                    return organizationDb.Query<NewEmpGrp>(query, searchInfo.GetParameters(), buffered: false, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
            query = string.Format(CommandSelect, string.Empty, string.Empty);
            using (var organizationDb = _connectionFactory.GetConnection())
                return organizationDb.Query<NewEmpGrp>(query, buffered: false, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
        }

		/// <summary>
		/// Same steps as Search, but it uses the extended templates and maps rows to
		/// NewEmpGrpExtended. The same filter and sort arguments therefore select the same rows.
		/// </summary>
		public List<NewEmpGrpExtended> SearchExtended(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo)
        {
            string query;
            if (searchInfo != null)
            {
                var whereClause = BuildFilterClause(searchInfo.Filter, "egp");
                var orderByClause = searchInfo.GetSortStatement(SortExpressions, "");
                var readyForPaging = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                if (searchInfo.IsPaged())
                    query = string.Format(CommandSelectExtendedWithPaging, whereClause, orderByClause, readyForPaging);
                else
                    query = string.Format(CommandSelectExtended, whereClause, orderByClause);
                using (var organizationDb = _connectionFactory.GetConnection())
                    return organizationDb.Query<NewEmpGrpExtended>(query, searchInfo.GetParameters(), buffered: false, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
            query = string.Format(CommandSelectExtended, string.Empty, string.Empty);
            using (var organizationDb = _connectionFactory.GetConnection())
                return organizationDb.Query<NewEmpGrpExtended>(query, buffered: false, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
        }

        /// <summary>
        /// Uses the WHERE clause that the search methods build, with no sort and no paging, so it
        /// returns the total across all pages.
        /// </summary>
        public int SearchEmpGrpCount(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo)
        {
            string query;
            if (searchInfo != null)
            {
                var whereClause = BuildFilterClause(searchInfo.Filter, "egp");
                query = string.Format(CommandSelectCount, whereClause);
                using (var organizationDb = _connectionFactory.GetConnection())
                    return organizationDb.ExecuteScalar<int>(query, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
            query = string.Format(CommandSelectCount, string.Empty);
            using (var organizationDb = _connectionFactory.GetConnection())
                return organizationDb.ExecuteScalar<int>(query, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
        }

        public List<NewEmployeeGroupsInIntervalResult> GetEmpolyeeGroupsInInterval(List<long> employeeNumbers, int startDate, int endDate)
        {
            // A null or empty list returns an empty result without calling the procedure.
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<NewEmployeeGroupsInIntervalResult>();

            // Employee numbers [1001, 1002] become the single string parameter "1001,1002", which
            // the procedure has to split itself. The null and false arguments below are the
            // transaction and the buffered flag.
            var empNos = string.Join(",", employeeNumbers);
            using (var organizationDb = _connectionFactory.GetConnection())
                return organizationDb.Query<NewEmployeeGroupsInIntervalResult>(
                    CommandGetEmployeeGroupsInInterval,
                    new { empNos, startDate, endDate },
                    null,
                    false,
                    commandType: CommandType.StoredProcedure,
                    commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
        }

        /// <summary>
        /// Follows GetEmpolyeeGroupsInInterval step for step (empty guard, comma-joined numbers,
        /// unbuffered read into a list) but calls the statistics procedure and maps rows to
        /// NewChangeGroupsStatisticsResult.
        /// </summary>
        public List<NewChangeGroupsStatisticsResult> CalculateChangeGroupStatistics(List<long> employeeNumbers, int startDate, int endDate)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<NewChangeGroupsStatisticsResult>();

            var empNos = string.Join(",", employeeNumbers);
            using (var organizationDb = _connectionFactory.GetConnection())
                return organizationDb.Query<NewChangeGroupsStatisticsResult>(
                    CommandGetEmployeeGroupsStatictics,
                    new { empNos, startDate, endDate },
                    null,
                    false,
                    commandType: CommandType.StoredProcedure,
                    commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
        }
    }
}
