/*
 * Declares paged search and count over NewMonthSpecTitle using the same PagingData filter and sort
 * pair, plus a batch Update; no insert or delete is declared.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IMonthSpecTitleRepository
    {
        List<NewMonthSpecTitle> Search(PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration> searchInfo);

        int GetCount(PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration> searchInfo);

        void Update(List<NewMonthSpecTitle> entities);
    }
}
