/*
 * Defines device storage with paged search and count, single-record insert and update, and delete
 * by integer id. UpdateFunctionKey is a separate update that also takes the whole device record.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IDeviceRepository
    {
        List<NewDevice> Search(PagingData<DeviceFilter, DeviceSortEnumeration> searchInfo);
        int GetCount(PagingData<DeviceFilter, DeviceSortEnumeration> searchInfo);
        void Insert(NewDevice entity);
        void Update(NewDevice entity);
        void UpdateFunctionKey(NewDevice entity);
        void Delete(int id);
    }
}
