/*
 * Declares single-entity insert and update, a paged search, and a lookup of NewParamFileMonthly by
 * branch code, year and month.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IParamFileMonthlyRepository
    {
        void Insert(NewParamFileMonthly entity);

        void Update(NewParamFileMonthly entity);

        List<NewParamFileMonthly> Search(PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration> searchInfo);

        /// <summary>
        /// Returns one entity rather than a list.
        /// </summary>
        NewParamFileMonthly GetFirstWithReplace(int branchCode, int year, int month);
    }
}
