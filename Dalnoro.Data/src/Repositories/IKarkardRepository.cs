/*
 * Defines read access to karkard data. Two GetByKey overloads accept hourly or regular employee
 * work data and return key records. GetNamadData reads one person's data for a Persian year and
 * month, and paged searches return rows, day statuses or a count.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public partial interface IKarkardRepository
    {
        /// <summary>
        /// Returns command text for one employee's month, built from day status data, instead of
        /// executing it.
        /// </summary>
        string GetDayUpdateCommand(List<NewKarkardDayStatusData> specificMonthDayDay, long employeeNumber, int year, int month);
        List<NewKarkerdKey> GetByKey(List<NewCalculationHourlyEmployeeWorkData> allEmployeeWorkData);
        List<NewKarkerdKey> GetByKey(List<NewCalculationEmployeeWorkData> allEmployeeWorkData);
        NewPaymentNamadResult GetNamadData(long persNumber, int yearPersian, int monthPersian);
        List<NewKarkard> Search(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo);
        List<NewKarkardDayStatus> SearchDayStatus(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo);
        int GetCount(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo);
    }
}
