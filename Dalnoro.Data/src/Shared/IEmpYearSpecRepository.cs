/*
 * Declares batch insert and update, a paged search, and a key lookup for NewEmpYearSpec, plus one
 * BulkUpdate over employee numbers.
 */
#region using

using System.Collections.Generic;
using ServiceShared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

#endregion

namespace Dalnoro.Data.Shared
{
    public interface IEmpYearSpecRepository
    {
        void Insert(List<NewEmpYearSpec> entities);

        void Update(List<NewEmpYearSpec> entities);

        List<NewEmpYearSpec> Search(PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration> searchInfo);

        List<NewEmpYearSpec> SelectWithKey(List<NewEmpYearSpec> entities);

        /// <summary>
        /// Every filter and value argument here is a nullable int, and the method also takes
        /// SharedParameters and free-text additional information.
        /// </summary>
        void BulkUpdate(List<long> employeeNumbers, int? specCode, int? month, int? year, int? valueForSet, int? defaultValue, SharedParameters sharedParamteres, string additionalInformation);
    }
}
