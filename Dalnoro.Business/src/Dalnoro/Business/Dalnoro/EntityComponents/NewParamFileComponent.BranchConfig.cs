/*
 * Limits yearly param file searches and branch config updates to the current user's branch when
 * the engine runs in multi-branch mode. BuildBranchScopedFilter and
 * BuildParamFileYearlyCachePredicate make the same decision: the filter for a search request, and
 * the predicate for cache queries. Both update methods look up the stored config through the
 * user-scoped search, so the same branch rules apply. They then call a merge step,
 * ValidateBranchConfig and SaveBranchConfig, in that order. A separate helper copies a received
 * yearly record onto a stored one while keeping its key fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        /// <summary>
        /// Keeps Id, BranchCode, RamezanSDate and RamezanEDate out of both steps. The received
        /// object has its date fields written first, so the overwrite that follows sees the values
        /// that step produced. OverWriteValuesWithExceptionList is given the received object first
        /// and the stored object second.
        /// </summary>
        static void CopyParamFileYearlyExceptKeys(NewParamFileYearly dbParamFileYearly,
            NewParamFileYearly receivedParamFileYearly)
        {
            var exceptionList = new List<string>();
            exceptionList.Add("Id");
            exceptionList.Add("BranchCode");
            exceptionList.Add("RamezanSDate");
            exceptionList.Add("RamezanEDate");
            var exceptionFieldNames = exceptionList;
            receivedParamFileYearly.WriteStandardDateTimeToOriginalFieldsWithException(exceptionFieldNames);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(receivedParamFileYearly,
                dbParamFileYearly, exceptionFieldNames);
        }

        #region Search

        /// <summary>
        /// Never returns null. A given searchInfo has its Filter replaced in place and the same
        /// instance is returned. A null one is replaced by a new PagingData with default settings,
        /// whose filter is scoped the same way.
        /// </summary>
        PagingData<ParamFileYearlyFilter,ParamFileYearlySortEnumeration> ApplyParamFileYearlyPaging(PagingData<ParamFileYearlyFilter,ParamFileYearlySortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.Filter = BuildBranchScopedFilter(searchInfo.Filter);
                return searchInfo;
            }
            var newSearchInfo = new PagingData<ParamFileYearlyFilter, ParamFileYearlySortEnumeration>();
            newSearchInfo.Filter = BuildBranchScopedFilter(newSearchInfo.Filter);
            return newSearchInfo;
        }

        /// <summary>
        /// A null filter becomes an empty one. Outside multi-branch mode the filter is returned
        /// unchanged. Otherwise, a user whose branch is missing from the branch cache causes an
        /// IllegalServiceRequest exception. A user with InBranchFullTime permission, in a branch
        /// where IsInBranchFullTime holds, keeps the filter as given. Every other user has
        /// BranchCodes replaced by their own branch.
        /// </summary>
        ParamFileYearlyFilter BuildBranchScopedFilter(ParamFileYearlyFilter currentFilter)
        {
            var filter = currentFilter ?? new ParamFileYearlyFilter();
            if (!EngineGeneralConfig.IsInMultiBranchMode) return filter;
            var currentUserInfo = new NewSharedAccountComponent(IocServiceLocator, PersianDateIntlPureUtcService2023);
            var branchComponent = new NewBranchComponent(IocServiceLocator, PersianDateIntlPureUtcService2023);
            var currentUser = currentUserInfo.GetCurrentUser();

            var currentUserContainerBranch = branchComponent
                .ToBranchCacheList(row => row.BranchCode == currentUser.BranchCode)
                .FirstOrDefault();
            if (currentUserContainerBranch == null)
            {
                throw DalnoroAssertion.ProduceException((OperationResultStatus) Errors.IllegalServiceRequest);
            }
            // Both enum values are cast to int, so the check matches on the numeric value.
            if ((int)currentUser.GetTimePermissionType() == (int)TimePermissionType.InBranchFullTime)
            {
                if (currentUserContainerBranch.IsInBranchFullTime())
                {
                    {
                        return filter;
                    }
                }
            }
            // Any branch codes the caller supplied are overwritten, not intersected. For example,
            // a request for branches 3 and 7 from a user in branch 5 becomes a search for branch 5
            // only.
            var containerBranchCodes = new List<int>();
            containerBranchCodes.Add(currentUser.BranchCode);
            filter.BranchCodes = containerBranchCodes;
            return filter;
        }

        /// <summary>
        /// Gives the same result as BuildBranchScopedFilter, but as an expression for cache rows.
        /// It starts from an always-true predicate. That predicate is returned as is in
        /// single-branch mode, and for a full-time user in a full-time branch.
        /// </summary>
        Expression<Func<ParamFileYearlyCache, bool>> BuildParamFileYearlyCachePredicate()
        {
            Expression<Func<ParamFileYearlyCache, bool>> queryWhereCondition = q => true;

            if (!EngineGeneralConfig.IsInMultiBranchMode)
            {
                return queryWhereCondition;
            }
            var currentUserInfo = new NewSharedAccountComponent(IocServiceLocator, PersianDateIntlPureUtcService2023);
            var branchComponent = new NewBranchComponent(IocServiceLocator, PersianDateIntlPureUtcService2023);
            var currentUser = currentUserInfo.GetCurrentUser();

            var currentUserContainerBranch = branchComponent
                .ToBranchCacheList(row => row.BranchCode == currentUser.BranchCode)
                .FirstOrDefault();

            if (currentUserContainerBranch == null)
            {
                // The message prints the user's BranchCode, even though its label says UserCode.
                throw DalnoroAssertion.ProduceException((OperationResultStatus)Errors.IllegalServiceRequest, $"The User Not Have Any ContainerBranch, UserCode: {currentUser.BranchCode}");
            }
            if ((int)currentUser.GetTimePermissionType() == (int)TimePermissionType.InBranchFullTime)
            {
                if (currentUserContainerBranch.IsInBranchFullTime())
                {
                    return queryWhereCondition;
                }
            }

            // LinqKit's And joins the always-true start with a match on the user's branch code, so
            // only that branch's rows pass.
            var newQueryWhereCondition = queryWhereCondition
                .And(row => row.BranchCode == currentUser.BranchCode);
            return newQueryWhereCondition;
        }

        #endregion
            
        #region BranchConfig

        /// <summary>
        /// Null input fails with NullOrEmptyInputParameter. The stored config is found by the
        /// entity's BranchCode through the user-scoped search, so a branch outside the user's scope
        /// finds no match.
        /// </summary>
        public NewDalnoroBranchConfig UpdateBranchConfigWithDalnoroRelatedInformation(NewDalnoroBranchConfig entity)
        {
            if (entity == null)
            {
                throw DalnoroAssertion.ProduceException((OperationResultStatus)Errors.NullOrEmptyInputParameter);
            }
            var selfComponent = this;
            var branchCodes = new List<int>();
            branchCodes.Add(entity.BranchCode);
            var dbEntity = selfComponent.SearchInCurrentUserBranchConfigs(branchCodes).FirstOrDefault();
            MergeBranchFields(dbEntity, entity);
            ValidateBranchConfig(dbEntity);
            SaveBranchConfig(dbEntity);
            return dbEntity;
        }

        /// <summary>
        /// Follows the same lookup, validate and save order as the update above. The only
        /// difference is that it merges with MergePayFields.
        /// </summary>
        public NewDalnoroBranchConfig UpdateBranchConfigPayrollInfo(NewDalnoroBranchConfig entity)
        {
            if (entity == null)
            {
                throw DalnoroAssertion.ProduceException((OperationResultStatus)Errors.NullOrEmptyInputParameter);
            }
            var selfComponent = this;
            var branchCodes = new List<int>();
            branchCodes.Add(entity.BranchCode);

            var dbEntity = selfComponent.SearchInCurrentUserBranchConfigs(branchCodes).FirstOrDefault();
            MergePayFields(dbEntity, entity);
            ValidateBranchConfig(dbEntity);
            SaveBranchConfig(dbEntity);
            return dbEntity;
        }

        /// <summary>
        /// NewSharedParamFileComponent applies the current user's branch restriction to searchInfo
        /// first. GetBranchConfigsPage then runs the restricted request.
        /// </summary>
        public List<NewDalnoroBranchConfig> SearchInCurrentUserBranchConfigs(PagingData<BranchConfigFilter,BranchConfigSortEnumeration> searchInfo)
        {
            var filterComponent = new NewSharedParamFileComponent(IocServiceLocator, PersianDateIntlPureUtcService2023);
            return GetBranchConfigsPage(filterComponent.ApplyCurrentUserBranchFilter(searchInfo));
        }

        public List<NewDalnoroBranchConfig> SearchInCurrentUserBranchConfigs(List<int> branchCodes)
        {
            // A null or empty list returns an empty result without running any search.
            if (branchCodes.IsCollectionNullOrEmpty())
            {
                return new List<NewDalnoroBranchConfig>();
            }
            // The codes go into a new filter with default paging. The user's branch restriction is
            // added by the overload above.
            PagingData<BranchConfigFilter, BranchConfigSortEnumeration> searchInfo =
                new PagingData<BranchConfigFilter, BranchConfigSortEnumeration>();
            var filter = new BranchConfigFilter();
            filter.BranchCodes = branchCodes;
            searchInfo.Filter = filter;
            return SearchInCurrentUserBranchConfigs(searchInfo);
        }

        #endregion
    }
}
