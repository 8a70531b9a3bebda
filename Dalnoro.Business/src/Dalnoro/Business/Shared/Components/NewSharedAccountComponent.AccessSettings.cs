/*
 * Handles changes to user accounts: a user changing their own password, switching users active or
 * inactive, and merging new access settings into stored users. It also offers two static checks,
 * one for a bit in an access mask and one for a user held in the shared cache. The mutating
 * methods follow one order: load users through GetNewUserListRoutine, change them in memory, then
 * save and write a user log inside one transaction scope. After that scope commits, token or
 * account work runs outside it; if that work fails, tokens are cleared and a DalnoroError is
 * thrown.
 */
namespace Dalnoro.Business.Shared.Components
{
    #region usings

    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data.Shared;
    using global::Dalnoro.SharedConcepts.FilterDefinition;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;
    using ServiceDto = global::Dalnoro.ServiceShared.Dto.Shared;

    #endregion

    public partial class NewSharedAccountComponent : NewSharedBaseComponent
    {
        #region Public Methods

        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            if (username.JIsNull())
            {
                throw DalnoroException.DalnoroInstance(OperationResultStatus.NullArguments);
            }
            else if (newPassword.JIsNull())
            {
                throw DalnoroException.DalnoroInstance(OperationResultStatus.NullArguments);
            }
            else if (oldPassword.JIsNull())
            {
                throw DalnoroException.DalnoroInstance(OperationResultStatus.NullArguments);
            }

            // Only the signed-in client may change its own password; the username match is
            // ordinal, so it is case-sensitive.
            if (!string.Equals(username, SharedCache.CurrentClientInformation(this).Username, StringComparison.Ordinal))
            {
                throw DalnoroException.DalnoroInstance(OperationResultStatus.UnAuthorizeOperationResult);
            }

            var filter = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var filter1 = new NewUserFilter();
            filter1.Username = username;
            filter.Filters = filter1;

            // The filter holds only the username, so the first user returned by the list routine
            // is taken as the account.
            var currentUser = GetNewUserListRoutine(filter).FirstOrDefault();

            if (currentUser == null)
            {
                throw DalnoroException.DalnoroInstance(OperationResultStatus.CanNotDetermind);
            }
            else if (currentUser.Password != oldPassword)
            {
                throw DalnoroException.DalnoroInstance(OperationResultStatus.WrongPassword);
            }

            if (currentUser.Password.GetMD5Hash() == newPassword)
            {
                throw DalnoroException.DalnoroInstance(OperationResultStatus.DuplicateEntry);
            }

            currentUser.Password = newPassword;
            currentUser.LastChangePasswordTime = TimeHelper.Now;

            // The save and the log entry commit together; if either throws, Complete is never
            // reached and disposing the scope rolls both back.
            using (var scope = TransactionScopeHelper.TransactionScope())
            {
                var uRepository = UserRepository(this);
                var newUsers = new List<ServiceDto.NewUser>();
                newUsers.Add(currentUser);
                var result = Save(uRepository, newUsers);

                UserLogRepository(this).InsertNewLog(currentUser, ChangeTypesForLog.Change, SharedCache.CurrentClientInformation(this));

                scope.Complete();
            }

            // This runs after the commit, so a failure here leaves the new password stored while
            // tokens are cleared and the error carries the user id.
            try
            {
                RemoveAccount(currentUser.UserId);
            }
            catch (Exception e)
            {
                TokenHandler.CurrentToken.ClearTokens();
                throw DalnoroException.DalnoroInstance(OperationResultStatus.DalnoroError, "ChangePasswordByUser", "User", e.RootError(), currentUser.UserId);
            }
        }

        public static bool CheckAccessToBits(ServiceDto.NewAccessSetting setting, int validSettings)
        {
            // The setting's numeric value picks one bit: value 3 gives mask 2^3 = 8. With
            // validSettings 12 (binary 1100), 8 & 12 = 8, so the result is true; with
            // validSettings 4, 8 & 4 = 0, so it is false.
            return ((int)Math.Pow(2, (int)setting) & validSettings) == 0 ? false : true;
        }

        public static bool VerifyUserAndApplication(Guid userId, string username, ApplicationEnum applicationEnum)
        {
            var result = true;

            // Only the in-memory cache is consulted, so a user missing from the cache fails the
            // check.
            var user = SharedCache.UserCaches.Where(x => x.UserId == userId).FirstOrDefault();
            // All three must hold: the user is cached, its Enumeration contains every flag in
            // applicationEnum, and the username matches exactly (ordinal).
            if (user == null || !user.Enumeration.HasFlag(applicationEnum) || !string.Equals(user.Username, username, StringComparison.Ordinal))
            {
                result = false;
            }

            return result;
        }

        public void ChangeIsActive(List<Guid> userIds, bool isActive)
        {
            // A null or empty list returns without saving anything.
            if (userIds.IsCollectionNullOrEmpty())
            {
                return;
            }

            var itemsForSave = new List<ServiceDto.NewUserIsActive>();

            // One record is built per id, so duplicate ids produce duplicate records.
            foreach (var userId in userIds)
            {
                var itemForSave = new ServiceDto.NewUserIsActive();
                itemForSave.UserId = userId;
                itemForSave.IsActive = isActive;
                itemsForSave.Add(itemForSave);
            }

            var result = SaveForIsActive(itemsForSave);
        }

        public bool SaveForIsActive(List<ServiceDto.NewUserIsActive> itemsForSave)
        {
            return this.CreateUsersFromList(itemsForSave);
        }

        public bool SetUserAccessSetting(List<ServiceDto.NewUserAccessForSet> userAccessInfos)
        {
            // Infos whose UserId matches no loaded user are skipped in the loop below.
            var users = GetNewUserListRoutine(userAccessInfos.Select(x => x.UserId).ToList());

            foreach (var info in userAccessInfos)
            {
                var user = users.FirstOrDefault(x => x.UserId == info.UserId);
                if (user != null)
                {
                    // Each info is merged into the user's current value, so several infos for the
                    // same user accumulate.
                    user.AccessSetting = SumAccessSettings(user.AccessSetting, info.AccessSetting);
                }
            }

            using (var scope = TransactionScopeHelper.TransactionScope())
            {
                var result = Save(UserRepository(this), users);
                UserLogRepository(this).InsertNewLog(users, ChangeTypesForLog.Change, SharedCache.CurrentClientInformation(this));
                // This runs inside the scope, so if the limit check throws, the save and the log
                // are rolled back.
                ValidateMobileUserLimit();

                scope.Complete();
            }

            try
            {
                // Token refresh happens only after the commit; if it fails, tokens are cleared and
                // the committed settings stay in place.
                TokenHandler.CurrentToken.RefreshTokenUserBasedOnUserIdsRoutine(users.Select(x => x.UserId).ToList());
            }
            catch (Exception e)
            {
                TokenHandler.CurrentToken.ClearTokens();
                throw DalnoroException.DalnoroInstance(OperationResultStatus.DalnoroError, "SetUserActiveDirectoryInfo", "User", e.RootError(), "User id can not detemined");
            }

            return true;
        }

        public bool SetUserAccessSetting(List<Guid> userIds, ServiceDto.NewAccessSetting[] accessSettings)
        {
            // Ids with no matching user are dropped, and every user that is found gets the same
            // settings array merged in.
            var users = GetNewUserListRoutine(userIds);
            foreach (var user in users)
            {
                user.AccessSetting = SumAccessSettings(user.AccessSetting, accessSettings);
            }

            // The order matches the other overload: save, log and limit check succeed together or
            // roll back together.
            using (var scope = TransactionScopeHelper.TransactionScope())
            {
                var result = Save(UserRepository(this), users);
                UserLogRepository(this).InsertNewLog(users, ChangeTypesForLog.Change, SharedCache.CurrentClientInformation(this));
                ValidateMobileUserLimit();

                scope.Complete();
            }

            try
            {
                TokenHandler.CurrentToken.RefreshTokenUserBasedOnUserIdsRoutine(users.Select(x => x.UserId).ToList());
            }
            catch (Exception e)
            {
                TokenHandler.CurrentToken.ClearTokens();
                throw DalnoroException.DalnoroInstance(OperationResultStatus.DalnoroError, "SetUserActiveDirectoryInfo", "User", e.RootError(), "User id can not detemined");
            }

            return true;
        }

        #endregion
    }
}
