/*
 * Declares single-entity insert and update, a paged search, and a lookup of NewParamFileYearly by
 * branch code and year.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IParamFileYearlyRepository
    {
        void Insert(NewParamFileYearly entity);

        void Update(NewParamFileYearly entity);

        List<NewParamFileYearly> Search(PagingData<ParamFileYearlyFilter, ParamFileYearlySortEnumeration> searchInfo);

        /// <summary>
        /// Returns one entity rather than a list.
        /// </summary>
        NewParamFileYearly GetFirstWithReplace(int branchCode, int year);
    }
}
