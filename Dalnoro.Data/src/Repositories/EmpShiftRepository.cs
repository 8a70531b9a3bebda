/*
 * Stores and queries employee shift records with Dapper. Each call gets a new connection from the
 * injected factory and disposes it when the call ends. SQL templates, the sort column map and the
 * filter builder come from the base repository. Search fills the placeholders in those templates
 * with filter, sort and paging fragments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Repositories
{
    public class EmpShiftRepository : EmpShiftBaseRepository, IEmpShiftRepository
    {
        public EmpShiftRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }


        public void Insert(NewEmpShift entity)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                // The entity's properties become the named parameters of the insert command.
                connection.Execute(CommandInsert, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
        public void Update(NewEmpShift entity)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdate, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public List<NewEmpShift> Search(PagingData<EmpShiftFilter, EmpShiftSortEnumeration> searchInfo)
        {
            string mainQuery;
            string sorting = searchInfo.GetSortStatement(SortColumnMap, "");
            string filters = BuildFilterClause(searchInfo?.Filter, "gs");
            string paging = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

            // Paged searches use the template that also takes the row-number fragment built over
            // the alias tmp. Unpaged searches leave it out.
            if (searchInfo.IsPaged())
            {
                mainQuery = string.Format(CommandSelectWithPaging, filters, sorting, paging);
            }
            else
            {
                mainQuery = string.Format(CommandSelect, filters, sorting);
            }
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                // ToList reads every row before the using block disposes the connection, so the
                // returned list stays usable afterwards.
                return connection.Query<NewEmpShift>(mainQuery, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        public int UpdateForSpecificDate(List<long> employeeNumbers, PersianDateTime datePersian, DayStatusEmployeeWorkProgramEnumeration dayStatus)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                // The Persian date goes into the SQL text as yyyyMMdd digits. The other values are
                // bound as parameters, with the status enum cast to int. QueryFirst throws if the
                // command returns no row.
                return connection.QueryFirst<int>(string.Format(CommandUpdateSpecificDate, datePersian.ToString("yyyyMMdd")), new { employeeNumbers, dayStatus = (int)dayStatus, dayNo = datePersian.DayOfWeek, dayOfMonth = datePersian.Day }, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
    }
}
