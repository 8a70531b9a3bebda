/*
 * Exposes user-account operations as a WCF service in which most methods are thin adapters. Each
 * one builds a fresh NewDalnoroAccountComponent from the caller's CurrentUser and
 * CurrentApplication, or from CurrentApplication alone for access groups. It maps incoming DTOs to
 * business entities with AutoMapper, calls the component, and maps the result back to DTOs. List
 * and count endpoints first fold a filter, a sort list and page info into paging data through
 * GetPagingData. The class holds no fields, so nothing passes from one call to the next.
 * Access-setting saves convert raw short codes into NewAccessSetting objects before handing them
 * on.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
#endregion

namespace Dalnoro.Service
{
    /// <summary>
    /// PerCall gives each request its own instance and Multiple lets calls run at once; with no
    /// fields in the class, concurrent requests share nothing here. Name and Namespace set the
    /// service names that appear in the published metadata.
    /// </summary>
    [ServiceBehavior(Name = "IDalnoroAccountServiceNew", 
        Namespace = "http://www.vendor.example/IDalnoroAccountServiceNew", 
        ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.PerCall)]
    [HandleServiceException]
    public class DalnoroAccountServiceNew : BaseService, IDalnoroAccountServiceNew
    {
        #region Ctor

        /// <summary>
        /// Parameterless constructor that WCF uses to create each per-call instance; it sets
        /// nothing.
        /// </summary>
        public DalnoroAccountServiceNew()
        {

        }

        #endregion


        #region User

        /// <summary>
        /// Passes all four arguments unchanged to the component and returns its integer result; how
        /// onlyUda and baseOnNationalCode shape the batch is decided there.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public int UserCreateBulk(ApplicationEnum applicationEnum, OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password)
        {
            return new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserCreateBulk(applicationEnum, onlyUda, baseOnNationalCode, password);
        }

        /// <summary>
        /// Passes the whole id list and a single flag, so every listed user gets the same
        /// activation state in one call.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void UserChangeActivation(List<Guid> userIds, bool isActive)
        {
            new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserChangeActivation(userIds, isActive);
        }

        /// <summary>
        /// Each get* flag asks the component to load one related collection with the users. All
        /// default to false, so a caller that omits them gets users without gates, cards, sections,
        /// employees or functions.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoNewDalnoroUser> UserGetList(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage, 
            bool getUserGates = false, bool getUserCards = false, bool getUserSections = false, bool getUserEmployees = false, bool getUserFunctions = false)
        {
            var component = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            var searchParams = new UserSearchParams();
            // Filter, sort and page are folded into one paging object by GetPagingData, the same
            // step every list and count endpoint here uses.
            searchParams.PagingData = GetPagingData(filter, sort, currentPage);
            searchParams.GetUserFunctions = getUserFunctions;
            searchParams.GetUserEmployees = getUserEmployees;
            searchParams.GetUserCards = getUserCards;
            searchParams.GetUserSections = getUserSections;
            searchParams.GetUserGates = getUserGates;
            // The component returns business entities, and AutoMapper turns them into the DTO list
            // sent to the client.
            return Mapper.Map<List<DtoNewDalnoroUser>>(component.UserGetList(searchParams));
        }

        /// <summary>
        /// Calls the UserGetList overload that takes paging data alone, so no related-collection
        /// flags are set, and maps the result into the lighter summary DTO.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoNewDalnoroUserSummary> UserSummaryInformationGetList(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return Mapper.Map<List<DtoNewDalnoroUserSummary>>(new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserGetList(GetPagingData(filter, sort, currentPage)));
        }

        /// <summary>
        /// Takes the same arguments as the list calls so a client can reuse one set of values for
        /// both the page and the total; sort and currentPage still go into the paging data.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int UserGetCount(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserGetCount(GetPagingData(filter, sort, currentPage));
        }

        /// <summary>
        /// The body matches UserSummaryInformationGetList: same component call and same summary
        /// mapping. Any narrowing by employee comes only from what the filter carries.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoNewDalnoroUserSummary> UserGetListWithEmployeeSearch(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return Mapper.Map<List<DtoNewDalnoroUserSummary>>(new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserGetList(GetPagingData(filter, sort, currentPage)));
        }

        /// <summary>
        /// Sets a new password for the given username with no old password passed; compare
        /// ChangePasswordByUser.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void UserChangePassword(string username, string password)
        {
            var accountComponent = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            accountComponent.UserChangePassword(username, password);
        }

        /// <summary>
        /// Unlike UserChangePassword, this passes the old password along with the new one to the
        /// component.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            var accountComponent = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            accountComponent.ChangePasswordByUser(username, oldPassword, newPassword);
        }

        /// <summary>
        /// The DTO is mapped to NewDalnoroUser before the component sees it, and the entity the
        /// component returns is mapped back. The reply therefore reflects the component's result,
        /// not the input as sent.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoNewDalnoroUser UserAdd(DtoNewDalnoroUser entity)
        {
            var component = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            return Mapper.Map<DtoNewDalnoroUser>(component.UserAdd(Mapper.Map<NewDalnoroUser>(entity)));
        }

        /// <summary>
        /// Same round trip as UserAdd, using the component's edit path.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoNewDalnoroUser UserEdit(DtoNewDalnoroUser entity)
        {
            var component = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            return Mapper.Map<DtoNewDalnoroUser>(component.UserEdit(Mapper.Map<NewDalnoroUser>(entity)));
        }

        [ApplicationAndUserInformationRequired]
        public void UserDelete(Guid userId)
        {
            new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserDelete(userId);
        }

        /// <summary>
        /// The verification endpoints carry ApplicationRequired rather than
        /// ApplicationAndUserInformationRequired. This returns true only for Successfull; every
        /// other status becomes false, so callers who need the reason use
        /// UserVerifyInUsernamePasswordModeStatus.
        /// </summary>
        [ApplicationRequired]
        public bool UserVerifyInUsernamePasswordModeBoolean(string username, string password)
        {
            return UserVerifyInUsernamePasswordModeStatus(username, password) == Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.Successfull;
        }

        /// <summary>
        /// Returns the component's status unchanged; the Boolean and user-returning variants both
        /// build on this same check.
        /// </summary>
        [ApplicationRequired]
        public OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password)
        {
            return new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserVerifyInUsernamePasswordModeStatus(username, password);
        }

        /// <summary>
        /// Verifies first and loads the user only on success, which takes two component calls. A
        /// failed check returns null rather than throwing, so callers must test for null.
        /// </summary>
        [ApplicationRequired]
        public DtoNewDalnoroUser UserVerifyInUsernamePasswordMode(string username, string password)
        {
            var result = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserVerifyInUsernamePasswordModeStatus(username, password);
            if (result != OperationResultStatus.Successfull)
                return null;
            // Reuses the public UserGetByUsername, so the returned user carries the same shape as
            // that lookup.
            return UserGetByUsername(username);
        }

        /// <summary>
        /// Like the username-password Boolean variant, only Successfull maps to true.
        /// </summary>
        [ApplicationRequired]
        public bool UserVerifyInActiveDirectoryModeBoolean(string username)
        {
            return new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserVerifyInActiveDirectoryModeStatus(username) == OperationResultStatus.Successfull;
        }

        [ApplicationRequired]
        public OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username)
        {
            return new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserVerifyInActiveDirectoryModeStatus(username);
        }

        /// <summary>
        /// Unlike the username-password variant, the component returns the user in one call. false
        /// is passed for all five trailing flags, matching UserGetByUsername.
        /// </summary>
        [ApplicationRequired]
        public DtoNewDalnoroUser UserVerifyInActiveDirectoryMode(string username)
        {
            return Mapper.Map<DtoNewDalnoroUser>(new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserVerifyInActiveDirectoryMode(username, false, false, false, false, false));
        }

        /// <summary>
        /// Looks the user up by name with false for all five trailing flags and maps the entity to
        /// a DTO.
        /// </summary>
        [ApplicationRequired]
        public DtoNewDalnoroUser UserGetByUsername(string username)
        {
            return Mapper.Map<DtoNewDalnoroUser>(new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserGetByUsername(username, false, false, false, false, false));
        }

        #endregion

        #region UserExpireDate

        /// <summary>
        /// Lists users in the shape used for editing expiry dates, with the same filter, sort and
        /// paging path as the other list calls.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoNewUserExpireDate> UserGetListForExpireDate(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return Mapper.Map<List<DtoNewUserExpireDate>>(new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserGetListForExpireDate(GetPagingData(filter, sort, currentPage)));
        }

        /// <summary>
        /// Maps the whole DTO list to NewUserExpireDate entities and returns the component's
        /// Boolean result as is.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool UserSaveForExpireDate(List<DtoNewUserExpireDate> itemsForSave)
        {
            return new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserSaveForExpireDate(Mapper.Map<List<NewUserExpireDate>>(itemsForSave));
        }

        #endregion

        #region UserAccessSetting

        /// <summary>
        /// Lists users in the access-setting shape; UserGetCountForUserAccessSetting below counts
        /// over the same paging data.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoNewUserAccessInfo> UserGetListForUserAccessSetting(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return Mapper.Map<List<DtoNewUserAccessInfo>>(new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserGetListForUserAccessSetting(GetPagingData(filter, sort, currentPage)));
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int UserGetCountForUserAccessSetting(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserGetCountForUserAccessSetting(GetPagingData(filter, sort, currentPage));
        }

        /// <summary>
        /// Each DTO's ApplicationAccess holds raw short codes. A user whose list is null or empty
        /// is dropped, so the component never sees that user. A null itemsForSave throws at the
        /// foreach.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool UserSaveForUserAccessSetting(List<DtoUserAccessForSet> itemsForSave)
        {
            var component = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            var itemsForSaveNew = new List<NewUserAccessForSet>();

            foreach (var dtoUserAccessForSet in itemsForSave)
            {
                if (dtoUserAccessForSet.ApplicationAccess != null
                    && dtoUserAccessForSet.ApplicationAccess.Any())
                {
                    // One number fills both fields. Cast to AccessSettingType it names the
                    // setting; cast to AccessLevel it is compared with Deny, so any code below
                    // Deny's value becomes Inherited and any code at or above it becomes Deny.
                    itemsForSaveNew.Add(new NewUserAccessForSet()
                    {
                        UserId = dtoUserAccessForSet.UserId,
                        ApplicationAccess = dtoUserAccessForSet.ApplicationAccess.Select(setting => new NewAccessSetting()
                        {
                            AccessLevel = (AccessLevel)setting < AccessLevel.Deny ? AccessLevel.Inherited : AccessLevel.Deny,
                            AccessSettingType = (AccessSettingType)setting,
                        }).ToArray()
                    });
                }
            }

            // If every entry was dropped, the component receives an empty list.
            return component.UserSaveForUserAccessSetting(itemsForSaveNew);
        }

        /// <summary>
        /// Applies one set of settings to the users chosen by the paging data rather than to an
        /// explicit id list. A null applicationSettings makes Select throw ArgumentNullException
        /// before the component is called.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool UserBulkSaveForUserAccessSetting(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage, short[] applicationSettings)
        {
            var component = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            var pagingData = GetPagingData(filter, sort, currentPage);
            // Uses the same code conversion as the per-user save, so the same number again yields
            // both the setting type and its Inherited or Deny level.
            return component.UserBulkSaveForUserAccessSetting(pagingData,
                applicationSettings.Select(setting => new NewAccessSetting()
                {
                    AccessLevel = (AccessLevel)setting < AccessLevel.Deny ? AccessLevel.Inherited : AccessLevel.Deny,
                    AccessSettingType = (AccessSettingType)setting,
                })
                .ToArray());
        }

        /// <summary>
        /// Builds its list exactly as UserSaveForUserAccessSetting does, with the same skipping of
        /// empty entries and the same code conversion, but hands it to a different component
        /// method.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool UserSaveForUserApplicationAccess(List<DtoUserAccessForSet> itemsForSave)
        {
            var component = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            var itemsForSaveNew = new List<NewUserAccessForSet>();

            foreach (var dtoUserAccessForSet in itemsForSave)
            {
                if (dtoUserAccessForSet.ApplicationAccess != null
                    && dtoUserAccessForSet.ApplicationAccess.Any())
                {
                    itemsForSaveNew.Add(new NewUserAccessForSet()
                    {
                        UserId = dtoUserAccessForSet.UserId,
                        ApplicationAccess = dtoUserAccessForSet.ApplicationAccess.Select(setting => new NewAccessSetting()
                        {
                            AccessLevel = (AccessLevel)setting < AccessLevel.Deny ? AccessLevel.Inherited : AccessLevel.Deny,
                            AccessSettingType = (AccessSettingType)setting,
                        }).ToArray()
                    });
                }
            }
            return component.UserSaveForUserApplicationAccess(itemsForSaveNew);
        }

        /// <summary>
        /// Bulk counterpart of UserSaveForUserApplicationAccess. It uses the same paging-data
        /// selection and code conversion as UserBulkSaveForUserAccessSetting, routed to the
        /// application-access component method.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool UserBulkSaveForUserApplicationAccess(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort,
            CurrentPageInfo currentPage, short[] applicationSettings)
        {
            var component = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            var pagingData = GetPagingData(filter, sort, currentPage);
            return component.UserBulkSaveForUserApplicationAccess(pagingData,
                applicationSettings.Select(setting => new NewAccessSetting()
                {
                    AccessLevel = (AccessLevel)setting < AccessLevel.Deny ? AccessLevel.Inherited : AccessLevel.Deny,
                    AccessSettingType = (AccessSettingType)setting,
                })
                .ToArray());
        }
        #endregion

        #region UmrecognizedMethods
        
	    /// <summary>
	    /// Carries no requirement attribute and builds no component; the whole check is done by the
	    /// static DtoVerificationHelper.
	    /// </summary>
	    public bool VerifyUserAndApplication(Guid userId, string username, ApplicationEnum applicationEnum)
        {
            return DtoVerificationHelper.VerifyUserAndApplication(userId, username, applicationEnum);
        }
        #endregion

        #region UserAccessGroup
        /// <summary>
        /// Access-group methods build the component from CurrentApplication alone, without
        /// CurrentUser.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoUserAccessGroup UserAccessGroupAdd(DtoUserAccessGroup entity)
        {
            var component = new NewDalnoroAccountComponent(CurrentApplication, this);
            return Mapper.Map<DtoUserAccessGroup>(component.UserAccessGroupAdd(Mapper.Map<UserAccessGroup>(entity)));
        }

        [ApplicationAndUserInformationRequired]
        public DtoUserAccessGroup UserAccessGroupEdit(DtoUserAccessGroup entity)
        {
            var component = new NewDalnoroAccountComponent(CurrentApplication, this);
            return Mapper.Map<DtoUserAccessGroup>(component.UserAccessGroupEdit(Mapper.Map<UserAccessGroup>(entity)));
        }

        /// <summary>
        /// The component receives sourceAccessGroupId first and destinationAccessGroupId second, so
        /// the argument order matters.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId)
        {
            new NewDalnoroAccountComponent(CurrentApplication, this).UserAccessGroupMerge(sourceAccessGroupId, destinationAccessGroupId);
        }

        [ApplicationAndUserInformationRequired]
        public void UserAccessGroupDelete(int id)
        {
            new NewDalnoroAccountComponent(CurrentApplication, this).UserAccessGroupDelete(id);
        }

        /// <summary>
        /// The list and count methods in this group carry only PersianTextRequired, unlike the add,
        /// edit, merge and delete methods, which also require application and user information.
        /// </summary>
        [PersianTextRequired]
        public List<DtoUserAccessGroup> UserAccessGroupGetList(UserAccessGroupFilter filter, List<SortInfo<UserAccessGroupSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return Mapper.Map<List<DtoUserAccessGroup>>(new NewDalnoroAccountComponent(CurrentApplication, this).UserAccessGroupGetList(GetPagingData(filter, sort, currentPage)));
        }

        /// <summary>
        /// Counts over the same paging data the list call builds from these arguments.
        /// </summary>
        [PersianTextRequired]
        public int UserAccessGroupGetCount(UserAccessGroupFilter filter, List<SortInfo<UserAccessGroupSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return new NewDalnoroAccountComponent(CurrentApplication, this).UserAccessGroupGetCount(GetPagingData(filter, sort, currentPage));
        }

        #endregion

        #region UserActivity

        /// <summary>
        /// Maps a single DTO to a UserActivity entity and hands it to the component; nothing is
        /// returned.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void UserActivitySave(DtoUserActivity entity)
        {
            new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserActivitySave(Mapper.Map<UserActivity>(entity));
        }

        /// <summary>
        /// Reads activity records through the same filter, sort and paging path as the other list
        /// calls.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoUserActivity> UserActivityGetList(UserActivityFilter filter, List<SortInfo<UserActivitySortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return Mapper.Map<List<DtoUserActivity>>(new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserActivityGetList(GetPagingData(filter, sort, currentPage)));
        }

        #endregion

        #region UserProfile

        /// <summary>
        /// Maps the whole DTO list in one step and saves it with a single component call rather
        /// than one call per profile.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void UserProfileSave(List<DtoUserProfile> userProfiles)
        {
            var component = new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this);
            component.UserProfileSave(Mapper.Map<List<UserProfile>>(userProfiles));
        }

        /// <summary>
        /// Returns profiles for the given filter, sort and page; UserProfileGetCount below gives
        /// the matching total.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoUserProfile> UserProfileGetList(UserProfileFilter filter, List<SortInfo<UserProfileSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return Mapper.Map<List<DtoUserProfile>>(new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserProfileGetList(GetPagingData(filter, sort, currentPage)));
        }

        /// <summary>
        /// Takes the same arguments as UserProfileGetList so a client can reuse them to get the
        /// total for paging.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int UserProfileGetCount(UserProfileFilter filter, List<SortInfo<UserProfileSortEnumeration>> sort,
            CurrentPageInfo currentPage)
        {
            return new NewDalnoroAccountComponent(CurrentUser, CurrentApplication, this).UserProfileGetCount(GetPagingData(filter, sort, currentPage));
        }

        #endregion
    }
}
