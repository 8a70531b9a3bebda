/*
 * Searches and counts the current user's user profiles while limiting the requested profile ids to
 * ones the user may access. Both public methods pass the paging data through EnsureSearchInfo,
 * which fills or trims the filter's UserProfileIds before the query pack and paging data reach the
 * list or count query. The accessible ids are the default id list plus the current user's own
 * profile id.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

#endregion
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroAccountComponent:NewBaseComponent
    {
      public List<NewUserProfile> SearchInCurrentUserUserProfiles(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo)
        {
            // Uses the same normalised filter as the count method, so the page and the total
            // agree.
            return  UserProfilePagingQuery(UserProfileQueryPack(),EnsureSearchInfo(searchInfo)).MapList();
        }

        /// <summary>
        /// تعداد لیست
        /// </summary>
        public int GetCurrentUserUserProfilesCount(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo)
        {
            return UserProfilePagingCountQuery(UserProfileQueryPack(), EnsureSearchInfo(searchInfo));
        }

        /// <summary>
        /// Paging data that is passed in is changed in place and returned; null input gets fresh
        /// paging data from PagingDataHelper.
        /// </summary>
        private PagingData<UserProfileFilter, UserProfileSortEnumeration> EnsureSearchInfo(PagingData<UserProfileFilter, UserProfileSortEnumeration> @do)
        {
            if (@do != null)
            {
                @do.SearchInfo = EnsureFilter(@do.SearchInfo);
                return @do;
            }

            var newData=PagingDataHelper.Create<UserProfileFilter, UserProfileSortEnumeration>();
            newData.SearchInfo = EnsureFilter(null);
            return newData;
        }

        private UserProfileFilter EnsureFilter(UserProfileFilter data)
        {
            var filter = data ?? new UserProfileFilter();
            // A null or empty id list becomes every accessible id; otherwise only accessible ids
            // are kept, so requested {A, B} with accessible {B, C} gives {B}.
            filter.UserProfileIds=CollectionHelper.IsCollectionNullOrEmpty(filter.UserProfileIds)
                ? GetAccessibleUserIds2()
                : filter.UserProfileIds.Intersect(GetAccessibleUserIds2()).ToList();
            return filter;
        }

        /// <summary>
        /// The current user's profile id is added when it is missing, and a null id counts as the
        /// default Guid.
        /// </summary>
        private List<Guid> GetAccessibleUserIds2()
        {
            var default1 = UserProfileDefaultIds();
            var item = default1;
            Guid?  guid = UserSecurityCache().UserCache.UserProfileId;
            if (!item.Contains(guid.GetValueOrDefault()))
            {
                var elem = default1;
                guid = UserSecurityCache().UserCache.UserProfileId;
                elem.Add(guid.GetValueOrDefault());
            }
            return default1;
        }
    }
}
