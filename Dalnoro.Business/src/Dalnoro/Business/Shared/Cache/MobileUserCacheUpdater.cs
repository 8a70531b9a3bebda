using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    /// <summary>
    /// Keeps the cache of the users with access to the mobile apps fresh while the service runs:
    /// loads them on start, then every interval.
    /// </summary>
    public static class MobileUserCacheUpdater
    {
        /// <summary>
        /// Start and Stop must use this same name, since it is the key the scheduler cancels by.
        /// </summary>
        private const string JobName = "MobileUserCache";
        private static readonly TimeSpan UpdateInterval = TimeSpan.FromMinutes(10);

        private static readonly ICacheManager<UserCache> cache = new DictionaryBaseCacheManager<UserCache>();

        public static ICacheManager<UserCache> Cache
        {
            get { return cache; }
        }

        public static void Start(CacheUpdateScheduler scheduler)
        {
            scheduler.Schedule(JobName, UpdateInterval, Reload);
        }

        public static void Stop(CacheUpdateScheduler scheduler)
        {
            scheduler.Cancel(JobName);
        }

        /// <summary>
        /// Reads all users first, so a failed read leaves the cache as it was.
        /// </summary>
        private static void Reload()
        {
            // The constant goes into the query expression as a literal value.
            const int mobileApps = (int)ApplicationEnum.MobileApps;
            List<UserCache> users;
            using (var context = new DalnoroEntities())
            {
                // The Where needs every bit of MobileApps set in ApplicationId; other bits don't
                // matter. The first ToList runs the query in the database, so ToUserCache, a plain
                // C# method, runs in memory on the loaded rows.
                users = context.Users.AsNoTracking()
                    .Where(u => (u.ApplicationId & mobileApps) == mobileApps)
                    .ToList()
                    .Select(ToUserCache)
                    .ToList();
            }

            // Clear runs only after the query succeeded; no matching users leaves the cache empty.
            cache.Clear();
            foreach (var user in users)
                cache.AddOrUpdate(user);
        }

        internal static UserCache ToUserCache(User user)
        {
            return new UserCache
            {
                UserId = user.UserId,
                Username = user.Username,
                Emp_No = user.Emp_No,
                BranchCode = user.BranchCode,
                ParentUserId = user.ParentUserId,
                AccessDomain = user.AccessDomain,
                AccessLevel = user.AccessLevel,
                AccessTime = user.AccessTime,
                IsActive = user.IsActive,
                ActiveDirectoryUsername = user.ActiveDirectoryUsername,
                UserAccessSetting = user.UserAccessSetting,
                ApplicationId = user.ApplicationId,
                WF_AccessDomain = user.WF_AccessDomain,
                ExpireDate = user.ExpireDate,
                Password = user.Password,
                PasswordChangeDate = user.PasswordChangeDate
            };
        }
    }
}
