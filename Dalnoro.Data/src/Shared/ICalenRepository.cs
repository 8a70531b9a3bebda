/*
 * Declares batch insert and update and a paged search for NewCalen. A separate update takes a list
 * of short group numbers, a single PersianDateTime and a day status, and returns an int.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Shared
{
    public interface ICalenRepository
    {
        void Insert(List<NewCalen> entities);

        void Update(List<NewCalen> entities);

        List<NewCalen> SearchCalen(PagingData<CalenFilter, CalenSortEnumeration> searchInfo);

        int UpdateCalenForSpecificDate(List<short> groupNumbers, PersianDateTime datePersian, DayStatusEmployeeWorkProgramEnumeration dayStatus);
    }
}
