/*
 * Declares paged search and count over NewPayStructure, batch insert of entities, and delete by a
 * list of int ids; no update is declared.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IPayStructureRepository
    {
        List<NewPayStructure> Search(PagingData<PayStructureFilter, PayStructureSortEnumeration> searchInfo);

        int GetCount(PagingData<PayStructureFilter, PayStructureSortEnumeration> searchInfo);

        void Insert(List<NewPayStructure> entities);

        void Delete(List<int> ids);
    }
}
