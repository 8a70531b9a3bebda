/*
 * Reads and writes monthly employee log rows through Dapper, keyed by a year-month value from
 * YearMonthHelper.ConvertToLong. The searches build SQL by filling the where, order-by and paging
 * slots of shared command templates, and they bind the filter object's properties as parameters.
 * The two upsert methods first query which employees already have a row for the month. They then
 * concatenate update and/or insert statement text with FormatSql and run it all in one Execute
 * call. The remaining methods run single parameterized commands, and each database call opens and
 * disposes its own connection from the inherited factory.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.GeneralDefinitions;

using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// The command templates, BuildWhereClause, SortColumnMap, _GetExistanceLogs and
    /// _connectionFactory are not declared here, so they come from LogEmployeeBaseRepository; this
    /// class only composes and runs them.
    /// </summary>
    public class DalnoroLogEmployeeRepository : LogEmployeeBaseRepository, IDalnoroLogEmployeeRepository
    {

        /// <summary>
        /// The factory is handed to the base class, which exposes it as _connectionFactory for
        /// every query below.
        /// </summary>
        public DalnoroLogEmployeeRepository(IConnectionFactory connectionFactory)
             : base(connectionFactory)
        {

        }


        /// <summary>
        /// Fills a command template by position with string.Format, after doubling each single
        /// quote inside string arguments; non-string arguments are formatted unchanged, and null
        /// arguments become empty text.
        /// </summary>
        private static string FormatSql(string format, params object[] args)
        {
            // The (object) cast lets the conditional mix the escaped string with the other boxed
            // values. For example, O'Neil becomes O''Neil, while a long 101 or a DateTime passes
            // through untouched.
            var escapedArgs = args.Select(a => a is string ? (object)((string)a).Replace("'", "''") : a).ToArray();

            return string.Format(format, escapedArgs);
        }


        /// <summary>
        /// Marks, for one year and month, each listed employee as updated if a log row already
        /// exists or inserted from the employee record if not. Both statements go to the server in
        /// a single batch.
        /// </summary>
        public void UpsertLogFromEmployee(List<long> employeeNumbers, int year, int month, SharedParameters sharedParamater)
        {
            var searchInfo = new PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>();

            var filterObject = new LogEmployeeFilter();

            filterObject.EmployeeNumbers = employeeNumbers;


            // Start and end are set to the same key, so the lookup covers exactly the requested
            // month.
            filterObject.StartCreateForYearMonth = YearMonthHelper.ConvertToLong(year, month);

            filterObject.EndCreateForYearMonth = YearMonthHelper.ConvertToLong(year, month);

            searchInfo.FilterObject = filterObject;

            // The existing rows for that month decide which employees take the update path.
            var logs = _GetExistanceLogs(searchInfo);

            var logEmployeeNumbers = logs.Select(l => l.EmployeeNumber).ToList();

            // Splits the input by membership. With inputs [101, 102, 103] and an existing row only
            // for 102, the update list is [102] and the insert list is [101, 103].
            var newEmployeeNumbers = employeeNumbers.Where(en => !logEmployeeNumbers.Contains(en)).ToList();


            StringBuilder commandText = new StringBuilder();

            // The update text is only added when at least one employee already has a row, and the
            // insert text only when at least one does not. The batch can therefore hold one, both
            // or neither statement.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(logEmployeeNumbers))
            {
                // Template slots follow argument order: {0} user id, {1} record state, {2} shared
                // date, {3} empty text, {4} current time, {5} comma-joined numbers such as 102,
                // {6} year, {7} month.
                commandText.Append(FormatSql(CommandUpdateLogEmployeeFromTableEmpNoYearMonth,
                                sharedParamater.User.UserId,
                                (int?)sharedParamater.User.Settings?.RecordState,
                                sharedParamater.DateNow,
                                string.Empty,
                                DateTime.Now,
                                string.Join(",", logEmployeeNumbers.Select(n => n.ToString()).ToArray()),
                                year,
                                month));
            }


            if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeNumbers))
            {
                // The insert template takes its slots in a different order from the update: {5} is
                // the year-month key, {6} year, {7} month, and {8} is the joined list such as
                // 101,103.
                commandText.Append(FormatSql(CommandInsertLogEmployeeFromEmployeeRecord,
                          sharedParamater.User.UserId,
                          (int?)sharedParamater.User.Settings?.RecordState,
                          sharedParamater.DateNow,
                          string.Empty,
                          DateTime.Now,
                          YearMonthHelper.ConvertToLong(year, month),
                          year,
                          month,
                          string.Join(",", newEmployeeNumbers.Select(n => n.ToString()).ToArray())));
            }




            using (var connection = _connectionFactory.GetOpenConnection())
            {

                // One Execute sends the concatenated text with no parameters object, because every
                // value is already embedded by FormatSql.
                var dtoResult = connection.Execute(commandText.ToString(), null, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());


            }

        }



        /// <summary>
        /// لیست جستجو بر اساس فیلتر منتهی به بودن یا نبودن کارمند 
        /// </summary>
        public List<NewDalnoroLogEmployeeExistance> SearchExistance(PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration> searchInfo)
        {
            // With no search info, the template runs with empty where and order-by slots, so the
            // query is unfiltered and unsorted.
            if (searchInfo != null)
            {

                // Builds the where fragment against the table alias le. Dapper then binds any
                // named parameters in it from the filter object's properties in the Query call
                // below.
                var sqlWhere = BuildWhereClause(searchInfo.FilterObject, "le");

                // Maps the requested sort through SortColumnMap into order-by text for the second
                // template slot.
                var sqlOrderBy = searchInfo?.ToOrderByWithStringPR(SortColumnMap, "");


                string sql = string.Format(CommandSelectExistance,

                              sqlWhere,
                              sqlOrderBy
                              );

                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // The same filter object is both the source of the where text and the
                    // parameter bag, so the two must stay in step.
                    return connection.Query<NewDalnoroLogEmployeeExistance>(sql, searchInfo.FilterObject, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text).ToList();
                }
            }

            else
            {
                // Only two slots are filled here, matching the where and order-by slots used in
                // the filtered branch.
                string sql = string.Format(CommandSelectExistance,

                              string.Empty,
                              string.Empty
                              );

                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    return connection.Query<NewDalnoroLogEmployeeExistance>(sql, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text).ToList();
                }
            }


        }


        /// <summary>
        /// لیست جستجو بر اساس فیلتر منتهی به بودن یا نبودن کارمند 
        /// </summary>
        public List<NewDalnoroLogEmployee> Search(PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {

                var sqlWhere = BuildWhereClause(searchInfo.FilterObject, "le");

                var sqlOrderBy = searchInfo?.ToOrderByWithStringPR(SortColumnMap, "");


                // A page size equal to MagicNumberEnum.EnumIntAll picks the unpaged template.
                // Otherwise, the paged template's third slot gets the fragment built against alias
                // tmp and column RowNumber. string.Format ignores the third argument when the
                // unpaged template has no third slot.
                string sql = string.Format(searchInfo.FilterObject.PageSize == (int)MagicNumberEnum.EnumIntAll ? CommandSelectFull : CommandSelectFullWithPaging,

                              sqlWhere,
                              sqlOrderBy,
                             searchInfo?.ToHandlePageParameters("tmp", " RowNumber  ")

                              );

                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // Rows come back already limited to the requested page when the paged template
                    // was chosen.
                    return connection.Query<NewDalnoroLogEmployee>(sql, searchInfo.FilterObject, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text).ToList();
                }
            }

            else
            {
                // The null case always uses the unpaged template, with all three slots blank.
                string sql = string.Format(CommandSelectFull,

                              string.Empty,
                              string.Empty,
                              string.Empty

                              );

                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    return connection.Query<NewDalnoroLogEmployee>(sql, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text).ToList();
                }
            }


        }

        /// <summary>
        /// لیست جستجو بر اساس فیلتر منتهی به بودن یا نبودن کارمند 
        /// </summary>
        public List<NewDalnoroLogEmployeeSummary> SearchSummary(PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {

                var sqlWhere = BuildWhereClause(searchInfo.FilterObject, "le");

                var sqlOrderBy = searchInfo?.ToOrderByWithStringPR(SortColumnMap, "");


                // Chooses between the summary templates by the same rule as Search: EnumIntAll
                // means unpaged, and any other page size adds the paging fragment in slot three.
                string sql = string.Format(searchInfo.FilterObject.PageSize == (int)MagicNumberEnum.EnumIntAll ? CommandSelectSummary : CommandSelectSummaryWithPaging,
                              sqlWhere,
                              sqlOrderBy,
                             searchInfo?.ToHandlePageParameters("tmp", " RowNumber  ")

                              );

                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    return connection.Query<NewDalnoroLogEmployeeSummary>(sql, searchInfo.FilterObject, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text).ToList();
                }
            }

            else
            {
                // Without search info, the summary runs unfiltered, unsorted and unpaged.
                string sql = string.Format(CommandSelectSummary,

                              string.Empty,
                              string.Empty,
                              string.Empty

                              );

                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    return connection.Query<NewDalnoroLogEmployeeSummary>(sql, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text).ToList();
                }
            }


        }



        /// <summary>
        /// Returns the log state of each listed employee for a given year and month, read by a
        /// single query.
        /// </summary>
        public List<NewEmployeeLastStateInLogResult> EmployeeGetStateAtLogInMonth(List<long> employeeNumbers, int yearPersian, int monthPersian)
        {
            // A null or empty list returns an empty result without opening a connection.
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<NewEmployeeLastStateInLogResult>();


            // The numbers travel as one string parameter with a leading comma. For example, [101,
            // 102] becomes ,101,102.
            var employeeNumberAsCommaSeparate = "," + string.Join(",", employeeNumbers.Select(n => n.ToString()).ToArray());

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // All values here are bound as Dapper parameters rather than formatted into the
                // text.
                return connection.Query<NewEmployeeLastStateInLogResult>(CommandEmployeeStateAtLogInSpecificDate, new
                {
                    EmployeeNumberAsSeparatedString = employeeNumberAsCommaSeparate,
                    YearPersian = yearPersian,
                    MonthPersian = monthPersian
                }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text).ToList();
            }
        }




        /// <summary>
        /// Writes one log row per employee for the given month, taking the row values from each
        /// employee's EmprandOrgname. Employees without a row for that month get an insert, and the
        /// rest get an update, all in one batch.
        /// </summary>
        public void UpsertLog(List<NewDalnoroEmployee> entities, int year, int month, SharedParameters sharedParamater)
        {

            var searchInfo = new PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>();

            var filterObject = new LogEmployeeFilter();

            filterObject.EmployeeNumbers = entities.Select(en => en.Employeenum).ToList();


            filterObject.StartCreateForYearMonth = YearMonthHelper.ConvertToLong(year, month);

            filterObject.EndCreateForYearMonth = YearMonthHelper.ConvertToLong(year, month);

            searchInfo.FilterObject = filterObject;

            // Search is called with a filter whose page size is left at its default. Which
            // template it picks therefore depends on that default compared with EnumIntAll.
            var logEmployees = Search(searchInfo);


            StringBuilder commandText = new StringBuilder();



            // One statement is appended per entity. Duplicate employee numbers in the input each
            // produce their own statement.
            foreach (var emp in entities)
            {

                // Any scans the fetched rows once per entity, so the cost grows with both list
                // sizes.
                if (!logEmployees.Any(le => le.Employeenum == emp.Employeenum))
                {
                    // The insert fills 34 slots: {0} to {4} audit values, {5} year-month key, {6}
                    // year, {7} month, {8} employee number, then the record fields in this order.
                    // When EmprandOrgname is null, numeric fields fall back to -1 and text fields
                    // to empty text.
                    commandText.Append(FormatSql(CommandInsert,
                                                                sharedParamater.User.UserId,
                                                                (int?)sharedParamater.User.Settings?.RecordState,
                                                                sharedParamater.DateNow,
                                                                string.Empty,
                                                                DateTime.Now,
                                                                YearMonthHelper.ConvertToLong(year, month),
                                                                year,
                                                                month,
                                                                emp.Employeenum,
                                                                emp.EmprandOrgname?.Empdate.ToString(),
                                                                emp.EmprandOrgname?.Enddate.ToString(),
                                                                emp.EmprandOrgname?.Note?.ToString(),
                                                                emp.EmprandOrgname?.Status ?? -1,
                                                                emp.EmprandOrgname?.Kargahdesc?.ToString(),
                                                                emp.EmprandOrgname?.Buildesc?.ToString(),
                                                                emp.EmprandOrgname?.Empname?.ToString(),
                                                                emp.EmprandOrgname?.Hoghoghi ?? -1,
                                                                emp.EmprandOrgname?.Isbime ?? -1,
                                                                emp.EmprandOrgname?.Isbimedesc?.ToString(),
                                                                emp.EmprandOrgname?.Country ?? -1,
                                                                emp.EmprandOrgname?.Countrydesc?.ToString(),
                                                                emp.EmprandOrgname?.Section ?? -1,
                                                                emp.EmprandOrgname?.Sectiondesc?.ToString(),
                                                                emp.EmprandOrgname?.Organ ?? -1,
                                                                emp.EmprandOrgname?.Organdesc?.ToString(),
                                                                emp.EmprandOrgname?.Wekkardesc?.ToString(),
                                                                emp.EmprandOrgname?.Amaken.ToString(),
                                                                emp.EmprandOrgname?.Amakendesc?.ToString(),
                                                                emp.EmprandOrgname?.Empcode.ToString(),
                                                                emp.EmprandOrgname?.IntEmpcode,
                                                                emp.EmprandOrgname?.BankAccount.ToString(),
                                                                emp.EmprandOrgname?.Bankname?.ToString(),
                                                                emp.EmprandOrgname?.Bankbranch.ToString(),
                                                                emp.EmprandOrgname?.Bankcode.ToString()

                                                              ));
                    // Skips the update below once an insert has been queued for this employee.
                    continue;
                }



                // The update passes 30 slots, starting with the same five audit values and then
                // the record fields. Here numeric fields are converted with ToString, so a null
                // EmprandOrgname yields empty text instead of -1.
                commandText.Append(FormatSql(UpdateCommandForLogEmployeeYearAndMonth,
                    sharedParamater.User.UserId,
                    (int?)sharedParamater.User.Settings?.RecordState,
                    sharedParamater.DateNow,
                    string.Empty,
                    DateTime.Now,
                     emp.EmprandOrgname?.Empdate.ToString(),
                    emp.EmprandOrgname?.Enddate.ToString(),
                    emp.EmprandOrgname?.Note?.ToString(),
                    emp.EmprandOrgname?.Status.ToString(),
                    emp.EmprandOrgname?.Kargahdesc?.ToString(),
                    emp.EmprandOrgname?.Buildesc?.ToString(),
                    emp.EmprandOrgname?.Empname?.ToString(),
                    emp.EmprandOrgname?.Hoghoghi.ToString(),
                    emp.EmprandOrgname?.Isbime.ToString(),
                    emp.EmprandOrgname?.Isbimedesc?.ToString(),
                    emp.EmprandOrgname?.Country.ToString(),
                    emp.EmprandOrgname?.Countrydesc?.ToString(),
                    emp.EmprandOrgname?.Section.ToString(),
                    emp.EmprandOrgname?.Sectiondesc?.ToString(),
                    emp.EmprandOrgname?.Organ.ToString(),
                    emp.EmprandOrgname?.Organdesc?.ToString(),
                    emp.EmprandOrgname?.Wekkardesc?.ToString(),
                    emp.EmprandOrgname?.Amaken.ToString(),
                    emp.EmprandOrgname?.Amakendesc?.ToString(),
                    emp.EmprandOrgname?.Empcode.ToString(),
                    emp.EmprandOrgname?.IntEmpcode,
                    emp.EmprandOrgname?.BankAccount.ToString(),
                    emp.EmprandOrgname?.Bankname?.ToString(),
                    emp.EmprandOrgname?.Bankbranch.ToString(),
                    emp.EmprandOrgname?.Bankcode.ToString()
                    ));
            }




            // The whole batch runs in one round trip after the loop. The earlier Search used its
            // own connection.
            using (var connection = _connectionFactory.GetOpenConnection())
            {

                var dtoResult = connection.Execute(commandText.ToString(), null, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());


            }
        }


        /// <summary>
        /// Returns a thinned history for one employee. A log row is kept only when its year-month
        /// key lies more than YearMonthHelper.MONTH_DIFFERENCE_CHECK below the last kept key.
        /// </summary>
        public List<NewEmployeePeldaviaHistory> GetHistoryOfPeldaviaFromLog(long employeeNumber)
        {
            var result = new List<NewEmployeePeldaviaHistory>();

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var dtoResut = connection.Query<NewEmployeePeldaviaHistory>(CommandGetHistoryOfPeldaviaFromLog, new
                {
                    EmployeeNumber = employeeNumber
                }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text).ToList();

                // The comparison starts from the key for YearMonthHelper.MaxYear and MIN_MONTH, so
                // the first row is tested against that ceiling.
                long endDate = YearMonthHelper.ConvertToLong(YearMonthHelper.MaxYear, YearMonthHelper.MIN_MONTH);

                foreach (var item in dtoResut)
                {

                    // Rows are tested in the order the query returns them. A row within the
                    // threshold of the last kept key is skipped and does not move the reference
                    // point.
                    if ((endDate - YearMonthHelper.ConvertToLong(item)) > YearMonthHelper.MONTH_DIFFERENCE_CHECK)
                    {
                        result.Add(new NewEmployeePeldaviaHistory
                        {
                            Employeenum = item.Employeenum,
                            Year = item.Year,
                            Month = item.Month,
                            From = YearMonthHelper.ConvertToLong(item)
                        });

                        // The kept row's key becomes the new reference, so the next row must be
                        // more than the threshold below it to be kept.
                        endDate = YearMonthHelper.ConvertToLong(item);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Sets IsCut and Persianupdate on the single log row whose id matches the entity, and
        /// returns Dapper's affected-row count.
        /// </summary>
        public int UpdateLogEmployeeForIsCut(NewDalnoroLogEmployee entity)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {

                return connection.Execute(CommandBulkUpdateLogEmployeeIsCut, new
                {
                    IsCut = entity.IsCut,
                    Persianupdate = entity.Persianupdate,
                    LogId = entity.Id
                }, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()
                 );
            }
        }

        /// <summary>
        /// Sets Empdate on the log row whose id matches the entity, and returns the affected-row
        /// count.
        /// </summary>
        public int UpdateLogEmployeeForReemployeement(NewDalnoroLogEmployee entity)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {

                return connection.Execute(CommandUpdateLogEmployeeReemployment, new
                {
                    Empdate = entity.Empdate,
                    LogId = entity.Id
                }, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()
                 );
            }
        }


        /// <summary>
        /// Sends the new dates and cut flag, together with the employee number and the year-month
        /// key, to one update command. A null endDate is bound as a database null, and the affected
        /// count is not returned.
        /// </summary>
        public void UpdateAllEmpDateAndEndDateAndIsCutAfterYearMonth(long employeeNumber,int empDate,int? endDate,bool isCut ,int year, int month)
        {

           
            using (var connection = _connectionFactory.GetOpenConnection())
            {

                var dtoResult= connection.Execute(CommandUpdateEndDateAndEmpDateAndIsCutAfterYearAndMonth, new
                {
                    Enddate = endDate,
                    Empdate = empDate,
                    IsCut=isCut,
                    Employeenum = employeeNumber,
                    YearMonth = YearMonthHelper.ConvertToLong(year, month)

                },commandType:System.Data.CommandType.Text,commandTimeout: _connectionFactory.GetCommandTimeout()
                 );


              
            }
        }

        /// <summary>
        /// Runs the delete command with the employee number and the year-month key built from year
        /// and month. The affected count is discarded.
        /// </summary>
        public void DeleteAllEmployeeLogsAfterYearAndMonth(long employeeNumber, int year,int month)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {

                var dtoResult = connection.Execute(CommandDeleteLogEmployeeAfterSpecificMonth, new
                {
                    Employeenum = employeeNumber,
                    YearMonth= YearMonthHelper.ConvertToLong(year, month)
                },
                commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()
                 );

                
            }
        }
    }
}
