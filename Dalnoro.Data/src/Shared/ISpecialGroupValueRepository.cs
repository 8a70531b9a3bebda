using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations SpecialGroupValueRepository offers to its callers.
    /// </summary>
    public interface ISpecialGroupValueRepository
    {
        List<NewSpecialGroupValue> Search(PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration> searchInfo);

        int GetCount(PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration> searchInfo);

        /// <summary>
        /// Unlike Update and Delete, Insert returns an entity.
        /// </summary>
        NewSpecialGroupValue Insert(NewSpecialGroupValue entity);

        void Update(NewSpecialGroupValue entity);

        void Delete(int id);

        /// <summary>
        /// Source comes first, then destination, then the special group code.
        /// </summary>
        void Merge(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId, int specialGrouCode);
    }
}
