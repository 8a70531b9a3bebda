/*
 * Defines handwork storage. Unlike most repositories here, Delete takes a whole record, and
 * GetById takes a list of records rather than ids and returns select-by-key results.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IHandworkRepository
    {
        List<NewHandwork> Search(PagingData<HandworkFilter, HandworkSortEnumeration> searchInfo);
        List<NewHandworkSelectByKeyResult> GetById(List<NewHandwork> handWorksForSearch);
        int GetCount(PagingData<HandworkFilter, HandworkSortEnumeration> searchInfo);
        void Insert(NewHandwork entity);
        void Update(NewHandwork entity);
        void Delete(NewHandwork entity);
    }
}
