/*
 * Changes users' access and application bit settings and passwords, searches and counts users, and
 * caps the number of active users with application access. Each write method first loads users via
 * GetUserByIds or a username search and computes the new values in memory. It then saves them and
 * a change-log entry through business objects that share one new SQL connection inside a
 * TransactionScope. After the scope completes, it updates or evicts the shared CacheManager
 * entries. If that cache step fails, the whole cache is cleared and DataAlreadyChanged is thrown,
 * even though the database changes are already committed.
 */
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.ExternalResouces.ResourceString;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using Dalnoro.ServiceShared.FilterDefinition;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Transactions;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Shared.Components
{
    public class SharedAccountComponent : SharedBaseComponent
    {
        public SharedAccountComponent(SharedParameters currentCallSharedParameter) : base(currentCallSharedParameter)
        {
        }

        /// <summary>
        /// Users absent from GetUserByIds are skipped. Several entries with the same UserId are
        /// applied one after another to the same loaded user, so their effects add up. Every loaded
        /// user is written and logged, changed or not.
        /// </summary>
        public bool SetUserAccessSetting(List<UserAccessForSet> userAccessInfo)
        {
            var userIds = userAccessInfo.Select(selector: item => item.UserId).ToList();
            var userList = this.GetUserByIds(userIds);

            foreach (var item in userAccessInfo)
            {
                // Matches on FrontEndUserId, so the request's UserId must be the front-end id, not
                // some other key.
                var userForUpdate = userList.FirstOrDefault(item1 => item1.FrontEndUserId == item.UserId);
                if (userForUpdate == null)
                    continue;

                // The merge starts from the stored value, so any access bits that no request entry
                // names are kept.
                userForUpdate.AccessSetting = CalculateFinalAccessSettingForSave(userForUpdate.AccessSetting, item.AccessSetting);
            }

            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {

                // The update, the log insert and the limit check share this scope. If
                // ValidateUserLimit throws, Complete is never reached and disposing the scope
                // rolls back both writes.
                using (var transactionScoop = new TransactionScope(this.TransactionOption))
                {
                    SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                    SharedLogChangeDataBusinessObject sharedLogChangeDataBoObject = new SharedLogChangeDataBusinessObject(sqlCon, this.CurrentCallSharedParameter);


                    sharedAccountBusinessObject.UpdateUserAccessSetting(userList);
                    sharedLogChangeDataBoObject.InsertNewLog(userList, String.Empty, String.Empty, ChangeTypesForLog.UpdateRoleSetting);
                    // Runs after the update so that the count reflects the settings being saved.
                    this.ValidateUserLimit();
                    transactionScoop.Complete();

                }
            }

            // Runs only after the commit, so the cache never holds values the database rejected.
            try
            {
                foreach (var item in userList)
                {
                    // Patches the cached entry in place instead of evicting it; any exception
                    // here, for example for a user with no cached entry, is handled below.
                    CacheManager.CacheManager.Current.UserSettings[item.FrontEndUserId.ToString()].AccessSetting = item.AccessSetting;
                }


            }
            catch (Exception e)
            {
                // Clearing everything leaves no cache entry out of step with the committed data;
                // the caller still gets an exception, though the save succeeded.
                CacheManager.CacheManager.Current.ClearCache();
                throw new OperationResultStatusException(OperationResultStatus.DataAlreadyChanged, new DataException(MethodBase.GetCurrentMethod(), "User", e.Message, "User id can not determined"));
            }

            return true;
        }

        /// <summary>
        /// Applies the same AccessSetting array to every user found for the given ids. Ids with no
        /// user are silently dropped. Unlike the per-user overload, this one creates its scope with
        /// TransactionScopeOption.Required rather than this.TransactionOption.
        /// </summary>
        public bool SetUserAccessSetting(List<Guid> userIds, AccessSetting[] accessSettings)
        {

            var userIdsForUpdate = this.GetUserByIds(userIds);
            foreach (var sharedUser in userIdsForUpdate)
            {
                // The merge happens in memory before any connection is opened, so a lookup failure
                // leaves the database untouched.
                sharedUser.AccessSetting = CalculateFinalAccessSettingForSave(sharedUser.AccessSetting, accessSettings);
            }


            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {

                using (var transactionScoop = new TransactionScope(TransactionScopeOption.Required))
                {
                    SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                    SharedLogChangeDataBusinessObject sharedLogChangeDataBoObject = new SharedLogChangeDataBusinessObject(sqlCon, this.CurrentCallSharedParameter);


                    // Writes every loaded user; the log entry below records the same list.
                    sharedAccountBusinessObject.UpdateUserAccessSetting(userIdsForUpdate);
                    sharedLogChangeDataBoObject.InsertNewLog(userIdsForUpdate, String.Empty, String.Empty, ChangeTypesForLog.UpdateRoleSetting);

                    this.ValidateUserLimit();
                    transactionScoop.Complete();

                }
            }

            try
            {
                foreach (var item in userIdsForUpdate)
                {
                    CacheManager.CacheManager.Current.UserSettings[item.FrontEndUserId.ToString()].AccessSetting = item.AccessSetting;
                }


            }
            catch (Exception e)
            {
                CacheManager.CacheManager.Current.ClearCache();
                throw new OperationResultStatusException(OperationResultStatus.DataAlreadyChanged, new DataException(MethodBase.GetCurrentMethod(), "User", e.Message, "User id can not determined"));
            }

            return true;
        }

        /// <summary>
        /// Mirrors the per-user SetUserAccessSetting but merges into ApplicationSetting and logs
        /// UpdateApplicationSetting. The result matters to ValidateUserLimit, which counts only
        /// users whose application setting filter is true.
        /// </summary>
        public bool SetUserApplicationAccess(List<UserAccessForSet> userAccessInformation)
        {
            var userIds = userAccessInformation.Select(selector: item => item.UserId).ToList();
            var userList = this.GetUserByIds(userIds);

            foreach (var item in userAccessInformation)
            {
                var userForUpdate = userList.FirstOrDefault(item1 => item1.FrontEndUserId == item.UserId);
                if (userForUpdate == null)
                    continue;

                userForUpdate.ApplicationSetting = CalculateFinalAccessSettingForSave(userForUpdate.ApplicationSetting, item.AccessSetting);
            }

            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {

                using (var transactionScoop = new TransactionScope(this.TransactionOption))
                {
                    SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                    SharedLogChangeDataBusinessObject sharedLogChangeDataBoObject = new SharedLogChangeDataBusinessObject(sqlCon, this.CurrentCallSharedParameter);


                    // UpdateUserApplicationSetting is called here, not UpdateUserAccessSetting, so
                    // only the application bits are saved from these objects.
                    sharedAccountBusinessObject.UpdateUserApplicationSetting(userList);
                    sharedLogChangeDataBoObject.InsertNewLog(userList, String.Empty, String.Empty, ChangeTypesForLog.UpdateApplicationSetting);

                    // Granting application access can raise the counted users, which is why the
                    // limit is checked inside this transaction.
                    this.ValidateUserLimit();
                    transactionScoop.Complete();

                }
            }



            try
            {
                foreach (var item in userList)
                {
                    CacheManager.CacheManager.Current.UserSettings[item.FrontEndUserId.ToString()].ApplicationSetting = item.ApplicationSetting;
                }


            }
            catch (Exception e)
            {
                CacheManager.CacheManager.Current.ClearCache();
                throw new OperationResultStatusException(OperationResultStatus.DataAlreadyChanged, new DataException(MethodBase.GetCurrentMethod(), "User", e.Message, "User id can not determined"));
            }

            return true;
        }

        /// <summary>
        /// Bulk form of SetUserApplicationAccess: one settings array merged into every user found
        /// for the ids, saved under a TransactionScopeOption.Required scope.
        /// </summary>
        public bool SetUserApplicationAccess(List<Guid> userIds, AccessSetting[] applicationSettings)
        {

            var userIdsForUpdate = this.GetUserByIds(userIds);
            foreach (var sharedUser in userIdsForUpdate)
            {
                sharedUser.ApplicationSetting = CalculateFinalAccessSettingForSave(sharedUser.ApplicationSetting, applicationSettings);
            }


            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {

                using (var transactionScoop = new TransactionScope(TransactionScopeOption.Required))
                {
                    SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                    SharedLogChangeDataBusinessObject sharedLogChangeDataBoObject = new SharedLogChangeDataBusinessObject(sqlCon, this.CurrentCallSharedParameter);


                    sharedAccountBusinessObject.UpdateUserApplicationSetting(userIdsForUpdate);
                    sharedLogChangeDataBoObject.InsertNewLog(userIdsForUpdate, String.Empty, String.Empty, ChangeTypesForLog.UpdateApplicationSetting);

                    this.ValidateUserLimit();
                    transactionScoop.Complete();

                }
            }

            try
            {
                foreach (var item in userIdsForUpdate)
                {
                    CacheManager.CacheManager.Current.UserSettings[item.FrontEndUserId.ToString()].ApplicationSetting = item.ApplicationSetting;
                }


            }
            catch (Exception e)
            {
                CacheManager.CacheManager.Current.ClearCache();
                throw new OperationResultStatusException(OperationResultStatus.DataAlreadyChanged, new DataException(MethodBase.GetCurrentMethod(), "User", e.Message, "User id can not detemined"));
            }

            return true;
        }

        /// <summary>
        /// A null searchInfo becomes a default PagingData, so callers may pass null to search with
        /// no filter.
        /// </summary>
        public List<SharedUser> SearchUser(PagingData<UserFilter, UserSortEnumeration> searchInfo)
        {
            if (searchInfo == null)
                searchInfo = new PagingData<UserFilter, UserSortEnumeration>();


            // No transaction is opened for reads; the connection lives only for this call.
            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {
                SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                var searchResult = sharedAccountBusinessObject.SearchUser(searchInfo);
                return searchResult;
            }
        }

        /// <summary>
        /// Takes the same paging and filter object as SearchUser, so both can be driven by one
        /// search request. ValidateUserLimit relies on this to count users.
        /// </summary>
        public int GetUserCount(PagingData<UserFilter, UserSortEnumeration> searchInfo)
        {
            if (searchInfo == null)
                searchInfo = new PagingData<UserFilter, UserSortEnumeration>();


            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {
                SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                var searchResult = sharedAccountBusinessObject.GetUserCount(searchInfo);
                return searchResult;
            }
        }

        /// <summary>
        /// Builds a filter holding only the user ids, with default paging and sort. An empty or
        /// unmatched id list simply gives whatever SearchUser returns for that filter.
        /// </summary>
        public List<SharedUser> SearchUserByUserId(List<Guid> userIds)
        {
            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {
                SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                PagingData<UserFilter, UserSortEnumeration> searchInfo = new PagingData<UserFilter, UserSortEnumeration>();

                UserFilter filter = new UserFilter();
                filter.SetUserIdsFilter(userIds);
                searchInfo.UpdateFilterOrSortInfo(filter);
                var searchResult = sharedAccountBusinessObject.SearchUser(searchInfo);
                return searchResult;
            }
        }

        /// <summary>
        /// Sets a new password with no old-password check and no check of who the caller is; only
        /// ChangePasswordByUser adds those checks. Throws InvalidParameter, PasswordInvalid,
        /// UserNotFound or CanNotBeSame before anything is written.
        /// </summary>
        public void ChangePassword(string username, string newPassword)
        {
            if (string.IsNullOrWhiteSpace(username))
                throw new OperationResultStatusException(OperationResultStatus.InvalidParameter);

            if (string.IsNullOrWhiteSpace(newPassword))
                throw new OperationResultStatusException(OperationResultStatus.PasswordInvalid);

            // Lookup goes through SearchUser with a usernames filter, so it returns the first
            // match or null.
            var user = this.GetUserByUsernameOrMobile(username);
            if (user == null)
                throw new OperationResultStatusException(OperationResultStatus.UserNotFound);
            var userForAction = user;
            // Rejects a new password equal to PasswordEncoder.Encode of the stored username; the
            // plain new password is compared to that encoded value, not to the current password.
            if (PasswordEncoder.Encode(userForAction.Username) == newPassword)
                throw new OperationResultStatusException(OperationResultStatus.CanNotBeSame);

            userForAction.Password = newPassword;
            // Uses local server time (DateTime.Now), not UTC.
            userForAction.LastPasswordChanged = DateTime.Now;
            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {
                SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                SharedLogChangeDataBusinessObject sharedLogChangeDataBoObject = new SharedLogChangeDataBusinessObject(sqlCon, this.CurrentCallSharedParameter);
                // The business objects are created before the scope is entered, unlike the setting
                // methods, which create them inside it.
                using (var transactionScoop = new TransactionScope(this.TransactionOption))
                {
                    var userList = new List<SharedUser>();
                    userList.Add(userForAction);
                    sharedAccountBusinessObject.UpdateUser(userList);

                    // Logged as EditUser with the same note text used by ChangePasswordByUser.
                    sharedLogChangeDataBoObject.InsertNewLog(userForAction, "Change Password by user", String.Empty, ChangeTypesForLog.EditUser);

                    transactionScoop.Complete();
                }

            }

            try
            {
                var userIds = new List<Guid>();
                userIds.Add(userForAction.FrontEndUserId);
                // Evicts only this user's cached entries, so the next read reloads the new
                // password, instead of patching the cache in place.
                ClearCacheByLoginId(userIds);
            }
            catch (Exception e)
            {
                CacheManager.CacheManager.Current.ClearCache();
                // Eviction failed after the commit, so the whole cache is dropped; the password
                // change itself stays saved.
                throw new OperationResultStatusException(OperationResultStatus.DataAlreadyChanged, new DataException(MethodBase.GetCurrentMethod(), "User", e.Message, user.FrontEndUserId));
            }
        }

        /// <summary>
        /// Checks run in this order: blank username, blank new password, blank old password, then a
        /// case-insensitive match of the username with the caller's own, so a user can only change
        /// their own password. Then come user lookup, old-password match, and the
        /// same-as-encoded-username rule.
        /// </summary>
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            if (string.IsNullOrWhiteSpace(username))
                throw new OperationResultStatusException(OperationResultStatus.InvalidParameter);

            if (string.IsNullOrWhiteSpace(newPassword))
                throw new OperationResultStatusException(OperationResultStatus.PasswordInvalid);

            if (string.IsNullOrWhiteSpace(oldPassword))
                throw new OperationResultStatusException(OperationResultStatus.OldPasswordMustNotBeEmpty);

            // A username that differs from the caller's is reported as WrongUsernameOrPassword,
            // not InvalidParameter, so the response does not say which part was wrong.
            if (!string.Equals(username, this.CurrentCallSharedParameter.Username, StringComparison.InvariantCultureIgnoreCase))
                throw new OperationResultStatusException(OperationResultStatus.WrongUsernameOrPassword);

            var user = this.GetUserByUsernameOrMobile(username);
            if (user == null)
                throw new OperationResultStatusException(OperationResultStatus.UserNotFound);
            var userForAction = user;

            // Exact, case-sensitive string comparison against the stored Password value as loaded.
            // oldPassword must be in the same form as stored.
            if (oldPassword != userForAction.Password)
                throw new OperationResultStatusException(OperationResultStatus.WrongOldPassword);

            if (PasswordEncoder.Encode(userForAction.Username) == newPassword)
                throw new OperationResultStatusException(OperationResultStatus.CanNotBeSame);

            userForAction.Password = newPassword;
            userForAction.LastPasswordChanged = DateTime.Now;
            using (var sqlCon = TransactionSheetOperation.CreateNewSqlConnection())
            {
                SharedAccountBusinessObject sharedAccountBusinessObject = new SharedAccountBusinessObject(sqlCon);
                SharedLogChangeDataBusinessObject sharedLogChangeDataBoObject = new SharedLogChangeDataBusinessObject(sqlCon, this.CurrentCallSharedParameter);
                using (var transactionScoop = new TransactionScope(this.TransactionOption))
                {
                    var userList = new List<SharedUser>();
                    userList.Add(userForAction);
                    sharedAccountBusinessObject.UpdateUser(userList);

                    sharedLogChangeDataBoObject.InsertNewLog(userForAction, "Change Password by user", String.Empty, ChangeTypesForLog.EditUser);

                    transactionScoop.Complete();
                }

            }

            try
            {
                var userIds = new List<Guid>();
                userIds.Add(userForAction.FrontEndUserId);
                ClearCacheByLoginId(userIds);
            }
            catch (Exception e)
            {
                CacheManager.CacheManager.Current.ClearCache();
                throw new OperationResultStatusException(OperationResultStatus.DataAlreadyChanged, new DataException(MethodBase.GetCurrentMethod(), "User", e.Message, user.FrontEndUserId));
            }
        }
        /// <summary>
        /// Tests one bit: 2 to the power of AccessType is masked against validSettings. Example:
        /// AccessType 3 gives 8, and with validSettings 12 (binary 1100) 8 &amp; 12 = 8, so the
        /// result is true; with validSettings 4 it is false.
        /// </summary>
        public static bool CheckAccessToBits(AccessSetting setting, int validSettings)
        {
            return ((int)Math.Pow(2, setting.AccessType) & validSettings) != 0;
        }
        /// <summary>
        /// Enforces the active-user cap for calls whose CallerApplication is DalnoroSite; all other
        /// callers return at once. It throws YouReachedMaximumAccountRight, so when called inside a
        /// save's TransactionScope, it rolls that save back.
        /// </summary>
        internal void ValidateUserLimit()
        {
            var currentCallerApplication = this.CallerApplication;
            if (!currentCallerApplication.Equals(ApplicationEnum.DalnoroSite))
                return;

            // Counts users that are Active and have the application setting flag set, through
            // GetUserCount and a new connection.
            var sharedUserSearchInfo = new PagingData<UserFilter, UserSortEnumeration>();
            var sharedUserFilter = new UserFilter();
            sharedUserFilter.SetStatusEnumerationFilter((int)StatusEnumeration.Active);
            sharedUserFilter.SetApplicationSetting(true);
            sharedUserSearchInfo.UpdateFilterOrSortInfo(sharedUserFilter);
            var userCount = this.GetUserCount(sharedUserSearchInfo);
            var allowedCount = 0;
            // Maps the site's configured tier to the numeric value of the matching MobileUserCount
            // member. A tier not listed here leaves allowedCount at 0.
            switch (SiteSetting.MobileUserCountValue)
            {
                case MobileUserCountEnumeration.Somone:
                    allowedCount = (int)MobileUserCount.Somone;
                    break;
                case MobileUserCountEnumeration.Thousand_0:
                    allowedCount = (int)MobileUserCount.Thousand_0;
                    break;
                case MobileUserCountEnumeration.Thousand_1:
                    allowedCount = (int)MobileUserCount.Thousand_1;
                    break;
                case MobileUserCountEnumeration.Thousand_2:
                    allowedCount = (int)MobileUserCount.Thousand_2;
                    break;
                case MobileUserCountEnumeration.Thousand_3:
                    allowedCount = (int)MobileUserCount.Thousand_3;
                    break;
                case MobileUserCountEnumeration.Thousand_5:
                    allowedCount = (int)MobileUserCount.Thousand_5;
                    break;
                case MobileUserCountEnumeration.Thousand_10:
                    allowedCount = (int)MobileUserCount.Thousand_10;
                    break;
                case MobileUserCountEnumeration.Thousand_20:
                    allowedCount = (int)MobileUserCount.Thousand_20;
                    break;
                case MobileUserCountEnumeration.Thousand_50:
                    allowedCount = (int)MobileUserCount.Thousand_50;
                    break;
                case MobileUserCountEnumeration.More_than_50Thousand:
                    allowedCount = (int)MobileUserCount.More_than_50Thousand;
                    break;
            }

            // The allowance is twice the tier value plus 10. Example: an allowedCount of 1000
            // permits up to 2010 counted users, and 2011 throws. With allowedCount 0, more than 10
            // users throws.
            if (userCount > (allowedCount * 2) + 10)
                throw new OperationResultStatusException(OperationResultStatus.YouReachedMaximumAccountRight);

        }

        /// <summary>
        /// Folds the settings over currentSetting in array order, each AccessBitHelper.SetBit call
        /// taking the previous result. An empty array returns currentSetting unchanged, and a later
        /// entry for the same AccessType acts on the bit left by an earlier one.
        /// </summary>
        private static int CalculateFinalAccessSettingForSave(int currentSetting, AccessSetting[] accessSettings)
        {
            return accessSettings.Aggregate(currentSetting, (result, setting) => AccessBitHelper.SetBit(result, setting.AccessType, setting.HasAccess));
        }

        /// <summary>
        /// Delegates to CacheManager.ClearByLoginIds for just these ids, unlike the full ClearCache
        /// used in the failure paths.
        /// </summary>
        private static void ClearCacheByLoginId(List<Guid> loginIds)
        {
            CacheManager.CacheManager.Current.ClearByLoginIds(loginIds);
        }

        /// <summary>
        /// Filters only by a one-item usernames list with default paging and returns the first
        /// result or null; if several users match, the first in the default sort order wins.
        /// </summary>
        private SharedUser GetUserByUsernameOrMobile(string username)
        {
            var searchInfo = new PagingData<UserFilter, UserSortEnumeration>();
            var filter = new UserFilter();
            var usernames = new List<string>();
            usernames.Add(username);
            filter.SetUsernamesFilter(usernames);
            searchInfo.UpdateFilterOrSortInfo(filter);
            return this.SearchUser(searchInfo).FirstOrDefault();
        }
    }
}
