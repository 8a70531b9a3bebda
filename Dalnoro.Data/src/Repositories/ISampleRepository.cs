/*
 * Declares paged search and count plus single-entity insert and update for NewSample, with delete
 * addressed by an int code instead of an entity.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface ISampleRepository
    {
        List<NewSample> Search(PagingData<SampleFilter, SampleSortEnumeration> searchInfo);

        int GetCount(PagingData<SampleFilter, SampleSortEnumeration> searchInfo);

        void Insert(NewSample entity);

        void Update(NewSample entity);

        void Delete(int code);
    }
}
