/*
 * Records user activity and saves user profiles, with paged search and count for both going
 * straight to the matching repository. Saving an activity validates it, loads the current user,
 * and stamps the entity with that user's key, application and a new sequential id before storing
 * it. Saving profiles reads all stored rows for the given list in one call. It then splits the
 * input into inserts and updates, which are written in at most two repository calls.
 */
using System;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using MD.PersianDateTime;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Text;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewSharedAccountComponent : NewSharedBaseComponent
    {
        #region UserActivity
        public void SaveUserActivity(NewUserActivity entity)
        {
            this.ValidateUserActivity(entity);
            var relatedUsers = new List<Guid>();
            relatedUsers.Add(this.CurrentUser.CurrenrUid.Value);
            // The current user must exist in the user store; otherwise nothing is saved and the
            // operation fails.
            NewUser user = this.EntityUserByGuidList(relatedUsers).FirstOrDefault();
            if (user == null) throw new FaildException(OperationResultStatus.InInvalidOperationException);
            // Any user key or application already on the incoming entity is overwritten with the
            // caller's own values.
            entity.UaUserFK = this.CurrentUser.CurrenrUid.Value;
            entity.UaApplication = (short) this.CurrentUser.Application.Value;
            entity.UaActivityUid = Dalnoro.Common.Uid.CreateSequentialUid();
            // When no activity text is supplied, the user's UUser value is stored in its place.
            if (string.IsNullOrEmpty(entity.UaActivity)) entity.UaActivity = user.UUser;
            this.DBContext.UserActivityRepository.Save(entity);
        }

        /// <summary>
        /// Callers usually pass the same paging data here and to GetUserActivityCount, so a page
        /// and its total match.
        /// </summary>
        public List<NewUserActivity> SearchInUserActivity(PagingData<UserActivityFilter, UserActivitySortEnumeration> searchInfo)
        {
            return this.DBContext.UserActivityRepository.Find(searchInfo);
        }

        public int GetUserActivityCount(PagingData<UserActivityFilter, UserActivitySortEnumeration> searchInfo)
        {
            return this.DBContext.UserActivityRepository.GetCount(searchInfo);
        }
        #endregion

        #region UserProfile
        public void SaveNewUserProfile(List<NewUserProfile> userProfiles)
        {
            IUserProfileRepository userProfileRepository = this.DBContext.UserProfileRepository;
            var userProfilesReadFromDb = userProfileRepository.FindForList(userProfiles);
            var dicUpdate = new List<NewUserProfile>();
            var dicSave = new List<NewUserProfile>();

            // Every profile is validated before anything is written, so one invalid profile stops
            // the whole batch with no rows stored.
            foreach (NewUserProfile userProfile in userProfiles)
            {
                ValidateUserProfile(userProfile);

                // Stored rows are matched by user key alone. If two input profiles share a user
                // with a stored row, both change that same row object and the later setting is
                // kept.
                NewUserProfile seqUserProfile = userProfilesReadFromDb.FirstOrDefault(a => a.UpUserFK == userProfile.UpUserFK);

                if (seqUserProfile == null)
                {
                    userProfile.UpModifyDateTime = PersianDateTime.Now.ToDateTime();
                    dicSave.Add(userProfile);
                    continue;
                }
                // For an existing row only the setting and modify time change; other fields from
                // the input are ignored.
                seqUserProfile.UpSetting = userProfile.UpSetting;
                seqUserProfile.UpModifyDateTime = PersianDateTime.Now.ToDateTime();
                dicUpdate.Add(seqUserProfile);
            }

            // New rows are saved before existing ones are updated, and an empty list skips its
            // call.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(dicSave)) userProfileRepository.Save(dicSave);
            if (CollectionHelper.IsCollectionNotNullOrEmpty(dicUpdate)) userProfileRepository.Update(dicUpdate);
        }

        public List<NewUserProfile> SearchInUserProfile(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo)
        {
            return this.DBContext.UserProfileRepository.Find(searchInfo);
        }

        public int GetUserProfileCount(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo)
        {
            return this.DBContext.UserProfileRepository.GetCount(searchInfo);
        }

        /// <summary>
        /// Collects every failing check before throwing, so one exception carries all status codes.
        /// </summary>
        private static void ValidateUserProfile(NewUserProfile info)
        {
            var sb = new StringBuilder();
            var statusCodes = new List<OperationResultStatus>();
            if (info == null) throw new FaildException(OperationResultStatus.InInvalidOperationException);
            Guid userGuid = info.UpUserFK;
            if (Equals(userGuid, Guid.Empty)) statusCodes.Add(OperationResultStatus.UserNotFoundInControlDataBase);
            if (!Enum.IsDefined(typeof(ApplicationEnum), info.UpApplication)) statusCodes.Add(OperationResultStatus.UserAndUpUserFkIsNotEqual);
            if (info.UpCurrentSkinID < LookUpValue.StartLookUpCodeOrId) statusCodes.Add(OperationResultStatus.UserHandlerCurrentSkinID);
            if (statusCodes.Count <= 0) return;// هیج خطایی وجود ندارد
            // The message text is the same whichever checks failed: the user-not-found description
            // combined with the profile's user key.
            sb.Append(MessageBuilderFacilities.BuildAditionalAndMissRelatedMessageGuid(OperationResultStatus.UserNotFoundInControlDataBase.GetEnumDescription(), info.UpUserFK));
            throw new FaildException(statusCodes.ToArray(), sb.ToString());
        }
        #endregion
    }
}
