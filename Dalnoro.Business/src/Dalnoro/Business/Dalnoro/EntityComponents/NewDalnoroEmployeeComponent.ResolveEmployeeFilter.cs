/*
 * Narrows an employee search filter to the records the current user may see, based on the
 * provider-condition flag on the user's cached account. The user's branch is looked up first. Each
 * flag case then either returns the filter unchanged, collects allowed section ids or collects
 * allowed employee ids. The collected lists are merged into the filter by intersection, and a flag
 * that matches no case adds no limits. A missing branch, provider id or set of linked employees
 * raises InputParameterValidationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region private methods

        private NewEmployeeFilter ResolveEmployeeFilter(NewEmployeeFilter pFilter)
        {
            // A null filter becomes a new empty one; otherwise the caller's object is changed in
            // place and returned.
            var filter2 = pFilter ?? new NewEmployeeFilter();
            // When either WebContext check passes, the filter is returned with no limits and no
            // cache lookups run.
            if (WebContext.CheckWebUserLoggedInUser() || WebContext.CheckWebUserLoggedInProvider()) return filter2;
            var sectionIdsOfUser = new List<int>();
            var employeeIdsOfUser = new List<long>();
            var account = new NewSharedAccountComponent(UnitOfWork, WebContext);
            var branchComponent = new NewBranchComponent(UnitOfWork, WebContext);
            var sectionComponent = new NewDalnoroSectionComponent(DalnoroUnitOfWork, UnitOfWork, WebContext);
            var userCache = account.GetCurrentUserCache();

            // Takes the first cached branch whose code matches the user's branch code; if none is
            // found, the check below throws.
            var branchIdSearch = branchComponent
                .FindCachedBranches(row => row.BranchCode == userCache.BranchCode)
                .FirstOrDefault();

            if (branchIdSearch == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.User_Arg_InvalidArg_OutOfRangeException_Message);
            }

            if ((userCache.BranchProviderConditionSearchFilterFlagDefinitionEnum == BranchProviderConditionSearchFilterFlagDefinitionEnum.HriEmployeeNotCheckClient) ||
                (userCache.BranchProviderConditionSearchFilterFlagDefinitionEnum == BranchProviderConditionSearchFilterFlagDefinitionEnum.HriEmployee))
            {
                // With IgnoreSectionAccess set on the branch, these two flags return the filter
                // unchanged.
                if (branchIdSearch.IgnoreSectionAccess)
                {
                    return filter2;
                }
                // Otherwise only sections cached under the user's branch code are allowed.
                sectionIdsOfUser.AddRange(
                    sectionComponent.QuerySectionCache(row => row.BranchCode == branchIdSearch.BranchCode)
                        .Select(row => row.SectionId));
            }
            if (userCache.BranchProviderConditionSearchFilterFlagDefinitionEnum == BranchProviderConditionSearchFilterFlagDefinitionEnum.SiamEmployee)
            {
                // The provider id is the single employee this user may see, so it must be present.
                if (!userCache.ProdviderId.HasValue)
                {
                    throw new InputParameterValidationException(OperationResultStatus.User_Arg_InvalidArg_OutOfRangeException_Message);
                }
                employeeIdsOfUser.Add(userCache.ProdviderId.Value);
            }
            if ((userCache.BranchProviderConditionSearchFilterFlagDefinitionEnum == BranchProviderConditionSearchFilterFlagDefinitionEnum.SiamEmployeeNotCheckClient) ||
                (userCache.BranchProviderConditionSearchFilterFlagDefinitionEnum == BranchProviderConditionSearchFilterFlagDefinitionEnum.VendorAndSubVendorEmployeeCanSeeAllContractSearchEmployee))
            {
                // The always-true predicate allows every section in the branch-section cache,
                // whichever branch it belongs to.
                sectionIdsOfUser.AddRange(
                    sectionComponent.QueryBranchSectionCache(row => true)
                        .Select(row => row.SectionId));
            }
            if (userCache.BranchProviderConditionSearchFilterFlagDefinitionEnum == BranchProviderConditionSearchFilterFlagDefinitionEnum.VendorAndSubVendorEmployeeCanOnlySeeTopVendorSearchEmployee)
            {
                // Allowed employees are those linked to the user's id for ApplicationEnum.Con. An
                // empty result throws rather than leaving the search unlimited.
                var userConWebResult =
                    account.GetAccountEmployeesForApplication(new List<Guid>()
                    {
                        userCache.UserId
                    }, ApplicationEnum.Con);
                employeeIdsOfUser.AddRange(userConWebResult.Select(row => row.EmployeeId));
                if (CollectionHelper.IsCollectionNullOrEmpty(employeeIdsOfUser))
                {
                    throw new InputParameterValidationException(OperationResultStatus.User_Arg_InvalidArg_OutOfRangeException_Message);
                }
            }
            // An empty list adds no limit by employee. When the caller already gave ids, only those also allowed
            // stay: {1,2,3} with allowed {2,5} gives {2}, and no overlap gives an empty list.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(employeeIdsOfUser))
            {
                filter2.EmployeeIds = CollectionHelper.IsCollectionNullOrEmpty(filter2.EmployeeIds)
                    ? employeeIdsOfUser
                    : filter2.EmployeeIds.Intersect(employeeIdsOfUser).ToList();
            }
            // Section ids follow the same rule as employee ids: caller ids are kept only if
            // allowed, and an empty allowed list adds no limit.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(sectionIdsOfUser))
            {
                filter2.SectionIds = CollectionHelper.IsCollectionNullOrEmpty(filter2.SectionIds)
                    ? sectionIdsOfUser
                    : filter2.SectionIds.Intersect(sectionIdsOfUser).ToList();
            }
            return filter2;
        }

        #endregion
    }
}
