/*
 * Reads and writes rows of the WF_Substitute table through Dapper on the SqlConnection supplied to
 * the base class. SQL text is built when the type loads, from constant column names, aliases and
 * parameter names, so the @parameters in the insert, update and delete statements match the
 * properties of the DTO or anonymous object handed to Dapper. Search fills the search query's two
 * placeholders. One gets a WHERE fragment built from a SubstituteFilter and the other an ORDER BY
 * built from the static sort map. Rows are mapped to DtoSubstitute, with full names taken from
 * three Employee joins. IsExistActiveSubstitute tests for active rows of one manager against a
 * date range, and GetSubsetSections returns filtered section rows for an employee number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    /// <summary>
    /// WorkflowSubstituteBusinessObject
    /// </summary>
    public class WorkflowSubstituteBusinessObject : SharedBaseBusinessObject
    {
        #region Fields

        /// <summary>
        /// Maps each sortable enumeration value to a column qualified with the wfs alias; filled
        /// once by the static constructor and handed to GetSortStatement in Search to build the
        /// ORDER BY.
        /// </summary>
        internal static readonly Dictionary<SubstituteSortEnumeration, string> sortExpressions;

        #endregion

        #region SearchExpressions

        #region SortExpressionColumnNames

        /// <summary>
        /// Sort columns carry the wfs prefix, so they stay valid only while the search query
        /// aliases WF_Substitute as wfs.
        /// </summary>
        private const string SortSubstituteId = "wfs.[SubstituteId]";
        private const string SortStartDate = "wfs.[StartDate]";
        private const string SortEndDate = "wfs.[EndDate]";
        private const string SortIsActive = "wfs.[IsActive]";
        private const string SortSecTitle = "wfs.[SecTitle]";

        #endregion

        #region ColumnNames

        /// <summary>
        /// Bracketed column names of WF_Substitute, used on the left of AS in the select list and
        /// in the OUTPUT clause of the insert.
        /// </summary>
        private const string SubstituteId = "[SubstituteId]";
        private const string ManagerEmpNo = "[ManagerEmp_No]";
        private const string SubstituteEmpNo = "[SubstituteEmp_No]";
        private const string StartDate = "[StartDate]";
        private const string EndDate = "[EndDate]";
        private const string IsActive = "[IsActive]";
        private const string InsertByAdmin = "[InsertByAdmin]";
        private const string SecNo = "[SecNo]";
        private const string SecTitle = "[SecTitle]";
        private const string EnColumnName = "[En]";

        #endregion

        #region DtoNames

        private const string SubstituteIdDtoName = "SubstituteId";
        private const string ManagerEmpNoDtoName = "ManagerEmp_No";
        private const string SubstituteEmpNoDtoName = "SubstituteEmp_No";
        private const string StartDateDtoName = "StartDate";
        private const string EndDateDtoName = "EndDate";
        private const string IsActiveDtoName = "IsActive";
        private const string InsertByAdminDtoName = "InsertByAdmin";
        private const string SecNoDtoName = "SecNo";
        private const string SecTitleDtoName = "SecTitle";
        private const string EnDtoName = "En";
        private const string ManagerFullNameDtoName = "ManagerFullName";
        private const string SubstituteFullNameDtoName = "SubstituteFullName";
        private const string EmployeeFullNameDtoName = "EmployeeFullName";

        #endregion

        #region Select

        /// <summary>
        /// Each entry reads like "[SubstituteId] AS SubstituteId"; the columns are not qualified,
        /// so each name must be unambiguous across WF_Substitute and the three joined Employee
        /// tables.
        /// </summary>
        private const string SubstituteIdText = SubstituteId + " AS " + SubstituteIdDtoName;
        private const string ManagerEmpNoText = ManagerEmpNo + " AS " + ManagerEmpNoDtoName;
        private const string SubstituteEmpNoText = SubstituteEmpNo + " AS " + SubstituteEmpNoDtoName;
        private const string StartDateText = StartDate + " AS " + StartDateDtoName;
        private const string EndDateText = EndDate + " AS " + EndDateDtoName;
        private const string IsActiveText = IsActive + " AS " + IsActiveDtoName;
        private const string InsertByAdminText = InsertByAdmin + " AS " + InsertByAdminDtoName;
        private const string SecNoText = SecNo + " AS " + SecNoDtoName;
        private const string SecTitleText = SecTitle + " AS " + SecTitleDtoName;
        private const string EnText = EnColumnName + " AS " + EnDtoName;

        #endregion

        #region Select Statements

        /// <summary>
        /// Employee is joined three times, so each join needs its own alias: e1 for the manager, e2
        /// for the substitute and e3 for the employee in the En column.
        /// </summary>
        private const string EmpTableManagerAlias = "e1";
        private const string EmpTableSubsAlias = "e2";
        private const string EmpTableEmployeeAlias = "e3";
        private const string EmpTableManager = "Employee AS " + EmpTableManagerAlias;
        private const string EmpTableSubs = "Employee AS " + EmpTableSubsAlias;
        private const string EmpTableEmployee = "Employee AS " + EmpTableEmployeeAlias;
        /// <summary>
        /// CONCAT in SQL Server treats NULL as an empty string, so when a LEFT JOIN finds no
        /// employee the full name comes back as a single space rather than NULL.
        /// </summary>
        private const string ManagerFullName = "CONCAT(" + EmpTableManagerAlias + ".Name, ' ', " + EmpTableManagerAlias + ".Family)";
        private const string ManagerFullNameWithAlias = ManagerFullName + " AS " + ManagerFullNameDtoName;
        private const string SubsFullName = "CONCAT(" + EmpTableSubsAlias + ".Name, ' ', " + EmpTableSubsAlias + ".Family)";
        private const string SubsFullNameWithAlias = SubsFullName + " AS " + SubstituteFullNameDtoName;
        private const string EmpFullName = "CONCAT(" + EmpTableEmployeeAlias + ".Name, ' ', " + EmpTableEmployeeAlias + ".Family)";
        private const string EmpFullNameWithAlias = EmpFullName + " AS " + EmployeeFullNameDtoName;

        #endregion

        #region Tables

        /// <summary>
        /// This alias must match the prefix of the Sort constants and the tableAlias that Search
        /// passes to GenerateSearchExpression.
        /// </summary>
        private const string SubstituteTable = "WF_Substitute";
        private const string SubstituteTableAlise = "wfs";
        private const string SubstituteTableText = SubstituteTable + " AS " + SubstituteTableAlise;

        #endregion

        #endregion

        #region SearchQuery

        /// <summary>
        /// WHERE 1 = 1 lets every generated condition begin with AND. {0} takes the search
        /// conditions and {1} the sort statement, each on its own line so the trailing -- text only
        /// labels it. The LEFT JOINs keep substitute rows whose employee numbers have no Employee
        /// row.
        /// </summary>
        private readonly string _searchQuery = " SELECT" + @"
 " + SubstituteIdText + @"
," + ManagerEmpNoText + @"
," + SubstituteEmpNoText + @"
," + StartDateText + @"
," + EndDateText + @"
," + IsActiveText + @"
," + InsertByAdminText + @"
," + SecNoText + @"
," + SecTitleText + @"
," + EnText + @"
," + ManagerFullNameWithAlias + @"
," + SubsFullNameWithAlias + @"
," + EmpFullNameWithAlias + @"
FROM " + SubstituteTableText + @"
LEFT JOIN " + EmpTableManager + " ON " + EmpTableManagerAlias + ".Emp_No = " + SubstituteTableAlise + ".[" + ManagerEmpNoDtoName + @"]
LEFT JOIN " + EmpTableSubs + " ON " + EmpTableSubsAlias + ".Emp_No = " + SubstituteTableAlise + ".[" + SubstituteEmpNoDtoName + @"]
LEFT JOIN " + EmpTableEmployee + " ON " + EmpTableEmployeeAlias + ".Emp_No = " + SubstituteTableAlise + ".[" + EnDtoName + @"]
 WHERE  1 = 1
 {0} -- Search
 {1} -- Order By";

        #endregion

        #region InsertQuery

        /// <summary>
        /// OUTPUT INSERTED returns the identity value of the new row as a one-row result, which
        /// Insert reads with ExecuteScalar; SubstituteId itself is not in the column list.
        /// </summary>
        private readonly string _insertQuery = @"INSERT INTO WF_Substitute
([ManagerEmp_No]
,[SubstituteEmp_No]
,[StartDate]
,[EndDate]
,[IsActive]
,[InsertByAdmin]
,[SecNo]
,[SecTitle]
,[En]) OUTPUT INSERTED. " + SubstituteId + @"
VALUES
(@" + ManagerEmpNoDtoName + @"
,@" + SubstituteEmpNoDtoName + @"
,@" + StartDateDtoName + @"
,@" + EndDateDtoName + @"
,@" + IsActiveDtoName + @"
,@" + InsertByAdminDtoName + @"
,@" + SecNoDtoName + @"
,@" + SecTitleDtoName + @"
,@" + EnDtoName + ")";

        #endregion

        #region UpdateQuery

        /// <summary>
        /// Overwrites all nine data columns of the row whose SubstituteId matches, so every DTO
        /// property is written, including nulls or defaults the caller left unset.
        /// </summary>
        private readonly string _updateQuery = @"UPDATE WF_Substitute SET 
[ManagerEmp_No] = @" + ManagerEmpNoDtoName + @",
[SubstituteEmp_No] = @" + SubstituteEmpNoDtoName + @",
[StartDate] = @" + StartDateDtoName + @",
[EndDate] = @" + EndDateDtoName + @",
[IsActive] = @" + IsActiveDtoName + @",
[InsertByAdmin] = @" + InsertByAdminDtoName + @",
[SecNo] = @" + SecNoDtoName + @",
[SecTitle] = @" + SecTitleDtoName + @",
[En] = @" + EnDtoName + @" 
WHERE [" + SubstituteIdDtoName + "] = @" + SubstituteIdDtoName;

        #endregion

        #region DeleteQuery

        /// <summary>
        /// Bound from an anonymous object in Delete whose property must keep the name SubstituteId
        /// to match this parameter.
        /// </summary>
        private readonly string _deleteQuery = "DELETE FROM WF_Substitute WHERE [" + SubstituteIdDtoName + "] = @" + SubstituteIdDtoName;

        #endregion

        #region Constructor

        /// <summary>
        /// WorkflowSubstituteBusinessObject StaticConstructor
        /// </summary>
        static WorkflowSubstituteBusinessObject()
        {
            // Each enumeration value is added once; a repeated key would make Add throw and fail
            // the type initializer.
            Dictionary<SubstituteSortEnumeration, string> map = new Dictionary<SubstituteSortEnumeration, string>();

            map.Add(SubstituteSortEnumeration.SubstituteId, SortSubstituteId);
            map.Add(SubstituteSortEnumeration.StartDate, SortStartDate);
            map.Add(SubstituteSortEnumeration.EndDate, SortEndDate);
            map.Add(SubstituteSortEnumeration.IsActive, SortIsActive);
            map.Add(SubstituteSortEnumeration.SecTitle, SortSecTitle);

            sortExpressions = map;
        }

        /// <summary>
        /// WorkflowSubstituteBusinessObject Constructor
        /// </summary>
        /// <param name="connection"> </param>
        public WorkflowSubstituteBusinessObject(SqlConnection connection)
            : base(connection)
        {
        }

        #endregion

        #region Methods

        #region Exists

        /// <summary>
        /// IsExistActiveSubstitute
        /// </summary>
        /// <param name="managerEmpNo"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="substituteId"></param>
        /// <returns></returns>
        public bool IsExistActiveSubstitute(long managerEmpNo, DateTime startDate, DateTime endDate, int substituteId)
        {
            // Returns true when at least one active row of the manager passes the date condition
            // below.
            OpenConnection();

            // {1} receives endDate and {2} startDate, both cut to the date part by the yyyy-MM-dd
            // format. The row's EndDate is paired with the requested end, and the requested start
            // with the row's StartDate. Casting each result to FLOAT turns it into a number of
            // days, so the difference can be compared with zero.
            const string query = @" SELECT 1
                            FROM   WF_Substitute s
                            WHERE  IsActive = 1
                                   AND s.ManagerEmp_No = {0}
                                   AND CAST(dbo.MinDate(s.EndDate, '{1:yyyy-MM-dd}') AS FLOAT) - CAST(dbo.MaxDate('{2:yyyy-MM-dd}', s.StartDate) AS FLOAT) 
                                       >= 0
                                   {3}";

            // A positive substituteId leaves that row out of the check, e.g. 12 adds "AND
            // s.SubstituteId NOT IN (12)"; zero or a negative id checks every active row of the
            // manager.
            string extQuery = string.Format(query, managerEmpNo, endDate, startDate,
                substituteId > 0 ? string.Format("AND s.{0} NOT IN ({1})", SubstituteIdDtoName, substituteId) : string.Empty);

            // The query below runs after the connection is closed; Dapper opens a closed
            // connection for the call and closes it again afterwards.
            Connection.Close();

            // Each returned row is a constant 1, so any match makes the collection non-empty and
            // the result true.
            return CollectionHelper.IsCollectionNotNullOrEmpty
                (Connection.Query<int>(extQuery, commandType: CommandType.Text));
        }

        #endregion

        #region Search

        /// <summary>
        /// Search
        /// </summary>
        public List<DtoSubstitute> Search(PagingData<SubstituteFilter, SubstituteSortEnumeration> searchInfo)
        {
            // A missing paging object becomes a default one. If its filter is null,
            // GenerateSearchExpression returns an empty string and inactive rows are returned too.
            if (searchInfo == null)
            {
                searchInfo = new PagingData<SubstituteFilter, SubstituteSortEnumeration>();
            }

            // The filter object is also passed as the Dapper parameter object, so @SecTitleLike in the
            // search text is bound from filter.SecTitleLike.
            string query = string.Format(_searchQuery, GenerateSearchExpression(searchInfo.Filter, SubstituteTableAlise),
                searchInfo.GetSortStatement(sortExpressions, ""));

            // Rows are read unbuffered and collected by ToList before returning, so the reader is
            // fully consumed within this call.
            return Connection.Query<DtoSubstitute>(query, searchInfo.Filter, commandType: CommandType.Text, buffered: false,
                commandTimeout: CommandTimeout).ToList();
        }

        #endregion

        #region Insert

        /// <summary>
        /// Insert
        /// </summary>
        public DtoSubstitute Insert(DtoSubstitute substitute)
        {
            // The DTO's properties bind the nine insert parameters; the scalar read back is the
            // SubstituteId from the OUTPUT clause.
            int substituteId = Connection.ExecuteScalar<int>(_insertQuery, substitute, commandType: CommandType.Text, commandTimeout: CommandTimeout);

            // The passed object is changed in place and returned, so callers holding it also see
            // the new id.
            substitute.SubstituteId = substituteId;

            return substitute;
        }

        #endregion

        #region Update

        /// <summary>
        /// Update
        /// </summary>
        public bool Update(DtoSubstitute substitute)
        {
            // True when at least one row changed; false means no row had the DTO's SubstituteId.
            return Connection.Execute(_updateQuery, substitute, commandType: CommandType.Text, commandTimeout: CommandTimeout) > 0;
        }

        #endregion

        #region Delete

        /// <summary>
        /// Delete
        /// </summary>
        public bool Delete(int id)
        {
            // True when at least one row was deleted, false when none had that id.
            return Connection.Execute(_deleteQuery, new { SubstituteId = id }, commandType: CommandType.Text, commandTimeout: CommandTimeout) > 0;
        }

        #endregion

        #region GetSubsetSections

        /// <summary>
        /// GetSubsetSections
        /// </summary>
        public List<DtoSectionSubstitute> GetSubsetSections(double empNo)
        {
            // empNo is passed as Dapper's parameter object and the command runs as text.
            IEnumerable<DtoSectionSubstitute> result =
                Connection.Query<DtoSectionSubstitute>("WF_EMPLOYEE_GetSubstitute", empNo, commandType: CommandType.Text, commandTimeout: CommandTimeout);

            // Only rows whose CanSetAsWorkflow equals 1 are kept, filtered in memory after all
            // rows are read.
            return result.Where(x => x.CanSetAsWorkflow == 1).ToList();
        }

        #endregion

        #region GenerateSearchExpression

        /// <summary>
        /// GenerateSearchExpression
        /// </summary>
        private string GenerateSearchExpression(SubstituteFilter filter, string tableAlias)
        {
            // Dates are written down to the second, so the equality filters below match only
            // stored values with exactly that time of day.
            const string sqlDateFormat = "yyyy-MM-dd HH:mm:ss";

            // The active-row condition goes first so each non-null filter adds to it; it is
            // dropped along with everything else when filter is null.
            StringBuilder stringBuilder = new StringBuilder("AND " + tableAlias + ".[IsActive] = 1");

            if (filter == null)
            {
                return string.Empty;
            }

            // Null or empty lists add no condition. Each id is turned into text with ToString and
            // joined by commas, e.g. ids 3 and 7 give "AND wfs.[SubstituteId] IN (3, 7)".
            if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids))
            {
                string param = String.Join(", ", filter.Ids.Select(i => i.ToString()));

                stringBuilder.Append(string.Concat(new[]
                                     {
                                         "AND ", tableAlias, ".[" + SubstituteIdDtoName + "] IN (", param, ")"
                                     }));
            }

            // Manager numbers follow the same pattern against the ManagerEmp_No column.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.ManagerEmpNos))
            {
                string param = String.Join(", ", filter.ManagerEmpNos.Select(i => i.ToString()));

                stringBuilder.Append(string.Concat(new[]
                                     {
                                         "AND ", tableAlias, ".[" + ManagerEmpNoDtoName + "] IN (", param, ")"
                                     }));
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.SubstituteEmpNos))
            {
                string param = String.Join(", ", filter.SubstituteEmpNos.Select(i => i.ToString()));

                stringBuilder.Append(string.Concat(new[]
                                     {
                                         "AND ", tableAlias, ".[" + SubstituteEmpNoDtoName + "] IN (", param, ")"
                                     }));
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.SecNos))
            {
                string param = String.Join(", ", filter.SecNos.Select(i => i.ToString()));

                stringBuilder.Append(string.Concat(new[]
                                     {
                                         "AND ", tableAlias, ".[" + SecNoDtoName + "] IN (", param, ")"
                                     }));
            }

            // EmpNos filter the En column, the same column the e3 employee join uses.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EmpNos))
            {
                string param = String.Join(", ", filter.EmpNos.Select(i => i.ToString()));

                stringBuilder.Append(string.Concat(new[]
                                     {
                                         "AND ", tableAlias, ".[" + EnDtoName + "] IN (", param, ")"
                                     }));
            }

            if (filter.StartDateFrom != null)
            {
                // StartDateFrom is a lower bound (>=). Dates are written with the invariant culture in
                // a fixed pattern, so the text does not depend on the server thread's culture.
                stringBuilder.Append("AND " + tableAlias + ".[" + StartDateDtoName + "] >= '" + filter.StartDateFrom.Value.ToString(sqlDateFormat, CultureInfo.InvariantCulture) + "'");
            }

            if (filter.StartDateEqual != null)
            {
                stringBuilder.Append("AND " + tableAlias + ".[" + StartDateDtoName + "] = '" + filter.StartDateEqual.Value.ToString(sqlDateFormat, CultureInfo.InvariantCulture) + "'");
            }

            if (filter.StartDateTo != null)
            {
                // StartDateTo adds an upper bound (<=) on StartDate, the opposite direction
                // from StartDate.
                stringBuilder.Append("AND " + tableAlias + ".[" + StartDateDtoName + "] <= '" + filter.StartDateTo.Value.ToString(sqlDateFormat, CultureInfo.InvariantCulture) + "'");
            }

            if (filter.EndDateFrom != null)
            {
                // EndDateFrom is a lower bound (>=) on EndDate.
                stringBuilder.Append("AND " + tableAlias + ".[" + EndDateDtoName + "] >= '" + filter.EndDateFrom.Value.ToString(sqlDateFormat, CultureInfo.InvariantCulture) + "'");
            }

            if (filter.EndDateEqual != null)
            {
                stringBuilder.Append("AND " + tableAlias + ".[" + EndDateDtoName + "] = '" + filter.EndDateEqual.Value.ToString(sqlDateFormat, CultureInfo.InvariantCulture) + "'");
            }

            if (filter.EndDateTo != null)
            {
                // EndDateTo is an upper bound (<=) on EndDate.
                stringBuilder.Append("AND " + tableAlias + ".[" + EndDateDtoName + "] <= '" + filter.EndDateTo.Value.ToString(sqlDateFormat, CultureInfo.InvariantCulture) + "'");
            }

            // Whitespace-only titles add no condition. The value itself is bound through the
            // @SecTitleLike parameter and wrapped with % on both sides, so it matches anywhere in the
            // column.
            if (!string.IsNullOrWhiteSpace(filter.SecTitleLike))
            {
                // nameof keeps the parameter name equal to the filter property, which Search
                // passes as the parameter object; the condition tests the [NId] column.
                stringBuilder.Append("AND " + tableAlias + ".[NId] LIKE N'%' + @" + nameof(filter.SecTitleLike) + " + N'%'");
            }

            // The returned text goes as it is into the {0} placeholder of the search query.
            return stringBuilder.ToString();
        }

        #endregion GenerateSearchExpression

        #endregion
    }
}
