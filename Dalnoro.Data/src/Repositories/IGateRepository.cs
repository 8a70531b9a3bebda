/*
 * Defines gate storage in the same shape as the device and section repositories: paged search and
 * count, single-record insert and update, and delete by integer id.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IGateRepository
    {
        List<NewGate> Search(PagingData<GateFilter, GateSortEnumeration> searchInfo);
        int GetCount(PagingData<GateFilter, GateSortEnumeration> searchInfo);
        void Insert(NewGate entity);
        void Update(NewGate entity);
        void Delete(int id);
    }
}
