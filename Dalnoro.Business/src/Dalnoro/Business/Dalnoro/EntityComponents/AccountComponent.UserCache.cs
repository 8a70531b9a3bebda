using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// The current user's cached profile, read from the users' cache; on its own so the components
    /// that read it can come in without the rest of the class.
    /// </summary>
    public partial class AccountComponent
    {
        internal UserCache GetUserCache()
        {
            var currentUserId = UserId;
            if (!currentUserId.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.UnExpectedError);
            }

            // CurrentUserId is read again here, and the lookup uses this second value.
            currentUserId = UserId;
            var userCache = FindUserCacheById(currentUserId.Value);

            // A current user with no cached profile is treated as an unexpected error, not as an
            // empty result.
            if (userCache == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UnExpectedError);
            }

            return userCache;
        }

        internal UserCache FindUserCacheById(Guid userId)
        {
            return this.SelectUserCaches(t => t.UserId == userId).FirstOrDefault();
        }

        internal List<UserCache> SelectUserCaches(Expression<Func<UserCache, bool>> predicate)
        {
            return CacheController.UsersCache.AsQueryable().Where(predicate).ToList();
        }
    }
}
