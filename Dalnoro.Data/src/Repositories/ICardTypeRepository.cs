/*
 * Declares a paged, filtered and sorted search of card types, a count over the same paging object,
 * and a batch update that takes a list.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface ICardTypeRepository
    {
        List<NewCardType> Search(PagingData<CardTypeFilter, CardTypeSortEnumeration> searchInfo);

        int GetCount(PagingData<CardTypeFilter, CardTypeSortEnumeration> searchInfo);

        void Update(List<NewCardType> entity);
    }
}
