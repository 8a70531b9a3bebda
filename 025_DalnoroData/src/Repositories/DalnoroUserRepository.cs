using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public class DalnoroUserRepository : DalnoroUserBaseRepository, IDalnoroUserRepository
    {
        private readonly IUserEmployeeRepository _userEmployeeRepo;
        private readonly IUserSectionRepository _userSectionRepo;
        private readonly IUserFunctionRepository _userFunctionRepo;
        public DalnoroUserRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {

        }

        public DalnoroUserRepository(IConnectionFactory connectionFactory,IUserEmployeeRepository userEmployeeRepo,IUserSectionRepository userSectionRepo,IUserFunctionRepository userFunctionRepo)
            : base(connectionFactory)
        {
            _userEmployeeRepo = userEmployeeRepo;
            _userSectionRepo = userSectionRepo;
            _userFunctionRepo = userFunctionRepo;
        }

        public List<Guid> GetUserIds(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string cmd;
            if (searchInfo != null)
            {
				string criteria = GetCriteria(searchInfo.Filter, "u", "e", "s");
				string customFields = GetString(searchInfo, SortExpressions, "");
				string orderBy = GetOrderBy(searchInfo, "tmp", " RowNumber  ");

				cmd = searchInfo.Data != PagingDirectionEnumeration.None
                    ? string.Format(CommandSelectUserIdWithPaging, criteria, customFields, orderBy)
                    : string.Format(CommandSelectUserId, criteria, customFields);

                using (IDbConnection con = _connectionFactory.GetConnection())
                {
                    return con.Query<Guid>(cmd, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
            cmd = string.Format(CommandSelectUserId, string.Empty, string.Empty);

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.Query<Guid>(cmd, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        public List<NewDalnoroUser> Search(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string cmd;
            if (searchInfo != null)
            {
                string criteria = GetCriteria(searchInfo.Filter, "u", "e", "s");
                string customFields = GetString(searchInfo, SortExpressions, "");
                string orderBy = GetOrderBy(searchInfo, "tmp", " RowNumber  ");

                cmd = searchInfo.Data != PagingDirectionEnumeration.None
                    ? string.Format(CommandSelectWithPaging, criteria, customFields, orderBy)
                    : string.Format(CommandSelect, criteria, customFields);

                using (IDbConnection con = _connectionFactory.GetConnection())
                {
                    return con.Query<NewDalnoroUser>(cmd, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
            cmd = string.Format(CommandSelect, string.Empty, string.Empty);

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.Query<NewDalnoroUser>(cmd, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }
        public List<NewDalnoroUserSummary> SearchSummary(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string cmd;
            if (searchInfo != null)
            {
                string criteria = GetCriteria(searchInfo.Filter, "u", "e", "s");
                string customFields = GetString(searchInfo, SortExpressions, "");
                string orderBy = GetOrderBy(searchInfo, "tmp", " RowNumber  ");

                cmd = searchInfo.Data != PagingDirectionEnumeration.None
                    ? string.Format(CommandSelectSummaryWithPaging, criteria, customFields, orderBy)
                    : string.Format(CommandSelectSummary, criteria, customFields);

                using (IDbConnection con = _connectionFactory.GetConnection())
                {
                    return con.Query<NewDalnoroUserSummary>(cmd, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
            cmd = string.Format(CommandSelectSummary, string.Empty, string.Empty);

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.Query<NewDalnoroUserSummary>(cmd, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        public int GetCount(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string cmd;
            if (searchInfo != null)
            {
                string criteria = GetCriteria(searchInfo.Filter, "u", "e", "s");

                cmd = string.Format(CommandSelectCount, criteria);

                using (IDbConnection con = _connectionFactory.GetConnection())
                {
                    return con.ExecuteScalar<int>(cmd, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            cmd = string.Format(CommandSelectCount, string.Empty);

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.ExecuteScalar<int>(cmd, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public int UpdateUser(List<NewDalnoroUser> entities)
        {
            if (entities.IsCollectionNullOrEmpty())
                return 0;
            var sb = new StringBuilder();
            foreach (var entity in entities)
            {
                sb.Append(string.Format(CommandUpdate, entity.User.ConvertToSqlParameter(),entity.Employee.ConvertToSqlParameter(),
                    entity.Section.ConvertToSqlParameter(),entity.UserSection.UserId.ConvertToSqlParameter(),
                    entity.UserSection.SectionId.ConvertToSqlParameter(),entity.UserSection.UniqueCode.ConvertToSqlParameter(),
                    entity.UserEmployee.UserId.ConvertToSqlParameter(),entity.UserEmployee.EmployeeId.ConvertToSqlParameter(),
                    entity.UserEmployee.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction1.UserId.ConvertToSqlParameter(),entity.UserFunction1.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction1.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction2.UserId.ConvertToSqlParameter(),entity.UserFunction2.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction2.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction3.UserId.ConvertToSqlParameter(),entity.UserFunction3.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction3.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction4.UserId.ConvertToSqlParameter(),entity.UserFunction4.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction4.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction5.UserId.ConvertToSqlParameter(),entity.UserFunction5.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction5.UniqueCode.ConvertToSqlParameter()));
            }

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.ExecuteScalar<int>(sb.ToString(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        public int InsertUser(List<NewDalnoroUser> entities)
        {
            if (entities.IsCollectionNullOrEmpty())
                return 0;
            var sb = new StringBuilder();
            foreach (var entity in entities)
            {
                sb.Append(string.Format(CommandInsert, entity.UserFunction5.UniqueCode.ConvertToSqlParameter(),
                    entity.User.ConvertToSqlParameter(),
                    entity.Employee.ConvertToSqlParameter(),
                    entity.Section.ConvertToSqlParameter(),
                    entity.UserSection.UserId.ConvertToSqlParameter(),
                    entity.UserSection.SectionId.ConvertToSqlParameter(),
                    entity.UserSection.UniqueCode.ConvertToSqlParameter(),
                    entity.UserEmployee.UserId.ConvertToSqlParameter(),
                    entity.UserEmployee.EmployeeId.ConvertToSqlParameter(),
                    entity.UserEmployee.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction1.UserId.ConvertToSqlParameter(),
                    entity.UserFunction1.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction1.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction2.UserId.ConvertToSqlParameter(),
                    entity.UserFunction2.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction2.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction3.UserId.ConvertToSqlParameter(),
                    entity.UserFunction3.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction3.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction4.UserId.ConvertToSqlParameter(),
                    entity.UserFunction4.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction4.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction5.UserId.ConvertToSqlParameter()));
            }

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.ExecuteScalar<int>(sb.ToString(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
    }
}
