/*
 * Logs a timed maintenance run as a user activity and searches activities, and it validates, saves
 * and searches user profiles. MaintainUserActivities calls the activity cache maintenance, then
 * times only the activity code generation, and records a UserActivity through SaveUserActivity
 * when the generated code is at least 1. Activity searches add the User and User.ViewEmployee
 * include paths to the caller's builder and pass it to UserActivityBusinessObject.Search.
 * SaveUserProfile checks the incoming IDs against GetPermittedUserIds and validates each profile.
 * It then updates the rows that already exist, queues the rest for insert and commits once with
 * cache invalidation. Profile searches AND the caller's predicate with RelatedUserPredicate,
 * expanded through LinqKit so the query provider can translate it.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        #region Methods: Public

        public void MaintainUserActivities()
        {
            #region UserActivity Maintanence

            UserActivityBusinessObject.Cache.MaintainCachedUserActivityFromDatabase();

            // The stopwatch starts after the cache maintenance call, so ExecutionTime covers only
            // GenerateActivityCode and not the cache work.
            var sw = new Stopwatch();
            sw.Start();

            byte appEnum = ActivitySettings.Default.MaintainUserActivities.ApplicationEnum;
            short activityOrder = ActivitySettings.Default.MaintainUserActivities.ActivityOrder;
            short activityOrderType = ActivitySettings.Default.MaintainUserActivities.ActivityOrderType;

            long activityCode = new UserActivityBusinessObject(BusinessObject).GenerateActivityCode(appEnum, activityOrder, activityOrderType);
            sw.Stop();

            // A generated code below 1, for example 0, means no activity record is written.
            if (activityCode >= 1)
            {
                //Save UserActivity
                var ua = new UserActivity();
                ua.ActivityCode = string.Format(Resources.Resources.ActivityCodeFormat, activityCode);
                ua.ApplicationEnum = (int)this.Security.CurrentApplication.Value;
                ua.Date = DateTime.Now;
                ua.ExecutionTime = (int)sw.ElapsedMilliseconds;
                ua.Name = Resources.Resources.MaintainUserActivities; //، نگهداری فعالیت های کاربران
                ua.ServiceMethod = "MaintainUserActivities";
                // TryOrder 1 marks the first attempt; ValidateUserActivity rejects values below 1.
                ua.TryOrder = 1;
                ua.UserId = this.Security.CurrentUserID;

                SaveUserActivity(ua);
            }

            #endregion UserActivity Save
        }

        /// <summary>
        /// Returns a deferred IQueryable, so the query runs only when the caller enumerates it; no
        /// current-user check is done here.
        /// </summary>
        internal IQueryable<UserActivity> SearchForCurrentUserActivities(ServicePredicateBuilder<UserActivity> ruledBuilder)
        {
            return new UserActivityBusinessObject(BusinessObject).Search(ruledBuilder);
        }

        internal IQueryable<UserActivity> SearchActivitiesIncludingEmployee(ServicePredicateBuilder<UserActivity> ruledBuilder)
        {
            // Fails before the builder is touched when no user is signed in.
            Guid? currentUserID = Security.CurrentUserID;
            if (currentUserID == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FAILED_IS_CURRENT_USER_NULL);
            }

            ruledBuilder.Validate();

            #region Filter ServicePredicateBuilder: Must Fetch Related Properties

            // pb refers to the same builder object as ruledBuilder, so SetIncludeProperties
            // changes the caller's builder, and the search below sees the include paths.
            var pb = ruledBuilder; //Variable Hidding
            var includeList = new List<string>();
            includeList.Add("User");
            includeList.Add("User.ViewEmployee");
            pb.SetIncludeProperties(includeList);

            #endregion Filter ServicePredicateBuilder: Must Fetch Related Properties

            return SearchForCurrentUserActivities(ruledBuilder);
        }

        /// <summary>
        /// Validate UserActivity
        /// </summary>
        /// <param name="userActivity">UserActivity to validate</param>
        /// <exception cref="BusinessException">BusinessException to return errors </exception>
        private static void ValidateUserActivity(UserActivity userActivity)
        {
            // A null activity throws at once; every other rule adds to one list so that all
            // failures are reported together in a single exception.
            if (userActivity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.IS_POINTER_NULL);
            }
            var bizExceptBuilder = new List<OperationResultStatus>();

            #region ActivityCode

            // A null result means no activity code was supplied, and the check is skipped; a
            // supplied code of 0 or a negative code is rejected.
            long? activityCode = UserActivityBusinessObject.ConvertUserActivityActivityCodeToLong(userActivity);
            if (activityCode != null) //activity code is given
            {
                if (activityCode < 1)
                {
                    bizExceptBuilder.Add(OperationResultStatus.INVALID_USERACTIVITY_ACTIVITYCODE_LENGTH);
                }
            }

            #endregion ActivityCode

            if (string.IsNullOrEmpty(userActivity.Name))
            {
                bizExceptBuilder.Add(OperationResultStatus.INVALID_USERACTIVITY_NAME_NULL);
            }

            // Zero is accepted; only a negative execution time fails.
            if (userActivity.ExecutionTime < 0)
            {
                bizExceptBuilder.Add(OperationResultStatus.INVALID_USERACTIVITY_EXECUTIONTIME_NULL);
            }

            if (userActivity.TryOrder < 1)
            {
                bizExceptBuilder.Add(OperationResultStatus.INVALID_USERACTIVITY_TRYORDER_LESSTHANONE);
            }

            // No collected errors means the activity is valid, and the method returns without
            // throwing.
            if (CollectionHelper.IsCollectionNullOrEmpty(bizExceptBuilder))
                return;

            var bizMessage = new StringBuilder(string.Format(Resources.Resources.BIZVALIDATION_SHOW_RULENAME_FORMAT, userActivity.ActivityCode));

            throw new InputParameterValidationException(bizExceptBuilder.ToArray(), bizMessage.ToString());
        }

        public void SaveSessionUsageTime(DtoSessionTime sessionTime)
        {
            new UserActivityBusinessObject(BusinessObject).SaveSessionTime(sessionTime);
        }

        /// <summary>
        /// A null or empty list is returned unchanged, so null in gives null out.
        /// </summary>
        public List<UserProfile> SaveUserProfile(List<UserProfile> userProfiles)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(userProfiles))
            {
                return userProfiles;
            }

            Guid? currentUserID = Security.CurrentUserID;
            if (currentUserID == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FAILED_IS_CURRENT_USER_NULL);
            }

            // Every profile ID must appear in the permitted user IDs. For example, IDs {A,B} with
            // permitted {A} throw, and the message lists "B"; with several rejected IDs they are
            // joined by commas.
            var IDs = userProfiles.Select(q => q.UserProfileId).ToList();
            var permittedUserIds = GetPermittedUserIds();

            if (IDs.Any(q => !permittedUserIds.Contains(q)))
            {
                string duplicateIDs = string.Join(",", IDs.Where(q => !permittedUserIds.Contains(q)));

                throw new InputParameterValidationException(OperationResultStatus.SAVE_FAILED_DUPLICATE_UID, string.Format(Resources.Resources.BIZVALIDATION_SHOW_RULENAME_FORMAT, duplicateIDs));
            }

            #region Fetch From Database

            // Uses a business object from CreateBusinessObject rather than the component's
            // BusinessObject, which the other methods here use.
            UserProfileBusinessObject userBo = new UserProfileBusinessObject(CreateBusinessObject());

            // Existing rows are loaded once for the whole batch, and each incoming profile is
            // matched against this result in memory.
            var fetchedUserProfiles = userBo.PublicFetchToDictionary(userProfiles);
            var userProfilesToInsert = new List<UserProfile>(); //list of new users. for adding at once

            #endregion Fetch From Database

            #region Save All UserProfiles

            foreach (var userProfile in userProfiles)
            {
                // A profile that fails validation throws inside the loop, before the final
                // SaveChangesWithInvalidationAsync call is reached.
                ValidateUserProfile(userProfile);

                // Matching is by UserProfileId. If the input holds the same ID twice and the row
                // exists, both updates land on one fetched object and the last Value wins. If the
                // row does not exist, both copies are queued for insert.
                var fetched = fetchedUserProfiles.FirstOrDefault(f => f.UserProfileId == userProfile.UserProfileId);
                if (fetched == null) //Save as New
                {
                    userProfilesToInsert.Add(userProfile);
                }

                else //Save as Update
                {
                    // Only Value is copied onto the fetched entity; any other field that differs
                    // on the incoming profile is ignored for updates.
                    fetched.Value = userProfile.Value;
                    userBo.Save(fetched); //fetched must be used because contexts should whatever they fetch.
                }
            }

            #endregion Save All Users

            #region Insert New UserProfiles at Once

            foreach (UserProfile insertedUserProfile in userProfilesToInsert)
            {
                userBo.Insert(insertedUserProfile);
            } //before this there is no context.SaveChanges()

            #endregion Insert New Users at Once

            //after all operation we can save the context once. it is true if we use a context which is not used befor. if we pass context it could not be true anymore.
            userBo.SaveChangesWithInvalidationAsync(new string[] { UserProfile.c__TableLogicalName }).GetAwaiter().GetResult();

            // Returns only the profiles that already existed, now holding their updated values;
            // newly inserted profiles are not in this list.
            return fetchedUserProfiles;
        }

        /// <summary>
        /// This method and the count method below build the same query through
        /// GetUserProfilesQuery, so the list and the count apply the same filtering.
        /// </summary>
        public List<UserProfile> PublicSearchForCurrentUserUserProfile(ServicePredicateBuilder<UserProfile> predicate)
        {
            return GetUserProfilesQuery(predicate).ToList();
        }

        public int PublicSearchForCurrentUserUserProfileCount(ServicePredicateBuilder<UserProfile> predicate)
        {
            return GetUserProfilesQuery(predicate).Count();
        }

        /// <summary>
        /// Expand inlines LinqKit invocations so the provider can translate the expression. No user
        /// check or authorization is done here, so callers such as SearchUserProfilesFiltered must
        /// do it.
        /// </summary>
        internal List<UserProfile> SearchUserProfilesByExpression(Expression<Func<UserProfile, bool>> predicate, List<string> includeProperties = null)
        {
            UserProfileBusinessObject userBo = new UserProfileBusinessObject(BusinessObject);
            return userBo.PublicSearch(predicate.Expand(), includeProperties).ToList();
        }

        internal List<UserProfile> SearchUserProfilesFiltered(Expression<Func<UserProfile, bool>> predicate, List<string> includeProperties = null)
        {
            // Checks the signed-in user first, then the full-profile permission, before building
            // any predicate.
            Guid? currentUserID = Security.CurrentUserID;
            if (currentUserID == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FAILED_IS_CURRENT_USER_NULL);
            }

            this.Security.Authorize(Permissions.Account.CanPublicSearchForCurrentUserFullProfile);

            Expression<Func<UserProfile, bool>> currentPredicate;

            #region Predicate

            ParameterExpression parameter = Expression.Parameter(typeof(UserProfile), "q");

            // Seeds the expression with a constant true lambda over parameter q. ANDing with true
            // leaves the result unchanged: true && p && related is equivalent to p && related.
            ConstantExpression left = Expression.Constant((1 != 0), typeof(bool));
            currentPredicate = PredicateBuilder.And(Expression.Lambda<Func<UserProfile, bool>>(left, new[] { parameter }), predicate.Expand());
            // Only profiles that satisfy both the caller's predicate and RelatedUserPredicate are
            // returned.
            currentPredicate = PredicateBuilder.And(currentPredicate.Expand(), RelatedUserPredicate().Expand());

            #endregion Predicate

            return SearchUserProfilesByExpression(currentPredicate.Expand(), includeProperties);
        }

        #endregion Methods: Public

        #region Helpers

        /// <summary>
        /// Validate UserProfile
        /// </summary>
        /// <param name="userProfile">UserProfile to validate</param>
        /// <exception cref="BusinessException">BusinessException to return errors </exception>
        private static void ValidateUserProfile(UserProfile userProfile)
        {
            // As in ValidateUserActivity, null throws immediately and the remaining rules collect
            // their failures into one exception.
            if (userProfile == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.IS_POINTER_NULL);
            }
            var bizExceptBuilder = new List<OperationResultStatus>();

            if (userProfile.UserProfileId == Guid.Empty)
            {
                bizExceptBuilder.Add(OperationResultStatus.INVALID_USERPROFILE_USERID_ISEMPTY);
            }

            if (!Enum.IsDefined(typeof(ApplicationEnum), userProfile.ApplicationEnum))
            {
                bizExceptBuilder.Add(OperationResultStatus.INVALID_USERPROFILE_APPLICATIONENUM_NOTDEFINED);
            }

            // Requires at least seven digits, for example 999999 is rejected and 1000000 is
            // accepted; negative codes also fail.
            if (userProfile.SaleCode < 1000000)
            {
                bizExceptBuilder.Add(OperationResultStatus.INVALID_USERPROFILE_SALECODE_LESSTHANSEVENDIGITS);
            }

            if (CollectionHelper.IsCollectionNullOrEmpty(bizExceptBuilder))
                return;

            // The exception message is formatted with the offending UserProfileId so the failing
            // entry can be identified within a batch.
            var bizMessage = new StringBuilder(string.Format(Resources.Resources.BIZVALIDATION_SHOW_RULENAME_FORMAT, userProfile.UserProfileId));

            throw new InputParameterValidationException(bizExceptBuilder.ToArray(), bizMessage.ToString());
        }

        #endregion Helpers
    }
}
