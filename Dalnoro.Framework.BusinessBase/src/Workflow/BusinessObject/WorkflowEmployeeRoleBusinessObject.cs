/*
 * Stores and reads workflow employee-role rows in WF_EmployeeRole and the link tables that tie
 * each role row to employees (WF_EmpRoleEmployee), sections (WF_EmpRoleSection) and actions
 * (WF_EmpRoleAction), running SQL through Dapper on the connection given to the base class. Search
 * and Delete share BuildFilterClause, which turns a filter into AND conditions with Dapper
 * parameter names whose values come from the same filter object. Add and Update both end in
 * LogRoleManagement, which re-reads the row by Id and, if it exists, rewrites its action links
 * and, for the LimitManager role, its limit-manager rows. DeleteWithOtherRelatedObjects clears the
 * three link tables before removing the role row itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    /// <summary>
    /// Each method runs its own command on the shared Connection using the base class's
    /// CommandTimeout, except where a null timeout is passed. No method opens a transaction, so a
    /// multi-step method that fails part way leaves the earlier steps applied.
    /// </summary>
    public class WorkflowEmployeeRoleBusinessObject : SharedBaseBusinessObject
    {
        #region Constructor
        /// <summary>
        /// The connection is handed to the base class, which exposes it as Connection to every
        /// query in this class.
        /// </summary>
        public WorkflowEmployeeRoleBusinessObject(SqlConnection connection) : base(connection)
        {
        }

        #endregion

        #region Attributes

        #region Definitions
        /// <summary>
        /// Column names as they come back from the search query, visible across the assembly.
        /// </summary>
        internal const string IdField = "Id";
        internal const string EmpNoField = "Emp_No";
        internal const string RoleIdField = "RoleId";
        internal const string AccessDomainField = "AccessDomain";
        internal const string StartDateField = "StartDate";
        internal const string EndDateField = "EndDate";
        internal const string ShowRequestField = "ShowRequest";
        internal const string ShowReviewField = "ShowReview";
        internal const string LimitDaysField = "LimitDays";
        internal const string JustShiftField = "JustShift";
        internal const string ShowOversField = "ShowOvers";
        internal const string SetNiabatiField = "SetNiabati";
        internal const string SetConfermentField = "SetConferment";
        internal const string SetSubstituteField = "SetSubstitute";
        internal const string PrintAccessField = "PrintAccess";
        internal const string FullNameField = "FullName";
        internal const string SecNoField = "SecNo";
        internal const string SectionTitleField = "SectionTitle";

        /// <summary>
        /// Select fragments pairing each column with its alias. Emp_No is qualified with wgev
        /// because both WF_EmployeeRole and WF_GetEmployee_VI have that column, and SQL Server
        /// rejects an unqualified reference that matches two joined tables.
        /// </summary>
        internal const string IdSelect = "[Id] AS Id";
        internal const string EmpNoSelect = "wgev.[Emp_No] AS Emp_No";
        internal const string RoleIdSelect = "[RoleId] AS RoleId";
        internal const string AccessDomainSelect = "[AccessDomain] AS AccessDomain";
        internal const string StartDateSelect = "[StartDate] AS StartDate";
        internal const string EndDateSelect = "[EndDate] AS EndDate";
        internal const string ShowRequestSelect = "[ShowRequest] AS ShowRequest";
        internal const string ShowReviewSelect = "[ShowReview] AS ShowReview";
        internal const string LimitDaysSelect = "[LimitDays] AS LimitDays";
        internal const string JustShiftSelect = "[JustShift] AS JustShift";
        internal const string ShowOversSelect = "[ShowOvers] AS ShowOvers";
        internal const string SetNiabatiSelect = "[SetNiabati] AS SetNiabati";
        internal const string SetConfermentSelect = "[SetConferment] AS SetConferment";
        internal const string SetSubstituteSelect = "[SetSubstitute] AS SetSubstitute";
        internal const string PrintAccessSelect = "[PrintAccess] AS PrintAccess";
        internal const string SecNoSelect = "[Sec_No] AS SecNo";
        internal const string SectionTitleSelect = "[Title] AS SectionTitle";

        /// <summary>
        /// A static field rather than a const, so the SearchQuery initializer reads its value each
        /// time an instance is constructed.
        /// </summary>
        internal static string FullNameSelectClause = "FullName AS FullName";
        #endregion

        #region sqlQueries

        /// <summary>
        /// Placeholder {0} takes the text from BuildFilterClause and {1} an ORDER BY. WHERE 1 = 1
        /// lets every appended condition start with AND, and an empty {0} leaves the WHERE valid.
        /// The trailing SQL comments come after each placeholder on the same line, so the inserted
        /// text still runs.
        /// </summary>
        private readonly string SearchQuery =
            @"SELECT  
 [Id] AS Id,
 wgev.[Emp_No] AS Emp_No,
 [RoleId] AS RoleId,
 [AccessDomain] AS AccessDomain,
 [StartDate] AS StartDate,
 [EndDate] AS EndDate,
 [ShowRequest] AS ShowRequest,
 [ShowReview] AS ShowReview,
 [LimitDays] AS LimitDays,
 [JustShift] AS JustShift,
 [ShowOvers] AS ShowOvers,
 [SetNiabati] AS SetNiabati,
 [SetConferment] AS SetConferment,
 [SetSubstitute] AS SetSubstitute,
 [PrintAccess] AS PrintAccess,
 " + FullNameSelectClause + @",
 [Sec_No] AS SecNo,
 [Title] AS SectionTitle
 From WF_EmployeeRole AS wfer
 INNER JOIN WF_GetEmployee_VI AS wgev
 ON wgev.[Emp_No] = wfer.[Emp_No]
 WHERE  1 = 1  
{0}	-- Search			 
{1}	-- Order By			";

        private readonly string UpdateQuery = @"UPDATE WF_EmployeeRole SET  
[Emp_No] =@Emp_No,
[RoleId] =@RoleId,
[AccessDomain] =@AccessDomain,
[StartDate] =@StartDate,
[EndDate] =@EndDate,
[ShowRequest] =@ShowRequest,
[ShowReview] =@ShowReview,
[LimitDays] =@LimitDays,
[JustShift] =@JustShift,
[ShowOvers] =@ShowOvers,
[SetNiabati] =@SetNiabati,
[SetConferment] =@SetConferment,
[SetSubstitute] =@SetSubstitute,
[PrintAccess] =@PrintAccess WHERE [Id] =@Id";

        /// <summary>
        /// The wfer alias matches the alias Delete passes to BuildFilterClause, so the generated
        /// conditions resolve against this table.
        /// </summary>
        private readonly string DeleteQuery = @"DELETE wfer FROM WF_EmployeeRole AS wfer WHERE 1 = 1 {0} --Search";

        /// <summary>
        /// OUTPUT INSERTED.[Id] returns the new identity value as a one-row, one-column result,
        /// which is what ExecuteScalar reads in Add.
        /// </summary>
        private readonly string InsertQuery = @"INSERT INTO WF_EmployeeRole
([Emp_No],
[RoleId],
[AccessDomain],
[StartDate],
[EndDate],
[ShowRequest],
[ShowReview],
[LimitDays],
[JustShift],
[ShowOvers],
[SetNiabati],
[SetConferment],
[SetSubstitute],
[PrintAccess]
 ) OUTPUT INSERTED. [Id]
 VALUES
 (
  @Emp_No
 , @RoleId
 , @AccessDomain
 , @StartDate
 , @EndDate
 , @ShowRequest
 , @ShowReview
 , @LimitDays
 , @JustShift
 , @ShowOvers
 , @SetNiabati
 , @SetConferment
 , @SetSubstitute
 , @PrintAccess
 )";

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Search employee role by its filter (If the pass parameter is null all items in DB will be fetched)
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<DtoWorkflowEmployeeRole> Search(WorkflowEmployeeRoleFilter filter)
        {
            // The alias "wfer" matches the WF_EmployeeRole alias in SearchQuery.
            var filterQueryString = BuildFilterClause(filter, "wfer");

            // The ORDER BY slot gets an empty string, so row order is left to the server.
            var query = string.Format(SearchQuery,
                filterQueryString,
                string.Empty
                );

            // The filter doubles as the parameter object. Dapper expands a list property used as
            // "IN @Ids" into one parameter per element. With a null filter the clause is empty and
            // every joined row is returned.
            return Connection.Query<DtoWorkflowEmployeeRole>(query, filter, commandTimeout: CommandTimeout,
                commandType: CommandType.Text).ToList();
        }

        /// <summary>
        /// Inserts a new DtoWorkflowEmployeeRole into DB and returns Id of new inserted Datarow.
        /// </summary>
        /// <param name="workflowEmployeeRole"></param>
        /// <returns></returns>
        public DtoWorkflowEmployeeRole Add(DtoWorkflowEmployeeRole workflowEmployeeRole)
        {
            // Inserts only when no row already exists for this employee and role. When one exists,
            // nothing is written and Id keeps whatever the caller set. With Id 0, the Search in
            // LogRoleManagement finds no row, so the links stay untouched and the DTO is returned
            // with Id 0.
            if (Search(new WorkflowEmployeeRoleFilter
            {
                EmployeeNumbers = new List<int> { workflowEmployeeRole.Emp_No },
                RoleIds = new List<int> { workflowEmployeeRole.RoleId }
            }).FirstOrDefault() == null)
            {
                // Reads the identity value produced by the OUTPUT clause of InsertQuery.
                var id = Connection.ExecuteScalar<int>(InsertQuery, workflowEmployeeRole,
                    commandTimeout: CommandTimeout, commandType: CommandType.Text);
                workflowEmployeeRole.Id = id;
            }

            // Runs whether or not a row was inserted; it does nothing unless the DTO's Id matches
            // an existing row.
            LogRoleManagement(workflowEmployeeRole);
            return workflowEmployeeRole;
        }

        /// <summary>
        /// Updates a DtoWorkflowEmployeeRole in DB.
        /// </summary>
        /// <param name="workflowEmployeeRole"></param>
        /// <returns></returns>
        public bool Update(DtoWorkflowEmployeeRole workflowEmployeeRole)
        {
            // True when the Id matched at least one row. The link rewrite below runs either way,
            // but it stops on its own when no row has that Id.
            bool result = Connection.Execute(UpdateQuery, workflowEmployeeRole, commandTimeout: CommandTimeout,
                              commandType: CommandType.Text) > 0;
            LogRoleManagement(workflowEmployeeRole);
            return result;
        }

        /// <summary>
        /// Deletes an EmployeeRole by given filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public bool Delete(WorkflowEmployeeRoleFilter filter)
        {
            // Uses the same alias as DeleteQuery.
            var filterQueryString = BuildFilterClause(filter, "wfer");

            // An empty clause would turn the statement into DELETE ... WHERE 1 = 1 and remove
            // every row, so a null filter or one with no usable criteria returns false without
            // running anything.
            if (string.IsNullOrWhiteSpace(filterQueryString)) return false;

            var query = string.Format(DeleteQuery,
                filterQueryString,
            string.Empty);

            // True when at least one row was removed.
            return Connection.Execute(query, filter, commandTimeout: CommandTimeout,
                commandType: CommandType.Text) > 0;
        }

        /// <summary>
        /// Get role with number of limit manager.
        /// </summary>
        /// <param name="empNo"></param>
        /// <returns></returns>
        public List<DtoWFEmployeeRole> GetWithManagerCount(int empNo)
        {
            // Returns every column of the employee's WF_EmployeeRole rows that are valid today,
            // plus SetManagerCount. The subquery does not refer to the outer row, so every
            // returned row carries the same count. A null StartDate or EndDate becomes GETDATE(),
            // so an open side counts as today, and casting to DATE compares whole days. Example:
            // StartDate null and EndDate yesterday gives "today BETWEEN today AND yesterday",
            // which is false, so the row is dropped. Administrator rows are kept regardless of
            // dates.
            string query = $@"SELECT *,
                                  (
                                      SELECT COUNT(1)
                                      FROM   Sections AS s
                                      WHERE  s.ManagerEmp_No = {empNo}
                                             AND s.WF_SetManager = 1
                                  )                   SetManagerCount
                           FROM   WF_EmployeeRole     wr
                           WHERE  wr.Emp_No = {empNo}
                                  AND (
                                          CAST(GETDATE() AS DATE) BETWEEN CAST(ISNULL(wr.StartDate, GETDATE()) AS DATE) AND CAST(ISNULL(wr.EndDate, GETDATE()) AS DATE)
                                          OR wr.RoleId = {(int)RoleEnumeration.Administrator}
                                      ) ";
            // Positional arguments are param, transaction, buffered and commandTimeout. The
            // timeout is null here, so the provider default applies rather than CommandTimeout.
            return Connection.Query<DtoWFEmployeeRole>(query, null, null, true, null, CommandType.Text).ToList();
        }

        /// <summary>
        /// Get a list of WF_EmployeeRole with manager name (only with specified role).
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<DtoWFEmployeeRole> GetWithManagerName(WorkflowEmployeeRoleFilter filter)
        {
            // At least one role id is needed to build the IN list, so without one an empty list is
            // returned and no query runs.
            if (filter == null || filter.RoleIds.IsCollectionNullOrEmpty())
            {
                return new List<DtoWFEmployeeRole>();
            }

            // Only employees with IsCut = 0 are kept. Role ids are joined with commas, so RoleIds
            // [3, 5] produce "wr.RoleId IN (3,5)".
            var query = "SELECT wr.*,\r\n                                  e.[NAME],\r\n                                  e.FAMILY,\r\n                                  e.SEC_NO\r\n                           FROM   WF_EmployeeRole wr\r\n                                  JOIN Employee e\r\n                                       ON  e.Emp_No = wr.Emp_No\r\n                           WHERE  e.IsCut = 0 \r\n                                  AND wr.RoleId IN ("
                        + string.Join(",", filter.RoleIds)
                        + ")\r\n                                  ";

            // The exclusion is added only for a non-empty list, because "NOT IN ()" is not valid
            // SQL.
            var notInClause = filter.ExcludedEmployeeNumbers.IsCollectionNotNullOrEmpty() ?
                $"AND wr.Emp_No NOT IN ({string.Join(",", filter.ExcludedEmployeeNumbers)})"
                : string.Empty;

            var finalQuery = query + notInClause;

            return Connection.Query<DtoWFEmployeeRole>(finalQuery, null, null, true, null, CommandType.Text).ToList();
        }

        /// <summary>
        /// Delete the employee role with its related entries. [Employee, Section, Action]
        /// </summary>
        /// <param name="empNo"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public bool DeleteWithOtherRelatedObjects(int empNo, RoleEnumeration roleId)
        {
            // When the role is still referenced elsewhere, nothing is deleted and false is
            // returned.
            if (CheckToBeInUsed(empNo, roleId))
            {
                return false;
            }

            // The three link deletes find their rows through a subquery on WF_EmployeeRole, so
            // they must run while the role row still exists. Their results do not affect the
            // return value.
            bool employeeLinksDeleted = DeleteEmpRoleEmployee(empNo, roleId);
            bool sectionLinksDeleted = DeleteEmpRoleSection(empNo, roleId);
            bool actionLinksDeleted = DeleteEmpRoleAction(empNo, roleId);

            // Removes every WF_EmployeeRole row for this employee and role.
            var query = new StringBuilder($"DELETE FROM WF_EmployeeRole WHERE Emp_No = {empNo} AND RoleId = {(int)roleId}");

            // For this role a second DELETE is appended to the same batch. T-SQL accepts
            // consecutive statements without a separator, and Sec_No = -1 limits it to rows with
            // that section number.
            if (roleId == RoleEnumeration.DelegateSectionAuthority)
            {
                query.Append($"DELETE FROM WF_ManagerLimit WHERE ManagerEmp_No = {empNo} and Sec_No = -1");
            }

            // The return value comes from the affected-row count of this batch alone, not from the
            // link deletes above.
            return Connection.Execute(query.ToString(), null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Checks Employee for specified role and action
        /// </summary>
        /// <param name="empNo"></param>
        /// <param name="role"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public bool IsAccess(int empNo, RoleEnumeration role, ActionEnum action)
        {
            // Counts action links joining this action to any of the employee's rows for the role.
            // Start and end dates are not checked here.
            var query = $@"SELECT COUNT(1) cnt
                           FROM   WF_EmpRoleAction wera
                                  JOIN WF_EmployeeRole wer
                                       ON wera.EmployeeRoleId=wer.Id
                           WHERE wer.Emp_No={empNo}
                                 AND wer.RoleId={(int)role}
                                 AND wera.ActionId={(int)action}";

            // COUNT always returns one row, so FirstOrDefault yields the count, and access means
            // at least one link.
            return Connection.Query<int>(query, null, null, true, CommandTimeout, CommandType.Text).FirstOrDefault() > 0;
        }

        /// <summary>
        /// Get the list of employee with specified filter.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<DtoWorkflowEmployeeInfoWithRole> GetListOfEmployees(FreeAndUnfreeEmployeeRoleFilter filter)
        {
            // The role is part of the join condition, so without it there is nothing to match and
            // an empty list is returned.
            if (filter == null || filter.RoleIdEqual == null)
            {
                return new List<DtoWorkflowEmployeeInfoWithRole>();
            }

            // The role test sits in the ON clause, so employees without the role keep a row with
            // NULL role columns instead of being dropped. GetFree true gives "IS  NULL", meaning
            // employees lacking the role. False gives "IS NOT NULL", meaning those who have it,
            // with EmployeeRoleId filled.
            var query = @"SELECT wgev.*,
                                                    wr.Id        EmployeeRoleId
                                             FROM   WF_GetEmployee_VI wgev
                                                    LEFT OUTER JOIN WF_EmployeeRole wr
                                                         ON  wr.Emp_No = wgev.Emp_No
                                                         AND wr.RoleId = " + (int)filter.RoleIdEqual + @"
                                             WHERE  wr.Id IS " + (filter.GetFree ? string.Empty : "NOT") + " NULL";

            // Each optional filter below is appended with a leading AND after the free/taken
            // condition.
            var queryBuilder = new StringBuilder(query);

            //Employee Numbers:
            if (filter.EmpNos.IsCollectionNotNullOrEmpty())
            {
                const string separator = ", ";
                // Employee numbers are written as text and joined with ", ", so [7, 9] gives "IN
                // (7, 9)".
                var values = filter.EmpNos.Select(x => $"{x}");
                var joinedValues = string.Join(separator, values);
                queryBuilder.Append($" AND wgev.Emp_No IN ({joinedValues})");
            }

            if (!string.IsNullOrWhiteSpace(filter.Name))
            {
                // The name is wrapped in % on both sides for a contains match, then passed through
                // ToSqlValue before it goes into the text. The Family, FullName and Title filters
                // follow the same pattern.
                queryBuilder.Append($" AND wgev.Name LIKE {$"%{filter.Name}%".ToSqlValue()}");
            }

            if (!string.IsNullOrWhiteSpace(filter.Family))
            {
                queryBuilder.Append($" AND wgev.Family LIKE {$"%{filter.Family}%".ToSqlValue()}");
            }

            if (!string.IsNullOrWhiteSpace(filter.FullName))
            {
                queryBuilder.Append($" AND wgev.FullName LIKE {$"%{filter.FullName}%".ToSqlValue()}");
            }

            //Section Numbers:
            if (filter.Sec_No.IsCollectionNotNullOrEmpty())
            {
                const string separator = ", ";
                // Section numbers form an IN list the same way as employee numbers.
                var values = filter.Sec_No.Select(x => $"{x}");
                var joinedValues = string.Join(separator, values);
                queryBuilder.Append($" AND wgev.Sec_No IN ({joinedValues})");
            }

            if (!string.IsNullOrWhiteSpace(filter.Title))
            {
                queryBuilder.Append($" AND wgev.Title LIKE {$"%{filter.Title}%".ToSqlValue()}");
            }

            //WF_SpecialKartabl:
            if (filter.WF_SpecialKartablEqual != null)
            {
                // Filters on WF_SpecialKartabl only when a value is given. A null means no filter,
                // not a match on NULL.
                queryBuilder.Append($" AND wgev.WF_SpecialKartabl = {(filter.WF_SpecialKartablEqual).ToSqlValue()}");
            }

            //Manager:
            if (filter.ManagerEmp_No != null)
            {
                // Same rule as above: a null manager number adds no condition.
                queryBuilder.Append($" AND wgev.ManagerEmp_No = {(filter.ManagerEmp_No).ToSqlValue()}");
            }

            // Unlike GetWithManagerCount, this passes CommandTimeout.
            return Connection.Query<DtoWorkflowEmployeeInfoWithRole>(queryBuilder.ToString(), null, null, true, CommandTimeout, CommandType.Text)
                .ToList();
        }

        /// <summary>
        /// Get the list of employees with specified role.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="role"></param>
        /// <returns></returns>
        public List<DtoWorkflowEmployeeInfoWithRole> GetFreeAndUnFreeEmpRoleEmployee(FreeAndUnfreeEmployeeRoleFilter filter, RoleEnumeration role)
        {
            // Without employee-role ids the IN list would be empty, so an empty list is returned
            // and no query runs.
            if (filter == null || filter.EmployeeRoleIds.IsCollectionNullOrEmpty())
            {
                return new List<DtoWorkflowEmployeeInfoWithRole>();
            }

            // The parts are concatenated into a single statement. Free mode lists view employees
            // with no link to any of the given role ids. Taken mode returns one row per link, so
            // an employee linked to two of the ids appears twice.
            var query = new string[]
            {
                @"SELECT wgev .* ,wre.EmployeeRoleId
                                             FROM   WF_GetEmployee_VI wgev
                                                    LEFT OUTER JOIN WF_EmpRoleEmployee wre
                                                         ON  wre.Emp_No = wgev.Emp_No
                                                         AND wre.EmployeeRoleId IN (",
                                            string.Join(",", filter.EmployeeRoleIds),
                                            @")
                                             WHERE  wre.EmployeeRoleId IS",
                                            filter.GetFree ?string.Empty:" NOT",
                                        " NULL"
            }.ToList();

            // string.Concat joins the parts with nothing between them, so each part supplies its
            // own spacing.
            var queryBuilder = new StringBuilder(string.Concat(query));

            if (!string.IsNullOrWhiteSpace(filter.EmpNoLike))
            {
                // Each optional condition starts on a new line with AND, following the IS [NOT]
                // NULL test.
                queryBuilder.Append($"\nAND wgev.Emp_No LIKE {$"%{filter.EmpNoLike}%".ToSqlValue()}");
            }

            if (!string.IsNullOrWhiteSpace(filter.FullName))
            {
                queryBuilder.Append($"\nAND wgev.FullName LIKE {$"%{filter.FullName}%".ToSqlValue()}");
            }

            if (!string.IsNullOrWhiteSpace(filter.Title))
            {
                queryBuilder.Append($"\nAND wgev.Title LIKE {$"%{filter.Title}%".ToSqlValue()}");
            }

            // Only in free mode and only for DelegateSectionAuthority: employees already linked
            // under any WF_EmployeeRole row with RoleId 2 and AccessDomain 1 are left out as well.
            if (filter.GetFree && role == RoleEnumeration.DelegateSectionAuthority)
            {
                // Starts the extra condition on its own line so it does not run into the previous
                // text.
                queryBuilder.AppendLine();

                queryBuilder.Append(@"AND wgev.Emp_No NOT IN (SELECT were1.Emp_No 
                                                           FROM   WF_EmployeeRole AS wer 
                                                                  JOIN WF_EmpRoleEmployee AS were1 
                                                                       ON wer.Id = were1.EmployeeRoleId 
                                                           WHERE wer.RoleId = 2 
                                                                 AND wer.AccessDomain = 1)");
            }

            return Connection.Query<DtoWorkflowEmployeeInfoWithRole>(queryBuilder.ToString(), null, null, true, CommandTimeout, CommandType.Text)
                .ToList();
        }

        /// <summary>
        /// Insert a list of Employees in WF_EmpRoleEmployee Table.
        /// </summary>
        /// <param name="keyPairValues"></param>
        /// <returns></returns>
        public bool InsertEmpRoleEmployee(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            // An empty or null list returns false before any delete or insert.
            if (keyPairValues.IsCollectionNullOrEmpty()) return false;

            // Removing exactly these pairs first means re-adding an existing pair does not leave
            // two copies. A pair listed twice in the input is still inserted twice.
            var deleteResult = DeleteEmpRoleEmployee(keyPairValues);

            // A single multi-row INSERT where Key is EmployeeRoleId and Value is Emp_No. SQL
            // Server accepts at most 1000 rows in one VALUES list.
            var query = new StringBuilder("INSERT INTO WF_EmpRoleEmployee(EmployeeRoleId, Emp_No) VALUES");

            foreach (var item in keyPairValues)
            {
                query.Append($" ({item.Key}, {item.Value}),");
            }

            // Setting Length cuts the builder back, dropping the last comma. " (5, 10), (5, 11),"
            // becomes " (5, 10), (5, 11)".
            query.Length = query.ToString().TrimEnd(',').Length;

            // True when at least one row was inserted.
            return Connection.Execute(query.ToString(), null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Delete a list of Employees in WF_EmpRoleEmployee Table.
        /// </summary>
        /// <param name="empNo"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public bool DeleteEmpRoleEmployee(int empNo, RoleEnumeration roleId)
        {
            // Removes employee links for every WF_EmployeeRole row matching this employee and
            // role, not for one role row.
            var query = $"DELETE FROM WF_EmpRoleEmployee WHERE EmployeeRoleId IN (SELECT wr.Id FROM WF_EmployeeRole wr WHERE wr.Emp_No = {empNo} AND wr.RoleId = {(int)roleId})";

            return Connection.Execute(query, null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Delete a list of Employees in WF_EmpRoleEmployee Table.
        /// </summary>
        /// <param name="keyPairValues">item.Key=EmployeeRoleId, item.Value=EmployeeNumber.</param>
        /// <returns></returns>
        public bool DeleteEmpRoleEmployee(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            // An empty list returns false, which also keeps the statement from ending at a bare
            // WHERE.
            if (keyPairValues.IsCollectionNullOrEmpty()) return false;

            // Each pair becomes "(EmployeeRoleId = Key AND Emp_No = Value)", and the pairs are
            // joined with OR.
            var query = new StringBuilder("DELETE FROM WF_EmpRoleEmployee WHERE");

            foreach (var item in keyPairValues)
            {
                query.Append($" (EmployeeRoleId = {item.Key} AND Emp_No = {item.Value}) OR");
            }

            // Cuts the trailing OR left by the loop by shortening the builder to the trimmed
            // text's length.
            query.Length = query.ToString().TrimEnd("OR").Length;

            return Connection.Execute(query.ToString(), null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Get the list of authorized section for employee with optional Role.
        /// </summary>
        /// <param name="empNo"></param>
        /// <param name="role"></param>
        /// <returns></returns>
        public List<DtoSection> AuthorizedSectionForEmployee(long empNo, RoleEnumeration? role = null)
        {
            // {0} is the employee number and {1} an optional role condition, both placed inside
            // the subquery that picks the employee's role rows.
            string query = @"SELECT s.*
                           FROM   WF_EmpRoleSection AS wers
                                  JOIN Sections     AS s 
                                       ON s.Sec_No = wers.Sec_No
                           WHERE wers.EmployeeRoleId IN (SELECT wer.Id 
                                                         FROM   WF_EmployeeRole AS wer 
                                                         WHERE  wer.Emp_No = {0}
                                      {1})";

            // With no role given, sections linked through any of the employee's roles are
            // returned. A section linked through two roles appears twice.
            var roleCondition = role != null ? $" AND wer.RoleId={(int)role}" : "";

            var resultingQuery = string.Format(query, empNo, roleCondition);

            return Connection.Query<DtoSection>(resultingQuery, null, null, true, CommandTimeout, CommandType.Text)
                .ToList();
        }

        /// <summary>
        /// Get the list of Sections with specified role.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="role"></param>
        /// <returns></returns>
        public List<DtoSection> GetFreeAndUnFreeEmpRoleSection(FreeAndUnfreeSectionRoleFilter filter, RoleEnumeration role)
        {
            // Without employee-role ids the IN list would be empty, so an empty list is returned
            // and no query runs.
            if (filter == null || filter.EmployeeRoleIds.IsCollectionNullOrEmpty())
            {
                return new List<DtoSection>();
            }

            // Same free/taken pattern as the employee version, against Sections and
            // WF_EmpRoleSection. Taken mode returns one row per link.
            var query = new string[]
            {
                @"SELECT s.* ,wrs.EmployeeRoleId
                                             FROM   Sections s 
                                                    LEFT OUTER JOIN WF_EmpRoleSection wrs 
                                                         ON  wrs.Sec_No = s.Sec_No 
                                                         AND wrs.EmployeeRoleId IN (",
                                                        string.Join(",", filter.EmployeeRoleIds),
                                                        @")
                                             WHERE  wrs.EmployeeRoleId IS ",
                                                        filter.GetFree ? string.Empty : "NOT",
                                                        " NULL"
            }.ToList();

            var queryBuilder = new StringBuilder(string.Concat(query));

            if (!string.IsNullOrWhiteSpace(filter.SecNoLike))
            {
                // Sec_No is matched with LIKE on the wrapped value, so "12" also matches sections
                // such as 112 or 120.
                queryBuilder.Append($"\nAND s.Sec_No LIKE {$"%{filter.SecNoLike}%".ToSqlValue()}");
            }

            if (!string.IsNullOrWhiteSpace(filter.Title))
            {
                queryBuilder.Append($"\nAND s.Title LIKE {$"%{filter.Title}%".ToSqlValue()}");
            }

            // Only in free mode and only for DelegateSectionAuthority: sections already linked
            // under any role row with RoleId 2 and AccessDomain 0 are left out as well.
            if (filter.GetFree && role == RoleEnumeration.DelegateSectionAuthority)
            {
                queryBuilder.AppendLine();

                queryBuilder.Append(@"AND s.Sec_No NOT IN (SELECT wers.Sec_No 
                                                         FROM   WF_EmployeeRole AS wer 
                                                                JOIN WF_EmpRoleSection AS wers 
                                                                     ON wer.Id = wers.EmployeeRoleId
                                                                WHERE wer.RoleId = 2 
                                                                      AND wer.AccessDomain = 0)");
            }

            return Connection.Query<DtoSection>(queryBuilder.ToString(), null, null, true, CommandTimeout, CommandType.Text)
                .ToList();
        }

        /// <summary>
        /// Insert a list of Sections in WF_EmpRoleSection Table.
        /// </summary>
        /// <param name="keyPairValues"></param>
        /// <returns></returns>
        public bool InsertEmpRoleSection(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            if (keyPairValues.IsCollectionNullOrEmpty()) return false;

            // Deletes these exact pairs first so reinsertion does not duplicate them. Key is
            // EmployeeRoleId and Value is Sec_No.
            var deleteResult = DeleteEmpRoleSection(keyPairValues);

            var query = new StringBuilder("INSERT INTO WF_EmpRoleSection(EmployeeRoleId, Sec_No) VALUES");

            foreach (var item in keyPairValues)
            {
                query.Append($" ({item.Key}, {item.Value}),");
            }

            // Drops the trailing comma left by the loop.
            query.Length = query.ToString().TrimEnd(',').Length;

            return Connection.Execute(query.ToString(), null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Delete a list of Sections in WF_EmpRoleSection Table.
        /// </summary>
        /// <param name="empNo"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public bool DeleteEmpRoleSection(int empNo, RoleEnumeration roleId)
        {
            // Removes section links for every role row of this employee and role.
            var query = $"DELETE FROM WF_EmpRoleSection WHERE EmployeeRoleId IN (SELECT wr.Id FROM WF_EmployeeRole wr WHERE wr.Emp_No = {empNo} AND wr.RoleId = {(int)roleId})";

            return Connection.Execute(query, null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Delete a list of Section in WF_EmpRoleSection Table.
        /// </summary>
        /// <param name="keyPairValues">item.Key=EmployeeRoleId, item.Value=Section Number.</param>
        /// <returns></returns>
        public bool DeleteEmpRoleSection(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            // An empty list returns false instead of running a DELETE with a bare WHERE.
            if (keyPairValues.IsCollectionNullOrEmpty()) return false;

            var query = new StringBuilder("DELETE FROM WF_EmpRoleSection WHERE");

            foreach (var item in keyPairValues)
            {
                query.Append($" (EmployeeRoleId = {item.Key} AND Sec_No = {item.Value}) OR");
            }

            // Removes the OR appended after the last pair.
            query.Length = query.ToString().TrimEnd("OR").Length;

            return Connection.Execute(query.ToString(), null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Get the list of action for a specified Employee Role.
        /// </summary>
        /// <param name="employeeRoleId"></param>
        /// <param name="isShowAll">If is not specified or is true, the list of all actions will be returned 
        /// even if the link between action and employee role does not exist. Otherwise only actions have saved
        /// in DB will be fetched.</param>
        /// <returns></returns>
        public List<DtoWorkflowAction> GetActionInfo(int employeeRoleId, bool isShowAll = true)
        {
            // Lists actions with IsShow = 1 whose active cards use at least one card type with
            // IsPermission set. IsSelected is 1 when the action is linked to the given role row.
            // An action with no active cards makes SUM return NULL, and "NULL > 0" is not true, so
            // that action is left out.
            var query = @"SELECT wa.ActionId,
                                  wa.Fdesc,
                                  CASE
                                       WHEN wra.EmployeeRoleId IS NULL THEN 0
                                       ELSE 1
                                  END IsSelected
                           FROM   WF_Action wa
                                  LEFT OUTER JOIN WF_EmpRoleAction wra
                                       ON  wra.ActionId = wa.ActionId 
                                       AND wra.EmployeeRoleId = {0}
                           WHERE wa.IsShow=1
                                 AND (
                                         SELECT SUM(CAST(wct.IsPermission AS TINYINT)) 
                                         FROM   WF_CardType AS wct
                                         WHERE  wct.CardTypeCode IN (SELECT DISTINCT wc.WF_CardType
                                                                     FROM   WF_Cards AS wc
                                                                     WHERE  wc.WF_ActionID = wa.ActionId
                                                                            AND wc.Sys_Active = 1)
                                     ) > 0 {1}";

            // With isShowAll false, only actions already linked to the role row remain.
            var resultingQuery = string.Format(query, employeeRoleId, isShowAll ? "" : "AND wra.EmployeeRoleId IS NOT NULL");

            return Connection.Query<DtoWorkflowAction>(resultingQuery, null, null, true, CommandTimeout, CommandType.Text)
                .ToList();
        }

        /// <summary>
        /// Insert a list of Actions in WF_EmpRoleAction Table.
        /// </summary>
        /// <param name="actionId"></param>
        /// <param name="employeeRoleId"></param>
        /// <returns></returns>
        public bool InsertEmpRoleAction(int actionId, int employeeRoleId)
        {
            // Adds one link without checking for an existing one, so callers clear links first, as
            // LogRoleManagement does.
            var query = $"INSERT INTO WF_EmpRoleAction(ActionId, EmployeeRoleId) VALUES ({actionId}, {employeeRoleId})";

            return Connection.Execute(query, null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Delete a list of Actions in WF_EmpRoleAction Table.
        /// </summary>
        /// <param name="empNo"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public bool DeleteEmpRoleAction(int empNo, RoleEnumeration roleId)
        {
            // Removes action links for every role row of this employee and role.
            var query = $"DELETE FROM WF_EmpRoleAction WHERE EmployeeRoleId IN (SELECT wr.Id FROM WF_EmployeeRole wr WHERE wr.Emp_No = {empNo} AND wr.RoleId = {(int)roleId})";

            return Connection.Execute(query, null, null, CommandTimeout, CommandType.Text) > 0;
        }

        /// <summary>
        /// Delete a list of Actions in WF_EmpRoleAction Table.
        /// </summary>
        /// <param name="employeeRoleId"></param>
        /// <returns></returns>
        public bool DeleteEmpRoleAction(int employeeRoleId)
        {
            // Removes every action link of a single role row, whatever the action.
            var query = $"DELETE FROM WF_EmpRoleAction WHERE EmployeeRoleId = {employeeRoleId}";

            return Connection.Execute(query, null, null, CommandTimeout, CommandType.Text) > 0;
        }

        #endregion

        #region Non Public Methods

        /// <summary>
        /// Builds AND conditions for each filter criterion that is set, using parameter names taken
        /// with nameof so Dapper binds them from the same filter object. A null filter yields an
        /// empty string. The LIKE values are used as given, so any wildcards must already be in
        /// them.
        /// </summary>
        internal static string BuildFilterClause(WorkflowEmployeeRoleFilter filter, string tableAlias)
        {
            var queryBuilder = new StringBuilder();

            if (filter != null)
            {
                if (filter.Ids.IsCollectionNotNullOrEmpty())
                {
                    queryBuilder.Append($" AND {tableAlias}.[Id] IN @{nameof(filter.Ids)}");
                }

                if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty())
                {
                    queryBuilder.Append($" AND {tableAlias}.[Emp_No] IN @{nameof(filter.EmployeeNumbers)}");
                }

                if (filter.ExcludedEmployeeNumbers.IsCollectionNotNullOrEmpty())
                {
                    queryBuilder.Append($" AND {tableAlias}.[Emp_No] NOT IN @{nameof(filter.ExcludedEmployeeNumbers)}");
                }

                if (!string.IsNullOrWhiteSpace(filter.FullNameLike))
                {
                    queryBuilder.Append($" AND FullName LIKE @{nameof(filter.FullNameLike)}");
                }

                if (!string.IsNullOrWhiteSpace(filter.SectionTitleLike))
                {
                    queryBuilder.Append($" AND [Title] LIKE @{nameof(filter.SectionTitleLike)}");
                }

                if (filter.RoleIds.IsCollectionNotNullOrEmpty())
                {
                    queryBuilder.Append($" AND {tableAlias}.[RoleId] IN @{nameof(filter.RoleIds)}");
                }

                // A null date, or one whose date part is DateTime.MinValue's, adds no condition,
                // so an unset default(DateTime) is ignored.
                if (filter.StartDateFrom != null && filter.StartDateFrom.Value.Date != DateTime.MinValue.Date)
                {
                    queryBuilder.Append($" AND {tableAlias}.[StartDate] >= @{nameof(filter.StartDateFrom)}");
                }

                if (filter.StartDate != null && filter.StartDate.Value.Date != DateTime.MinValue.Date)
                {
                    // An equality test against the full parameter value, so any time part must
                    // match too.
                    queryBuilder.Append($" AND {tableAlias}.[StartDate] = @{nameof(filter.StartDate)}");
                }

                if (filter.StartDateTo != null && filter.StartDateTo.Value.Date != DateTime.MinValue.Date)
                {
                    queryBuilder.Append($" AND {tableAlias}.[StartDate] <= @{nameof(filter.StartDateTo)}");
                }

                if (filter.EndDateFrom != null && filter.EndDateFrom.Value.Date != DateTime.MinValue.Date)
                {
                    queryBuilder.Append($" AND {tableAlias}.[EndDate] >= @{nameof(filter.EndDateFrom)}");
                }

                if (filter.EndDate != null && filter.EndDate.Value.Date != DateTime.MinValue.Date)
                {
                    queryBuilder.Append($" AND {tableAlias}.[EndDate] = @{nameof(filter.EndDate)}");
                }

                if (filter.EndDateTo != null && filter.EndDateTo.Value.Date != DateTime.MinValue.Date)
                {
                    queryBuilder.Append($" AND {tableAlias}.[EndDate] <= @{nameof(filter.EndDateTo)}");
                }
            }

            return queryBuilder.ToString();
        }

        /// <summary>
        /// Check the role to be used
        /// </summary>
        /// <param name="empNo"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        private bool CheckToBeInUsed(int empNo, RoleEnumeration roleId)
        {
            // Each role has its own usage query, and roles without one count as unused.
            string query;
            switch (roleId)
            {
                case RoleEnumeration.Conferment:
                    // In use while a non-deleted conferment for the employee covers the current
                    // moment.
                    query =
                        $"SELECT COUNT(1) cnt FROM WF_Conferment wc WHERE wc.Emp_No={empNo} AND wc.[Deleted]=0 AND GETDATE() BETWEEN wc.StartDate AND wc.EndDate";
                    break;
                case RoleEnumeration.LimitManager:
                    // In use while any section names the employee as manager, with no date check.
                    query = $"SELECT COUNT(1) FROM Sections s WHERE s.ManagerEmp_No={empNo}";
                    break;
                case RoleEnumeration.Niabat:
                    // In use while an active substitute record naming the employee as substitute
                    // covers the current moment.
                    query = $"SELECT COUNT(1) FROM WF_Substitute ws WHERE ws.SubstituteEmp_No={empNo} AND ws.IsActive=1 AND GETDATE() BETWEEN ws.StartDate AND ws.EndDate";
                    break;
                case RoleEnumeration.ParallelApprove:
                    // Counts records starting now or later, so a record that started yesterday
                    // does not count.
                    query = $"SELECT COUNT(1) FROM WF_ParallelApprove wpa WHERE wpa.Emp_No = {empNo} AND wpa.StartDate >= GETDATE()";
                    break;
                default:
                    // Every other role skips the query and is treated as unused.
                    return false;
            }

            return Connection.Query<int>(query, null, null, true, CommandTimeout, CommandType.Text).FirstOrDefault() > 0;
        }

        /// <summary>
        /// Saves the authorized actions and limit managers of an existing employee role
        /// </summary>
        /// <param name="workflowEmployeeRole"></param>
        private void LogRoleManagement(DtoWorkflowEmployeeRole workflowEmployeeRole)
        {
            // Looks up the row by the DTO's Id, so an Id that was never saved (such as 0) finds
            // nothing.
            var existingFilter = new WorkflowEmployeeRoleFilter
            {
                Ids = new List<int>()
            };

            existingFilter.Ids.Add(workflowEmployeeRole.Id);

            var existingRecord = Search(existingFilter).FirstOrDefault();

            if (existingRecord == null)
            {
                // Without a stored row there is nothing to link, so nothing is changed.
                return;
            }

            // All action links are cleared before reinsertion, so a null or empty Actions list
            // leaves the role with no actions.
            var deleteResult = DeleteEmpRoleAction(workflowEmployeeRole.Id);

            //Authorized actions
            if (workflowEmployeeRole.Actions.IsCollectionNotNullOrEmpty())
            {
                foreach (var action in workflowEmployeeRole.Actions)
                {
                    // One INSERT per action. An action listed twice is linked twice.
                    var isActionInserted = InsertEmpRoleAction(action.ActionId, workflowEmployeeRole.Id);
                }
            }

            // Limit-manager rows are rewritten only for the LimitManager role with a non-empty
            // list. An empty list keeps the existing rows, unlike actions.
            if (workflowEmployeeRole.RoleId != (int)RoleEnumeration.LimitManager
                || workflowEmployeeRole.WorkflowLimitManager.IsCollectionNullOrEmpty())
            {
                return;
            }

            // Shares this object's connection, so its commands run on the same connection.
            var limitManagerBusinessObject = new WorkflowLimitManagerBusinessObject(Connection);

            // Clears the manager's existing limit rows before the new ones are inserted.
            var isDeleted = limitManagerBusinessObject.DeleteLimitManager(0, workflowEmployeeRole.Emp_No);

            foreach (var item in workflowEmployeeRole.WorkflowLimitManager)
            {
                // Id is reset to 0 and ManagerEmp_No is forced to the role's employee, overwriting
                // caller values in the caller's own list items.
                item.Id = 0;
                item.ManagerEmp_No = workflowEmployeeRole.Emp_No;

                var isEmpSet = limitManagerBusinessObject.InsertLimitManager(item);
            }
        }

        #endregion

    }
}
