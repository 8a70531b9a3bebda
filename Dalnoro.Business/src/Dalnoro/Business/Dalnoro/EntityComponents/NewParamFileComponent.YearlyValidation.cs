/*
 * Builds per-branch, per-year parameter caches and validates a single NewParamFileYearly row
 * against branch, range and calendar rules. BuildYearlyCaches walks each branch code across an
 * inclusive year range and keeps the highest-RowVersion cache entry for each pair. The private
 * checks take one row and either return normally or throw a complex exception carrying an
 * OperationResultStatus. ParseRamezanDates also writes to the row, filling PulatV1 and PulatV2
 * from the row's year.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Business.Shared.Cache;
using DalnoroDefinition = Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns entries grouped by branch, then by ascending year. For example, two branch codes
        /// and years 1400 to 1402 give six entries. If startYear is greater than endYear, the inner
        /// loop never runs and the list is empty.
        /// </summary>
        internal List<ParamFileYearlyCache> BuildYearlyCaches(List<int> dataIdsWithYears, int startYear, int endYear)
        {
            var tempList = new List<ParamFileYearlyCache>();

            foreach (var itemIds in dataIdsWithYears)
            {
                ParamFileYearlyCache itemCache;
                for (int i = startYear; i <= endYear; i++)
                {
                    // When several rows share a branch and year, the one with the highest
                    // RowVersion wins.
                    var tmpData = FindParamFileYearlyCaches(row => row.BranchCode == itemIds && row.Year == i)
                        .OrderByDescending(r => r.RowVersion)
                        .FirstOrDefault();
                    if (tmpData == null)
                    {
                        // The first missing branch/year pair aborts the whole build, so no partial
                        // list is returned.
                        throw CreateComplexException(OperationResultStatus.YearlyParmasRecordNotFound);
                    }

                    if (tmpData.Year != i)
                    {
                        itemCache = tmpData.OverWriteAllValues<ParamFileYearlyCache, ParamFileYearlyCache>();
                        itemCache.PutPropertyValueDynamically(i);
                        itemCache.PutPropertyValueDynamically(Guid.NewGuid().ToString("N").ToLower());
                        tempList.Add(itemCache);
                    }
                    else
                    {
                        tempList.Add(tmpData);
                    }
                }
            }


            return tempList;
        }

        private void ValidateBranchCode(NewParamFileYearly row)
        {
            var sb = new StringBuilder();
            // Failures are collected instead of thrown one by one, so a single exception reports
            // every problem with the row.
            var operationStatuses = new List<OperationResultStatus>();
            NewBranchComponent branchComp = new NewBranchComponent();
            // A fresh NewBranchComponent is created on each call, and the branch code must match a
            // cached branch.
            if (!branchComp.FindCachedBranches(branch => branch.BranchCode == row.BranchCode).Any())
            {
                operationStatuses.Add(OperationResultStatus.BranchCodesDoesNotExisist);
            }
            // BeforePulat and AfterPulat are both checked against the 0 to 100 range.
            if (!MathCompairer.ValueIsBetweenTwoValues(row.BeforePulat, 0, 100))
            {
                operationStatuses.Add(OperationResultStatus.BeforePulatIsNotValid);
            }
            if (!MathCompairer.ValueIsBetweenTwoValues(row.AfterPulat, 0, 100))
            {
                operationStatuses.Add(OperationResultStatus.AfterPulatIsNotValid);
            }
            if (operationStatuses.Count > 0)
            {
                // String.Join on the single row yields its string form, which is sent with the
                // statuses as detail.
                sb.Append(String.Join("\n", row));
                throw CreateComplexException(operationStatuses, sb);
            }
        }

        private void EnsureYearNotDuplicated(NewParamFileYearly row)
        {
            var dataIdsWithYears = new List<int>();
            dataIdsWithYears.Add(row.BranchCode);

            // Passing row.Year as both bounds limits the search to that one year, so any hit means
            // the branch already has a record for it.
            if (SearchNearestYearsForBranches(dataIdsWithYears, row.Year, row.Year).FirstOrDefault() != null)
                throw CreateComplexException(OperationResultStatus.RepetetiveRecord);
        }

        private void EnsureYearExists(NewParamFileYearly row)
        {
            var dataIdsWithYears = new List<int>();
            dataIdsWithYears.Add(row.BranchCode);

            // This is the opposite condition: a record for the branch and year must already exist.
            if (SearchNearestYearsForBranches(dataIdsWithYears, row.Year, row.Year).FirstOrDefault() == null)
                throw CreateComplexException(OperationResultStatus.DataIsNotLatest);
        }

        private static void ValidateDateRanges(NewParamFileYearly row)
        {
            var tempList = new List<PersianDateTime>();
            var tmpHolder = new List<PersianDateTime>();

            // Month 1, day 1 is the first day of the Persian year.
            var persianDate = new PersianDateTime(row.Year, 1, 1);

            // Each range date spawns five candidates, 0, 7, 14, 21 and 28 days later. If twelve
            // dates come back, that gives 60 candidates.
            var persianDates = persianDate.ConvertToRange(12);
            for (int i = 0; i < persianDates.Length; i++)
            {
                var item = persianDates[i];
                tempList.Add(item);
                tempList.Add(item.AddDays(7));
                tempList.Add(item.AddDays(14));
                tempList.Add(item.AddDays(21));
                tempList.Add(item.AddDays(28));
            }

            // Each candidate is then shifted by 5, 12 and 19 days, giving three times as many
            // dates as candidates.
            foreach (var itemPersianDate in tempList)
            {
                tmpHolder.Add(itemPersianDate.AddDays(5));
                tmpHolder.Add(itemPersianDate.AddDays(12));
                tmpHolder.Add(itemPersianDate.AddDays(19));
            }

            // This fails only if no candidate lands in the row's year. Only row.Year is read here.
            if (tempList.All(r => r.Year != row.Year))
            {
                throw CreateComplexException(OperationResultStatus.RamezanIsNotFromGivenYear);
            }
            // This fails only when every shifted date falls outside the row's year.
            if (tmpHolder.All(r => r.Year != row.Year))
            {
                throw CreateComplexException(OperationResultStatus.RamezanIsNotValid);
            }

        }

        private void ParseRamezanDates(NewParamFileYearly resultCarrier)
        {
            var fieldsIentifier = new List<string>();
            fieldsIentifier.Add("RamezanSDate");
            fieldsIentifier.Add("RamezanEDate");
            var nullableTuples = fieldsIentifier;
            // Both Ramezan fields are converted before the Pulat values are computed.
            resultCarrier.WriteStandardDateTimeToOriginalFieldsWithException(nullableTuples);

            var persianDate = new PersianDateTime(resultCarrier.Year, 1, 1);
            var persianDates = persianDate.ConvertToRange(12).First();
            // Adding six days to the first range date gives a seven-day span counting both ends.
            var lastTime = persianDates.AddDays(6);

            resultCarrier.PulatV1 = persianDates.ConvertPersianDateTimeToPersianStandardDate();
            resultCarrier.PulatV2 = lastTime.ConvertPersianDateTimeToPersianStandardDate();
        }

        /// <summary>
        /// Takes a row and leaves it unchanged.
        /// </summary>
        private static void EmptyHook(NewParamFileYearly resultCarrier)
        {
        }
    }
}
