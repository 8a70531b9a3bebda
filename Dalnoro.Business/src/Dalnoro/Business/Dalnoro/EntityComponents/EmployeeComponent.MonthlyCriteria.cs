/*
 * Builds access filters over employee summaries and validates an employee record before monthly
 * processing, both as private members of the partial EmployeeComponent. BuildAccessCriteria2 turns
 * the current user's access domain into a Criteria over EmployeeSummaryInformation, looking up the
 * user, branch, sections or employee hierarchy through adapters. ValidateMonthlyParameters first
 * calls ValidateEmployee, then checks that the group, service year, section and branch the
 * employee refers to can be found, and clears blank name fields. Each adapter comes from
 * AdapterManager and is disposed by its using block.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// Class EmployeeComponent.
    /// </summary>
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Builds the criteria that limits employee summaries to the current user's access domain.
        /// </summary>
        /// <returns>Criteria&lt;EmployeeSummaryInformation&gt;.</returns>
        private Criteria<EmployeeSummaryInformation> BuildAccessCriteria2()
        {
            // Administrators and system users get an unfiltered criteria and return here, so none
            // of the adapters below are opened for them.
            if (this.Database.IsAdministrator || this.Database.IsSystemUser)
                return Criteria<EmployeeSummaryInformation>.True();

            using (var accountComponent = this.AdapterManager.AccountAdapter)
            using (var branchComponent = this.AdapterManager.BranchAdapter)
            using (var sectionComponent = this.AdapterManager.SectionAdapter)
            {
                // The user's Branch_Code is converted to int and resolved among the current user's
                // cached branches; a null result throws before the switch, so every access domain
                // needs a resolvable branch.
                var user = accountComponent.GetUserCache();
                var branch = branchComponent.FindCurrentUserCachedBranchByCode(
                    Convert.ToInt32(user.Branch_Code));
                if (branch == null)
                    throw new InputParameterValidationException(OperationResultStatus.CAN_NOT_READ_EMPLOYEE_BRANCH);

                switch (user.AccessDomain)
                {
                    case AccessDomainEnumeration.BranchManager:
                    case AccessDomainEnumeration.BranchMember:
                        // A non-root branch limits rows to its own BranchCode, while a root branch
                        // sees all rows. For example, a BranchMember whose branch 12 is not root
                        // gets BranchCode = 12.
                        if (!branch.IsRoot)
                        {
                            return Criteria<EmployeeSummaryInformation>.True()
                                .And<int>(row => row.BranchCode, OperatorEnum.Equal, branch.BranchCode);
                        }
                        return Criteria<EmployeeSummaryInformation>.True();

                    case AccessDomainEnumeration.Personal:
                        {
                            // Personal access needs the user to be linked to an employee number;
                            // without it the call throws instead of returning an empty filter.
                            if (!user.Emp_No.HasValue)
                            {
                                throw new InputParameterValidationException(OperationResultStatus.CAN_NOT_READ_USER_EMPLOYEE);
                            }
                            return Criteria<EmployeeSummaryInformation>.True()
                                .And<int>(row => row.Emp_No, OperatorEnum.Equal, user.Emp_No.Value);
                        }

                    case AccessDomainEnumeration.SectionManager:
                    case AccessDomainEnumeration.SectionMember:
                        {
                            // The always-true predicate takes every section in the current user's
                            // cache, and their Sec_No values become the In list for the filter.
                            var sectionList = sectionComponent
                                .FindCurrentUserCachedSectionsWhere(row => true).Select(s => s.Sec_No).ToList();

                            return Criteria<EmployeeSummaryInformation>.True()
                                .And<int>(row => row.Sec_No, OperatorEnum.In, sectionList);
                        }

                    case AccessDomainEnumeration.UserHierarchy:
                        {
                            // The hierarchy lookup is called with a null ApplicationEnum, and the
                            // Emp_No values it returns become the In list.
                            ApplicationEnum? projectCaptionEnum = null;
                            var emp_No = accountComponent.GetUserEmployeeHierarcy(projectCaptionEnum)
                                  .Select(s => s.Emp_No);
                            return Criteria<EmployeeSummaryInformation>.True()
                                .And<int>(row => row.Emp_No, OperatorEnum.In, emp_No);
                        }
                }
            }
            // An access domain with no case above falls through to here and gets the False
            // criteria.
            return Criteria<EmployeeSummaryInformation>.False();
        }

        /// <summary>
        /// Validates the employee against the monthly parameters.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="currentMonthFile">The current month file.</param>
        private void ValidateMonthlyParameters(Employee employee, ParamFileMonthly currentMonthFile)
        {
            // The checks in ValidateEmployee run before any of the lookups below, and
            // currentMonthFile is used only by that call.
            ValidateEmployee(employee, currentMonthFile, StringListHolder.Items);
            using (var groupComponent = this.AdapterManager.GroupAdapter)
            using (var serviceComponent = this.AdapterManager.ServiceAdapter)
            {
                // Group checks are skipped for GREEN_LINE employees. An Official employee may have
                // no group, but a group it does have must be found for the current user; a
                // Contract employee must have a group number, though this method does not look
                // that group up.
                if (employee.Emp_Kind != EmployeeKindConstants.GREEN_LINE)
                {
                    if (employee.Emp_Type == EmployeeTypeEnum.Official)
                    {
                        if (employee.Group_No.HasValue)
                        {
                            var groupNo = employee.Group_No.Value;
                            if (groupComponent.FindCurrentUserGroupByNumber(groupNo) == null)
                            {
                                throw new ApplicationExceptions(OperationResultStatus.CAN_NOT_FETCH_PROJECT_INFO,
                                    OperationResourceKeys
                                        .Could_not_find_the_item_with_the_following_key
                                        .ReplaceKeysInValue(groupNo));
                            }
                        }
                    }
                    if (employee.Emp_Type == EmployeeTypeEnum.Contract)
                    {
                        if (!employee.Group_No.HasValue)
                        {
                            throw new InputParameterValidationException(OperationResultStatus.GROUP_NUMBER_IS_REQUIRED);
                        }
                    }
                }

                // The service year is optional, but when it is set it must resolve through the
                // service adapter.
                if (employee.Service_Year.HasValue)
                {
                    var serviceYear = (employee.Service_Year.Value);
                    if (serviceComponent.GetServiceByNumber(serviceYear, StringListHolder.Items) == null)
                    {
                        throw new ApplicationExceptions(OperationResultStatus.CAN_NOT_READ_SERVICE_YEAR,
                            OperationResourceKeys
                                .Could_not_find_the_item_with_the_following_key
                                .ReplaceKeysInValue(serviceYear));
                    }
                }

                using (var sectionComponent = this.AdapterManager.SectionAdapter)
                {
                    // The employee's section must be in the section cache, and the branch checked
                    // next is that section's Branch_Code, which must be found among the current
                    // user's cached branches.
                    var sectionCache = sectionComponent.FindCachedSection(employee.Sec_No);
                    if (sectionCache == null)
                    {
                        throw new ApplicationExceptions(OperationResultStatus.DOCUMENT_CLASS_WAS_NOT_FOUND,
                            OperationResourceKeys
                                .Could_not_find_the_item_with_the_following_key
                                .ReplaceKeysInValue(employee.Sec_No));
                    }

                    using (var branchComponent = this.AdapterManager.BranchAdapter)
                    {
                        if (branchComponent.FindCurrentUserCachedBranchByCode(sectionCache.Branch_Code) == null)
                        {
                            throw new ApplicationExceptions(OperationResultStatus.INVALID_VALUE,
                                OperationResourceKeys
                                    .Could_not_find_the_item_with_the_following_key
                                    .ReplaceKeysInValue(sectionCache.Branch_Code));
                        }
                    }
                }
            }

            // Once every check has passed, a null or whitespace-only name is stored as an empty
            // string, so these two fields are never null after this method returns.
            if (string.IsNullOrWhiteSpace(employee.Ient_F_Name))
                employee.Ient_F_Name = string.Empty;

            if (string.IsNullOrWhiteSpace(employee.Spouse_F_Name))
                employee.Spouse_F_Name = string.Empty;
        }
    }
}
