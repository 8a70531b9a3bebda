/*
 * Declares NewOver storage as void writes with string-returning Get...Command counterparts. Each
 * is addressed either by key through whole entities or by int id. Two aggregate queries take
 * employee numbers and a PersianDateTime range and return sums grouped by a chosen field or by
 * date.
 */
#region using

using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

#endregion

namespace Dalnoro.Data.Repositories
{
    public interface IOversRepository
    {
        List<NewOver> Search(PagingData<OverFilter, OverSortEnumeration> searchInfo);
        /// <summary>
        /// Takes entities rather than a filter, so the lookup is driven by values in each passed
        /// NewOver.
        /// </summary>
        List<NewOver> SearchWithKey(List<NewOver> entities);
        /// <summary>
        /// The grouping is chosen through GeoupingFieldForOverSumEnumeration; the date-grouped
        /// variant below takes no such argument.
        /// </summary>
        List<NewSumOfOversWithFiledGroupingResult> OverGetSumWithFiledGrouping(List<long> employeeNumbers,
            PersianDateTime startSatePersian, PersianDateTime endDatePersian,
            GeoupingFieldForOverSumEnumeration groupingField);
        List<NewSumOfOversWithDateGroupingResult> OverGetSumWithDateGrouping(List<long> employeeNumbers,
            PersianDateTime startSatePersian, PersianDateTime endDatePersian);

        int GetCount(PagingData<OverFilter, OverSortEnumeration> searchInfo);

        void Insert(List<NewOver> entities);

        void InsertAndSetId(List<NewOver> entities);

        void UpdateWithKey(List<NewOver> entities);

        void UpdateWithId(List<NewOver> entities);

        void DeleteWithKey(List<NewOver> entities);

        void DeleteWithId(List<int> ids);

        string GetInsertCommand(List<NewOver> entities);

        string GetInsertCommand(NewOver entity);

        string GetUpdateCommandWithId(List<NewOver> entities);

        string GetUpdateCommandWithKey(List<NewOver> entities);

        string GetDeleteCommandWithId(List<int> ids);

        string GetDeleteCommandWithKey(List<NewOver> entities);
    }
}
