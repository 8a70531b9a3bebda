/*
 * Authenticates, looks up and searches users for the Self area. Credential checks and single-user
 * lookups filter the in-memory UserCache by username or translated Active Directory name, and
 * ToSelfUser maps the match. Searches and counts extend the caller's ServicePredicateBuilder with
 * AddDefaultParent's employee restriction, then run it through BuildUserQuery. BuildUserQuery
 * requires a session user before handing the predicate to the SelfUserBusinessObject made in the
 * constructor. Password changes and bulk access-setting saves go to a SharedAccountComponent built
 * on UOWDalnoroProtected and disposed right after the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Self.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfAccountComponent : SelfBaseComponent
    {
        /// <summary>
        /// Built once per component over the SelfEntities context passed to the constructor; every
        /// BuildUserQuery and FilterUsers call pages and filters through it.
        /// </summary>
        private readonly SelfUserBusinessObject _businessObject;

        public SelfAccountComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter) : base(database, dalnoroEntities, sharedParameter)
        {
            _businessObject = new SelfUserBusinessObject(database);
        }


        /// <summary>
        /// Checks run in a fixed order: blank inputs, unknown username, password mismatch, then
        /// user state. Each failure throws BusinessBaseException with its own status, so callers
        /// can tell which check failed.
        /// </summary>
        public SelfUser CheckUsernameAndPassword(string username, string password)
        {
            if (string.IsNullOrWhiteSpace(username)) throw new BusinessBaseException(OperationResultStatus.UsernameCouldNotBeNull);
            if (string.IsNullOrWhiteSpace(password)) throw new BusinessBaseException(OperationResultStatus.PasswordCouldNotBeNullOrEmpty);

            #region check username and password

            // The username match ignores case under the current culture; if several cached users
            // match, the first in cache order is used.
            var user = ToUserCacheList(row => string.Equals(row.Username, username, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
            if (user == null) throw new BusinessBaseException(OperationResultStatus.UserNotExist);

            if (user.Password != password) throw new BusinessBaseException(OperationResultStatus.IncorrectPassword);

            // The state check runs only after the password matches, so a wrong password is
            // reported as IncorrectPassword whatever the user's state.
            var result = CheckUserState(user);
            if (result != OperationResultStatus.Success) throw new BusinessBaseException(result);

            #endregion check username and password

            return ToSelfUser(user);
        }

        public SelfUser CheckActiveDirectoryUsername(string activeDirectoryUsername)
        {
            if (string.IsNullOrWhiteSpace(activeDirectoryUsername)) throw new BusinessBaseException(OperationResultStatus.ActiveDirectoryUsernameCouldNotBeNull);
            // The input is translated before matching, so cached ActiveDirectoryUsername values
            // are compared with the translated form, not the raw input.
            activeDirectoryUsername = ExternalResources.MD_TranslateChar(activeDirectoryUsername);

            var user = ToUserCacheList(row => string.Equals(row.ActiveDirectoryUsername, activeDirectoryUsername, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();

            if (user == null) throw new BusinessBaseException(OperationResultStatus.ActiveDirectoryUsernameNotExist);

            var result = CheckUserState(user);
            if (result != OperationResultStatus.Success) throw new BusinessBaseException(result);

            return ToSelfUser(user);
        }

        /// <summary>
        /// Unlike CheckUsernameAndPassword, this checks neither the password nor CheckUserState, so
        /// any cached user with a matching name is returned.
        /// </summary>
        public SelfUser GetUserSelfInfoWithUsername(string username)
        {
            if (string.IsNullOrWhiteSpace(username)) throw new BusinessBaseException(OperationResultStatus.UsernameCouldNotBeNull);

            var result = ToUserCacheList(row => string.Equals(row.Username, username, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();

            if (result != null) return ToSelfUser(result);
            throw new BusinessBaseException(OperationResultStatus.UserNotExist);
        }

        /// <summary>
        /// Same translation and matching as CheckActiveDirectoryUsername, but with no
        /// CheckUserState, so users in any state are returned.
        /// </summary>
        public SelfUser GetUserSelfInfoWithActiveDirectoryUsername(string activeDirectoryUsername)
        {
            if (string.IsNullOrWhiteSpace(activeDirectoryUsername)) throw new BusinessBaseException(OperationResultStatus.ActiveDirectoryUsernameCouldNotBeNull);
            activeDirectoryUsername = ExternalResources.MD_TranslateChar(activeDirectoryUsername);

            var result = ToUserCacheList(
                    row => string.Equals(row.ActiveDirectoryUsername, activeDirectoryUsername, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();

            if (result != null) return ToSelfUser(result);
            throw new BusinessBaseException(OperationResultStatus.ActiveDirectoryUsernameNotExist);
        }

        /// <summary>
        /// The caller's builder is changed in place; passing the same builder again appends the
        /// default parent criteria a second time.
        /// </summary>
        public List<SelfUser> SearchInCurrentUserUsers(ServicePredicateBuilder<SelfUser> predicate)
        {
            AddDefaultParent(predicate);

            return BuildUserQuery(predicate)
                .ToList();
        }

        public int SearchInCurrentUserUsersCount(ServicePredicateBuilder<SelfUser> predicate)
        {
            AddDefaultParent(predicate);

            // Take is removed so the count covers every matching row, not one page. The caller's
            // builder stays without its Take afterwards.
            predicate.RemoveTake<SelfUser>();

            return BuildUserQuery(predicate)
                .Count();
        }

        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            using (var accessComponent = new SharedAccountComponent(UOWDalnoroProtected))
            {
                accessComponent.ChangePasswordByUser(username, oldPassword, newPassword);
            }
        }

        /// <summary>
        /// Keeps only users whose AccessDomain equals Location and whose Emp_No belongs to an
        /// employee that is not IsCut and is Sys_Active. Existing criteria are extended with And,
        /// or start from Criteria.True() when none is set. A null predicate is left as it is, and
        /// BuildUserQuery later rejects it with NoCriteriaDefined.
        /// </summary>
        private void AddDefaultParent(ServicePredicateBuilder<SelfUser> predicate)
        {
            using (var empComp = new EmployeeComponent(DalnoroEntities, UOWDalnoroProtected))
            {
                var parentUsers = empComp.ToCacheList(x => !x.IsCut && x.Sys_Active)
                    .Select(x => x.Emp_No);

                if (predicate != null)
                {
                    predicate.SetCriteria((predicate.GetCriteria<SelfUser>() ?? Criteria<SelfUser>.True())
                        .And(entity => entity.AccessDomain, OperatorEnum.Equal, (short)SelfConfigEmployeeAccessDomainEnum.Location)
                        .And(x => x.Emp_No, OperatorEnum.In, parentUsers));
                }
            }
        }

        /// <summary>
        /// Each setting's TagValue is used as a bit position, and 2 raised to it gives one flag.
        /// For example, TagValue 3 gives 8. That flag must be set in the OnlyUda mask, or
        /// AccessSettingError is thrown. An empty array passes.
        /// </summary>
        private static void ValidateAccessSetting(AccessSetting[] accessSettings)
        {
            var onlyUda = (OnlyUdaEnumeration)GetOnlyUdaValue();
            
            for (int i = 0; i < accessSettings.Length; i++)
            {
                var setting = accessSettings[i];
                var onlyUdaEnum = (OnlyUdaEnumeration)(int)Math.Pow(2, setting.TagValue());
                if (!onlyUda.HasFlag(onlyUdaEnum))
                    throw new BusinessBaseException(OperationResultStatus.AccessSettingError);
            }
        }

        private static int GetOnlyUdaValue()
        {
            return (int)OnlyUdaEnumeration.OnlyUda;
        }

        /// <summary>
        /// Validation and Take removal come before the default parent restriction is added, so the
        /// count spans all pages of the restricted result.
        /// </summary>
        public int GetCountForUserAccessSetting(ServicePredicateBuilder<SelfUser> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.RemoveTake<SelfUser>();
            AddDefaultParent(predicate);
            return BuildUserQuery(predicate)
                .Count();
        }

        /// <summary>
        /// Settings are validated first, so a bad tag rejects the call before any query runs. The
        /// UserIds of every matching row, with Take removed, are then saved in one bulk call. When
        /// no user matches, nothing is saved and true is still returned.
        /// </summary>
        public bool BulkSaveForUserAccessSetting(ServicePredicateBuilder<SelfUser> predicate, AccessSetting[] accessSettings)
        {
            ValidateAccessSetting(accessSettings);
            UtilityComponent.ValidatePredicate(predicate);
            predicate.RemoveTake<SelfUser>();

            var qResult = BuildUserQuery(predicate);

            var userIds = qResult
                .Select(x => x.UserId)
                .ToList();

            if (userIds.IsCollectionNotNullOrEmpty())
            {
                using (var accessComponent = new SharedAccountComponent(UOWDalnoroProtected))
                {
                    var result = accessComponent.BulkSaveForUserAccessSettings(userIds, accessSettings);
                }
            }

            return true;
        }

        #region Protected & Private

        /// <summary>
        /// Throws NoCriteriaDefined for a null predicate and SessionUserIdNotDefined when the unit
        /// of work has no session user. The session id only gates the call and is not added to the
        /// filter.
        /// </summary>
        internal IQueryable<SelfUser> BuildUserQuery(ServicePredicateBuilder<SelfUser> predicate)
        {
            if (predicate == null) throw new BusinessBaseException(OperationResultStatus.NoCriteriaDefined);

            var sessionUserId = UOWDalnoroProtected.GetSessionUserId();
            if (sessionUserId == null) throw new BusinessBaseException(OperationResultStatus.SessionUserIdNotDefined);

            return _businessObject
                .WithPagingWhere(predicate);
        }

        internal IQueryable<SelfUser> BuildUserQuery(Expression<Func<SelfUser, bool>> predicate)
        {
            var sessionUserId = UOWDalnoroProtected.GetSessionUserId();
            if (sessionUserId == null) throw new BusinessBaseException(OperationResultStatus.SessionUserIdNotDefined);

            // Combining the caller's expression with an always-true one and calling Expand lets
            // LinqKit inline any invoked sub-expressions before the business object translates the
            // query.
            var filteredPredicate = PredicateBuilder.And<SelfUser>(q => true, predicate);

            return _businessObject.WithPaging(filteredPredicate.Expand());
        }

        /// <summary>
        /// Gives the same query as BuildUserQuery but skips the null-predicate and session-user
        /// checks.
        /// </summary>
        internal IQueryable<SelfUser> FilterUsers(ServicePredicateBuilder<SelfUser> predicate)
        {
            return _businessObject
                .WithPagingWhere(predicate);
        }

        internal IQueryable<SelfUser> FilterUsers(Expression<Func<SelfUser, bool>> predicate)
        {
            return _businessObject
                .WithPaging(predicate);
        }

        /// <summary>
        /// The filtered cache query is materialised, so callers get a list they can enumerate many
        /// times.
        /// </summary>
        internal List<UserCache> ToUserCacheList(Expression<Func<UserCache, bool>> predicate)
        {
            return UserCache.QueryableUserCache().Where(predicate).ToList();
        }

        /// <summary>
        /// Requires a session user, then returns the same result as ToUserCacheList for the given
        /// predicate.
        /// </summary>
        internal List<UserCache> ToCurrentUserCacheList(Expression<Func<UserCache, bool>> predicate)
        {
            var sessionUserId = UOWDalnoroProtected.GetSessionUserId();
            if (sessionUserId == null) throw new BusinessBaseException(OperationResultStatus.SessionUserIdNotDefined);

            var filteredPredicate = PredicateBuilder.And<UserCache>(q => true, predicate);

            return ToUserCacheList(filteredPredicate);
        }

        /// <summary>
        /// Returns an In criteria on UserId only when the number of accessible ids differs from the
        /// total number of cached users. For example, 40 accessible ids out of 40 cached users
        /// gives an empty criteria, so no restriction is added.
        /// </summary>
        private Criteria<SelfUser> GetAccessibleUsersCriteria()
        {
            var userIds = GetAccessibleUserIds();
            var count = userIds.Count;

            if (count != ToUserCacheList(row => true).Count)
            {
                return new Criteria<SelfUser>()
                    .And(row => row.UserId, OperatorEnum.In, userIds);
            }

            return new Criteria<SelfUser>();
        }

        /// <summary>
        /// Set on the first Dispose call, so later calls return before reaching base.Dispose.
        /// </summary>
        bool cachedDisposed;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (cachedDisposed) return;

            // The flag is set before base.Dispose runs, so a Dispose call made during base
            // disposal is also ignored.
            cachedDisposed = true;

            base.Dispose(disposing);
        }


    }
}
