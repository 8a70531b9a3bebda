using System.Collections.Generic;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations PositionRepository offers to its callers.
    /// </summary>
    public interface IPositionRepository
    {
        List<NewPosition> Search(PagingData<PositionFilter, PositionSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(PagingData<PositionFilter, PositionSortEnumeration> searchInfo);

        void Insert(NewPosition entity);

        void Update(NewPosition entity);

        /// <summary>
        /// Deletes by a single int value, not by entity.
        /// </summary>
        void Delete(int gradeNumber);
    }
}
