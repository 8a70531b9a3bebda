/*
 * Declares NewPartTime storage addressed by entity values rather than ids. It offers void insert,
 * update and delete beside string-returning command builders, a paged search and count, and a key
 * existence check. A summary query covers employee numbers over a Persian year and month range.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IPartTimeRepository
    {
        void Insert(List<NewPartTime> entities);

        void UpdateWithKey(List<NewPartTime> entities);

        void Delete(List<NewPartTime> entities);

        List<NewPartTime> Search(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo);

        int GetCount(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo);

        /// <summary>
        /// Takes candidate keys and returns a list of NewPartTimeKey, so callers can compare what
        /// comes back with what they passed.
        /// </summary>
        List<NewPartTimeKey> GetExistingKeyesInDatabase(List<NewPartTimeKey> items);

        string GetInsertCommand(List<NewPartTime> entities);

        string GetInsertCommand(NewPartTime entity);

        string GetUpdateCommandWithKey(NewPartTime entity);

        string GetUpdateCommandWithKey(List<NewPartTime> entities);

        /// <summary>
        /// The grouping of the summary is chosen through PartTimeKarkerdGroupingFieldEnumeration.
        /// </summary>
        List<NewPartTimeKarkardItem> GetPartTimeSummaryInfo(List<long> employeeNumbers, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, PartTimeKarkerdGroupingFieldEnumeration groupingType);
    }
}
