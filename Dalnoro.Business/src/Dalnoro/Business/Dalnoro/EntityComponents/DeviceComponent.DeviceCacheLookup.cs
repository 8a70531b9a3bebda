/*
 * Looks up devices in two places: as database queries through deviceBusinessObject, and as
 * in-memory DeviceCache entries from CacheStore.DeviceCaches. The filtered variants first require
 * a current user id, then AND the caller's predicate with an active-device predicate, while the
 * plain variants pass predicates through unchanged. Lookups by device number take the first
 * matching cache entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DeviceComponent : BaseComponent
    {
        internal IQueryable<Device> FilterDevices(Expression<Func<Device, bool>> filter, List<string> excludeList = null)
        {
            // A null filter is rejected before the user check, so it reports an input-contract
            // error rather than an auth error.
            if (filter == null) throw new InputParameterValidationException(OperationResultStatus.VAL_001_UnExpectedInputContract);
            var currentUserId = CurrentUserManager.CurrentUserId;
            // The user id is only checked for presence here; no user-specific predicate is added.
            if (!currentUserId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.AUTH_020_IncompatibleCallSecurityContext);

            // The always-true seed gives the And chain a starting expression, so the result is
            // true AND filter AND active.
            Expression<Func<Device, bool>> baseFilter = q => true;
            filter = LinqKit.PredicateBuilder.And(LinqKit.PredicateBuilder.And(baseFilter, filter), GetActiveDeviceFilter());
            // LinqKit's And joins predicates through Invoke calls, and Expand inlines them so the
            // query provider sees one plain expression.
            return ExecuteDeviceQuery(filter.Expand(), excludeList);
        }
        internal IQueryable<Device> ExecuteDeviceQuery(ServicePredicateBuilder<Device> predicate)
        {
            return deviceBusinessObject.GetQuery(predicate);
        }
        internal IQueryable<Device> ExecuteDeviceQuery(Expression<Func<Device, bool>> filter, List<string> excludeList = null)
        {
            return deviceBusinessObject.GetQuery(filter.Expand(), excludeList);
        }

        internal DeviceCache GetDeviceByNumber(int deviceNumber)
        {
            // When several cache entries share a number, the first one in the list's order is
            // returned.
            var result = SelectDeviceCaches(row => row.DeviceNumber == deviceNumber).FirstOrDefault();
            if (result != null)
                return result;

            // The message includes the requested number.
            throw new InputParameterValidationException(OperationResultStatus.VAL_001_UnExpectedInputContract,
                $"ظرفیت پست با کد {deviceNumber} پیدا نشد.");
        }
        internal DeviceCache FindDeviceByNumber(int deviceNumber)
        {
            // Returns null instead of throwing when no entry matches.
            return SelectDeviceCaches(row => row.DeviceNumber == deviceNumber).FirstOrDefault();
        }
        internal DeviceCache FindDeviceByNumberFiltered(int deviceNumber)
        {
            // Returns null for an inactive device too, but throws when there is no current user.
            return SelectFilteredDeviceCaches(row => row.DeviceNumber == deviceNumber).FirstOrDefault();
        }

        internal List<DeviceCache> SelectDeviceCaches(Expression<Func<DeviceCache, bool>> filter)
        {
            // ToList returns a separate list built from the matching entries.
            return CacheStore.DeviceCaches.Where(filter).ToList();
        }
        internal List<DeviceCache> SelectFilteredDeviceCaches(Expression<Func<DeviceCache, bool>> filter)
        {
            var currentUserId = CurrentUserManager.CurrentUserId;
            if (!currentUserId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.AUTH_020_IncompatibleCallSecurityContext);

            Expression<Func<DeviceCache, bool>> baseFilter = q => true;
            var predicate = LinqKit.PredicateBuilder.And(LinqKit.PredicateBuilder.And(baseFilter, filter), GetActiveDeviceCacheFilter());
            return SelectDeviceCaches(predicate);
        }
    }
}
