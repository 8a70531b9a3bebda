/*
 * Declares only reads over cards: a paged, filtered and sorted search, and a count that takes the
 * same paging object.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface ICardRepository
    {
        List<NewCard> Search(PagingData<CardFilter, CardSortEnumeration> searchInfo);

        int GetCount(PagingData<CardFilter, CardSortEnumeration> searchInfo);
    }
}
