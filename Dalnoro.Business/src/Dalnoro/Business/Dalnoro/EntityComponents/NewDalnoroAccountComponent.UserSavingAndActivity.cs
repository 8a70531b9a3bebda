/*
 * Validates, prepares and merges user entities before persistence, decides whether a user may
 * currently reach store management, and records or searches user activity and profiles. A new user
 * is checked by ValidateNewUser2, then PrepareUserForSave clears base-DTO fields and stamps
 * identity, dates and access bits. An edit is merged between a stored and an incoming entity
 * through either an exclusion list or an inclusion list of property names. Activity and profile
 * writes run PermissionCheckerInEntityLayer and then reject any user id outside
 * GetAccessibleUserIds2 before handing off to ClusterServiceLayer. Activity searches and counts
 * pass through NormalizeActivitySearch, so the filter's user list is narrowed to ids the caller
 * may see.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    ///<summary>
    ///مربوط به موجودیت
    ///</summary>
    public partial class NewDalnoroAccountComponent : NewBaseComponent
    {


        /// <summary>
        /// Collects every failing field check into one list before throwing, so the caller gets all
        /// problems at once; only a null entity fails immediately, because the later checks
        /// dereference it.
        /// </summary>
        private static void ValidateNewUser2(NewDalnoroUser newDalnoroUserEntity)
        {
            var validationMessage = new StringBuilder();
            var result = new List<OperationResultStatus>();

            //خالی مشخصات ورودی مدیریت
            if (newDalnoroUserEntity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EmptyRequestParameterMessage);
            }

            var coreAccountIdParam = newDalnoroUserEntity.ParentUserId;
            // An empty ParentUserId counts as an invalid core account id.
            if (coreAccountIdParam == Guid.Empty)
            {
                result.Add(OperationResultStatus.CoreAccountIdInvalidId);
            }

            //بررسی حقوق سطح دسترسی 
            //
            if (string.IsNullOrEmpty(newDalnoroUserEntity.UserAccessSetting))
            {
                result.Add(OperationResultStatus.UserAccessSettingUserUnvalid);
            }


            // When either check failed, the message is built from a resource format string with
            // ParentUserId as its argument, and it is thrown together with the collected statuses.
            if (result.Count > 0)
            {
                validationMessage.Append(string.Format(DalnoroKeyWordResource.YouDidNotCompleteTheFollowingFieldsFillKeyWordMessage, newDalnoroUserEntity.ParentUserId));
                throw new DalnoroObjectMessageException(result, validationMessage.ToString());
            }
        }

        private static void OnUserPersisting(NewDalnoroUser newDalnoroUserEntity)
        {

        }

        private static void SetCurrentUserId(Guid normalUserIdParameter)
        {
            //در صورتی که یک کاربر جدید ثبت شده باشد
            //باید اسپلیت تست مربوط به او محاسبه شود

            CommunicationWithwebGardenClusteringService.Instance.SplitTestManagementOnEnteringNewIndividualRequest(normalUserIdParameter);
        }
        private static void ResetCurrentUserId(Guid normalUserIdParameter)
        {
            //در صورتی که یک کاربر جدید ثبت شده باشد
            //باید اسپلیت تست مربوط به او محاسبه شود
            CommunicationWithwebGardenClusteringService.Instance.SplitTestManagementOnEnteringNewIndividualRequest(normalUserIdParameter);
        }

        /// <summary>
        /// Readies a brand-new user for insertion. Order matters: the base-DTO names are cleared
        /// first, and the same names are then passed as exceptions to the date conversion at the
        /// end.
        /// </summary>
        private static void PrepareUserForSave(NewDalnoroUser newDalnoroUserEntity)
        {
            var fildNameToExcept = DalnoroPropertyNames<NewBaseDto>.GetNamesUpToLast();

            foreach (var item in fildNameToExcept)
            {
                // The lookup uses the runtime type, so properties declared on a subclass are found
                // too; names with no matching property are skipped.
                var propertyInfo = newDalnoroUserEntity.GetType().GetProperty(item);
                if (propertyInfo != null)
                {
                    // SetValue with null throws for a non-nullable value-type property, so every
                    // name returned here must map to a nullable or reference property on
                    // NewDalnoroUser.
                    propertyInfo.SetValue(newDalnoroUserEntity, null);
                }
            }

            // A UserAccessGroupId is kept only when access time is governed by a user access
            // group; in every other mode a supplied group id is dropped.
            if ((AccessTimeEnumeration)newDalnoroUserEntity.AccessTime != AccessTimeEnumeration.AccessWithUserAccessGroup)
            {
                newDalnoroUserEntity.UserAccessGroupId = null;
            }

            // A fresh UserId is always generated, so any id sent in the entity is replaced.
            newDalnoroUserEntity.UserId = Guid.NewGuid();
            newDalnoroUserEntity.CreationDate = DateTime.Now;
            newDalnoroUserEntity.PasswordChangeDate = null;
            newDalnoroUserEntity.DalnoroAndExternalUserWorkingStatus = (int)DalnoroAndExternalUserWorkingStatusEnumeration.Working;

            // Masks UdaAccessType with GetOnlyUdaStartIndex(), keeping only the bits that value
            // also has set.
            newDalnoroUserEntity.UdaAccessType = newDalnoroUserEntity.UdaAccessType & GetOnlyUdaStartIndex();

            //حق دسترسی عادی
            newDalnoroUserEntity.DalnoroAccessType = newDalnoroUserEntity.DalnoroAccessType |
                                               (int)DalnoroAccessTypeEnumeration.NormalDalnoroAccess;

            newDalnoroUserEntity.DalnoroAccessType = newDalnoroUserEntity.DalnoroAccessType &
                                               GetApplicationStartIndex();

            // Date conversion runs on all fields except the base-DTO names that were just nulled.
            newDalnoroUserEntity.WriteStandardDateTimeToOriginalFieldsWithException(fildNameToExcept.ToList());
        }

        /// <summary>
        /// Merges an edit while protecting identity, credential, creation and access-setting
        /// fields, plus the base-DTO fields, by listing them as exceptions for
        /// OverWriteValuesWithExceptionList.
        /// </summary>
        private static void OverwriteUserExceptFields(NewDalnoroUser owner, NewDalnoroUser newDalnoroUserEntity)
        {
            var fildNameToExcept = new List<string>();

            fildNameToExcept.AddRange(DalnoroPropertyNames<NewBaseDto>.GetNamesUpToLast());

            fildNameToExcept.Add("ParentUserId");
            fildNameToExcept.Add("Username");
            fildNameToExcept.Add("Password");
            fildNameToExcept.Add("UserId");
            fildNameToExcept.Add("PastDataAccessMounth");
            fildNameToExcept.Add("PasswordChangeDate");
            fildNameToExcept.Add("ApplicationId");
            fildNameToExcept.Add("UserAccessSetting");
            fildNameToExcept.Add("CreationDate");

            // Outside group-based access mode, UserAccessGroupId is added to the exception list as
            // well.
            if ((AccessTimeEnumeration)newDalnoroUserEntity.AccessTime != AccessTimeEnumeration.AccessWithUserAccessGroup)
            {
                fildNameToExcept.Add("UserAccessGroupId");
            }

            //تنظیمات کنترل دسترسی نمایشگر وضعیت 
            if (fildNameToExcept.Contains("WF_AccessDomain"))
            {
                fildNameToExcept.Remove("WF_AccessDomain");
            }

      
            // Date conversion runs before the merge and uses the same exception list.
            newDalnoroUserEntity.WriteStandardDateTimeToOriginalFieldsWithException(fildNameToExcept);

            newDalnoroUserEntity.OverWriteValuesWithExceptionList(owner, fildNameToExcept);
        }

        /// <summary>
        /// The narrow counterpart to OverwriteUserExceptFields: only the names returned by
        /// NewPasswordChangeNames are converted and merged.
        /// </summary>
        private static void OverwriteUserIncludedFields(NewDalnoroUser owner, NewDalnoroUser newDalnoroUserEntity)
        {
            var fildNameToIncide = new List<string>();

            fildNameToIncide.AddRange(DalnoroPropertyNames<NewDalnoroUser>.NewPasswordChangeNames());

            newDalnoroUserEntity.WriteStandardDateTimeToOriginalFieldsWithIncluded(fildNameToIncide);

            newDalnoroUserEntity.OverWriteValuesWithIncludedList(owner, fildNameToIncide);
        }

        /// <summary>
        /// بررسی دستری تغییر دسترسی برای یک کابر خاص
        /// </summary>
        /// <param name="dalnoroUserEntity"></param>
        /// <returns></returns>
        private OperationResultStatus GetUserAccessStatus(NewDalnoroUser dalnoroUserEntity)
        {
            // Checks run in a fixed order and the first failure is returned. A SpecifiDomainAccess
            // type or a FollowupDomain workflow domain denies access before any time-based rule is
            // consulted.
            if ((DalnoroAccessTypeEnumeration)dalnoroUserEntity.DalnoroAccessType ==
                DalnoroAccessTypeEnumeration.SpecifiDomainAccess)
            {
                return OperationResultStatus.CanNotAccessStoreManagement;
            }

            var wf_AccessDomain = dalnoroUserEntity.Wf_AccessDomain;

            // A null workflow domain skips this check.
            if (wf_AccessDomain != null)
            {
                wf_AccessDomain = dalnoroUserEntity.Wf_AccessDomain;
                if ((WfAccessDomainEnumeration)wf_AccessDomain ==
                    WfAccessDomainEnumeration.FollowupDomain)
                {
                    return OperationResultStatus.CanNotAccessStoreManagement;
                }
            }

            var userAccessTime = dalnoroUserEntity.AccessTime;
            // Access-time modes other than the two handled below fall through to Successful with
            // no further restriction.
            switch ((AccessTimeEnumeration)userAccessTime)
            {
                case AccessTimeEnumeration.OnlyAccessCurrentDayIsPossible:
                    {
                        var currentDateTime = DateTime.Now;
                        var currentHour = currentDateTime.Hour;
                        currentDateTime = DateTime.Now;
                        //چک فقط وضعیت روز جاری
                        if (DalnoroDateAndTimeMethods.IsTimeInRange(DalnoroDateAndTimeMethods.CreateTime(currentHour, currentDateTime.Minute), dalnoroUserEntity.AccessStartTime, dalnoroUserEntity.AccessEndTime))
                        {
                            break;
                        }
                        return OperationResultStatus.AccessToTheStoreManagementIsNotPossibleProfileOrDateIssueMessage;
                    }
                case AccessTimeEnumeration.AccessWithUserAccessGroup:
                    {
                        OperationResultStatus result;
                        // Group-based access defers to the cluster service, and any non-Successful
                        // status it returns is passed back unchanged.
                        result = ClusterServiceLayer.GetUserAccessGroupStatus(dalnoroUserEntity.UserAccessGroupId);
                        if (result != OperationResultStatus.Successful)
                        {
                            return result;
                        }
                        break;
                    }
            }

            return OperationResultStatus.Successful;
        }



        #region EditCurrentUserUserActivity
        /// <summary>
        /// A null entity is ignored without a permission check. Otherwise the permission check runs
        /// first and ownership second, so an activity can only be recorded for a user id in
        /// GetAccessibleUserIds2.
        /// </summary>
        public void SaveUserActivity(NewUserActivity entity)
        {
            if (entity == null)
                return;

            PermissionCheckerInEntityLayer(CurrentContextParameter,true);

            //چک مالکیت 
            var userIds = GetAccessibleUserIds2();
            // A missing UserID is treated the same as one outside the accessible set.
            if (!entity.UserID.HasValue || !userIds.Contains(entity.UserID.Value))
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidOwnerMessage);
            }

            ClusterServiceLayer.CreateUserActivity(entity);

        }
        #endregion

        #region User Activity Search

        /// <summary>
        /// Search and count share NormalizeActivitySearch, so both apply the same user restriction
        /// to the filter.
        /// </summary>
        public List<NewUserActivity> SearchInCurrentUserUserActivity(PagingData<UserActivityFilter, UserActivitySortEnumeration> searchInfo)
        {
            return ClusterServiceLayer.SearchInCurrentUserUserActivity(NormalizeActivitySearch(searchInfo));
        }

        public int GetCurrentUserUserActivityCount(PagingData<UserActivityFilter, UserActivitySortEnumeration> searchInfo)
        {
            return ClusterServiceLayer.GetCurrentUserUserActivityCount(NormalizeActivitySearch(searchInfo));
        }

        /// <summary>
        /// A null paging object is replaced with a default one, so the cluster service never
        /// receives a null search. A non-null one has its filter replaced in place and is returned
        /// as the same object.
        /// </summary>
        private PagingData<UserActivityFilter, UserActivitySortEnumeration> NormalizeActivitySearch(PagingData<UserActivityFilter, UserActivitySortEnumeration> cp)
        {
            if (cp != null)
            {
                cp.Filter = NormalizeActivityFilter(cp.Filter);
                return cp;
            }

            var pageData = new PagingData<UserActivityFilter, UserActivitySortEnumeration>();

            pageData.Filter = NormalizeActivityFilter(null);
            return pageData;
        }


        private UserActivityFilter NormalizeActivityFilter(UserActivityFilter uf)
        {
            var filter = uf ?? new UserActivityFilter();

            // A null or empty user list means all accessible users. A supplied list is intersected
            // instead: requested {A, X} with accessible {A, B} becomes {A}, and a list with no
            // overlap becomes empty.
            filter.UserIDList = filter.UserIDList.IsCollectionNullOrEmpty()
                ? GetAccessibleUserIds()
                : filter.UserIDList.Intersect(GetAccessibleUserIds()).ToList();

            return filter;
        }

        private List<Guid> GetAccessibleUserIds()
        {
            // Starts from GetInitialUserIds and appends the current user only when absent, so that
            // user appears once.
            var result = GetInitialUserIds();

            var userId = CurrentContextParameter.CurrentDalnoroUserId;

            // The current user is always searchable. This needs CurrentDalnoroUserId to have a
            // value; otherwise .Value throws.
            if (!result.Contains(userId.Value))
                result.Add(CurrentContextParameter.CurrentDalnoroUserId.Value);


            return result;
        }
        #endregion


        #region User Profile
        public void SaveUserProfile(List<NewUserProfile> userProfiles)
        {
            // Null or empty input returns before the permission check runs.
            if (userProfiles.IsCollectionNullOrEmpty())
                return;

            PermissionCheckerInEntityLayer(CurrentContextParameter,true);

            var paramerList = userProfiles.Select(x => x.UserID).ToList();

            var validList = GetAccessibleUserIds2();

            // Every UserID in the batch is checked against validList with InvalidOwnerMessage as
            // the failure status. The whole list reaches ClusterServiceLayer only after that
            // check.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList<Guid>(paramerList, validList,
                OperationResultStatus.InvalidOwnerMessage);

            ClusterServiceLayer.SaveUserProfile(userProfiles);
        }

        #endregion

    }
}
