/*
 * Defines group storage keyed by a short group number. Insert and update take a whole group, and
 * the cycle program is updated through its own record type. Three paged searches and a count share
 * one filter-and-sort argument.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IGroupRepository
    {
        void Insert(NewGroup entity);
        void Update(NewGroup entity);
        void UpdateCycleProgram(NewGroupCycleProgram entity);
        void Delete(short groupNumber);
        List<NewGroup> SearchGroup(PagingData<GroupFilter, GroupSortEnumeration> searchInfo);
        List<NewGroupCycleProgram> SearchGroupCycleProgram(PagingData<GroupFilter, GroupSortEnumeration> searchInfo);
        List<NewGroupSummaryInfo> SearchGroupSummaryInfo(PagingData<GroupFilter, GroupSortEnumeration> searchInfo);
        int SearchGroupCount(PagingData<GroupFilter, GroupSortEnumeration> searchInfo);
    }
}
