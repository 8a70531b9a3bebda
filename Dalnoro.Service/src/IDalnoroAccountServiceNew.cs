/*
 * Declares the WCF service contract for user accounts: bulk creation, activation, listing and
 * counting, passwords, add, edit and delete, credential checks, per-user application access,
 * access groups, activity records and profiles. Every operation declares a typed fault of
 * OperationResultInformation, so a client can catch FaultException<OperationResultInformation>
 * rather than a generic fault. Most query operations share one argument shape: a filter, a list of
 * SortInfo entries over a sort enumeration, and a CurrentPageInfo. Because list and count calls
 * take the same values, a paging client can build both from one set.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using GeneralDefinitions = Dalnoro.SharedConcepts.GeneralDefinitions;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    [ServiceContract(Namespace = "http://www.vendor.example/IDalnoroAccountServiceNew", Name = "IDalnoroAccountServiceNew")]
    public partial interface IDalnoroAccountServiceNew
    {
        #region UserCreateBulk

        /// <summary>
        /// Takes one application, an OnlyUdaEnumeration value, a bool choosing national code as the
        /// basis, and a single password for every created user. It returns an int rather than the
        /// created users, so the caller gets no per-user DTOs back from this call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        int UserCreateBulk(ApplicationEnum applicationEnum, OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);

        #endregion

        #region Setting User Access

        /// <summary>
        /// One isActive value goes with the whole list of user ids, so a single call cannot
        /// activate some users and deactivate others. It returns void, so the client learns of a
        /// failure only through a fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        void UserChangeActivation(List<Guid> userIds, bool isActive);

        #region UserGetList

        /// <summary>
        /// The five trailing bool flags default to false. C# default values are not carried in WCF
        /// metadata, so a proxy generated from the service description must pass every flag, while
        /// code compiled against this interface may omit them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        List<DtoNewDalnoroUser> UserGetList(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage, bool getUserGates = false, bool getUserCards = false, bool getUserSections = false, bool getUserEmployees = false, bool getUserFunctions = false);

        /// <summary>
        /// Returns DtoNewDalnoroUserSummary items instead of full DtoNewDalnoroUser objects. It
        /// takes the same filter, sort and page arguments as UserGetList but none of its bool
        /// flags.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        List<DtoNewDalnoroUserSummary> UserSummaryInformationGetList(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Takes the same three arguments as UserGetList and returns an int, so a paging client can
        /// reuse the values from its list call to get the matching total.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        int UserGetCount(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Has the same arguments and result type as UserSummaryInformationGetList; only the
        /// operation name differs, so the name a caller picks decides which server handler runs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        List<DtoNewDalnoroUserSummary> UserGetListWithEmployeeSearch(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage);

        #endregion

        #region Password

        /// <summary>
        /// Takes a username and a new password but no current password, unlike ChangePasswordByUser
        /// below.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        void UserChangePassword(string username, string password);

        /// <summary>
        /// Takes the current password alongside the new one. It returns void, so a rejected old
        /// password can reach the client only as a fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        void ChangePasswordByUser(string username, string oldPassword, string newPassword);

        #endregion

        /// <summary>
        /// Parameters are serialized over the wire, so any change the service makes to entity
        /// reaches the client only through the returned DtoNewDalnoroUser.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DtoNewDalnoroUser UserAdd(DtoNewDalnoroUser entity);

        /// <summary>
        /// As with UserAdd, the edited user comes back as a new returned instance, and the entity
        /// the caller passed is not updated in place.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DtoNewDalnoroUser UserEdit(DtoNewDalnoroUser entity);

        /// <summary>
        /// Identifies the user only by Guid and returns void.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        void UserDelete(Guid userId);

        #region User Verify

        /// <summary>
        /// Username and password checking comes in three result forms with distinct names: a bool,
        /// an OperationResultStatus and the full DtoNewDalnoroUser. WCF derives operation names
        /// from method names and rejects duplicates in one contract, so these could not be
        /// overloads of one method without explicit Name values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        bool UserVerifyInUsernamePasswordModeBoolean(string username, string password);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password);

        /// <summary>
        /// Returns the user DTO itself, so a caller that needs the user after the check gets it
        /// from the same call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DtoNewDalnoroUser UserVerifyInUsernamePasswordMode(string username, string password);

        /// <summary>
        /// The Active Directory forms take only a username, with no password, and mirror the three
        /// result forms of the username and password group.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        bool UserVerifyInActiveDirectoryModeBoolean(string username);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DtoNewDalnoroUser UserVerifyInActiveDirectoryMode(string username);

        #endregion

        /// <summary>
        /// Looks a user up by username alone and returns a single DtoNewDalnoroUser.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DtoNewDalnoroUser UserGetByUsername(string username);

        #region UserExpireDate

        #endregion

        #region User Set User Access

        /// <summary>
        /// Takes the same filter, sort and page arguments as UserGetCount but is a separate
        /// operation for the access-setting case.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        int UserGetCountForUserAccessSetting(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Takes explicit DtoUserAccessForSet items. The bulk form below instead selects users by
        /// filter, sort and page and adds a short[] of applicationSettings. Both return bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        bool UserSaveForUserAccessSetting(List<GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        /// <summary>
        /// Users come from the filter, sort and page selection rather than from a list, and one
        /// short[] of applicationSettings goes with that whole selection.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        bool UserBulkSaveForUserAccessSetting(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage, short[] applicationSettings);

        /// <summary>
        /// Forms the same explicit-items and bulk pair as the access-setting operations above, but
        /// for application access.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        bool UserSaveForUserApplicationAccess(List<GeneralDefinitions.DtoUserAccessForSet> itemsForSave);

        /// <summary>
        /// Bulk counterpart of UserSaveForUserApplicationAccess, taking the same selection triple
        /// and short[] as UserBulkSaveForUserAccessSetting.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        bool UserBulkSaveForUserApplicationAccess(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage, short[] applicationSettings);

        /// <summary>
        /// Takes the user both as a Guid and as a username, together with an ApplicationEnum, and
        /// returns bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        bool VerifyUserAndApplication(Guid userId, string username, ApplicationEnum applicationEnum);

        #endregion

        #region User Access Group

        /// <summary>
        /// As with UserAdd, changes the service makes to the group reach the client only through
        /// the returned DtoUserAccessGroup.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DtoUserAccessGroup UserAccessGroupAdd(DtoUserAccessGroup entity);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        DtoUserAccessGroup UserAccessGroupEdit(DtoUserAccessGroup entity);

        /// <summary>
        /// The two int ids have fixed roles, so swapping the arguments swaps which group is the
        /// source and which is the destination.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        void UserAccessGroupDelete(int id);

        /// <summary>
        /// List and count take the same UserAccessGroupFilter, sort and page arguments, so one set
        /// of values serves both.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        List<DtoUserAccessGroup> UserAccessGroupGetList(UserAccessGroupFilter filter, List<SortInfo<UserAccessGroupSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        int UserAccessGroupGetCount(UserAccessGroupFilter filter, List<SortInfo<UserAccessGroupSortEnumeration>> sort, CurrentPageInfo currentPage);

        #endregion

        #region UserActivity

        /// <summary>
        /// Saves one DtoUserActivity and returns void.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        void UserActivitySave(DtoUserActivity entity);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        List<DtoUserActivity> UserActivityGetList(UserActivityFilter filter, List<SortInfo<UserActivitySortEnumeration>> sort, CurrentPageInfo currentPage);

        #endregion

        #region UserProfile

        /// <summary>
        /// Takes a list, so several profiles go to the service in one call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        void UserProfileSave(List<DtoUserProfile> userProfiles);

        /// <summary>
        /// List and count take the same UserProfileFilter, sort and page arguments, so one set of
        /// values serves both.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        List<DtoUserProfile> UserProfileGetList(UserProfileFilter filter, List<SortInfo<UserProfileSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        int UserProfileGetCount(UserProfileFilter filter, List<SortInfo<UserProfileSortEnumeration>> sort, CurrentPageInfo currentPage);

        #endregion
    }

    #endregion

}
