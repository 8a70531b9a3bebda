/*
 * Gives one shared object that passes cache searches and resets for employees, sections, branch
 * settings, users, shifts and groups on to SharedCacheManager.Instance. Each search method takes
 * an expression tree, compiles it into a delegate and hands that delegate to the matching
 * repository's Search, so the predicate runs as ordinary code. Reset calls go through unchanged.
 * RemoveEmployeeCacheWithKey is the exception: it removes the entry from the employee repository
 * directly. The class keeps no state of its own, and all cached data sits behind
 * SharedCacheManager.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Self.HelperAndUtilities {
    public class SelfCacheManager {
        /// <summary>
        /// Made once by the static constructor. The private constructor stops other code from
        /// creating more instances.
        /// </summary>
        private static readonly SelfCacheManager _selfCacheManager;

        private SelfCacheManager() { }

        /// <summary>
        /// The runtime runs this before the type is first used, so Instance already holds the
        /// object the first time it is read.
        /// </summary>
        static SelfCacheManager() {
            _selfCacheManager = new SelfCacheManager();
        }

        public static SelfCacheManager Instance {
            get { return _selfCacheManager; }
        }
        #region Employee

        #region Search In Cache
        /// <summary>
        /// Compile builds a new delegate on every call, so a search that is repeated often pays
        /// that cost each time. A null expression throws NullReferenceException here, before the
        /// repository is reached.
        /// </summary>
        public IEnumerable<EmployeeCache> SearchInEmployeeCache(Expression<Func<EmployeeCache, bool>> expression) {
            return SharedCacheManager.Instance.EmployeeCacheRepository.Search(expression.Compile());
        }
        #endregion
        #region Reset Cache
        public void ResetEmployeeCache() {
            SharedCacheManager.Instance.ResetEmployeeCache();
        }

        public void ResetEmployeeCacheWithKey(int employeeNumber) {
            SharedCacheManager.Instance.ResetEmployeeCacheWithKey(employeeNumber);
        }

        /// <summary>
        /// Unlike the reset methods, this goes straight to the repository and uses the number's
        /// decimal text as the key. For example, employee 1024 becomes the key "1024", so an entry
        /// is removed only if it was stored under that exact text.
        /// </summary>
        public void RemoveEmployeeCacheWithKey(int employeeNumber) {
            SharedCacheManager.Instance.EmployeeCacheRepository.Remove(employeeNumber.ToString());
        }
        #endregion

        #endregion

        #region DalnoroConfig

        #region Search In Cache
        public IEnumerable<SectionCache> SearchInSectionCache(Expression<Func<SectionCache, bool>> expression)
        {
            return SharedCacheManager.Instance.SectionCacheRepository.Search(expression.Compile());
        }
        #endregion

        #region DalnoroConfigInfo
        /// <summary>
        /// Read through on every access, so callers see whatever SharedCacheManager holds at that
        /// moment, including right after ResetDalnoroConfigCache.
        /// </summary>
        public SystemConfigCache DalnoroConfigInfo {
            get { return SharedCacheManager.Instance.DalnoroConfigInfo; }
        }
        #endregion
        #region Reset Cache
        public void ResetDalnoroConfigCache() {
            SharedCacheManager.Instance.ResetDalnoroConfigCache();
        }
        #endregion

        #endregion

        #region Branch

        #region Search In Cache
        public IEnumerable<BranchConfigCache> SearchInBranchConfigCache(Expression<Func<BranchConfigCache, bool>> expression) {
            return SharedCacheManager.Instance.BranchConfigCacheRepository.Search(expression.Compile());
        }
        #endregion

        #endregion

        #region User

        #region Search In Cache
        public IEnumerable<UserCache> SearchInUserCache(Expression<Func<UserCache, bool>> expression) {
            return SharedCacheManager.Instance.UserCacheRepository.Search(expression.Compile());
        }
        #endregion

        #region Reset Cache
        public void ResetUserCache()
        {
            SharedCacheManager.Instance.ResetUserCache();
        }

        public void ResetUserCacheWithKey(Guid userId)
        {
            SharedCacheManager.Instance.ResetUserCacheWithKey(userId);
        }

        /// <summary>
        /// List overload of the Guid version. The list is passed on exactly as given, with no null
        /// or empty check here.
        /// </summary>
        public void ResetUserCacheWithKey(List<Guid> userIds) {
            SharedCacheManager.Instance.ResetUserCacheWithKey(userIds);
        }
        #endregion
        #endregion

        #region Shift

        #region Search In Cache
        public IEnumerable<ShiftCache> SearchInShiftCache(Expression<Func<ShiftCache, bool>> expression) {
            return SharedCacheManager.Instance.ShiftCacheRepository.Search(expression.Compile());
        }
        #endregion
        #region Reset Cache
        public void ResetShiftCache() {
            SharedCacheManager.Instance.ResetShiftCache();
        }

        public void ResetShiftCacheWithKey(int shiftNumber) {
            SharedCacheManager.Instance.ResetShiftCacheWithKey(shiftNumber);
        }
        #endregion
        #endregion

        #region Group
        #region Search In Cache
        public IEnumerable<GroupCache> SearchInGroupCache(Expression<Func<GroupCache, bool>> expression) {
            return SharedCacheManager.Instance.GroupCacheRepository.Search(expression.Compile());
        }
        #endregion
        #endregion

    }
}
