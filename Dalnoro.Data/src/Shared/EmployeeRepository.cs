    /*
     * Reads employee rows through Dapper by building SQL text from inherited command templates and
     * running it on a connection from the inherited connection factory. Each search method builds
     * a filter clause with BuildEmployeeFilter, a sort clause and, when paging is requested, a
     * row-number expression, then formats them into a paged or unpaged template along with the
     * table source. Search and GetCount add a join to the table source for each filter title or
     * special-group value that is not blank, so the filter clause can refer to the joined aliases.
     * The two summary searches use the bare employee table. A null searchInfo runs the unpaged
     * template with empty strings in place of the filter and sort clauses.
     */
    using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// پیاده سازی مخزن تعاریف مربوط به کارمند
    /// </summary>
    public class EmployeeRepository: EmployeeBaseRepository, IEmployeeRepository
    {
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        /// <param name="connectionFactory">شی سازنده ارتباط با بانک اطلاعاتی</param>
        public EmployeeRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }
        /// <summary>
        /// جستجوی رکورد
        /// </summary>
        /// <param name="searchInfo">اطلاعات موجود در جستجو</param>
        /// <returns>اطلاعتی یک رکورد یافته شده</returns>
        public List<NewEmployeeSummary> SearchSummary(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo = null)
        {
            string command;

            // The alias e is the first alias passed to BuildEmployeeFilter, so the filter clause
            // can refer to employee columns through it.
            var sql = "[dbo].[Employee] AS e";
            if (searchInfo!=null)
            {
                // The aliases passed here are the ones the generated filter clause uses for the
                // employee table and the related tables, so they have to agree with the aliases in
                // the SQL it is formatted into. The clause is built even when searchInfo.Filter is
                // null.
                var filterInfo = EmployeeBaseRepository.BuildEmployeeFilter(searchInfo.Filter,"e","s","et","grd","p","g","spgv1","spgv2","spgv3","spgv4","spgv5");
                // Sort clause mapped from NewEmployeeSortEnumeration through SortColumnMap with an
                // empty prefix; it fills slot {1} of either template.
                var whereStatement = searchInfo.GetSortStatement(EmployeeBaseRepository.SortColumnMap, "");
                // Row-number expression over the alias tmp. Only the paged template takes it, in
                // slot {2}, so it is computed but not used when IsPaged is false.
                var rowNumberOrder = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                // In the paged template the slots are filter {0}, sort {1}, row number {2} and
                // table source {3}. The unpaged template has the table source in {2}, so swapping
                // templates without changing the argument order would put the wrong text in each
                // slot.
                command = searchInfo.IsPaged() ?
                    string.Format(CommandSelectSummaryWithPaging, filterInfo,whereStatement, rowNumberOrder, sql) :
                    string.Format(CommandSelectSummary, filterInfo, whereStatement, sql);
                // Parameter values come from searchInfo.GetParameters(). The result is copied to a
                // list inside the using block, so all rows are read before the connection is
                // disposed.
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // The filter object is also passed as the parameter bag, so the template's
                    // parameter names must match NewEmployeeFilter property names. The command
                    // runs with CommandType.Text, so the formatted text is sent as the
                    // procedure name.
                    var query = connection.Query<NewEmployeeSummary>(command, searchInfo.GetParameters(),
                                                                commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                                commandType: CommandType.Text);
                    return query.ToList();
                }
            }
            // With no searchInfo, the filter and sort slots are emptied, so the unpaged template
            // runs over every employee row with no filter and no ordering clause.
            command = string.Format(CommandSelectSummary, string.Empty, string.Empty, sql);
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // No parameter object is passed here because the empty filter clause references
                // none.
                var query = connection.Query<NewEmployeeSummary>(command,
                                                            commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                            commandType: CommandType.Text);
                return query.ToList();
            }
        }
        /// <summary>
        /// جستجوی رکورد
        /// </summary>
        /// <param name="searchInfo">اطلاعات موجود در جستجو</param>
        /// <returns>اطلاعتی یک رکورد یافته شده</returns>
        public List<NewEmployeeSummarySp> SearchSummarySp(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo = null)
        {
            string command;
            // Same flow as SearchSummary, but with the Sp templates and NewEmployeeSummarySp as
            // the row type; the table source is again the employee table alone.
            var sql = "[dbo].[Employee] AS e";
            if (searchInfo != null)
            {
                var filterInfo = EmployeeBaseRepository.BuildEmployeeFilter(searchInfo.Filter, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
                var whereStatement = searchInfo.GetSortStatement(EmployeeBaseRepository.SortColumnMap, "");
                var rowNumberOrder = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                command = searchInfo.IsPaged() ?
                    string.Format(CommandSelectSummarySpWithPaging, filterInfo, whereStatement, rowNumberOrder, sql) :
                    string.Format(CommandSelectSummarySp, filterInfo, whereStatement, sql);
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // Dapper fills NewEmployeeSummarySp from the returned columns, with parameter
                    // values taken from GetParameters() as in SearchSummary.
                    var query = connection.Query<NewEmployeeSummarySp>(command, searchInfo.GetParameters(),
                                                                commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                                commandType: CommandType.Text);
                    return query.ToList();
                }
            }
            // Unfiltered path, mirroring SearchSummary: empty filter and sort slots over the bare
            // employee table.
            command = string.Format(CommandSelectSummarySp, string.Empty, string.Empty, sql);
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var query = connection.Query<NewEmployeeSummarySp>(command,
                                                            commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                            commandType: CommandType.Text);
                return query.ToList();
            }
        }
        /// <summary>
        /// جستجوی رکورد
        /// </summary>
        /// <param name="searchInfo">اطلاعات موجود در جستجو</param>
        /// <returns>اطلاعتی یک رکورد یافته شده</returns>
        public List<NewEmployee> Search(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo = null)
        {
            string command;
            // A builder is used because join fragments may be appended to the table source before
            // it is formatted into the template.
            var sqlBuilder = new StringBuilder();
            sqlBuilder.Append("[dbo].[Employee] AS e");
            if (searchInfo != null)
            {
                var filterInfo = EmployeeBaseRepository.BuildEmployeeFilter(searchInfo.Filter, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
                // Joins are added only when a Filter is present, and each only when its value is
                // not null, empty or whitespace. For example, SectionTitle "Sales" with GradeTitle
                // "  " yields the employee table followed by CommandJoinSection alone.
                if (searchInfo.Filter != null)
                {
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SectionTitle))
                        sqlBuilder.Append(CommandJoinSection);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.EmpTypeTitle))
                        sqlBuilder.Append(CommandJoinEmpType);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.GradeTitle))
                        sqlBuilder.Append(CommandJoinGrade);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.PositionTitle))
                        sqlBuilder.Append(CommandJoinPosition);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup1Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup1);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup2Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup2);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup3Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup3);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup4Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup4);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup5Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup5);
                }
                // Sort and row-number clauses are built the same way as in the summary searches.
                var whereStatement = searchInfo.GetSortStatement(EmployeeBaseRepository.SortColumnMap, "");
                var rowNumberOrder = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                // The StringBuilder is passed as a format argument, so string.Format writes its
                // current text, the employee table plus any joins, into the table-source slot.
                command = searchInfo.IsPaged() ?
                    string.Format(CommandSelectFullWithPaging, filterInfo, whereStatement, rowNumberOrder, sqlBuilder) :
                    string.Format(CommandSelectFull, filterInfo, whereStatement, sqlBuilder);
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    var query = connection.Query<NewEmployee>(command, searchInfo.GetParameters(),
                                                                commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                                commandType: CommandType.Text);
                    return query.ToList();
                }
            }
            // Without searchInfo no joins were appended, so the source is the bare employee table.
            command = string.Format(CommandSelectFull, string.Empty, string.Empty, sqlBuilder);
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                var query = connection.Query<NewEmployee>(command,
                                                            commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                            commandType: CommandType.Text);
                return query.ToList();
            }
        }
        /// <summary>
        /// دریافت تعداد رکوردهای اصلی
        /// </summary>
        public int GetCount(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo = null)
        {
            // GetCount repeats the join logic of Search, so a filter clause that refers to a
            // joined alias has that table in scope here too.
            var sqlBuilder = new StringBuilder();
            var sql = "[dbo].[Employee] AS e";
            sqlBuilder.Append(sql);
            int result;
            if (searchInfo != null)
            {
                var filterInfo = EmployeeBaseRepository.BuildEmployeeFilter(searchInfo.Filter, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
                if (searchInfo.Filter != null)
                {
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SectionTitle))
                        sqlBuilder.Append(CommandJoinSection);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.EmpTypeTitle))
                        sqlBuilder.Append(CommandJoinEmpType);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.GradeTitle))
                        sqlBuilder.Append(CommandJoinGrade);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.PositionTitle))
                        sqlBuilder.Append(CommandJoinPosition);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup1Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup1);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup2Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup2);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup3Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup3);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup4Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup4);
                    if (!string.IsNullOrWhiteSpace(searchInfo.Filter.SpecialGroup5Value))
                        sqlBuilder.Append(CommandJoinSpecialGroup5);
                }
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // The count template has two slots, filter {0} and table source {1}. It has no
                    // sort or paging because only the number of matching rows is returned.
                    var query = string.Format(CommandSelectCount, filterInfo, sqlBuilder);
                    // Unlike the searches, the count passes searchInfo.Filter itself as the
                    // parameter object, so parameter names in the filter clause are bound from
                    // NewEmployeeFilter properties of the same name.
                    result = connection.ExecuteScalar<int>(query, searchInfo.Filter,
                                                        commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                        commandType: CommandType.Text);
                }
                return result;
            }
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // With no searchInfo the filter slot is empty, so this counts all rows of the
                // employee table.
                var query = string.Format(CommandSelectCount, string.Empty, sqlBuilder);
                result = connection.ExecuteScalar<int>(query,
                                                    commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                    commandType: CommandType.Text);
            }
            return result;
        }
    }
}
