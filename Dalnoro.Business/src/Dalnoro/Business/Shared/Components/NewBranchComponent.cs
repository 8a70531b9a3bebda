/*
 * Searches branches and branch summaries through the branch repository, and narrows every public
 * query to the branches the current user may see. Each public entry point passes its paging data
 * through GetCurrentUserBranch, which changes the caller's object in place. When Saturn security
 * is enabled, that step replaces or intersects the filter's branch code list with the codes from
 * GetUserBranchCodes. The internal ByCodes and Query methods skip this narrowing.
 * FindCachedBranches and GetUserBranchCodes filter the in-memory branch cache rather than the
 * repository.
 */
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.ExternalResouces;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewBranchComponent : NewBaseComponent
    {
        public NewBranchComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter) :
            base(repositoryFactory, currentCallSharedParameter)
        {
        }

        /// <summary>
        /// Clearing PageInfo makes the count cover every matching row rather than one page. This
        /// also changes the caller's object, so any later use of the same searchInfo is unpaged.
        /// </summary>
        public int SearchInCurrentUserBranchCount(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.PageInfo = null;
            }

            return SharedRepositoryFactory.NewBranchRepository.SearchInBranchCount(GetCurrentUserBranch(searchInfo));
        }

        public List<int> SearchInCurrentUserBranchNumber(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            // Runs the summary query, with the same user narrowing, and keeps only the codes in
            // the order the repository returns them.
            return SearchInCurrentUserBranchSummaryInfo(searchInfo).Select(row => row.BranchCode).ToList();
        }

        public List<NewBranch> SearchInCurrentUserBranch(List<int> branchCodes)
        {
            // The guard matters. With Saturn security on, an empty BranchCodeList is later
            // replaced by all of the user's codes, so searching would return every branch the user
            // can see instead of none.
            if (CollectionHelper.IsCollectionNullOrEmpty(branchCodes))
                return new List<NewBranch>();

            var branchCode = new PagingData<BranchFilter, BranchSortEnumeration>();

            var filter = new BranchFilter();
            filter.BranchCodeList = branchCodes;
            branchCode.FilterInfo = filter;

            var searchInfo = branchCode;

            return SearchInCurrentUserBranch(searchInfo);
        }

        public List<NewBranch> SearchInCurrentUserBranch(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            return QueryCurrentUserBranches(GetCurrentUserBranch(searchInfo));
        }

        public List<NewBranchSummary> SearchInCurrentUserBranchSummaryInfo(List<int> branchCodes)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(branchCodes))
                return new List<NewBranchSummary>();

            var branchCode = new PagingData<BranchFilter, BranchSortEnumeration>();

            var filter = new BranchFilter();
            filter.BranchCodeList = branchCodes;
            branchCode.FilterInfo = filter;

            var searchInfo = branchCode;

            return SearchInCurrentUserBranchSummaryInfo(searchInfo);
        }

        public List<NewBranchSummary> SearchInCurrentUserBranchSummaryInfo(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            return QueryCurrentUserBranchSummaries(GetCurrentUserBranch(searchInfo));
        }

        /// <summary>
        /// Unlike the public overloads, this skips GetCurrentUserBranch, so it returns any listed
        /// branch whatever the current user's access.
        /// </summary>
        internal List<NewBranch> SearchInCurrentUserBranchByCodes(List<int> branchCodes)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(branchCodes))
                return new List<NewBranch>();

            var branchCode = new PagingData<BranchFilter, BranchSortEnumeration>();

            var filter = new BranchFilter();
            filter.BranchCodeList = branchCodes;
            branchCode.FilterInfo = filter;

            var searchInfo = branchCode;

            return QueryCurrentUserBranches(searchInfo);
        }

        internal List<NewBranch> QueryCurrentUserBranches(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            return SharedRepositoryFactory.NewBranchRepository.SearchInBranch(searchInfo);
        }

        internal List<NewBranchSummary> SearchInCurrentUserBranchSummaryByCodes(List<int> branchCodes)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(branchCodes))
                return new List<NewBranchSummary>();

            var branchCode = new PagingData<BranchFilter, BranchSortEnumeration>();

            var filter = new BranchFilter();
            filter.BranchCodeList = branchCodes;
            branchCode.FilterInfo = filter;

            var searchInfo = branchCode;

            return QueryCurrentUserBranchSummaries(searchInfo);
        }

        internal List<NewBranchSummary> QueryCurrentUserBranchSummaries(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            return SharedRepositoryFactory.NewBranchRepository.SearchInBranchSummaryInfo(searchInfo);
        }

        internal List<BranchCache> FindCachedBranches(Expression<Func<BranchCache, bool>> predicate)
        {
            // A missing user id fails before any predicate is built, with the same status used
            // when the user has no branch.
            if (!CurrentUserIdentity.UserId.HasValue)
                throw NewExceptionHelper.CreateException(OperationResultStatus.UserBelongToNoBranch);

            // The always-true seed gives LinqKit's And a starting expression. Expand inlines the
            // nested predicate invocations before they are combined.
            Expression<Func<BranchCache, bool>> predicate1 = q => true;
            var predicate2 = predicate1.And(predicate.Expand()).And(GetCurrentUserBranchPredicate());

            return ToBranchCacheList(predicate2.Expand());
        }

        internal List<BranchCache> ToBranchCacheList(Expression<Func<BranchCache, bool>> predicate)
        {
            // The predicate is compiled and run in memory over the full cached branch list, not
            // translated into a database query.
            return CacheProvider.BranchCacheRepository.Get().Where(predicate.Compile()).ToList();
        }

        internal List<int> GetUserBranchCodes()
        {
            var branchCodes = new List<int>();
            var accountComponent = new NewSharedAccountComponent(SharedRepositoryFactory, CurrentUserIdentity);
            var userCache = accountComponent.GetCurrentUserCache();

            // A null result means the cache has no entry for the user's branch code, and that code
            // is attached to the thrown error.
            var userBranch = ToBranchCacheList(row => row.BranchCode == userCache.BranchCode).FirstOrDefault();
            if (userBranch == null)
                throw NewExceptionHelper.CreateException(OperationResultStatus.UserBelongToNoBranch, new { UserCacheBranchCode = userCache.BranchCode });

            // For example, if the user's branch 12 is flagged and branches 12, 15 and 30 are
            // flagged, the result is 12, 15, 30. If branch 12 is unflagged, the result is just 12.
            if (userBranch.BasedOnSaturnSecurity)
            {
                branchCodes.AddRange(ToBranchCacheList(row => row.BasedOnSaturnSecurity).Select(row => row.BranchCode));
            }
            else
            {
                branchCodes.AddRange(ToBranchCacheList(row => row.BranchCode == userBranch.BranchCode).Select(row => row.BranchCode));
            }

            return branchCodes;
        }

        /// <summary>
        /// A non-null searchInfo has its filter replaced and is returned as the same object. A null
        /// one gets a new PagingData that carries only the filter.
        /// </summary>
        private PagingData<BranchFilter, BranchSortEnumeration> GetCurrentUserBranch(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.FilterInfo = GetCurrentUserBranch(searchInfo.FilterInfo);
                return searchInfo;
            }

            PagingData<BranchFilter, BranchSortEnumeration> pagingData = new PagingData<BranchFilter, BranchSortEnumeration>();
            pagingData.FilterInfo = GetCurrentUserBranch((BranchFilter)null);
            return pagingData;
        }

        private BranchFilter GetCurrentUserBranch(BranchFilter branchFilter)
        {
            var filter = branchFilter ?? new BranchFilter();

            // With the setting off, the filter comes back unchanged and no branch restriction is
            // added.
            if (BusinessSetting.EnableSaturnSecurity)
            {
                var branchNumbers = GetUserBranchCodes();
                // If the caller asked for 5, 12 and 40 and the user's codes are 12 and 15, the
                // list becomes 12. If the caller asked for nothing, it becomes 12 and 15.
                filter.BranchCodeList = CollectionHelper.IsCollectionNullOrEmpty(filter.BranchCodeList) ? branchNumbers : filter.BranchCodeList.Intersect(branchNumbers).ToList();
            }

            return filter;
        }
    }
}
