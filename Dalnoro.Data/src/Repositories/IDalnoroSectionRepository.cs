/*
 * Sets out section storage. A paged search and a count take the same filter-and-sort argument,
 * insert and update take a whole section record, and delete takes only the section number.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IDalnoroSectionRepository
    {
        List<NewDalnoroSection> Search(PagingData<SectionFilter, SectionSortEnumeration> searchInfo);
        int GetCount(PagingData<SectionFilter, SectionSortEnumeration> searchInfo);
        void Insert(NewDalnoroSection entity);
        void Update(NewDalnoroSection entity);
        void Delete(int sectionNumber);
    }
}
