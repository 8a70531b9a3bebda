/*
 * Lists, counts and saves user access settings for the account component, and builds filtered
 * queries over the cached user list. Each list, count and bulk path turns the incoming PagingData
 * into UserSearchParams with SetDataFromNewUserFilter, then calls GetListForSelect or
 * GetCountForSelect. Per-user saves validate every item, check the submitted IDs against an
 * unfiltered user list, and then hand off to NewCurrentUserComponent. Bulk saves validate the
 * shared settings once, resolve the matching user IDs, and hand off only when at least one user
 * matches. Every save method returns true once it finishes without throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroAccountComponent : NewBaseComponent
    {
        /// <summary>
        /// Builds the access-setting rows by mapping the matched users, then filling employee
        /// summaries from one batched employee lookup keyed by national code.
        /// </summary>
        public List<NewDalnoroUserAccessInfo> GetListForUserAccessSetting(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            // A null searchInfo or Filter is replaced with a default, so the LoadEmployee
            // assignment below never dereferences null.
            if (searchInfo == null)
                searchInfo = new PagingData<NewUserFilter, NewUserSortEnumeration>();

            if (searchInfo.Filter == null)
                searchInfo.Filter = new NewUserFilter();

            // This overwrites any LoadEmployee value the caller set, because it writes to the
            // caller's own filter object.
            searchInfo.Filter.LoadEmployee = Properties.Settings.Default.GetEmployeeFullNameViaEmployeeService;

            //get users
            var userSearchInfo = new UserSearchParams();
            userSearchInfo.SetDataFromNewUserFilter(searchInfo);
            var result = GetListForSelect(userSearchInfo).Select(x => x.ToNewDalnoroUserAccessInfo()).ToList();

            // National codes are collected as they are, so repeated or null codes are passed on
            // unchanged.
            var employeeNationalCodes = result.Select(x => x.EmployeeNationalCode).ToList();
            //get employee
            var employeeItems = GetComponent<NewSharedEmployeeComponent>().GetEmployeeListForFullName(employeeNationalCodes);

            foreach (var item in result)
            {
                // Each row scans employeeItems linearly, so the cost grows with rows times
                // employees. When no national code matches, null is passed as the summary.
                NewSharedEmployeeComponent.CopySummaryToEntity(item, employeeItems.FirstOrDefault(x => x.NationalCode == item.EmployeeNationalCode));
            }

            return result;
        }

        /// <summary>
        /// Applies the same defaults and LoadEmployee value as the list method, so the count
        /// describes the same result set.
        /// </summary>
        public int GetCountForUserAccessSetting(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            if (searchInfo == null)
                searchInfo = new PagingData<NewUserFilter, NewUserSortEnumeration>();

            if (searchInfo.Filter == null)
                searchInfo.Filter = new NewUserFilter();

            searchInfo.Filter.LoadEmployee = Properties.Settings.Default.GetEmployeeFullNameViaEmployeeService;


            //get users
            var userSearchInfo = new UserSearchParams();
            userSearchInfo.SetDataFromNewUserFilter(searchInfo);
            return GetCountForSelect(userSearchInfo);
        }

        public bool SaveForUserAccessSetting(List<NewUserAccessForSet> itemsForSave)
        {
            // A null or empty list returns true without validation or any user lookup.
            if (CollectionHelper.IsCollectionNullOrEmpty(itemsForSave))
            {
                return true;
            }

            foreach (var item in itemsForSave)
            {
                // Every item is validated before the ID check and the save, so validation runs for
                // the whole batch first.
                ValidateOnlyUdaSettings(item.MainAccessSetting);
            }
            var currentIDs = itemsForSave.Select(x => x.Id).ToList();

            // Fetches all users with no filter, using the all-items size and the first page, as
            // the set of IDs allowed to be saved.
            var validIDs = GetListForSelect(new UserSearchParams(), true, null, UINT_ALL_ITEMS, UINT_FIRST_PAGE,
                Properties.Settings.Default.SearchUsersWithoutDistinctParam).Select(x => x.Id).ToList();

            CheckValidityOfCurrentListWithValidList(currentIDs, validIDs, OperationResultStatus.UsersAreNotValidForSave);

            // The returned result is not read, and the method returns true whatever it holds.
            var result = NewCurrentUserComponent.SaveForUserAccessSetting(GetInstanceOfMainComponent(), itemsForSave);

            return true;
        }

        public bool BulkSaveForUserAccessSetting(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo,
            NewAccessSetting[] accessSettings)
        {
            // Validates once because the same settings array is applied to every matched user.
            ValidateOnlyUdaSettings(accessSettings);

            // Unlike the list and count methods, searchInfo here gets no null defaults before
            // conversion.
            var userSearchInfo = new UserSearchParams();
            userSearchInfo.SetDataFromNewUserFilter(searchInfo);
            var users = GetListForSelect(userSearchInfo);

            var usersIds = users.Select(x => x.Id).ToList();

            // When no user matches the filter, the save call is skipped and the method still
            // returns true.
            if (usersIds.Any())
            {
                var result = NewCurrentUserComponent.BulkSaveForUserAccessSetting(GetInstanceOfMainComponent(), usersIds, accessSettings);
            }

            return true;
        }

        /// <summary>
        /// Follows the same steps as SaveForUserAccessSetting, but validates and saves application
        /// access instead of access settings.
        /// </summary>
        public bool SaveForUserApplicationAccess(List<NewUserAccessForSet> itemsForSave)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(itemsForSave))
            {
                return true;
            }

            foreach (var item in itemsForSave)
            {
                ValidateApplicationSettings(item.MainAccessSetting);
            }
            var currentIDs = itemsForSave.Select(x => x.Id).ToList();

            var validIDs = GetListForSelect(new UserSearchParams(), true, null, UINT_ALL_ITEMS, UINT_FIRST_PAGE, Properties.Settings.Default.SearchUsersWithoutDistinctParam).Select(x => x.Id).ToList();

            CheckValidityOfCurrentListWithValidList(currentIDs, validIDs, OperationResultStatus.UsersAreNotValidForSave);

            var result = NewCurrentUserComponent.SaveForUserApplicationAccess(GetInstanceOfMainComponent(), itemsForSave);

            return true;
        }

        /// <summary>
        /// Bulk counterpart for application access: the filter selects the users, and one settings
        /// array is applied to all of them.
        /// </summary>
        public bool BulkSaveForUserApplicationAccess(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo,
            NewAccessSetting[] accessSettings)
        {
            ValidateApplicationSettings(accessSettings);

            var userSearchInfo = new UserSearchParams();
            userSearchInfo.SetDataFromNewUserFilter(searchInfo);
            var users = GetListForSelect(userSearchInfo);

            var usersIds = users.Select(x => x.Id).ToList();

            if (usersIds.Any())
            {
                var result = NewCurrentUserComponent.BulkSaveForUserApplicationAccess(GetInstanceOfMainComponent(), usersIds,
                    accessSettings);
            }

            return true;
        }

        #region Private

        internal void ClearUserCache()
        {
            GetInstanceOfMainComponent().ClearUserCache();
        }

        internal List<UserCache> GetUserCaches(Expression<Func<UserCache, bool>> whereLambda)
        {
            // The Expression-based Where is applied to the cached Users collection, and the
            // matches are copied into a new list.
            return DalnoroCacheComponent.CacheData.Users.Where(whereLambda).ToList();
        }

        internal List<UserCache> GetUserCachesForAccount(Expression<Func<UserCache, bool>> whereLambda)
        {
            // Narrows the caller's predicate to the current group's active user-role predicate.
            var currentGroupID = NewCurrentUserComponent.GetInstanceOfMainComponent().GetCurrentDalnoroGroupId();

            // Without a current group the query cannot be scoped, so it throws instead of
            // returning unscoped users.
            if (currentGroupID == null)
                throw new InputParameterValidationException(OperationResultStatus.CannotConvertValueOfCurrentDalnoroGroup);

            // Builds the seed lambda q => true, so PredicateBuilder has a starting expression, and
            // true AND whereLambda matches exactly what whereLambda matches.
            var q = Expression.Parameter(typeof(UserCache), "q");
            var left = Expression.Constant(true, typeof(bool));
            var c0 = Expression.Lambda<Func<UserCache, bool>>(left,
                new ParameterExpression[1] { q });

            // The combined predicate is true AND whereLambda AND GetDalnoroActiveUserRoleGroup(),
            // so a user must pass both conditions.
            var andPredicatesSearchForUser = PredicateBuilder.And(PredicateBuilder.And(c0, whereLambda), GetDalnoroActiveUserRoleGroup());

            return GetUserCaches(andPredicatesSearchForUser);
        }

        /// <summary>
        /// Returns only the IDs from the page that the converted search parameters select.
        /// </summary>
        internal List<Guid> GetPagedUserIds(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            var userSearchInfo = new UserSearchParams();
            userSearchInfo.SetDataFromNewUserFilter(searchInfo);
            return GetListForSelect(userSearchInfo).Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Counts users for the same converted filter used by GetPagedUserIds.
        /// </summary>
        internal int GetPagedUserCount(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            var userSearchInfo = new UserSearchParams();
            userSearchInfo.SetDataFromNewUserFilter(searchInfo);
            return GetCountForSelect(userSearchInfo);
        }

        #endregion
    }
}
