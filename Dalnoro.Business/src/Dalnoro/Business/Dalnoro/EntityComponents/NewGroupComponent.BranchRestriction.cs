/*
 * Narrows group queries to what the current user may see, by setting the shared-account codes on a
 * group filter. ApplyPaging makes sure a paging object and filter exist, then passes the filter
 * through ApplyBranchRestriction, which changes the filter object in place.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;
using System.Linq;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : NewBaseComponent
    {
        #region Private Methods

        PagingData<GroupFilter, GroupSortEnumeration> ApplyPaging(PagingData<GroupFilter, GroupSortEnumeration> pagingData)
        {
            if (pagingData != null)
            {
                // The caller's paging object is changed and returned, not copied.
                pagingData.Filter = ApplyBranchRestriction(pagingData.Filter);
                return pagingData;
            }
            else
			{
				PagingData<GroupFilter, GroupSortEnumeration> result = new PagingData<GroupFilter, GroupSortEnumeration>();
				result.Filter = ApplyBranchRestriction(new GroupFilter());
				return result;
			}
		}

        GroupFilter ApplyBranchRestriction(GroupFilter filter)
        {
			var groupFilter = filter;
			// A null filter is replaced so a restriction can still be written onto it.
			if (filter == null)
			{
				groupFilter = new GroupFilter();
			}

			// When this check returns false, the filter is returned unrestricted.
			if (Common.Instance.UserCacheProvider.HasUserPermissionOnEntity(false))
			{
				var sharedAccountComponent = new NewSharedAccountComponent(ClientSecurityContext, AcEntityAccess);
				var branchComponent = new NewBranchComponent(ClientSecurityContext, AcEntityAccess);

				var CurrentUserCache = sharedAccountComponent.GetCurrentUserCache();
				var CurrentBranch = branchComponent.ToBranchCacheList(row => row.BranchCode == CurrentUserCache.BranchCode).FirstOrDefault();
				if (CurrentBranch == null)
				{
					// A user whose branch is not in the cache gets an exception rather than an
					// unrestricted result.
					throw new InputParameterValidationException(OperationResultStatus.BranchNotFound);
				}

				// Only a main account at a center branch is exempt.
				if (CurrentUserCache.SharedAccountGroup == SharedAccountGroupEnum.MainAccount &&
				    CurrentBranch.IsCenterBranch)
				{
					return groupFilter;
				}
				// This is the same object as groupFilter, so the change below shows up in the
				// filter returned at the end.
				var restrictedFilter = groupFilter;
				var sharedAccountCodes = new List<int>();
				sharedAccountCodes.Add((int) CurrentUserCache.SharedAccountGroup);
				// Any codes the caller set are replaced by the user's single group code.
				restrictedFilter.SharedAccountCodes = sharedAccountCodes;
			}
			return groupFilter;
        } 
		#endregion
	}}
