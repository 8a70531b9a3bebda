using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations VisitorRepository offers to its callers.
    /// </summary>
    public interface IVisitorRepository
    {
        List<Visitor> Search(PagingData<VisitorFilter, VisitorSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search, so one filter object can drive both a page of
        /// visitors and their total count.
        /// </summary>
        int GetCount(PagingData<VisitorFilter, VisitorSortEnumeration> searchInfo);

        void Insert(Visitor entity);

        void Update(Visitor entity);

        void Delete(Visitor entity);
    }
}
