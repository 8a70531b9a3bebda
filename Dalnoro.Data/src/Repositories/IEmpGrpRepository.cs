/*
 * Defines employee-group storage. It offers list-based insert and update, delete by a list of
 * integer ids, and paged searches returning plain or extended records with a matching count. Two
 * further queries take employee numbers and a start and end date.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IEmpGrpRepository
    {
        void Insert(List<NewEmpGrp> entities);
        void Update(List<NewEmpGrp> entities);
        void Delete(List<int> id);
        List<NewEmpGrp> Search(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo);
        List<NewEmpGrpExtended> SearchExtended(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo);
        int SearchEmpGrpCount(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo);
        List<NewEmployeeGroupsInIntervalResult> GetEmpolyeeGroupsInInterval(List<long> employeeNumbers, int startDate, int endDate);
        List<NewChangeGroupsStatisticsResult> CalculateChangeGroupStatistics(List<long> employeeNumbers, int startDate, int endDate);
    }
}
