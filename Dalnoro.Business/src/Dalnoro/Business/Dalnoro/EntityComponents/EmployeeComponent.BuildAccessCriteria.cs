/*
 * Builds the filter that limits which Employee rows the current user may see, chosen by the access
 * domain in the user's cache. Two checks on the current application return a criteria with no
 * condition before anything else is loaded. Otherwise, account, branch and section components are
 * opened for the current application and account. The cached user and their branch are then read,
 * and a switch on the access domain picks the filter. A missing branch, a missing employee code or
 * an unhandled domain throws the same validation exception.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class EmployeeComponent : BaseComponent
	{
        #region CriteriaBuilder
		/// <summary>
		/// بوسیله این متد فیلتر های دسترسی برای این کامپوننت ایجاد می شود
		/// </summary>
		private Criteria<Employee> BuildAccessCriteria()
		{
            #region Exceptional cases

            // When either check passes, a criteria with no condition is returned and no component
            // is opened.
            if (ISASolrirex(CurrentApplication) || ISElteRel(CurrentApplication))
                return Criteria<Employee>.Create();
            // All three components are disposed when the block exits, whether through a return or
            // a throw.
            using (var account = AccountComponent.Instance(CurrentApplication, CurrentAccountId))
            using (var branch = BranchComponent.Instance(CurrentApplication, CurrentAccountId))
            using (var section = SectionComponent.Instance(CurrentApplication, CurrentAccountId))
            {
                var lastUser = account.GetUserCache();

                var userBranch = branch.FindCurrentUserCachedBranchByCode(lastUser.BranchCode);

                // If the cached branch code does not resolve to a branch, access information is
                // treated as unavailable.
                if (userBranch == null)
                    throw new InputParameterValidationException(OperationResultStatus.CannotAcquireAccessInformationForViewingData);

                var access = lastUser.AccessDomain;
            #endregion

                switch (access)
                {
                    case AccessDomainEnumeration.Restricted:
                        {
                            var employeeCode = lastUser.EmployeeCode;
                            // Restricted access narrows the result to the user's own employee
                            // record, so an employee code is required.
                            if (!employeeCode.HasValue)
                                throw new InputParameterValidationException(OperationResultStatus.CannotAcquireAccessInformationForViewingData);
                            return Criteria<Employee>.Create(p => p.Emp_No, OperatorEnum.Equal, employeeCode.Value);
                        }
                    case AccessDomainEnumeration.Branch:
                    case AccessDomainEnumeration.SubBranches:
                        {
                            // The predicate row => true keeps every cached section of the current
                            // user, and their numbers feed the In filter.
                            var branches = section.FindCurrentUserCachedSectionsWhere(row => true).Select(s => s.Sec_No).ToList();
                            return Criteria<Employee>.Create(p => p.Sec_No, OperatorEnum.In, branches);
                        }
                    case AccessDomainEnumeration.Global:
                    case AccessDomainEnumeration.Organization:
                        {
                            // A central branch gets no condition, while any other branch limits
                            // employees to sections carrying its own branch code.
                            if (!userBranch.IsCentral)
                                return Criteria<Employee>.Create(p => p.Section.BranchCode, OperatorEnum.Equal, userBranch.Code);
                            return Criteria<Employee>.Create();
                        }
                    case AccessDomainEnumeration.Account:
                        {
                            // The employee codes of the account's user employees become the
                            // allowed set.
                            var users = account.GetUserEmployees(null).Select(p => p.EmployeeCode);
                            return Criteria<Employee>.Create(p => p.Emp_No, OperatorEnum.In, users);
                        }
                }
            }
            // An access domain not handled above cannot be scoped, so access information is
            // treated as unavailable.
            throw new InputParameterValidationException(OperationResultStatus.CannotAcquireAccessInformationForViewingData);
        }
		#endregion
    }
}
