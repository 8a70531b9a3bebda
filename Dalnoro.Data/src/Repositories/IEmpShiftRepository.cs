/*
 * Defines per-employee shift storage: single-record insert and update, and a paged search.
 * UpdateForSpecificDate sets one day status for a list of employee numbers on a PersianDateTime
 * date and returns an int.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Repositories
{
    public interface IEmpShiftRepository
    {
        void Insert(NewEmpShift entity);
        void Update(NewEmpShift entity);
        List<NewEmpShift> Search(PagingData<EmpShiftFilter, EmpShiftSortEnumeration> searchInfo);
        int UpdateForSpecificDate(List<long> employeeNumbers, PersianDateTime datePersian, DayStatusEmployeeWorkProgramEnumeration dayStatus);
    }
}
