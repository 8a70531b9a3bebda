/*
 * Builds the filter that limits which ViewEmployee rows the logged-on user may read. System
 * members and administrators of the current app catalog get a filter that matches every row.
 * Everyone else has their cached branch and highest access domain loaded through the account,
 * branch and section components. That domain then picks one filter: all rows, one branch, one
 * employee, a set of sections, or the employees linked to the user's accounts.
 */
using System.Data.Entity;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using System.Data.SqlClient;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq.Expressions;
using System.Data.Entity.SqlServer;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        #region Property Provider

        /// <summary>
        /// Returns the employee read filter for the current user, throwing
        /// InputParameterValidationException when the log-on branch or the employee reference
        /// number is missing.
        /// </summary>
        private Criteria<ViewEmployee> BuildEmployeeCriteria()
        {
            // a system member or an Administrator can read employees in any branch
            if (LoggedOnUserCache.IsSystemMember || LoggedOnUserCache.IsAdministrator(AppCatalog.Identifier))
                return Criteria<ViewEmployee>.True();

            // The helper components exist only for non-admin users and are disposed once the
            // filter is built.
            using (var accountC = new AccountComponent(ComponentHelper, LoggedOnUserCache))
            using (var branchC = new BranchComponent(ComponentHelper, LoggedOnUserCache))
            using (var sectionC = new SectionComponent(ComponentHelper, LoggedOnUserCache))
            {
                var userCache = accountC.GetUserCache();
                var logOnBranch = branchC.FindCurrentUserCachedBranchByCode((int)userCache.BranchCode);
                // A user without a resolvable branch is treated as an internal error rather than
                // given an empty result.
                if (logOnBranch == null)
                    throw new InputParameterValidationException(OperationResultStatus.ApplicationInternalError);
                var accessLevel = userCache.GetHighestAccessDomain();

                switch (accessLevel)
                {
                    case AccessDomainEnumeration.Branch:
                    case AccessDomainEnumeration.Section:
                        // At the head branch, Branch and Section users see all employees, just as
                        // administrators do.
                        if (logOnBranch.IsHeadBranch())
                            return Criteria<ViewEmployee>.True();
                        else
                            return Criteria<ViewEmployee>.Equal(p => p.Section.BranchCode, logOnBranch.BranchCode); // employees in this user's branch and sections of that branch

                    case AccessDomainEnumeration.Employee:
                        var logonEmployeeNumber = userCache.ReferenceNumber;
                        if (logonEmployeeNumber == null)
                            throw new InputParameterValidationException(OperationResultStatus.ApplicationInternalError);
                        return Criteria<ViewEmployee>.Equal(p => p.Emp_No, logonEmployeeNumber.Value);

                    case AccessDomainEnumeration.Sections:
                    case AccessDomainEnumeration.SubSections:
                        // The always-true predicate takes every section already cached for the
                        // user, and their ids feed an In filter on Sec_No.
                        var sections = sectionC.FindCurrentUserCachedSectionsWhere(section => true);
                        var sectionids = sections.Select(section => section.SectionId).ToList();
                        return Criteria<ViewEmployee>.Create(p => p.Sec_No, OperatorEnum.In, sectionids);

                    case AccessDomainEnumeration.Accounts:
                        // The Emp_No of each of the user's accounts becomes an In filter on
                        // employee number.
                        var accounts = accountC.GetUserAccounts((ApplicationEnum?)null);
                        var empNumberAccounts = accounts.Select(p => p.Emp_No);
                        return Criteria<ViewEmployee>.Create(p => p.Emp_No, OperatorEnum.In, empNumberAccounts);
                }
            }

            // Any access domain that no switch case handles ends here and sees no employees.
            return Criteria<ViewEmployee>.False();
        }
        #endregion
    }
}
