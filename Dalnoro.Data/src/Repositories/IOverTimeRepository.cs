/*
 * Declares paged search, summary search and count for NewOverTime. Writes use two addressing
 * styles: by key, which takes whole entities, and by id, which takes int ids when deleting.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IOverTimeRepository
    {
        List<NewOverTime> Search(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo);

        List<NewOverTimeSummary> SearchSummary(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo);

        List<NewOverTime> SearchWithKey(List<NewOverTime> entities);

        int GetCount(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo);

        void Insert(List<NewOverTime> entities);

        /// <summary>
        /// Returns nothing, so any ids it assigns can reach the caller only through the passed
        /// entities.
        /// </summary>
        void InsertAndSetId(List<NewOverTime> entities);

        void UpdateWithKey(List<NewOverTime> entities);

        void UpdateWithId(List<NewOverTime> entities);

        void DeleteWithKey(List<NewOverTime> entities);

        void DeleteWithId(List<int> ids);
    }
}
