using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations EmployeeTemplateRepository offers to its callers.
    /// </summary>
    public interface IEmployeeTemplateRepository
    {
        List<NewEmployeeTemplate> Search(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo);

        /// <summary>
        /// Filters with the same PagingData as Search, but returns summary rows.
        /// </summary>
        List<NewEmployeeTemplateSummary> SearchSummary(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search, so one object can drive both a page and its
        /// count.
        /// </summary>
        int GetCount(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo);

        void Insert(NewEmployeeTemplate entity);

        void Update(NewEmployeeTemplate entity);

        /// <summary>
        /// Deletes by a list of ids, while Insert and Update take one entity.
        /// </summary>
        void Delete(List<int> ids);

        /// <summary>
        /// The rows to look up are given as entities rather than ids.
        /// </summary>
        List<NewEmployeeTemplate> SelectByKey(List<NewEmployeeTemplate> entities);
    }
}
