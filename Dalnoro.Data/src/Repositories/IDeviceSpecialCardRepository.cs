/*
 * Defines batch storage for device special cards. Insert, update and delete each take a list of
 * records, so delete is given records rather than ids. Search and count share one paged
 * filter-and-sort argument.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IDeviceSpecialCardRepository
    {
        void Insert(List<NewDeviceSpecialCard> entities);
        void Update(List<NewDeviceSpecialCard> entities);
        void Delete(List<NewDeviceSpecialCard> entities);
        List<NewDeviceSpecialCard> Search(PagingData<DeviceSpecialCardFilter, DeviceSpecialCardSortEnumeration> searchInfo);
        int GetCount(PagingData<DeviceSpecialCardFilter, DeviceSpecialCardSortEnumeration> searchInfo);
    }
}
