/*
 * Reads and writes part-time work records keyed by employee number, year and month, building SQL
 * text from command templates in the base class and running it through Dapper on a connection
 * opened for each call. Insert, update and delete turn every entity into a statement filled with
 * its values as SQL literals and send the whole list as one text batch. Search and GetCount build
 * a where clause from the filter (and a sort clause for Search), and use the bare templates when
 * no search info is given. Existing keys are looked up through a stored procedure fed a packed key
 * string. The summary query is formatted with either employee or section columns and a year-month
 * range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using System.Data;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Declares no fields of its own; each method takes its connection factory, timeout and command
    /// templates from PartTimeBaseRepository.
    /// </summary>
    public class PartTimeRepository : PartTimeBaseRepository, IPartTimeRepository
    {
        #region ctor

        public PartTimeRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion

        #region functions

        /// <summary>
        /// Builds the delete text by formatting each key into CommandDelete as a SQL literal, so
        /// the values become part of the command text.
        /// </summary>
        private static string CreateDeleteString(List<NewPartTime> entities)
        {
            var sb = new StringBuilder();
            foreach (var i in entities)
            {
                // One delete statement is appended per entity, keyed on employee, year and
                // month; all of them are sent as a single batch in Delete.
                sb.Append(string.Format(CommandDelete, i.Emp_No.ToSqlValue(), i.Year.ToSqlValue(), i.Month.ToSqlValue()));
            }
            return sb.ToString();
        }

        #endregion

        #region Insert

        /// <summary>
        /// The statements for all entities are joined into one command text and executed on a
        /// single connection that is disposed when the using block ends; an empty list produces an
        /// empty command text.
        /// </summary>
        public void Insert(List<NewPartTime> entities)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var queryResult = connection.Execute(GetInsertCommand(entities), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Each entity becomes one update statement matched on its key, and the statements run
        /// together as one batch.
        /// </summary>
        public void UpdateWithKey(List<NewPartTime> entities)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {

                var queryResult = connection.Execute(GetUpdateCommandWithKey(entities), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Like Insert and UpdateWithKey, the whole list goes to the server as one text command on
        /// one connection.
        /// </summary>
        public void Delete(List<NewPartTime> entities)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var queryResult = connection.Execute(CreateDeleteString(entities), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        #endregion

        #region Search

        public List<NewPartTime> Search(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo)
        {
            // With a null searchInfo, the code below the if block runs the select with empty where
            // and order-by placeholders, so no filter or sort is applied.
            if (searchInfo != null)
            {
                // "pt" is passed as the alias that qualifies the filter's columns.
                var whereClause = BuildFilterClause(searchInfo.Filter, "pt");
                var orderByClause = searchInfo.GetSortStatement(SortColumnNames, "");

                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // The parameter object from searchInfo supplies the values that the generated
                    // clauses refer to.
                    var items = connection.Query<NewPartTime>(string.Format(CommandSelect, whereClause, orderByClause), searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                    return items;
                }
            }

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var items = connection.Query<NewPartTime>(string.Format(CommandSelect, string.Empty, string.Empty), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                return items;
            }
        }

        #endregion

        #region GetCount

        public int GetCount(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var whereClause = BuildFilterClause(searchInfo.Filter, "pt");
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // Unlike Search, the filter object itself is the parameter source here, so
                    // Dapper binds its public properties by name.
                    var count = connection.ExecuteScalar<int>(string.Format(CommandSelectCount, whereClause), searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                    return count;
                }
            }

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var count = connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                return count;
            }
        }

        #endregion

        #region GetInsertCommand

        /// <summary>
        /// Per-entity statements are appended with no separator added here, so the batch depends on
        /// each formatted template ending its own statement.
        /// </summary>
        public string GetInsertCommand(List<NewPartTime> entities)
        {
            var sb = new StringBuilder();
            foreach (var e in entities)
            {
                sb.Append(GetInsertCommand(e));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The 20 literals from KeyAndValues fill placeholders {0} to {19} of CommandInsert in
        /// array order.
        /// </summary>
        public string GetInsertCommand(NewPartTime entity)
        {
            return string.Format(CommandInsert, KeyAndValues(entity));
        }

        #endregion

        #region GetUpdateCommand

        public string GetUpdateCommandWithKey(NewPartTime entity)
        {
            // The measured fields come first and the key (employee, year, month) last, matching
            // CommandUpdate, where the key forms the where condition; the key itself is never
            // changed.
            var keyAndValues = KeyAndValues(entity);
            // With 20 values, Skip(3) moves indices 3 to 19 into {0} to {16}, and Take(3) puts
            // employee, year and month at {17}, {18} and {19}.
            return string.Format(CommandUpdate, keyAndValues.Skip(3).Concat(keyAndValues.Take(3)).ToArray());
        }

        /// <summary>
        /// The key (employee, year, month) and then the 17 values, in CommandInsert's column order,
        /// as SQL literals.
        /// </summary>
        private static object[] KeyAndValues(NewPartTime entity)
        {
            // Because the array is object[], ToSqlValue is applied to each boxed value, so one
            // call covers every field type.
            return new object[]
            {
                entity.Emp_No, entity.Year, entity.Month, entity.Movazaf, entity.Sabet, entity.Hozoor,
                entity.R_Mam, entity.R_Mor, entity.R_Bh, entity.S_Mam, entity.S_Mor, entity.S_Bh,
                entity.Breakfast, entity.Lunch, entity.Diner, entity.Karkard, entity.R2T_Mam,
                entity.R2T_Mor, entity.Ezafe_T, entity.Mazad
            }.Select(value => (object)value.ToSqlValue()).ToArray();
        }

        /// <summary>
        /// Same batching as the insert list: one keyed update per entity, concatenated in list
        /// order.
        /// </summary>
        public string GetUpdateCommandWithKey(List<NewPartTime> entities)
        {
            var sb = new StringBuilder();
            foreach (var e in entities)
            {
                sb.Append(GetUpdateCommandWithKey(e));
            }
            return sb.ToString();
        }

        #endregion

        #region GetExistingKeyesInDatabase

        /// <summary>
        /// Returns the keys that the stored procedure reports back for the packed key list it
        /// receives.
        /// </summary>
        public List<NewPartTimeKey> GetExistingKeyesInDatabase(List<NewPartTimeKey> items)
        {
            var stringBuilder = new StringBuilder();

            // Each key is written as employee, year and month separated by '%', and every key is
            // preceded by a comma, so the string starts with a comma and an empty list sends an
            // empty string to the procedure.
            foreach (var i in items)
            {
                stringBuilder.Append(",");
                // For example, keys (12, 2, 3) and (15, 2, 4) produce ",12%2%3,15%2%4".
                stringBuilder.Append(string.Format("{0}%{1}%{2}", i.Emp_No, i.Year, i.Month));
            }

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // The packed string is passed as the procedure's Data parameter rather than
                // formatted into the text.
                return connection.Query<NewPartTimeKey>(CommandProcedurePartTimeSelectByKey, new { Data = stringBuilder.ToString() }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.StoredProcedure).ToList();
            }
        }

        #endregion

        #region GetPartTimeSummaryInfo

        public List<NewPartTimeKarkardItem> GetPartTimeSummaryInfo(List<long> employeeNumbers, int startYearPersian, int startMonthPersian,
                                                                            int endYearPersian, int endMonthPersian,
                                                                            PartTimeKarkerdGroupingFieldEnumeration groupingType)
        {
            // A null or empty list returns an empty result without opening a connection.
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<NewPartTimeKarkardItem>();

            // For example, [5, 9] becomes "5,9", which is formatted straight into the command
            // text.
            var joinedEmpNumbers = string.Join(",", employeeNumbers);

            // Year and month are folded into one integer, e.g. year 12 and month 7 give 1207, so
            // periods order correctly as plain numbers while months stay between 1 and 12.
            var startYearMonth = startYearPersian * 100 + startMonthPersian;
            var endYearMonth = endYearPersian * 100 + endMonthPersian;

            using (var connection = _connectionFactory.GetOpenConnection())
            {

                // Every grouping value other than EmployeeNumber selects alias "s" and [Sec_No],
                // so all of them group by section; only EmployeeNumber uses "pt" and [Emp_No].
                var q = groupingType != PartTimeKarkerdGroupingFieldEnumeration.EmployeeNumber
                     ? string.Format(PartTimeSummaryCommand, "s", "[Sec_No]", joinedEmpNumbers, startYearMonth, endYearMonth)
                     : string.Format(PartTimeSummaryCommand, "pt", "[Emp_No]", joinedEmpNumbers, startYearMonth, endYearMonth);

                var items = connection.Query<NewPartTimeKarkardItem>(q, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                return items;

            }

        }

        #endregion
    }
}
