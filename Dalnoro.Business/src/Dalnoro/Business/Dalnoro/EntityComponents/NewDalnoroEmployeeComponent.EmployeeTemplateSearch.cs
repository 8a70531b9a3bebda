/*
 * Validates an employee's membership in a group, builds per-employee calculation date info from
 * branch settings, and passes employee template searches, counts and deletes to a
 * CurrentUserDataComponent. The group check gathers error codes from several lookups and throws
 * only the first. The calculation info groups employees by branch and reads each branch's config
 * once. The template methods route their paging data through ApplyPagingFilter. Delete first runs
 * the summary search, so it only removes templates that search returns.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;

using System.Text;
using ServiceShared.ServiceLayerShared;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// کلاس جدید کامپونت کارمند
    /// </summary>
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// EnsureEmployeeGroupAllowed بررسی مجاز بودن عضویت کارمند در گروه کارمندی
        /// </summary>
        /// <param name="employeeGroup">employee group</param>
        /// <param name="checkExistsInLog">check exists in log</param>
        private void EnsureEmployeeGroupAllowed(NewEmpGrp employeeGroup, bool checkExistsInLog)
        {
            // The builder only ever holds the employee number, which becomes the exception
            // message.
            StringBuilder sb = new StringBuilder();
            List<OperationResultStatus> errs = new List<OperationResultStatus>();
            // A null group throws at once; every later check adds to the error list instead, so
            // all of them run.
            if (employeeGroup == null)
                throw new InputParameterValidationException(OperationResultStatus.EmployeeGroupIsNull);
            if (employeeGroup.Emp_No <= 0)
            {
                errs.Add(OperationResultStatus.InvalidEmployeeNo);
            }
            if (employeeGroup.Grp_No <= 0)
            {
                errs.Add(OperationResultStatus.InvalidGroupNo);
            }
            // Only the Persian year is compared, so a start in a later year is flagged but a later
            // month of the current year is not.
            PersianDateTime pdate = new PersianDateTime(Convert.ToDateTime(employeeGroup.Start));
            if (pdate.Year > PersianDateTime.Now.Year)
            {
                errs.Add(OperationResultStatus.InvalidGroupStartDate);
            }

            // The employee must be among the current user's cached employees; if not, the log
            // check is skipped.
            if (ListCurrentUserEmployeeCaches(row => row.Emp_No == employeeGroup.Emp_No).FirstOrDefault() == null)
            {
                errs.Add(OperationResultStatus.EmployeeNotFound);
            }
            else if (!DalnoroSettings.IgnoreEmployeeLogOnJoinGroup)
            {
                // The log check runs only when the setting does not ignore it and the caller asks
                // for it.
                if (checkExistsInLog)
                {
                    PersianDateTime start = ToFarsiDate(employeeGroup.Start);
                    List<long> logEmployeeIds = new List<long>();
                    logEmployeeIds.AddIfNotExists(employeeGroup.Emp_No);
                    var logEmp = GetLogEmployeesByDate(logEmployeeIds, start).FirstOrDefault();
                    // The check passes only if a log row exists at the start date with the
                    // no-group constant as its group; a missing row also counts as already having
                    // a group.
                    if (logEmp == null || logEmp.Grp_No != Constants.NoGroupID)
                    {
                        errs.Add(OperationResultStatus.EmployeeAlreadyHasGroup);
                    }
                }
            }
            // Group existence is checked by fetching only the requested group number, whatever the
            // earlier results.
            PagingData<GroupFilter, GroupSortEnumeration> pg = new PagingData<GroupFilter, GroupSortEnumeration>();
            var f = new GroupFilter { };
            List<short> grpNos = new List<short>();
            grpNos.AddIfNotExists(employeeGroup.Grp_No);
            f.Grp_NoList = grpNos;
            pg.FilterByTypedExpression = f;
            var mainGrps = new GroupComponent(DalnoroRepoFactory, CurrentUser, DataContext).Fetch(pg);
            if (mainGrps.Any() == false)
            {
                errs.Add(OperationResultStatus.GroupNotFound);
            }
            // No collected errors means the membership is allowed.
            if (errs.Count <= 0) return;
            sb.Append(string.Format("{0}", employeeGroup.Emp_No));
            // Only the first code is thrown, so check order sets precedence: employee number,
            // group number, start date, then employee or log, then group existence.
            throw new DalnoroServiceException(errs.First(), sb.ToString());
        }

        /// <summary>
        /// Builds the branch and calc date info list of the given employees.
        /// </summary>
        /// <param name="employeeIDs">employee i ds</param>
        /// <param name="fromDate">from date</param>
        /// <returns>System.Collections.Generic.List&lt;NewEmployeeBranchAndCalcDateInfo&gt;</returns>
        internal List<NewEmployeeBranchAndCalcDateInfo> BuildCalcDateInfos(List<long> employeeIDs, PersianDateTime fromDate)
        {
            // A null or empty list returns an empty result without any queries.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeIDs))
                return new List<NewEmployeeBranchAndCalcDateInfo>();
            List<NewEmployeeBranchAndCalcDateInfo> result = new List<NewEmployeeBranchAndCalcDateInfo>();

            var parameterComponent = new NewParamFileComponent(DalnoroRepoFactory, CurrentUser, DataContext);
            // Branch info for the given employees at fromDate, as seen by the logged-in user.
            var employeeBranchInfos = new CurrentUserDataComponent(CurrentUser, DataContext).GetLoogedInUserBranchClosingDatePolicyByEmployeeIDs(employeeIDs, fromDate);
            // Distinct branch numbers, so each branch config is fetched only once.
            var branchs = employeeBranchInfos.Select(m => m.Branch_No).Distinct().ToList();
            foreach (var item in branchs)
            {
                var l = new List<int>();
                l.AddIfNotExists(item);
                // Branches with no config are skipped, so their employees do not appear in the
                // result.
                var branchConfig = parameterComponent.GetBranchConfigsByIds(l).FirstOrDefault();
                if (branchConfig != null)
                {
                    // One calculation date per branch: derived from the branch closing date policy
                    // when the setting is on, otherwise fromDate unchanged.
                    PersianDateTime workType = DalnoroSettings.UseBranchClosingDatePolicy
                        ? BranchClosingDateHelper.GetCalcDate(branchConfig.BranchClosingDatePolicy, fromDate)
                        : fromDate;
                    var newEmployeeBranchInfos = employeeBranchInfos.Where(m => m.Branch_No == item).ToList();
                    foreach (var newEmployeeBranchInfo in newEmployeeBranchInfos)
                    {
                        // Start holds the year and End the month of that date. AddIfNotExists
                        // skips entries the list already holds, judged by the type's equality.
                        result.AddIfNotExists(new NewEmployeeBranchAndCalcDateInfo
                        {
                            Emp_No = newEmployeeBranchInfo.Emp_No,
                            Branch_No = newEmployeeBranchInfo.Branch_No,
                            Workings_Type = branchConfig.BranchClosingDatePolicy,
                            Start = workType.Year,
                            End = workType.Month
                        });
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Searches the current user employee templates. dalnoro. ك
        /// </summary>
        /// <param name="searchInfo">search info</param>
        /// <returns>System.Collections.Generic.List&lt;global::Dalnoro.ServiceShared.Dto.Shared.NewEmployeeTemplate&gt;</returns>
        public List<NewEmployeeTemplate> SearchCurrentUserEmployeeTemplate(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo)
        {
            // The paging data goes through ApplyPagingFilter before the search, as in the summary
            // and count methods.
            return new CurrentUserDataComponent(CurrentUser, DataContext).SearchEmployeeTemplate(ApplyPagingFilter(searchInfo));
        }

        /// <summary>
        /// Search s the current user employee summary template. dalnoro. ك
        /// </summary>
        /// <param name="searchInfo">search info</param>
        /// <returns>System.Collections.Generic.List&lt;global::Dalnoro.ServiceShared.Dto.Shared.NewEmployeeTemplateSummary&gt;</returns>
        public List<NewEmployeeTemplateSummary> SearchCurrentUserEmployeeTemplateSummary(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo)
        {
            // Same filter path as the full search, returning summary rows.
            return new CurrentUserDataComponent(CurrentUser, DataContext).SearchEmployeeTemplateSummary(ApplyPagingFilter(searchInfo));
        }

        /// <summary>
        /// Search s the current user employee summary template count. dalnoro. ك
        /// </summary>
        /// <param name="searchInfo">search info</param>
        /// <returns>int</returns>
        public int SearchCurrentUserEmployeeTemplateCount(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo)
        {
            // The same filter path as the list searches, so the count refers to the same filtered
            // rows.
            return new CurrentUserDataComponent(CurrentUser, DataContext).SearchEmployeeTemplateCount(ApplyPagingFilter(searchInfo));
        }
        /// <summary>
        /// Deletes the employee template. dalnoro. ك
        /// </summary>
        /// <param name="ids">ids</param>
        public void DeleteEmployeeTemplate(List<int> ids)
        {
            // A null or empty id list returns without any query.
            if (CollectionHelper.IsCollectionNullOrEmpty(ids))
                return;
            var searchInfo = new PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration>();
            var f = new EmployeeTemplateFilter { ID_List = ids };
            searchInfo.FilterByTypedExpression = f;
            // The ids are looked up through the current user's summary search. Ids that search
            // does not return are dropped, not deleted.
            var lst = SearchCurrentUserEmployeeTemplateSummary(searchInfo);
            // Only the IDs from the summary rows are passed on for deletion.
            new CurrentUserDataComponent(CurrentUser, DataContext).DeleteEmployeeTemplate(lst.Select(m => m.ID).ToList());
        }
    }
}
