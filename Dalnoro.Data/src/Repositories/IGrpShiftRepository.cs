/*
 * Defines group-level shift storage in the same form as the employee shift repository.
 * UpdateGrpShiftForSpecificDate sets one day status for a list of short group numbers on a
 * PersianDateTime date and returns an int.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Repositories
{
    public interface IGrpShiftRepository
    {
        void Insert(NewGrpShift entity);
        void Update(NewGrpShift entity);
        List<NewGrpShift> SearchGrpShift(PagingData<GrpShiftFilter, GrpShiftSortEnumeration> searchInfo);
        int UpdateGrpShiftForSpecificDate(List<short> groupNumbers, PersianDateTime datePersian, DayStatusEmployeeWorkProgramEnumeration dayStatus);
    }
}
