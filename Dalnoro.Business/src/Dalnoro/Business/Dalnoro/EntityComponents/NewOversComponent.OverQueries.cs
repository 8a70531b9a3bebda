/*
 * Builds filtered queries over "over" records for a set of employees and a Persian date range, and
 * sums or counts them per employee. Each query packs the employee ids and the integer forms of the
 * two dates into an OverFilter inside a PagingData and passes it to FetchOvers, which hands it to
 * the repository. The scope helpers narrow a filter's employee ids to those the current user's
 * employee cache marks IsDalnoro, and they change the passed filter in place.
 * GetOversByDateRangeAndEmployees runs the staff scope first, then the employee scope, on the same
 * filter.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Data.Repositories;
    using MD.PersianDateTime;
    using Common;
    using Shared.Components;
    using SharedConcepts.GeneralDefinitions;
    using SharedConcepts.DalnoroDefinitions;
    using SharedConcepts.FilterDefinition;
    using ServiceShared.Dto.Dalnoro;

    public partial class NewOversComponent : NewBaseComponent
    {
        #region Methods

        internal List<NewSumOfOversWithFiledGroupingResult>
            GetOverSumsByGrouping(List<long> employeeIdList,
            PersianDateTime minStimeDate, PersianDateTime maxEtimeDate,
            GeoupingFieldForOverSumEnumeration field)
        {
            var allResult = new List<NewSumOfOversWithFiledGroupingResult>();
            // Week-and-year sums come from the date-grouping query and are copied field by field
            // into the shared result type; any other grouping field goes straight to the
            // field-grouping query.
            if (field == GeoupingFieldForOverSumEnumeration.WeekAndYear)
            {
                List<NewSumOfOversWithDateGroupingResult> resultOfGrp = SumOversByDateGrouping(employeeIdList,
                    minStimeDate, maxEtimeDate);
                foreach (NewSumOfOversWithDateGroupingResult group in resultOfGrp)
                {
                    var result = new NewSumOfOversWithFiledGroupingResult();


                    // Only the employee id and the six sum fields are copied, so every other
                    // property of the result keeps its default value.
                    result.IntEmployeeId = group.EmployeeId;
                    result.IntOverSumMsRoz = group.OverSumMsRoz;
                    result.IntOverSumMsMah = group.OverSumMsMah;
                    result.IntOverSumMsHafte = group.OverSumMsHafte;
                    result.IntOverSumMsMoz = group.OverSumMsMoz;
                    result.IntOverSumMsShab = group.OverSumMsShab;
                    result.IntOverSumMsTatil = group.OverSumMsTatil;

                    allResult.Add(result);
                }
            }
            else
            {
                allResult = SumOversByFieldGrouping(employeeIdList, minStimeDate, maxEtimeDate, field);
            }

            return allResult;
        }

        internal List<KeyValuePair<long, int>> CountOversByEmployee(List<long> employeeIdList,
                 PersianDateTime minStimeDate, PersianDateTime maxEtimeDate)
        {
            var resultList = new List<KeyValuePair<long, int>>();
            // A null or empty id list returns an empty list without querying.
            if (employeeIdList != null)
            {
                if (employeeIdList.Any())
                {
                    var list = GetOversByDateRange(employeeIdList, minStimeDate, maxEtimeDate)
                        .Select(z => z.EmployeeId).ToList();

                    // Counts are taken per entry of the input list, so a repeated id yields a
                    // repeated pair, and an id with no overs gets zero: for ids [5, 7] and fetched
                    // ids [5, 5] the result is (5, 2), (7, 0).
                    foreach (var id in employeeIdList)
                    {
                        var employeeId = id;
                        // Each count rescans the whole fetched list, so cost grows with ids times
                        // overs.
                        var count = list.Count(z => z == employeeId);

                        resultList.Add(new KeyValuePair<long, int>(employeeId, count));
                    }
                }
            }

            return resultList;
        }


        internal List<NewOver> GetOversByDateRangeAndEmployees(List<long> employeeIdList,
                 PersianDateTime minStimeDate, PersianDateTime maxEtimeDate)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty<long>(employeeIdList))
            {
                return new List<NewOver>();
            }

            // Only Filter is set, so sorting and paging keep their default values.
            var pd = new PagingData<OverFilter, OverSortEnumeration>();
            OverFilter overfilter = new OverFilter();
            overfilter.MinStimeDate = minStimeDate.ToPersianIntDateTime();
            overfilter.MaxEtimeDate = maxEtimeDate.ToPersianIntDateTime();
            overfilter.EmployeeIdList = employeeIdList;
            pd.Filter = overfilter;

            // The staff scope is applied first and the employee scope then intersects whatever ids
            // it leaves.
            return FetchOvers(ApplyEmployeeScopeToPaging(ApplyStaffScopeToPaging(pd)));
        }


        internal List<NewOver> GetOversByDateRange(List<long> employeeIdList,
                 PersianDateTime minStimeDate, PersianDateTime maxEtimeDate)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty<long>(employeeIdList))
            {
                return new List<NewOver>();
            }

            var pd = new PagingData<OverFilter, OverSortEnumeration>();
            OverFilter overfilter = new OverFilter();
            overfilter.MinStimeDate = minStimeDate.ToPersianIntDateTime();
            overfilter.MaxEtimeDate = maxEtimeDate.ToPersianIntDateTime();
            overfilter.EmployeeIdList = employeeIdList;
            pd.Filter = overfilter;

            // Unlike the method above, no scope is applied, so the caller's ids are passed through
            // unchanged.
            return FetchOvers(pd);
        }


        internal List<NewOver> FetchOvers(PagingData<OverFilter, OverSortEnumeration> pagingData)
        {
            return oversRepository.GetOversByAdvancefilters(pagingData);
        }

        internal PagingData<OverFilter, OverSortEnumeration> EnsurePagingData(
            PagingData<OverFilter, OverSortEnumeration> pagingData)
        {
            // A non-null argument is changed in place and the same instance is returned.
            if (pagingData != null)
            {
                pagingData.Filter = ApplyActiveEmployeeFilter(pagingData.Filter);

                return pagingData;
            }

            var result = new PagingData<OverFilter, OverSortEnumeration> { Filter = ApplyActiveEmployeeFilter(null) };
            return result;
        }

        internal OverFilter ApplyActiveEmployeeFilter(OverFilter overfilter)
        {
            OverFilter result = overfilter ?? new OverFilter();
            var employeeComponent = this.CrateNewDalnoroEmployeeComponent();
            var allEmployeeIdList = employeeComponent
                .ListCurrentUserEmployeeCaches(row => row.IsDalnoro == true).Select(row => row.EmployeeId).ToList();
            // A filter that already has ids keeps only those the user may see: [1, 2, 3] against
            // allowed [2, 3, 4] gives [2, 3]. Because Intersect also drops duplicates, a repeated
            // id appears once. A null or empty list is replaced by all allowed ids, so an empty
            // filter widens to the full scope. An intersection that finds no match stays empty.
            result.EmployeeIdList = CollectionHelper.IsCollectionNotNullOrEmpty(result.EmployeeIdList) ?
                 result.EmployeeIdList.Intersect(allEmployeeIdList).ToList() : allEmployeeIdList;
            return result;
        }

        internal PagingData<OverFilter, OverSortEnumeration> ApplyEmployeeScopeToPaging(
            PagingData<OverFilter, OverSortEnumeration> pagingData)
        {
            if (pagingData != null)
            {
                pagingData.Filter = ApplyEmployeeScopeToFilter(pagingData.Filter);

                return pagingData;
            }

            var result = new PagingData<OverFilter, OverSortEnumeration> { Filter = ApplyEmployeeScopeToFilter(null) };
            return result;
        }

        internal OverFilter ApplyEmployeeScopeToFilter(OverFilter overfilter)
        {
            // A null filter is replaced by a new one, so callers always get a filter with an
            // employee list set.
            OverFilter result = overfilter ?? new OverFilter();
            var employeeComponent = this.CrateNewDalnoroEmployeeComponent();
            var allEmployeeIdList = employeeComponent
                .ListCurrentUserEmployeeCaches(row => row.IsDalnoro == true).Select(row => row.EmployeeId).ToList();
            // Uses the same rule as the active-employee filter: intersect a non-empty list with
            // the IsDalnoro employees, or take them all when the list is null or empty.
            result.EmployeeIdList = CollectionHelper.IsCollectionNotNullOrEmpty(result.EmployeeIdList) ?
                 result.EmployeeIdList.Intersect(allEmployeeIdList).ToList() : allEmployeeIdList;
            return result;
        }

        internal PagingData<OverFilter, OverSortEnumeration> ApplyStaffScopeToPaging(
            PagingData<OverFilter, OverSortEnumeration> pagingData)
        {
            // As with the other paging helpers, a given PagingData is updated and returned, and
            // null produces a new one holding only the scoped filter.
            if (pagingData != null)
            {
                pagingData.Filter = ApplyEmployeeFilter(pagingData.Filter);

                return pagingData;
            }

            var result = new PagingData<OverFilter, OverSortEnumeration> { Filter = ApplyEmployeeFilter(null) };
            return result;
        }

        #endregion
    }
}
