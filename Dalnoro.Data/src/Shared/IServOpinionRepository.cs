using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations ServOpinionRepository offers to its callers.
    /// </summary>
    public interface IServOpinionRepository
    {
        List<ServOpinion> Search(PagingData<ServOpinionFilter, ServOpinionSortEnumeration> searchInfo);

        int GetCount(PagingData<ServOpinionFilter, ServOpinionSortEnumeration> searchInfo);

        void Insert(ServOpinion entity);

        void Update(ServOpinion entity);

        /// <summary>
        /// Deletes by the whole entity rather than by an id.
        /// </summary>
        void Delete(ServOpinion entity);
    }
}
