using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations VisitCardRepository offers to its callers.
    /// </summary>
    public interface IVisitCardRepository
    {
        List<VisitCard> Search(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo);

        List<VisitCardExtended> SearchExtended(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same filter and sort types as Search and SearchExtended, so one PagingData can
        /// ask for a page and its total count.
        /// </summary>
        int GetCount(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo);

        /// <summary>
        /// Write-back of a single card; any key it matches on lives in VisitCard, since no separate
        /// id is passed.
        /// </summary>
        void Update(VisitCard entity);

        int UpdateSCN(List<VisitCard> visitCards);
    }
}
