/*
 * Applies application access settings to users and records the change, then clears the affected
 * users' access cache. Each access update merges the incoming settings with the user's own through
 * SumAccessSettings and applies them through the resolved account interface. Afterwards one
 * transaction validates the users, writes a SetAccess log and checks the PortalWeb user licence.
 * The expiry-date members list users with their type and employee data and hand saves to shared
 * creation helpers. ValidateMobileUserLimit compares the count of recently authorized PortalWeb
 * users against a licensed count plus a ten percent margin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Framework.BusinessBase;
using System.Transactions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewSharedAccountComponent : NewSharedBaseComponent
    {
        /// <summary>
        /// Each entry carries its own settings, which are merged with that user's settings by
        /// SumAccessSettings before being applied. An entry whose UserId matches no loaded user is
        /// skipped without error. The method returns true or throws; it never returns false.
        /// </summary>
        public bool SetUserApplicationAccess(List<NewUserAccessForSet> userAccessInfos)
        {
            var userIds = userAccessInfos.Select(u => u.UserId).ToList();
            // The include paths fetch each user's employee applications and units, group
            // applications and the user and group associations along with the user.
            var users = Resolve<INewSecurityComponent>().GetAll<NewUser>(null, null, u => u.EmployeeUsers.Select(eu => eu.Employee.NewEmployeeApplications), u => u.EmployeeUsers.Select(eu => eu.Employee.NewEmployeeUnits.Select(eu2 => eu2)), u => u.UserGroups.Select(up => up.UserGroup.UserGroupApplications), u => u.UserAssociations.Select(ua => ua.Association), u => u.UserGroups.Select(g => g.UserGroup.UserGroupAssociations.Select(a => a.Association))).Where(u => userIds.Contains(u.Id)).ToList();

            foreach (var userAccessInfo in userAccessInfos)
            {
                // Duplicate entries for one user are each applied in turn to the same loaded user
                // object.
                var user = users.FirstOrDefault(u => u.Id == userAccessInfo.UserId);
                if (user != null)
                    Resolve<INewSharedAccountComponent>().SetUserApplicationAccess(user, SumAccessSettings(user.Id, userAccessInfo.ApplicationSettings));
            }

            // Validation, logging and the licence check share one scope, and Complete runs only if
            // none of them throws. A failed validation or a full licence therefore leaves the log
            // write uncommitted.
            using (var scope = Context.BeginTransaction())
            {
                Context.AccountComponent.ValidateForSaveUsers(users);

                Context.Logging.InsertNewLog(users, ChangeTypesForLog.SetAccess, Resolve<IUserProvider>().GetLoginUserInfo());

                // This check runs last inside the scope, so an over-limit count throws before
                // Complete is reached.
                ValidateMobileUserLimit();

                scope.Complete();
            }

            // Cache clearing happens after the scope has closed. If it fails, the whole
            // application cache is cleared and the error is rethrown as a CacheExceptionOccured
            // system exception, so the caller sees a failure even though the transaction already
            // completed.
            try
            {
                Resolve<IApplicationCacheComponent>().ClearAccessForUsersCache(users.Select(u => u.Id).ToList());
            }
            catch (Exception ex)
            {
                Resolve<IApplicationCacheComponent>().ClearAll();
                throw Resolve<INewExceptionComponent>().HandleSystemException(OperationResultStatus.CacheExceptionOccured, Resolve<IUserProvider>().GetLoginUserInfo().Application, "User", ex, "User id can not detemined");
            }
            return true;
        }

        /// <summary>
        /// Follows the same flow as the list overload, but one settings array is merged with each
        /// loaded user's own settings. Ids that match no user load nothing and are ignored.
        /// </summary>
        public bool SetUserApplicationAccess(List<Guid> userIds, NewAccessSetting[] applicationSettings)
        {
            var users = Resolve<INewSecurityComponent>().GetAll<NewUser>(null, null, u => u.EmployeeUsers.Select(eu => eu.Employee.NewEmployeeApplications), u => u.EmployeeUsers.Select(eu => eu.Employee.NewEmployeeUnits.Select(eu2 => eu2)), u => u.UserGroups.Select(up => up.UserGroup.UserGroupApplications), u => u.UserAssociations.Select(ua => ua.Association), u => u.UserGroups.Select(g => g.UserGroup.UserGroupAssociations.Select(a => a.Association))).Where(u => userIds.Contains(u.Id)).ToList();

            foreach (NewUser user in users)
            {
                Resolve<INewSharedAccountComponent>().SetUserApplicationAccess(user, SumAccessSettings(user.Id, applicationSettings));
            }

            using (var scope = Context.BeginTransaction())
            {
                Context.AccountComponent.ValidateForSaveUsers(users);

                Context.Logging.InsertNewLog(users, ChangeTypesForLog.SetAccess, Resolve<IUserProvider>().GetLoginUserInfo());

                ValidateMobileUserLimit();

                scope.Complete();
            }

            try
            {
                Resolve<IApplicationCacheComponent>().ClearAccessForUsersCache(users.Select(u => u.Id).ToList());
            }
            catch (Exception ex)
            {
                Resolve<IApplicationCacheComponent>().ClearAll();
                throw Resolve<INewExceptionComponent>().HandleSystemException(OperationResultStatus.CacheExceptionOccured, Resolve<IUserProvider>().GetLoginUserInfo().Application, "User", ex, "User id can not detemined");
            }
            return true;
        }

        /// <summary>
        /// Projects users matching the search into expiry-date rows. UserType is set to null when
        /// the user has none, and CompleteName joins the first and last names with one space.
        /// </summary>
        public List<NewUserExpireDate> GetListForExpireDate(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            var accounts = Resolve<INewAccountComponent>().GetAll<NewUser>(searchInfo, u => u.UserType);
            var pagedList = accounts.Select(u => new NewUserExpireDate
            {
                Id = u.Id,
                UserName = u.UserName,
                FirstName = u.FirstName,
                LastName = u.LastName,
                CompleteName = u.FirstName + " " + u.LastName,
                UserType = u.UserType == null? null: new NewCodeValueNameIdSummary{ Id = u.UserType.Id, Code = u.UserType.Code, Value = u.UserType.Value, Name = u.UserType.Name },
                NationalCode = u.NationalCode,
                CompanyName = u.CompanyName,
                ExpireDate = u.ExpireDate
            }).ToList();

            var employeeService = Resolve<INewSharedEmployeeComponent>();
            // Ids are converted to long so they can be compared with the employees' UserId values
            // in the filter below.
            var userIds = pagedList.Select(u => Convert.ToInt64(u.Id)).ToList();
            var employees = employeeService.GetAll<NewEmployeeSummary>(i => userIds.Contains(i.UserId.Value)).ToList();

            foreach (var account in pagedList)
            {
                // Each row takes the first employee whose UserId equals the row's Id. A row with
                // no matching employee passes null to CopySummaryToEntity.
                NewSharedEmployeeComponent.CopySummaryToEntity<NewUserExpireDate>(account, employees.FirstOrDefault(e => e.UserId == account.Id));
            }

            return pagedList;
        }

        public bool SaveForExpireDate(List<NewUserExpireDate> itemsForSave)
        {
            // The edited rows are passed as they are to the shared list-based save helper.
            return CreateUsersFromList<NewUserExpireDate>(itemsForSave);
        }

        public bool BulkSaveForExpireDate(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // The save applies the given field and value pairs to the users the search selects,
            // instead of to an explicit list of rows.
            return CreateUsersFromPage(searchInfo, fieldAndValueForUpdate);
        }

        #region Validation

        /// <summary>
        /// The limit is enforced only when the current application is PortalWeb. It counts users
        /// who have PortalWeb access and whose filter marks them as authorized in the last three
        /// months.
        /// </summary>
        internal void ValidateMobileUserLimit()
        {
            if (Resolve<IOperationContext>().CurrentApplicaton == ApplicationEnum.PortalWeb)
            {
                PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo = new PagingData<NewUserFilter, NewUserSortEnumeration>();
                NewUserFilter filter = new NewUserFilter();
                filter.Applications = new List<int> { (int)ApplicationEnum.PortalWeb };
                filter.IsAuthorizedInLastThreeMonth = true;
                searchInfo.Filter = filter;

                long userCount = Context.AccountComponent.GetAllCount<long>(searchInfo);

                int moblieUserCountLicence = 0;

                // Each licence enum value maps to its count. Any value not listed falls to the
                // default of 10000.
                switch (Context.ClientInformationComponent.GetMobileUserCountNumber())
                {
                    case MobileUserCountEnumeration.Count1000:
                        moblieUserCountLicence = 1000;
                        break;
                    case MobileUserCountEnumeration.Count2000:
                        moblieUserCountLicence = 2000;
                        break;
                    case MobileUserCountEnumeration.Count3000:
                        moblieUserCountLicence = 3000;
                        break;
                    case MobileUserCountEnumeration.Count4000:
                        moblieUserCountLicence = 4000;
                        break;
                    case MobileUserCountEnumeration.Count5000:
                        moblieUserCountLicence = 5000;
                        break;
                    case MobileUserCountEnumeration.Count6000:
                        moblieUserCountLicence = 6000;
                        break;
                    case MobileUserCountEnumeration.Count7000:
                        moblieUserCountLicence = 7000;
                        break;
                    case MobileUserCountEnumeration.Count8000:
                        moblieUserCountLicence = 8000;
                        break;
                    case MobileUserCountEnumeration.Count9000:
                        moblieUserCountLicence = 9000;
                        break;
                    case MobileUserCountEnumeration.Count10000:
                        moblieUserCountLicence = 10000;
                        break;
                    default:
                        moblieUserCountLicence = 10000;
                        break;
                }

                // The allowed total is the licence plus ten percent, compared as a double. For
                // Count2000 the limit is 2000 + 200 = 2200: a count of 2200 passes and 2201 throws
                // FreeMobileUserProfileIsFull.
                if (userCount > (moblieUserCountLicence + (moblieUserCountLicence * 0.1)))
                {
                    throw Resolve<INewExceptionComponent>().HandleOperationException(OperationResultStatus.FreeMobileUserProfileIsFull);
                }
            }
        }

        #endregion Validation
    }
}
