/*
 * Defines access to hospital productivity records. A paged search and count share one
 * filter-and-sort argument, and Update takes a single record. This interface declares no insert or
 * delete.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IHospitalProductivityRepository
    {
        List<NewHospitalProductivity> Search(PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration> searchInfo);
        int GetCount(PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration> searchInfo);
        void Update(NewHospitalProductivity entity);
    }
} 
