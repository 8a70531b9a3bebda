using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations RadehRepository offers to its callers.
    /// </summary>
    public interface IRadehRepository
    {
        List<NewRadeh> Search(PagingData<RadehFilter, RadehSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(PagingData<RadehFilter, RadehSortEnumeration> searchInfo);

        void Insert(NewRadeh entity);

        void Update(NewRadeh entity);

        /// <summary>
        /// Deletes by int id.
        /// </summary>
        void Delete(int id);
    }
}
