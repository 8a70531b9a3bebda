using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// کامپوننت کاربر
    /// </summary>
    public partial class AccountComponent : BaseComponent
    {
        #region Private Methods

        /// <summary>
        /// گرفتن کاربر پروفایل ها
        /// </summary>
        /// <returns>کاربر پروفایل ها</returns>
        private IQueryable<UserProfile> GetUserProfilesQuery(ServicePredicateBuilder<UserProfile> spb)
        {
            if (spb == null)
                throw new InputParameterValidationException(OperationResultStatus.GetObjectPredicateNotSet);

            var currentUserId = UserId;

            if (currentUserId == null)
                throw new InputParameterValidationException(OperationResultStatus.CurrentUserIdIsNull);

            var userBo = new UserProfileBusinessObject(Component);

            #region کاربرانی که به کاربر جاری دسترسی دارد

            var usersAccessable = GetPermittedUserIds();
            // An empty permission list yields an empty result rather than the unfiltered query.
            if (CollectionHelper.IsCollectionNullOrEmpty(usersAccessable))
                return new List<UserProfile>().AsQueryable();

            //اگر کاربرانی که دسترسی داشت همان تعداد کاربری که به نقش داده شده باشد پس کاربر درخواستی می تواند به همه دسترسی داشته باشد
            if (usersAccessable.Count == SelectUserCaches(row => true).Count())
                return userBo.Get(spb);

            // Reached only when fewer users are permitted than are cached, so the query is limited
            // to the permitted ids.
            spb.Criteria = spb.Criteria.And(entity => entity.UserId, OperatorEnum.In, usersAccessable);
            #endregion

            return userBo.Get(spb);
        }

        /// <summary>
        /// گرفتن مشاهده کارکنان با دسترسی کاربر جاری
        /// </summary>
        /// <returns>مشاهده کارکنان</returns>
        private List<Guid> GetPermittedUserIds()
        {
            #region همه کاربرانی که نقش اسناد به آنها داده شده

            var all = GetAllUserIdsByRolesMustAccessByOtherUsers();

            #endregion

            #region همه کاربرانی که من می توانم به آنها دسترسی داشته باشم

            // Value is read without a null check; GetUserProfilesQuery rejects a null current user
            // before calling this.
            var currentUserId = UserId;
            // The current user is always added, so the list holds at least one id and that user
            // can always see their own profile.
            if (all.Contains(currentUserId.Value) == false)
                all.Add(UserId.Value);

            #endregion

            return all;
        }

        /// <summary>
        /// اضافه کردن شرط دامنه دسترسی و کارکنان فعال به پیش نیاز
        /// </summary>
        /// <param name="spb">پیش نیاز</param>
        private void ApplyUserPredicate(ServicePredicateBuilder<User> spb)
        {
            // With no builder, nothing is added; a builder with no criteria starts from an empty
            // one, so the domain and active-employee conditions are always applied.
            if (spb != null)
            {
                var domainCriteria = (spb.Criteria ?? Criteria<User>.True()).And(entity => entity.AccessDomain, OperatorEnum.Equal, (short)AccessDomain.Site);

                // The builder is replaced with the combined criteria, so the caller sees both the
                // domain and active-employee conditions.
                spb.Criteria = domainCriteria.And(x => x.ViewEmployee.Sys_Active, OperatorEnum.Equal, true);
            }
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            // The flag is set before base disposal, so repeated Dispose calls return early and
            // base.Dispose runs at most once.
            if (hasPendingValidation)
                return;

            hasPendingValidation = true;
            base.Dispose(disposing);
        }

        #endregion
    }
}
