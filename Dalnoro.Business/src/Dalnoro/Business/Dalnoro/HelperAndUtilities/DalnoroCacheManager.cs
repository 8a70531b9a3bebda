/*
 * Gives the business layer one entry point to the shared cache held by GlobalCache.Cache. Every
 * member forwards to it, and the class keeps no data of its own apart from the singleton
 * reference. For each cached entity, the Search methods wrap the cached collection with
 * AsQueryable and apply a caller-supplied expression tree, which LINQ compiles and runs in memory.
 * Reset methods clear a whole category or a single key, and some categories also offer Remove by
 * key. Section searches add a fixed corporate-only filter on top of the caller's condition.
 */
using Dalnoro.Business.Shared.Cache;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.HelperAndUtilities
{
    public class DalnoroCacheManager
    {
        /// <summary>
        /// Created once by the static constructor; the runtime runs a static constructor at most
        /// once per type, so every caller of Instance shares this object.
        /// </summary>
        private static readonly DalnoroCacheManager instance;

        /// <summary>
        /// Private, so the only instance is the one built in the static constructor.
        /// </summary>
        private DalnoroCacheManager()
        {
        }

        static DalnoroCacheManager()
        {
            instance = new DalnoroCacheManager();
        }

        public static DalnoroCacheManager Instance
        {
            get
            {
                return instance;
            }
        }

        #region BranchCache

        /// <summary>
        /// Filtering is deferred: the Where runs only when the caller enumerates the result, and
        /// each enumeration evaluates the predicate again over the collection captured here.
        /// </summary>
        public IEnumerable<BranchCache> SearchInBranchCache(Expression<Func<BranchCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllBranchCaches().AsQueryable().Where(expression);
        }

        public void ResetBranchCache()
        {
            GlobalCache.Cache.ResetAllBranchCaches();
        }

        //reset cache with a key
        public void ResetBranchCacheWithKey(int branchCode)
        {
            // The branch code is passed straight through; what happens for a code that is not
            // cached is decided by GlobalCache, and the other WithKey methods follow the same
            // pattern.
            GlobalCache.Cache.ResetBranchCache(branchCode);
        }

        #endregion

        #region EmployeeCache

        public EmployeeCache GetEmployeeFromCache(long employeeNumber)
        {
            // Returns the first cached employee in enumeration order whose EmpNo equals the
            // argument, or the default value when nothing matches, so callers must handle a
            // missing employee.
            return GlobalCache.Cache.GetAllEmployeeCaches().AsQueryable().FirstOrDefault(a => a.EmpNo == employeeNumber);
        }

        public void ResetEmployeeCache()
        {
            GlobalCache.Cache.ResetAllEmployeeCaches();
        }

        //reset cache with a key
        public void ResetEmployeeCacheWithKey(int employeeNumber)
        {
            GlobalCache.Cache.ResetEmployeeCache(employeeNumber);
        }

        //يك نفر را از كش حذف مي كند
        public void RemoveEmployeeCacheWithKey(int employeeNumber)
        {
            bool result = GlobalCache.Cache.GetAllEmployeeCaches().AsQueryable().Remove(a => a.EmpNo == employeeNumber);
        }

        #endregion

        #region SectionCache


        public IEnumerable<SectionCache> SearchInSectionCache(Expression<Func<SectionCache, bool>> expression)
        {
            // Seeding with an always-true predicate gives LinqKit's And a starting expression, so
            // the caller's condition and then the corporate filter can be appended in turn.
            Expression<Func<SectionCache, bool>> predicate = q => true;
            predicate = predicate.And(expression);

            //All the nodes are corporate
            predicate = predicate.And(row => !row.NonCorp);
            // The final predicate holds only when the caller's expression is true and NonCorp is
            // false; e.g. for s => s.Sec_No == 5, a section 5 row with NonCorp set is dropped.
            return GlobalCache.Cache.GetAllSectionCaches().AsQueryable().Where(predicate);
        }

        public void ResetSectionCache()
        {
            GlobalCache.Cache.ResetAllSectionCaches();
        }

        //reset cache with a key
        public void ResetSectionCacheWithKey(int sectionNumber)
        {
            GlobalCache.Cache.ResetSectionCache(sectionNumber);
        }

        public void RemoveSectionCacheWithKey(int sectionNumber)
        {
            bool result = GlobalCache.Cache.GetAllSectionCaches().AsQueryable().Remove(q => q.Sec_No == sectionNumber);
        }

        #endregion

        #region SystemConfigCache

        /// <summary>
        /// Reads through GetConfigSettings on every access instead of storing the result, so a read
        /// after ResetDalnoroConfigCache sees whatever GlobalCache returns at that moment.
        /// </summary>
        public SystemConfigCache DalnoroConfigInfo
        {
            get { return GlobalCache.Cache.GetConfigSettings(); }
        }

        public void ResetDalnoroConfigCache()
        {
            GlobalCache.Cache.ResetConfigSettings();
        }

        #endregion

        #region BranchConfigCache

        public IEnumerable<BranchConfigCache> SearchInBranchConfigCache(Expression<Func<BranchConfigCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllBranchConfigCaches().AsQueryable().Where(expression);
        }

        public void ResetBranchConfigCache()
        {
            GlobalCache.Cache.ResetAllBranchConfigCaches();
        }

        //reset cache with a key
        public void ResetBranchConfigCacheWithKey(int branchCode)
        {
            GlobalCache.Cache.ResetBranchConfigCache(branchCode);
        }

        #endregion


        #region ParamFileYearlyCache

        public IEnumerable<ParamFileYearlyCache> SearchInParamFileYearlyCache(Expression<Func<ParamFileYearlyCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllParamFileYearlyCaches().AsQueryable().Where(expression);
        }

        public void ResetParamFileYearlyCache()
        {
            GlobalCache.Cache.ResetAllParamFileYearlyCaches();
        }

        //reset cache with a key
        public void ResetParamFileYearlyCacheWithKey(int branchCode, int year)
        {
            // Param-file entries are keyed by branch and year together, so both values are needed
            // to reset one entry.
            GlobalCache.Cache.ResetParamFileYearlyCache(branchCode,year);
        }

        #endregion 

        
        #region ParamFileCache

        /// <summary>
        /// Only a full reset is offered for this category; there is no search or per-key method
        /// here.
        /// </summary>
        public void ResetParamFileCache()
        {
            GlobalCache.Cache.ResetAllParamFileCaches();
        }

        #endregion

        #region UserCache

        public IEnumerable<UserCache> SearchInUserCache(Expression<Func<UserCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllUserCaches().AsQueryable().Where(expression);
        }

        public void ResetUserCache()
        {
            GlobalCache.Cache.ResetAllUserCaches();
        }

        //reset cache with a key
        public void ResetUserCacheWithKey(Guid userId)
        {
            GlobalCache.Cache.ResetUserCache(userId);
        }


        //يك نفر را از كش حذف مي كند
        public void RemoveUserFromCacheWithKey(Guid userId)
        {
            // The Guid is compared through ToString(), which gives 32 lowercase hex digits in
            // hyphenated groups, so only entries whose UserId string uses that exact form match.
            bool result = GlobalCache.Cache.GetAllUserCaches().AsQueryable().Remove(a => a.UserId == userId.ToString());
        }

        #endregion

        #region CardCache

        public IEnumerable<CardCache> SearchInCardCache(Expression<Func<CardCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllCardCaches().AsQueryable().Where(expression);
        }

        public void ResetCardCache()
        {
            GlobalCache.Cache.ResetAllCardCaches();
        }

        //reset cache with a key
        public void ResetCardCacheWithKey(int id)
        {
            GlobalCache.Cache.ResetCardCache(id);
        }

        #endregion

        #region DeviceCache

        public IEnumerable<DeviceCache> SearchInDeviceCache(Expression<Func<DeviceCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllDeviceCaches().AsQueryable().Where(expression);
        }

        public void ResetDeviceCache()
        {
            GlobalCache.Cache.ResetAllDeviceCaches();
        }

        //reset cache with a key
        public void ResetDeviceCacheWithKey(int deviceNumber)
        {
            GlobalCache.Cache.ResetDeviceCache(deviceNumber);
        }

        public void RemoveDeviceCacheWithKey(int deviceNumber)
        {
            bool result = GlobalCache.Cache.GetAllDeviceCaches().AsQueryable().Remove(a => a.DevNo == deviceNumber);
        }

        #endregion

        #region ShiftCache


        public IEnumerable<ShiftCache> SearchInShiftCache(Expression<Func<ShiftCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllShiftCaches().AsQueryable().Where(expression);
        }

        public void ResetShiftCache()
        {
            GlobalCache.Cache.ResetAllShiftCaches();
        }

        //reset cache with a key
        public void ResetShiftCacheWithKey(int shiftNumber)
        {
            GlobalCache.Cache.ResetShiftCache(shiftNumber);
        }

        public void RemoveShiftCacheWithKey(int shiftNumber)
        {
            bool result = GlobalCache.Cache.GetAllShiftCaches().AsQueryable().Remove(a => a.Shift_Id == shiftNumber);
        }

        #endregion

        #region GroupCache


        public IEnumerable<GroupCache> SearchInGroupCache(Expression<Func<GroupCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllGroupCaches().AsQueryable().Where(expression);
        }

        public void ResetGroupCache()
        {
            GlobalCache.Cache.ResetAllGroupCaches();
        }

        //reset cache with a key
        public void ResetGroupCacheWithKey(int groupNumber)
        {
            GlobalCache.Cache.ResetGroupCache(groupNumber);
        }

        public void RemoveGroupCacheWithKey(int groupNumber)
        {
            bool result = GlobalCache.Cache.GetAllGroupCaches().AsQueryable().Remove(a => a.Group_Id == groupNumber);
        }

        #endregion

        #region HpShiftCache

        public IEnumerable<HpShiftCache> SearchInHpShiftCache(Expression<Func<HpShiftCache, bool>> expression)
        {
            return GlobalCache.Cache.GetAllHpShiftCaches().AsQueryable().Where(expression);
        }

        /// <summary>
        /// Like the param-file cache, this category exposes only a full reset.
        /// </summary>
        public void ResetHpShiftCache()
        {
            GlobalCache.Cache.ResetAllHpShiftCaches();
        }

        #endregion

        /// <summary>
        /// Delegates the whole clear to GlobalCache.ResetAll; which categories it covers is decided
        /// there, not by the per-category methods above.
        /// </summary>
        public void ResetAllCaches()
        {
            GlobalCache.Cache.ResetAll();
        }
    }
}
