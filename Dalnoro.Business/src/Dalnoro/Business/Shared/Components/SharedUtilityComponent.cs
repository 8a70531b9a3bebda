/*
 * Keeps the shared cache in step with employee changes, either by clearing every cache or by
 * updating entries that refer to one employee. The constructor passes the shared parameters to the
 * base component, which checks them. RefreshCacheForObject accepts only the Employee cache type
 * and picks a path from which keys are present: neither, both, only the old one, or only the new
 * one. Before any keyed path edits the cache, it checks the employee store through
 * SharedEmployeeComponent and throws if that check fails.
 */
using System;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.CustomRoutine;
using Dalnoro.ExternalResouces;
using System.Collections.Generic;

namespace Dalnoro.Business.Shared.Components
{
    public class SharedUtilityComponent : SharedBaseComponent
    {
        #region Constructor
        /// <summary>
        /// The base constructor throws ArgumentNullException when sharedParameter is null, and
        /// InputParameterValidationException when its ApplicationType is set but differs from the
        /// current application.
        /// </summary>
        public SharedUtilityComponent(SharedParameters sharedParameter)
            : base(sharedParameter)
        {
        }
        #endregion

        #region Cache
        /// <summary>
        /// Remove all cache type.
        /// </summary>
        public void ResetCache()
        {
            // Clears every cache type at once, not only employees.
            SharedCache.Instance.ResetAllCache();
        }

        /// <summary>
        /// Refresh object that is used in cache for given key.
        /// </summary>
        /// <param name="cacheType"></param>
        /// <param name="oldKey"></param>
        /// <param name="newKey"></param>
        public void RefreshCacheForObject(CacheTypeEnumeration cacheType, long? oldKey, long? newKey)
        {
            // Any other cache type falls through to the ArgumentOutOfRangeException at the end.
            if (cacheType == CacheTypeEnumeration.Employee)
            {
                // With no keys given, the whole employee cache is refreshed.
                if (oldKey == null && newKey == null)
                {
                    SharedCache.Instance.RefreshEmployees();
                    return;
                }

                // Replacement case: newKey must exist in the store and oldKey must not. With
                // oldKey 5 and newKey 9, branches and sections managed by 5 get manager 9, users
                // linked to 5 get employee 9, entry "5" is refreshed and employee 9 is reloaded.
                if (oldKey != null && newKey != null)
                {
                    using (var sharedEmployeeComponent = new SharedEmployeeComponent())
                    {
                        // Both keys are cast from long to int for the lookups and assignments.
                        if (sharedEmployeeComponent.GetEmployeeById((int)newKey) == null)
                            throw new DalnoroSystemException(OperationResultStatus.ParameterCanNotBeNull);

                        if (sharedEmployeeComponent.GetEmployeeById((int)oldKey) != null)
                            throw new DalnoroSystemException(OperationResultStatus.CorrectOldKey);

                        foreach (var item in SharedCache.Instance.GetBranches())
                            if (item.ManagerId == oldKey)
                                item.ManagerId = (int)newKey;

                        foreach (var item in SharedCache.Instance.GetSections())
                            if (item.ManagerId == oldKey)
                                item.ManagerId = (int)newKey;

                        foreach (var item in SharedCache.Instance.GetUsers())
                            if (item.EmployeeId == oldKey)
                                item.EmployeeId = (int)newKey;

                        SharedCache.Instance.EmployeeCacheManager.RefreshCache(oldKey.Value.ToString());
                        SharedCache.Instance.RefreshEmployee((int)newKey);
                    }
                }
                else if (oldKey != null)
                {
                    // Removal case: the old employee must already be gone from the store. Its
                    // branch and section manager references are cleared to null.
                    using (var sharedEmployeeComponent = new SharedEmployeeComponent())
                    {
                        if (sharedEmployeeComponent.GetEmployeeById((int)oldKey) != null)
                            throw new DalnoroSystemException(OperationResultStatus.CorrectOldKey);

                        // User ids are collected here and refreshed only after the loop over
                        // GetUsers has finished.
                        List<string> userIds = new List<string>();

                        foreach (var item in SharedCache.Instance.GetBranches())
                            if (item.ManagerId == oldKey)
                            {
                                BranchCache tempBranch = item;
                                tempBranch.ManagerId = null;
                            }

                        foreach (var item in SharedCache.Instance.GetSections())
                            if (item.ManagerId == oldKey)
                            {
                                SectionCache tempSection = item;
                                tempSection.ManagerId = null;
                            }

                        foreach (var item in SharedCache.Instance.GetUsers())
                        {
                            if (item.EmployeeId == oldKey)
                                userIds.Add(item.UserId);
                        }

                        foreach (var userId in userIds)
                            SharedCache.Instance.RefreshUser(userId);

                        // The employee cache entry is keyed by the id's string form.
                        SharedCache.Instance.EmployeeCacheManager.RefreshCache(oldKey.Value.ToString());

                    }

                }
                else
                {
                    // Addition case: the new employee must exist in the store before it is loaded
                    // into the cache.
                    using (var sharedEmployeeComponent = new SharedEmployeeComponent())
                    {
                        if (sharedEmployeeComponent.GetEmployeeById((int)newKey) == null)
                            throw new DalnoroSystemException(OperationResultStatus.ParameterCanNotBeNull);

                        SharedCache.Instance.RefreshEmployee((int)newKey);
                    }
                }
            }

            else
                throw new ArgumentOutOfRangeException("cacheType", cacheType, Messages.RefreshCacheForObject);

        }
        #endregion


    }
}
