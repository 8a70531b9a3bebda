/*
 * Reads and changes section data through Dapper, using connections from the injected factory. The
 * three search methods share one shape. With no search info, they run a query template with every
 * placeholder empty and no parameters. Otherwise, they fill the template's where, sort, row-number
 * and join placeholders from the filter and paging data, and choose a paged or unpaged template.
 * GetCount fills a count template the same way without sorting, GetEmployeeCount writes number
 * lists into its SQL, and the last two methods call stored procedures. Each call opens its own
 * connection and disposes it before returning.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The SQL templates, the BuildSearchCondition and BuildJoins helpers and the
    /// _connectionFactory field are inherited from SectionBaseRepository, since none are declared
    /// here.
    /// </summary>
    public class SectionRepository : SectionBaseRepository, ISectionRepository
    {
        public SectionRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {

        }
		
        public List<NewSection> Search(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                if (searchInfo == null)
                {
                    // Three empty strings fill the where, sort and join placeholders, so the
                    // template runs unfiltered and in its own order.
                    var commandQuery = string.Format(CommandSelect, string.Empty, string.Empty, string.Empty);
                    return connection.Query<NewSection>(commandQuery, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }

                // The condition is built for the aliases s, sp and e, and BuildJoins below gets
                // the same filter, so conditions and joins come from one input.
                var whereClause = BuildSearchCondition(searchInfo.Filter, "s", "sp", "e");
                var groupByFields = searchInfo.GetSortStatement(SortExpressions, string.Empty);
                // The row-number text uses the outer alias tmp and its RowNumber column. Only the
                // paged template receives it, as argument {2}, which moves the joins to {3} there,
                // while the unpaged template takes the joins as {2}.
                var sortField = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                var command = searchInfo.IsPaged() ?
                    string.Format(CommandSelectWithPaging, whereClause, groupByFields, sortField, BuildJoins(searchInfo.Filter))
                    : string.Format(CommandSelect, whereClause, groupByFields, BuildJoins(searchInfo.Filter));
                // GetParameters supplies the values for the parameter names in the where clause.
                // The true argument makes Dapper buffer every row before the connection is
                // disposed.
                return connection.Query<NewSection>(command, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }
        /// <summary>
        /// Follows the same flow as Search, mapped to NewSectionSummary and using the summary
        /// templates.
        /// </summary>
        public List<NewSectionSummary> SearchSummary(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                if (searchInfo == null)
                {
                    var commandQuery = string.Format(CommandSelectSummary, string.Empty, string.Empty, string.Empty);
                    return connection.Query<NewSectionSummary>(commandQuery, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }

                var whereClause = BuildSearchCondition(searchInfo.Filter, "s", "sp", "e");
                var groupByFields = searchInfo.GetSortStatement(SortExpressions, string.Empty);
                var sortField = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                var command = searchInfo.IsPaged() ?
                    string.Format(CommandSelectSummaryWithPaging, whereClause, groupByFields, sortField, BuildJoins(searchInfo.Filter))
                    : string.Format(CommandSelectSummary, whereClause, groupByFields, BuildJoins(searchInfo.Filter));
                return connection.Query<NewSectionSummary>(command, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }

        }
        /// <summary>
        /// Works like Search, but the filtered templates get no joins argument, so only the where,
        /// sort and, when paged, row-number text are filled in.
        /// </summary>
        public List<NewSectionManagerAndParent> SearchManagerAndParent(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                if (searchInfo == null)
                {
                    var commandQuery = string.Format(CommandSelectSummary, string.Empty, string.Empty, string.Empty);
                    return connection.Query<NewSectionManagerAndParent>(commandQuery, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }

                var whereClause = BuildSearchCondition(searchInfo.Filter, "s", "sp", "e");
                var groupByFields = searchInfo.GetSortStatement(SortExpressions, string.Empty);
                var sortField = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                var command = searchInfo.IsPaged() ?
                    string.Format(CommandSelectWithManagerAndParentSummaryWithPaging, whereClause, groupByFields, sortField)
                    : string.Format(CommandSelectWithManagerAndParentSummary, whereClause, groupByFields);
                return connection.Query<NewSectionManagerAndParent>(command, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Returns the count of rows matching the filter, or the unfiltered count when searchInfo
        /// is null.
        /// </summary>
        public int GetCount(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            int result;

            // The where clause and the joins are built here; sorting and paging do not change a count.
            if (searchInfo != null)
            {
                var whereClause = BuildSearchCondition(searchInfo.Filter, "s", "sp", "e");

                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    // Unlike the search methods, this passes the filter object itself as the
                    // parameter source, so Dapper binds its public properties by name.
                    result = connection.ExecuteScalar<int>(string.Format(CommandCountSections, whereClause, BuildJoins(searchInfo.Filter)), searchInfo.Filter, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    result = connection.ExecuteScalar<int>(string.Format(CommandCountSections, string.Empty, string.Empty), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns per-section employee counts from CommandSectionEmployeeCount, narrowed by
        /// optional lists of section and employee numbers.
        /// </summary>
        public List<NewSectionEmployeeCount> GetEmployeeCount(List<int> sectionNumbers, List<long> currentUserEmployeeNumbers)
        {
            var filter = string.Empty;

            if (CollectionHelper.IsCollectionNotNullOrEmpty(sectionNumbers))
            {
                // The numbers go into the SQL text instead of being bound. For sectionNumbers [3,
                // 7], this appends a tab, then AND [Sec_No] IN (3,7). A null or empty list adds
                // nothing, so with both lists empty the template's {0} is empty.
                filter += "\tAND [Sec_No] IN (" + string.Join(",", sectionNumbers) + ")";
            }
            if (CollectionHelper.IsCollectionNotNullOrEmpty(currentUserEmployeeNumbers))
            {
                filter += "\tAND [Emp_No] IN (" + string.Join(",", currentUserEmployeeNumbers) + ")";
            }
            var command = string.Format(CommandSectionEmployeeCount, filter);
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                return connection.Query<NewSectionEmployeeCount>(command, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }
        /// <summary>
        /// Runs the change-manager stored procedure. The anonymous object's property names become
        /// the procedure's parameter names, so renaming a C# argument also renames the SQL
        /// parameter.
        /// </summary>
        public void SectionChangeManager(int sectionNumber, long? oldManagerEmployeeNumber, long? newManagerEmployeeNumber , PersianDateTime startPeriodDate, string userName, bool? hasAccessSetSubstitute, bool? hasAccessSetConferment, int radehId)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                int? result = null;
                // startPeriodDate is converted from PersianDateTime to DateTime before binding,
                // and result is bound with a null value.
                connection.Execute(CommandProcedureChangeSectionManager, new { sectionNumber,
                                                                                oldManagerEmployeeNumber,
                                                                                newManagerEmployeeNumber,
                                                                                startPeriodDate= startPeriodDate.ToDateTime(),
                                                                                userName,
                                                                                hasAccessSetSubstitute,
                                                                                hasAccessSetConferment,
                                                                                radehId ,
                                                                                result} , null, _connectionFactory.GetCommandTimeout(), CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Calls the merge stored procedure with the source and destination section numbers as
        /// named parameters. This method returns no result.
        /// </summary>
        public void MergeSection(int sourceSectionNumber,  int destinationSectionNumber)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                connection.Execute(CommandProcedureMergeSection, new
                                                                                {
                                                                                    sourceSectionNumber,
                                                                                    destinationSectionNumber
                                                                                }, null, _connectionFactory.GetCommandTimeout(), CommandType.StoredProcedure);
            }
        }
    }
}
