/*
 * Creates user accounts in bulk for employees who have none, and lists, searches, counts and edits
 * user expire dates, limited to the users the current user may access. Searches build paging data
 * whose filter holds the wanted user ids, and EnsurePagingData normalizes it before the paged
 * helpers run. Expire-date reads and writes first get the accessible ids from GetCurrentUserIds.
 * They then pass a filter holding only those ids to the shared account unit of work. Bulk creation
 * inserts and logs inside one transaction scope and clears the cached user list after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using     Dalnoro.ServiceShared.Dto.Dalnoro;      
using Dalnoro.ServiceShared.Dto.Shared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroAccountComponent : NewBaseComponent
    {
        #region [- Methods -]

        /// <summary>
        /// این متد بر حسب کد پرسنلی حسابهای کاربری را ایجاد می کند
        /// </summary>
        /// <param name="userAccessSettingEnum">نوع حساب کاربری</param>
        /// <param name="applicationEnum">نوع استفاده کننده از سیستم</param>
        /// <param name="password">کلمه عبور حساب کاربری</param>
        public int CreateUserBulk(ApplicationEnum applicationEnum, OnlyUdaEnumeration userAccessSettingEnum, bool baseOnNationalCode, string password)
        {
            var returnResult = 0;


            var uow = SharedAccountComponent.CreateUnitOfWork();
            // The user cache is read once before the loop and maps the access setting's integer
            // value to a role id for every new user.
            var userCache = DalnoroAccountComponent.CreateUnitOfWork().NewDalnoroUserBusiness.GetUserCache();

            // Employees are projected to the four fields the loop needs: id, employee code, linked
            // user id and national code.
            var dalnoroEmployees = this.GetCurrentEmployee(true, false, true).Select(x => new { x.Id, x.EmployeeCode, x.UserId, x.NationalCode }).ToList();
            var currentUsers = uow.NewUserBusiness.GetCurrentEmployee();
            var newDalnoroUsers = new List<NewDalnoroUser>();

            foreach (var dalnoroEmployee in dalnoroEmployees)
            {
                // With baseOnNationalCode true and a national code of "0012345678", the username
                // is "0012345678". If the flag is false or the code is blank, the employee code is
                // used, so 1024 becomes "1024".
                var username = baseOnNationalCode && !string.IsNullOrWhiteSpace(dalnoroEmployee.NationalCode) ? dalnoroEmployee.NationalCode : dalnoroEmployee.EmployeeCode.ToString();
                // An employee is skipped when an existing user already has this username, or when
                // the employee's UserId matches an existing user's id.
                if (!currentUsers.Any(x => x.UserName == username) && !currentUsers.Any(x => x.Id == dalnoroEmployee.UserId))
                {

                    {
                        var newUser = new NewDalnoroUser();
                        newUser.NewTryCount = (int)DalnoroDefinition.DefaultNewTryCountForCreateUserAccount;
                        newUser.UserName = username;
                        // A blank password gives each user a random password generated from its
                        // username. Otherwise every created user gets the same given password.
                        newUser.Password = string.IsNullOrWhiteSpace(password) ? StringHelper.CreateRandomPassword(username) : password;
                        newUser.UserExpireDate = null;
                        newUser.UserExpireTime = null;
                        newUser.EmployeeId = dalnoroEmployee.Id;
                        // The same access setting also fills UserAccessType and UserType below,
                        // stored as a short and an int.
                        newUser.RoleId = userCache.GetUserAccessRoleId((int)userAccessSettingEnum);
                        newUser.UserAccessType = (short)userAccessSettingEnum;
                        newUser.IsNewUser = true;
                        newUser.SwitchUserId = 0;
                        newUser.PasswordChengStatuse = 1;
                        newUser.PasswordChengFrequency = 0;
                        newUser.IsIndigentUser = false;
                        newUser.ApplicationType = (int)applicationEnum;
                        newUser.UserType = (int)userAccessSettingEnum;
                        newUser.UserPasswordType = null;
                        newUser.IsDefaultUserRoleOverwrite = false;

                        newDalnoroUsers.Add(newUser);
                    }
                }
            }

            // Complete is reached only if both the insert and the log call return. If either
            // throws, the scope is disposed without completing. The scope uses the component's
            // TimeOut.
            using (var ts = new TransactionScope(TransactionScopeOption.Required, this.TimeOut))
            {
                // InsertBulk is called even when no employee qualified, and its result is returned
                // unchanged.
                returnResult = uow.NewDalnoroUserBusiness.InsertBulk(newDalnoroUsers);
                CreateUnitOfWork().NewLogBusiness.InsertNewLog(newDalnoroUsers, "Bulk insert user", "", ChangeTypesForLog.Insert);
                ts.Complete();
            }

            // The cached user list is cleared only after the transaction scope has ended.
            DalnoroAccountComponent.CreateUnitOfWork().NewDalnoroUserBusiness.RemoveUserListFromCache();
            return returnResult;
        }


        public List<Guid> GetCurrentUserIds(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            // The search info is normalized first, then only the ids of matching accessible users
            // are returned.
            return this.GetPagedUserIds(this.EnsurePagingData(searchInfo));
        }

        /// <summary>
        /// این متد یک لیست از کاربران را بر می گرداند
        /// </summary>
        public List<NewDalnoroUser> SearchInCurrentUserUsers(UserSearchParams param)
        {
            // This overwrites SearchInfo on the caller's param object, so the caller sees the
            // normalized paging data afterwards.
            param.SearchInfo = EnsurePagingData(param.SearchInfo);
            return this.GetAccessibleUsers(param);
        }

        /// <summary>
        /// این متد یک لیست از کاربران را بر می گرداند
        /// </summary>
        public List<NewDalnoroUser> SearchInCurrentUserUsers(List<Guid> userIds, bool getUserGates = false, bool getUserCards = false, bool getUserSections = false, bool getUserEmployees = false, bool getUserFunctions = false)
        {
            // A null or empty id list returns an empty list without running a query.
            if (userIds.IsCollectionNullOrEmpty())
                return new List<NewDalnoroUser>();
            // Apart from the id filter, the paging data keeps its defaults. The other overload
            // normalizes it through EnsurePagingData.
            var searchInfo = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var newDalnoroUserSortEnumerationParams = new NewUserFilter();
            newDalnoroUserSortEnumerationParams.Ids = userIds;
            searchInfo.Filter = newDalnoroUserSortEnumerationParams;

            var param = new UserSearchParams();
            param.SearchInfo = searchInfo;
            param.GetUserCards = getUserCards;
            param.GetUserGates = getUserGates;
            param.GetUserFunctions = getUserFunctions;
            param.GetUserSections = getUserSections;
            param.GetUserEmployees = getUserEmployees;
            return this.SearchInCurrentUserUsers(param);
        }

        /// <summary>
        /// این متد تعداد کاربران در یک استعلام ردیفی با جزئیات را بر میگرداند
        /// </summary>
        public int GetCurrentUserUsersCount(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            return this.GetPagedUserCount(this.EnsurePagingData(searchInfo));
        }

        /// <summary>
        /// این متد کاربران را برای لیست تاریخ انقضای کاربری را بر می گرداند
        /// </summary>
        public List<NewUserExpireDate> GetListForExpireDate(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            // The caller's search is first narrowed to the ids of accessible users. An empty
            // result returns an empty list.
            var currentUserIds = GetCurrentUserIds(searchInfo);
            if (currentUserIds.IsCollectionNullOrEmpty())
                return new List<NewUserExpireDate>();

            var uow = SharedAccountComponent.CreateUnitOfWork();

            // Only the resolved ids are carried forward. The caller's paging and sort settings are
            // not passed to the expire-date query.
            var param = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var newDalnoroUserSortEnumerationParams = new NewUserFilter();
            newDalnoroUserSortEnumerationParams.Ids = currentUserIds;
            param.Filter = newDalnoroUserSortEnumerationParams;

            return uow.NewUserBusiness.GetListForExpireDate(param);
        }

        /// <summary>
        /// این متد برای ویرایش تاریخ انقضای کاربری استفاده می گردد
        /// </summary>
        public bool SaveForExpireDate(List<NewUserExpireDate> itemsForSave)
        {
            // Nothing to save counts as success.
            if (itemsForSave.IsCollectionNullOrEmpty())
                return true;

            // Items for users A, A and B give requested ids [A, B], so repeated entries are
            // checked once.
            var requestedUserIds = itemsForSave.Select(x => x.UserId).Distinct().ToList();
            var param = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var newDalnoroUserFilter = new NewUserFilter();
            newDalnoroUserFilter.Ids = requestedUserIds;
            param.Filter = newDalnoroUserFilter;

            var validUserIds = this.GetCurrentUserIds(param);

            // Every requested id is compared against the accessible ids. The
            // not-authorized-to-employee-information status is supplied for any that fall outside.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(requestedUserIds, validUserIds, OperationResultStatus.YouAreNotAuthorizedToAccessToEmployeeInformation);

            var uow = SharedAccountComponent.CreateUnitOfWork();
            // Saving runs only after the access check has been called.
            return uow.NewUserBusiness.SaveForExpireDate(itemsForSave);
        }

        /// <summary>
        /// این متد برای تغییر گروهی تاریخ انقضای کاربری استفاده می گردد
        /// </summary>
        public bool BulkSaveForExpireDate(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // If the search matches no accessible user, nothing is updated and true is returned.
            var currentUserIds = GetCurrentUserIds(searchInfo);
            if (currentUserIds.IsCollectionNullOrEmpty())
                return true;

            var param = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            var newDalnoroUserFilter = new NewUserFilter();
            newDalnoroUserFilter.Ids = currentUserIds;
            param.Filter = newDalnoroUserFilter;

            
                var uow = SharedAccountComponent.CreateUnitOfWork();
                // The field and value pairs are applied through the log business to the user
                // business, restricted to the accessible ids. Its result is returned.
                return uow.NewLogBusiness.BulkSave(uow.NewUserBusiness, param, fieldAndValueForUpdate);

        }
        #endregion
    }
}
