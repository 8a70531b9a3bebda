/*
 * Defines paged user queries that share one filter-and-sort argument and differ only in output:
 * Guid ids, full records, summaries, or a total count. The interface is partial.
 */
using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public partial interface IDalnoroUserRepository
    {
        List<Guid> GetUserIds(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo);
        List<NewDalnoroUser> Search(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo);
        List<NewDalnoroUserSummary> SearchSummary(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo);
        int GetCount(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo);
    }
}
