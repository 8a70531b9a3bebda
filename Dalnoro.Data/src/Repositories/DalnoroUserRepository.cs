/*
 * Reads users for a search through Dapper and returns their IDs, full rows, summary rows or a
 * total count. Each query method turns the optional paging object into SQL fragments (a filter
 * condition over the u, e and s table aliases, a sort expression and a row-number ordering). It
 * substitutes them into a format-string command picked by whether paging is requested. Parameter
 * values come from the same paging object, so the fragments and their parameters must agree. A
 * null paging object selects the plain command with empty fragments and no parameters, and every
 * call opens and disposes its own connection.
 */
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
    public partial class DalnoroUserRepository : DalnoroUserBaseRepository, IDalnoroUserRepository
    {
        /// <summary>
        /// Only the four-argument constructor sets these, so they stay null when the
        /// single-argument constructor is used.
        /// </summary>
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

        /// <summary>
        /// Returns just the user Guids that match the filter, in the order given by the sort
        /// fragment, limited to one page when paging is set.
        /// </summary>
        public List<Guid> GetUserIds(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string cmd;
            if (searchInfo != null)
            {
				// The three aliases must match the table aliases inside the command templates, or
				// the generated condition refers to tables the query does not have.
				string criteria = UserBaseRepository.BuildSearchCondition(searchInfo.Filter, "u", "e", "s");
				string customFields = searchInfo.GetSortStatement(UserBaseRepository.SortColumnMap, "");
				// Used only by the paged template, where it becomes the row-number ordering over
				// the "tmp" derived table.
				string orderBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

				// The paged template takes three placeholders: {0} criteria, {1} sort fields, {2}
				// row-number ordering. The unpaged one takes only {0} and {1}, so orderBy is built
				// but ignored when IsPaged is false.
				cmd = searchInfo.IsPaged()
                    ? string.Format(CommandSelectUserIdWithPaging, criteria, customFields, orderBy)
                    : string.Format(CommandSelectUserId, criteria, customFields);

                using (IDbConnection con = _connectionFactory.GetConnection())
                {
                    // GetParameters supplies the values that the criteria and paging fragments
                    // refer to by name.
                    return con.Query<Guid>(cmd, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
            // With no search info, both placeholders are blanked, so every user is returned and no
            // parameters are passed.
            cmd = string.Format(CommandSelectUserId, string.Empty, string.Empty);

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.Query<Guid>(cmd, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        /// <summary>
        /// Same build-and-query flow as GetUserIds, but uses the full-row templates and maps each
        /// row to NewDalnoroUser.
        /// </summary>
        public List<NewDalnoroUser> Search(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string cmd;
            if (searchInfo != null)
            {
                string criteria = UserBaseRepository.BuildSearchCondition(searchInfo.Filter, "u", "e", "s");
                string customFields = searchInfo.GetSortStatement(UserBaseRepository.SortColumnMap, "");
                string orderBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                cmd = searchInfo.IsPaged()
                    ? string.Format(CommandSelectWithPaging, criteria, customFields, orderBy)
                    : string.Format(CommandSelect, criteria, customFields);

                using (IDbConnection con = _connectionFactory.GetConnection())
                {
                    return con.Query<NewDalnoroUser>(cmd, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
            cmd = string.Format(CommandSelect, string.Empty, string.Empty);

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.Query<NewDalnoroUser>(cmd, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }
        /// <summary>
        /// Same flow again, with the summary templates, mapping each row to NewDalnoroUserSummary.
        /// </summary>
        public List<NewDalnoroUserSummary> SearchSummary(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string cmd;
            if (searchInfo != null)
            {
                string criteria = UserBaseRepository.BuildSearchCondition(searchInfo.Filter, "u", "e", "s");
                string customFields = searchInfo.GetSortStatement(UserBaseRepository.SortColumnMap, "");
                string orderBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                cmd = searchInfo.IsPaged()
                    ? string.Format(CommandSelectSummaryWithPaging, criteria, customFields, orderBy)
                    : string.Format(CommandSelectSummary, criteria, customFields);

                using (IDbConnection con = _connectionFactory.GetConnection())
                {
                    return con.Query<NewDalnoroUserSummary>(cmd, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
            cmd = string.Format(CommandSelectSummary, string.Empty, string.Empty);

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.Query<NewDalnoroUserSummary>(cmd, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        /// <summary>
        /// Counts every matching user regardless of paging, so callers can combine it with a paged
        /// Search to work out page totals.
        /// </summary>
        public int GetCount(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string cmd;
            if (searchInfo != null)
            {
                string criteria = UserBaseRepository.BuildSearchCondition(searchInfo.Filter, "u", "e", "s");

                // The count template has a single placeholder. Sort and row-number fragments are
                // not needed for a total.
                cmd = string.Format(CommandSelectCount, criteria);

                using (IDbConnection con = _connectionFactory.GetConnection())
                {
                    // ExecuteScalar reads the first column of the first row and converts it to
                    // int.
                    return con.ExecuteScalar<int>(cmd, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            // A null search info counts all users with an empty condition.
            cmd = string.Format(CommandSelectCount, string.Empty);

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.ExecuteScalar<int>(cmd, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
    }
}
