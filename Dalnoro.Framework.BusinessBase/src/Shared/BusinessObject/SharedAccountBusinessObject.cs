/*
 * Reads and updates rows of the Users table with Dapper, building the SQL text from constant
 * column names and aliases so that result columns map onto User properties by name. SearchUser and
 * GetUserCount share GetAccountSearchCondition, which turns a UserFilter into a WHERE clause
 * written straight into the SQL text, so no parameter object is passed. SearchUser picks an
 * unpaged list query or a ROW_NUMBER-based page query depending on whether a page size is set.
 * Each update method first sets every user's Checksum, then hands the whole list to Dapper, which
 * runs the command once per user.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dapper;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Dalnoro.Framework.BusinessBase.Shared.BusinessObject
{
    /// <summary>
    /// Keeps no instance state of its own; the Connection used by the read methods and by
    /// UpdateUser is inherited rather than declared here.
    /// </summary>
    public class SharedAccountBusinessObject : SharedBaseBusinessObject
    {
		#region private constant strings

		//search parameters
		private const string UserId_PARAM = "[UserId]";
		/// <summary>
		/// These bracketed names are the Users table's column names, used in SELECT lists, WHERE
		/// conditions and SET clauses alike.
		/// </summary>
		private const string Username_PARAM = "[Username]";
		private const string Password_PARAM = "[Password]";
		private const string ActiveDirectoryUsername_PARAM = "[ActiveDirectoryUsername]";
		private const string Emp_No_PARAM = "[Emp_No]";
		private const string IsActive_PARAM = "[IsActive]";
		private const string ExpireDate_PARAM = "[ExpireDate]";
		private const string UserAccessGroupId_PARAM = "[UserAccessGroupId]";
		private const string BranchCode_PARAM = "[BranchCode]";
		private const string ParentUserId_PARAM = "[ParentUserId]";
		private const string AccessDomain_PARAM = "[AccessDomain]";
		private const string AccessLevel_PARAM = "[AccessLevel]";
		private const string AccessTime_PARAM = "[AccessTime]";
        private const string ShiftStartTolerance_PARAM = "[ShiftStartTolerance]";
        private const string ShiftEndTolerance_PARAM = "[ShiftEndTolerance]";
        private const string FreeStartTime_PARAM = "[FreeStartTime]";
        private const string FreeEndTime_PARAM = "[FreeEndTime]";
        private const string NofFL_PARAM = "[NofFL]";
        private const string NofSL_PARAM = "[NofSL]";
        private const string PastDataAccessMounth_PARAM = "[PastDataAccessMounth]";
        /// <summary>
        /// Three columns are stored under names that differ from their User properties: [UAA] holds
        /// ApplicationId, [UAS] holds UserAccessSetting and [PCD] holds PasswordChangeDate. This is
        /// why every select list aliases its columns, and why _pageQuery refers to these three by
        /// property name.
        /// </summary>
        private const string ApplicationId_PARAM = "[UAA]";
        private const string UserAccessSetting_PARAM = "[UAS]";
        private const string WF_AccessDomain_PARAM = "[WF_AccessDomain]";
        private const string PasswordChangeDate_PARAM = "[PCD]";
        private const string MaxSession_PARAM = "[MaxSession]";
        private const string Checksum_PARAM = "[Checksum]";

        //dto members
        private const string UserId_FIELD = nameof(User.UserId);
        /// <summary>
        /// Built with nameof, so renaming a User property changes the matching select aliases and @
        /// parameter names together, while the column constants above stay as they are.
        /// </summary>
        private const string Username_FIELD = nameof(User.Username);
        private const string Password_FIELD = nameof(User.Password);
        private const string ActiveDirectoryUsername_FIELD = nameof(User.ActiveDirectoryUsername);
        private const string Emp_No_FIELD = nameof(User.Emp_No);
        private const string IsActive_FIELD = nameof(User.IsActive);
        private const string ExpireDate_FIELD = nameof(User.ExpireDate);
        private const string UserAccessGroupId_FIELD = nameof(User.UserAccessGroupId);
        private const string BranchCode_FIELD = nameof(User.BranchCode);
        private const string ParentUserId_FIELD = nameof(User.ParentUserId);
        private const string AccessDomain_FIELD = nameof(User.AccessDomain);
        private const string AccessLevel_FIELD = nameof(User.AccessLevel);
        private const string AccessTime_FIELD = nameof(User.AccessTime);
        private const string ShiftStartTolerance_FIELD = nameof(User.ShiftStartTolerance);
        private const string ShiftEndTolerance_FIELD = nameof(User.ShiftEndTolerance);
        private const string FreeStartTime_FIELD = nameof(User.FreeStartTime);
        private const string FreeEndTime_FIELD = nameof(User.FreeEndTime);
        private const string NofFL_FIELD = nameof(User.NofFL);
        private const string NofSL_FIELD = nameof(User.NofSL);
        private const string PastDataAccessMounth_FIELD = nameof(User.PastDataAccessMounth);
        private const string ApplicationId_FIELD = nameof(User.ApplicationId);
        private const string UserAccessSetting_FIELD = nameof(User.UserAccessSetting);
        private const string WF_AccessDomain_FIELD = nameof(User.WF_AccessDomain);
        private const string PasswordChangeDate_FIELD = nameof(User.PasswordChangeDate);
        private const string MaxSession_FIELD = nameof(User.MaxSession);
        private const string Checksum_FIELD = nameof(User.Checksum);


		/// <summary>
		/// Each select column is aliased to the User property name, because Dapper maps
		/// result columns to properties by name.
		/// </summary>
		private const string UserId_SCOLUMN = UserId_PARAM + " AS " + UserId_FIELD;
		private const string Username_SCOLUMN = Username_PARAM + " AS " + Username_FIELD;
		private const string Password_SCOLUMN = Password_PARAM + " AS " + Password_FIELD;
		private const string ActiveDirectoryUsername_SCOLUMN = ActiveDirectoryUsername_PARAM + " AS " + ActiveDirectoryUsername_FIELD;
		private const string Emp_No_SCOLUMN = Emp_No_PARAM + " AS " + Emp_No_FIELD;
		private const string IsActive_SCOLUMN = IsActive_PARAM + " AS " + IsActive_FIELD;
		private const string ExpireDate_SCOLUMN = ExpireDate_PARAM + " AS " + ExpireDate_FIELD;
		private const string UserAccessGroupId_SCOLUMN = UserAccessGroupId_PARAM + " AS " + UserAccessGroupId_FIELD;
		private const string BranchCode_SCOLUMN = BranchCode_PARAM + " AS " + BranchCode_FIELD;
		private const string ParentUserId_SCOLUMN = ParentUserId_PARAM + " AS " + ParentUserId_FIELD;
		private const string AccessDomain_SCOLUMN = AccessDomain_PARAM + " AS " + AccessDomain_FIELD;
		private const string AccessLevel_SCOLUMN = AccessLevel_PARAM + " AS " + AccessLevel_FIELD;
		private const string AccessTime_SCOLUMN = AccessTime_PARAM + " AS " + AccessTime_FIELD;
        private const string ShiftStartTolerance_SCOLUMN = ShiftStartTolerance_PARAM + " AS " + ShiftStartTolerance_FIELD;
        private const string ShiftEndTolerance_SCOLUMN = ShiftEndTolerance_PARAM + " AS " + ShiftEndTolerance_FIELD;
        private const string FreeStartTime_SCOLUMN = FreeStartTime_PARAM + " AS " + FreeStartTime_FIELD;
        private const string FreeEndTime_SCOLUMN = FreeEndTime_PARAM + " AS " + FreeEndTime_FIELD;
        private const string NofFL_SCOLUMN = NofFL_PARAM + " AS " + NofFL_FIELD;
        private const string NofSL_SCOLUMN = NofSL_PARAM + " AS " + NofSL_FIELD;
        private const string PastDataAccessMounth_SCOLUMN = PastDataAccessMounth_PARAM + " AS " + PastDataAccessMounth_FIELD;
        /// <summary>
        /// The literal text here matches ApplicationId_PARAM, and the next four lines repeat their
        /// column names the same way, so renaming one of these columns means editing both places.
        /// </summary>
        private const string ApplicationId_SCOLUMN = "[UAA] AS " + ApplicationId_FIELD;
        private const string UserAccessSetting_SCOLUMN = "[UAS] AS " + UserAccessSetting_FIELD;
        private const string WF_AccessDomain_SCOLUMN = "[WF_AccessDomain] AS " + WF_AccessDomain_FIELD;
        private const string PasswordChangeDate_SCOLUMN = "[PCD] AS " + PasswordChangeDate_FIELD;
        private const string MaxSession_SCOLUMN = "[MaxSession] AS " + MaxSession_FIELD;

        /// <summary>
        /// The alias u is declared in the FROM clauses, but the conditions from
        /// GetAccountSearchCondition use bare column names, so they work with or without it.
        /// </summary>
        private const string _table = "Users";
		private const string _tableAlias = "u";
        private const string TABLE_SOURCE = _table + " AS " + _tableAlias;

		/// <summary>
		/// The three placeholders take, in order, a column list, a clause after FROM, and a further
		/// trailing clause.
		/// </summary>
		private const string _selectQuery =
			" SELECT\t\t\n" +
			"\t{0}\t\t\n" +
			"\tFROM " + _table + "\n  {1}\t\t\t\t\n  {2}\t\t\t\t"
		;
		/// <summary>
		/// Has no format placeholders, so it can run as it stands and returns every row of Users
		/// with all aliased columns.
		/// </summary>
		private const string _selectQueryForAll =
			" SELECT\t\t\n" +
			" " + UserId_SCOLUMN + "\n" +
			" , " + Username_SCOLUMN + "\n" +
			" , " + Password_SCOLUMN + "\n" +
			" , " + ActiveDirectoryUsername_SCOLUMN + "\n" +
			" , " + Emp_No_SCOLUMN + "\n" +
			" , " + IsActive_SCOLUMN + "\n" +
			" , " + ExpireDate_SCOLUMN + "\n" +
			" , " + UserAccessGroupId_SCOLUMN + "\n" +
			" , " + BranchCode_SCOLUMN + "\n" +
			" , " + ParentUserId_SCOLUMN + "\n" +
			" , " + AccessDomain_SCOLUMN + "\n" +
			" , " + AccessLevel_SCOLUMN + "\n" +
			" , " + AccessTime_SCOLUMN + "\n" +
            " , " + ShiftStartTolerance_SCOLUMN + "\n" +
            " , " + ShiftEndTolerance_SCOLUMN + "\n" +
            " , " + FreeStartTime_SCOLUMN + "\n" +
            " , " + FreeEndTime_SCOLUMN + "\n" +
            " , " + NofFL_SCOLUMN + "\n" +
            " , " + NofSL_SCOLUMN + "\n" +
            " , " + PastDataAccessMounth_SCOLUMN + "\n" +
            " , " + ApplicationId_SCOLUMN + "\n" +
            " , " + UserAccessSetting_SCOLUMN + "\n" +
            " , " + WF_AccessDomain_SCOLUMN + "\n" +
            " , " + PasswordChangeDate_SCOLUMN + "\n" +
            " , " + MaxSession_SCOLUMN + "\n" +
			"\tFROM " + TABLE_SOURCE
		;
		/// <summary>
		/// {0} takes the full WHERE clause from GetAccountSearchCondition and {1} takes the ORDER
		/// BY clause, which is placed after it.
		/// </summary>
		private const string _selectQueryForList =
			" SELECT\t\t\n" +
			" " + UserId_SCOLUMN + "\n" +
			" , " + Username_SCOLUMN + "\n" +
			" , " + Password_SCOLUMN + "\n" +
			" , " + ActiveDirectoryUsername_SCOLUMN + "\n" +
			" , " + Emp_No_SCOLUMN + "\n" +
			" , " + IsActive_SCOLUMN + "\n" +
			" , " + ExpireDate_SCOLUMN + "\n" +
			" , " + UserAccessGroupId_SCOLUMN + "\n" +
			" , " + BranchCode_SCOLUMN + "\n" +
			" , " + ParentUserId_SCOLUMN + "\n" +
			" , " + AccessDomain_SCOLUMN + "\n" +
			" , " + AccessLevel_SCOLUMN + "\n" +
			" , " + AccessTime_SCOLUMN + "\n" +
            " , " + ShiftStartTolerance_SCOLUMN + "\n" +
            " , " + ShiftEndTolerance_SCOLUMN + "\n" +
            " , " + FreeStartTime_SCOLUMN + "\n" +
            " , " + FreeEndTime_SCOLUMN + "\n" +
            " , " + NofFL_SCOLUMN + "\n" +
            " , " + NofSL_SCOLUMN + "\n" +
            " , " + PastDataAccessMounth_SCOLUMN + "\n" +
            " , " + ApplicationId_SCOLUMN + "\n" +
            " , " + UserAccessSetting_SCOLUMN + "\n" +
            " , " + WF_AccessDomain_SCOLUMN + "\n" +
            " , " + PasswordChangeDate_SCOLUMN + "\n" +
            " , " + MaxSession_SCOLUMN + "\n" +
			"\tFROM " + _table + " AS " + _tableAlias + "\n  {0}\t\t\t\t\n  {1}\t\t\t\t"
		;
		/// <summary>
		/// Takes only the search condition. Ordering has no effect on a count, so GetUserCount
		/// passes none.
		/// </summary>
		private const string _selectQueryForCount =
			" SELECT\tCOUNT(*)\t\n" +
			"\tFROM " + _table + " AS " + _tableAlias + "\n  {0}\t\t\t\t"
		;
		/// <summary>
		/// The inner query filters by {1} and numbers the matching rows with ROW_NUMBER over the
		/// ordering in {0}. The outer query keeps the rows whose RowNumber passes the paging
		/// condition in {2}. Because the inner SELECT already aliases [UAA] AS ApplicationId, the
		/// outer list must read tmp.[ApplicationId] rather than tmp.[UAA]. The same holds for
		/// UserAccessSetting and PasswordChangeDate. Text appended after the formatted query would
		/// fall inside the trailing -- Paging line comment.
		/// </summary>
		private const string _pageQuery =
			" SELECT \t\t\n" +
			" tmp." + UserId_PARAM + " AS " + UserId_FIELD + "\n" +
			" , tmp." + Username_PARAM + " AS " + Username_FIELD + "\n" +
			" , tmp." + Password_PARAM + " AS " + Password_FIELD + "\n" +
			" , tmp." + ActiveDirectoryUsername_PARAM + " AS " + ActiveDirectoryUsername_FIELD + "\n" +
			" , tmp." + Emp_No_PARAM + " AS " + Emp_No_FIELD + "\n" +
			" , tmp." + IsActive_PARAM + " AS " + IsActive_FIELD + "\n" +
			" , tmp." + ExpireDate_PARAM + " AS " + ExpireDate_FIELD + "\n" +
			" , tmp." + UserAccessGroupId_PARAM + " AS " + UserAccessGroupId_FIELD + "\n" +
			" , tmp." + BranchCode_PARAM + " AS " + BranchCode_FIELD + "\n" +
			" , tmp." + ParentUserId_PARAM + " AS " + ParentUserId_FIELD + "\n" +
			" , tmp." + AccessDomain_PARAM + " AS " + AccessDomain_FIELD + "\n" +
			" , tmp." + AccessLevel_PARAM + " AS " + AccessLevel_FIELD + "\n" +
			" , tmp." + AccessTime_PARAM + " AS " + AccessTime_FIELD + "\n" +
			" , tmp." + ShiftStartTolerance_PARAM + " AS " + ShiftStartTolerance_FIELD + "\n" +
			" , tmp." + ShiftEndTolerance_PARAM + " AS " + ShiftEndTolerance_FIELD + "\n" +
			" , tmp." + FreeStartTime_PARAM + " AS " + FreeStartTime_FIELD + "\n" +
			" , tmp." + FreeEndTime_PARAM + " AS " + FreeEndTime_FIELD + "\n" +
			" , tmp." + NofFL_PARAM + " AS " + NofFL_FIELD + "\n" +
			" , tmp." + NofSL_PARAM + " AS " + NofSL_FIELD + "\n" +
			" , tmp." + PastDataAccessMounth_PARAM + " AS " + PastDataAccessMounth_FIELD + "\n" +
			" , tmp.[" + ApplicationId_FIELD + "] AS " + ApplicationId_FIELD + "\n" +
			" , tmp.[" + UserAccessSetting_FIELD + "] AS " + UserAccessSetting_FIELD + "\n" +
			" , tmp." + WF_AccessDomain_PARAM + " AS " + WF_AccessDomain_FIELD + "\n" +
			" , tmp.[" + PasswordChangeDate_FIELD + "] AS " + PasswordChangeDate_FIELD + "\n" +
			" , tmp." + MaxSession_PARAM + " AS " + MaxSession_FIELD + "\n" +
			"  FROM\t\t\t\n" +
			" \t\t(\t\t\t\n" +
			" \t\t\tSELECT\tROW_NUMBER() OVER ({0}) AS  RowNumber  \n" +
			" , " + UserId_SCOLUMN + "\n" +
			" , " +	Username_SCOLUMN + "\n" +
			" , " + Password_SCOLUMN + "\n" +
			" , " + ActiveDirectoryUsername_SCOLUMN + "\n" +
			" , " + Emp_No_SCOLUMN + "\n" +
			" , " +	IsActive_SCOLUMN + "\n" +
			" , " + ExpireDate_SCOLUMN + "\n" +
			" , " + UserAccessGroupId_SCOLUMN + "\n" +
			" , " + BranchCode_SCOLUMN + "\n" +
			" , " + ParentUserId_SCOLUMN + "\n" +
			" , " + AccessDomain_SCOLUMN + "\n" +
			" , " + AccessLevel_SCOLUMN + "\n" +
			" , " + AccessTime_SCOLUMN + "\n" +
            " , " + ShiftStartTolerance_SCOLUMN + "\n" +
            " , " + ShiftEndTolerance_SCOLUMN + "\n" +
            " , " + FreeStartTime_SCOLUMN + "\n" +
            " , " + FreeEndTime_SCOLUMN + "\n" +
            " , " + NofFL_SCOLUMN + "\n" +
            " , " + NofSL_SCOLUMN + "\n" +
            " , " + PastDataAccessMounth_SCOLUMN + "\n" +
            " , " + ApplicationId_SCOLUMN + "\n" +
            " , " + UserAccessSetting_SCOLUMN + "\n" +
            " , " + WF_AccessDomain_SCOLUMN + "\n" +
            " , " + PasswordChangeDate_SCOLUMN + "\n" +
            " , " + MaxSession_SCOLUMN + "\n" +
			"\t\t\tFROM " + _table + " AS " + _tableAlias + "\n" +
			" \t\t\t{1}\t-- Search\t\t\t\n" +
			" \t\t) tmp\t\t\t\t\t\t\n" +
			"  {2}\t-- Paging\t\t\t\t\t"
		;

		#region Update Queries
        /// <summary>
        /// Every @ parameter name equals a User property name. When a list is passed, Dapper
        /// runs this command once per user and binds that user's properties. UserId appears only in
        /// the WHERE clause, so it picks the row and is never changed.
        /// </summary>
        private const string _updateCommand =
            "UPDATE Users\n" +
            " SET " + Username_PARAM + " = @" + Username_FIELD +"\n" +
            " , " + Password_PARAM + " = @" + Password_FIELD +"\n" +
            " , " + ActiveDirectoryUsername_PARAM + " = @" + ActiveDirectoryUsername_FIELD +"\n" +
            " , " + Emp_No_PARAM + " = @" + Emp_No_FIELD +"\n" +
            " , " + IsActive_PARAM + " = @" + IsActive_FIELD +"\n" +
            " , " + ExpireDate_PARAM + " = @" + ExpireDate_FIELD +"\n" +
            " , " + UserAccessGroupId_PARAM + " = @" + UserAccessGroupId_FIELD +"\n" +
            " , " + BranchCode_PARAM + " = @" + BranchCode_FIELD +"\n" +
            " , " + ParentUserId_PARAM + " = @" + ParentUserId_FIELD +"\n" +
            " , " + AccessDomain_PARAM + " = @" + AccessDomain_FIELD +"\n" +
            " , " + AccessLevel_PARAM + " = @" + AccessLevel_FIELD +"\n" +
            " , " + AccessTime_PARAM + " = @" + AccessTime_FIELD + "\n" +
            " , " + ShiftStartTolerance_PARAM + " = @" + ShiftStartTolerance_FIELD + "\n" +
            " , " + ShiftEndTolerance_PARAM + " = @" + ShiftEndTolerance_FIELD + "\n" +
            " , " + FreeStartTime_PARAM + " = @" + FreeStartTime_FIELD + "\n" +
            " , " + FreeEndTime_PARAM + " = @" + FreeEndTime_FIELD + "\n" +
            " , " + NofFL_PARAM + " = @" + NofFL_FIELD + "\n" +
            " , " + NofSL_PARAM + " = @" + NofSL_FIELD + "\n" +
            " , " + PastDataAccessMounth_PARAM + " = @" + PastDataAccessMounth_FIELD + "\n" +
            " , [UAA] = @" + ApplicationId_FIELD + "\n" +
            " , [UAS] = @" + UserAccessSetting_FIELD + "\n" +
            " , [WF_AccessDomain] = @" + WF_AccessDomain_FIELD + "\n" +
            " , [PCD] = @" + PasswordChangeDate_FIELD + "\n" +
            " , [Checksum] = @"+ Checksum_FIELD +"\n" +
            " WHERE UserId = @" + UserId_FIELD
            ;

        /// <summary>
        /// Writes only [UAS] and [Checksum] for the row chosen by UserId, so the other columns keep
        /// their stored values.
        /// </summary>
        private const string _updateUAS =
            "UPDATE Users\n" +
            " SET [UAS] = @" + UserAccessSetting_FIELD + "\n" +
            " , [Checksum] = @" + Checksum_FIELD + "\n" +
            " WHERE UserId = @" + UserId_FIELD
            ;

        /// <summary>
        /// Writes only [UAA] and [Checksum] for the row chosen by UserId, leaving all other columns
        /// untouched.
        /// </summary>
        private const string _updateUAA =
            "UPDATE Users\n" +
            " SET [UAA] = @" + ApplicationId_FIELD + "\n" +
            " , [Checksum] = @" + Checksum_FIELD + "\n" +
            " WHERE UserId = @" + UserId_FIELD
            ;
        #endregion

        #endregion

        #region Order By

        /// <summary>
        /// Maps each sort option to the column it orders by. It is filled once in the static
        /// constructor and is only read afterwards, by SearchUser.
        /// </summary>
        private static readonly Dictionary<UserSortEnumeration, string> OrderBy;
        static SharedAccountBusinessObject()
        {
            var dic = new Dictionary<UserSortEnumeration, string>();
            // Only UserIdAscending is registered, so any further sort option needs its own entry
            // here before SearchUser can order by it.
            dic.AddOrderByStatement(UserSortEnumeration.UserIdAscending, UserId_PARAM);

            OrderBy = dic;
        }
        #endregion

        /// <summary>
        /// The connection is only passed to the base type; this class does not open or close it.
        /// </summary>
        public SharedAccountBusinessObject(SqlConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// The filter and the ordering are both turned into SQL text first. The page size then
        /// decides which template receives them.
        /// </summary>
        public List<User> SearchUser(PagingData<UserFilter, UserSortEnumeration> searchInfo)
        {
            var searchCondition = GetAccountSearchCondition(searchInfo.Filter);
            // The same string fills {1} of the list query and the OVER ( ) of the page query. SQL
            // Server requires ORDER BY inside OVER for ROW_NUMBER, so this string must be a full
            // ORDER BY clause.
            var orderBy = searchInfo.GetOrderByCondition(OrderBy, "");
            // Produces the outer WHERE on tmp's RowNumber column. Its text is used only when a
            // page size is set.
            var rowNumberParameter = searchInfo.GetRowNumberParameter("tmp", " RowNumber  ");
            // A null PageSize returns every matching row in the given order. Any value, including
            // zero, goes through the page query and its RowNumber condition instead.
            var query =
                searchInfo.PageInfo.PageSize == null ?
                string.Format(_selectQueryForList, searchCondition, orderBy) :
                string.Format(_pageQuery, orderBy, searchCondition, rowNumberParameter);
            // The parameter object is null because every filter value is already in the SQL text.
            // Dapper fills each User from the columns whose aliases match its property names.
            return
                Connection.Query<User>(query, null, commandType: CommandType.Text).ToList();
        }
        /// <summary>
        /// Uses the same condition builder as SearchUser, so the count equals the number of rows
        /// the unpaged search would return. A caller can set it beside one page of results.
        /// </summary>
        public int GetUserCount(PagingData<UserFilter, UserSortEnumeration> searchInfo)
        {
            var searchCondition = GetAccountSearchCondition(searchInfo.Filter);
            var query = string.Format(_selectQueryForCount, searchCondition);
            return Connection.ExecuteScalar<int>(query, null, commandType: CommandType.Text);
        }

        /// <summary>
        /// A null list throws at ForEach before any SQL runs. With an empty list, Dapper runs the
        /// command zero times.
        /// </summary>
        public void UpdateUser(List<User> users)
        {
            // The checksum is computed before the command runs, so the stored Checksum is the one
            // calculated over the same object whose values are written.
            users.ForEach(x => x.Checksum = x.CalculateChecksum());
            // Runs on the inherited Connection. [MaxSession] is not among the SET columns, so the
            // MaxSession property is not written by this call.
            Connection.Execute(_updateCommand, users, commandType: CommandType.Text);
        }
        public void UpdateUserAccessSettings(List<User> users)
        {
            // The checksum is calculated from the whole User object as passed in, but only [UAS]
            // is written next to it, so callers should pass users whose other properties match the
            // stored row.
            users.ForEach(x => x.Checksum = x.CalculateChecksum());
            // Unlike UpdateUser, this call takes its own connection from
            // SharedConnectionManagerBusinessObject and disposes it when the using block ends,
            // even if the command throws.
            using (var connection = SharedConnectionManagerBusinessObject.GetTaggsConnection())
            {
                connection.Execute(_updateUAS, users, commandType: CommandType.Text);
            }
        }

        public void UpdateUserApplicationAccess(List<User> users)
        {
            // As in UpdateUserAccessSettings, the checksum is taken over every property, while
            // only [UAA] is written beside it.
            users.ForEach(x => x.Checksum = x.CalculateChecksum());
            // Uses a separate connection that is disposed after the command, not the one given to
            // the constructor.
            using (var connection = SharedConnectionManagerBusinessObject.GetTaggsConnection())
            {
                connection.Execute(_updateUAA, users, commandType: CommandType.Text);
            }
        }

        #region Helper Methods

        /// <summary>
        /// Every condition is appended in the order of the blocks below. The result always begins
        /// with WHERE, so it can be placed directly after a FROM clause.
        /// </summary>
        private static string GetAccountSearchCondition(UserFilter UserFilter)
        {
            // Starting with a condition that is always true lets each filter begin with AND,
            // whether or not any earlier filter was added.
            var condition = new StringBuilder(" WHERE 1 = 1 ");

            // A null filter adds no restriction, so every row in Users matches.
            if (UserFilter == null)
            {
                return condition.ToString();
            }

            // Null and empty lists are treated alike and add nothing. An empty list therefore
            // means no restriction, not that no row matches.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(UserFilter.UserIds))
            {
                // Ids are quoted and written into the IN list through ToString. The name filters below go
                // through GetSValueForSql instead, so their values are formatted as SQL string
                // literals.
                condition.Append(
                        " AND [UserId] IN ( "
                        +
                        string.Join(", ", UserFilter.UserIds.Select(q => "'" + q.ToString() + "'"))
                        +
                        " )"
                    );
            }
            // Each name goes through GetSValueForSql and the results are joined with commas. For
            // example, two names yield IN ( x, y ), where x and y are that method's output for
            // each name.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(UserFilter.Usernames))
            {
                condition.Append(
                        " AND [Username] IN ( "
                        +
                        string.Join(", ", UserFilter.Usernames.Select(DatabaseUtilityMethods.GetSValueForSql))
                        +
                        " )"
                    );
            }
            // Follows the same pattern as the Usernames block, applied to the
            // [ActiveDirectoryUsername] column.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(UserFilter.ActiveDirectoryUsernames))
            {
                condition.Append
                    (
                        " AND [ActiveDirectoryUsername] IN ( "
                        +
                        string.Join(", ", UserFilter.ActiveDirectoryUsernames.Select(DatabaseUtilityMethods.GetSValueForSql))
                        +
                        " )"
                    );
            }

            // IsActive is nullable. Null adds no condition; otherwise the value is written as a
            // bit literal through GetBitValueForSql.
            if (UserFilter.IsActive != null)
            {
                condition.Append(" AND [IsActive] = " + DatabaseUtilityMethods.GetBitValueForSql(UserFilter.IsActive.Value));
            }

            if (UserFilter.ApplicationId != null)
            {
                // The opening parenthesis groups the OR terms below into a single condition.
                // Without it, AND binds tighter than OR, and a match on any later flag alone would
                // bypass every earlier filter.
                condition.Append(" AND ( ");

                List<string> appStatements = new List<string>();
                // The filter's number is cast to ApplicationEnum, and each flag that GetFlags
                // yields becomes one test on the [UAA] bitmask.
                foreach (Enum app in ((ApplicationEnum)UserFilter.ApplicationId.Value).GetFlags())
                {
                    // In T-SQL, & binds tighter than >, so this tests whether the row's [UAA]
                    // shares the flag's bit. For example, flags 1 and 4 give ( [UAA] & 1 > 0 OR
                    // [UAA] & 4 > 0 ), which matches stored values 4 and 5 but not 2.
                    appStatements.Add("[UAA] & " + Convert.ToInt32(app) + " > 0");
                }

                // Joining with OR means a row matches when it has at least one of the requested
                // flags, not all of them.
                condition.Append(string.Join("\n OR \n", appStatements));
                condition.Append(" ) ");
            }

            // The returned text fills the {0} of the list and count queries and the {1} of the
            // page query.
            return condition.ToString();
        }
        #endregion
    }
}
