/*
 * Defines storage for EzReason records: a paged search and count sharing one filter-and-sort
 * argument, single-record insert and update, and delete by integer id.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IEzReasonRepository
    {
        List<NewEzReason> Search(PagingData<EzReasonFilter, EzReasonSortEnumeration> searchInfo);
        int GetCount(PagingData<EzReasonFilter, EzReasonSortEnumeration> searchInfo);
        void Insert(NewEzReason entity);
        void Update(NewEzReason entity);
        void Delete(int id);
    }
}
