/*
 * Validates and fills the Ramezan date ranges of a yearly parameter record. BuildYearlyParamFiles
 * derives up to three 30-day candidate windows, anchored at month 1, month 7 and the last day of
 * CurrentYear, and keeps those touching that year. ValidateYearlyRamezanDates checks the entered
 * ranges' lengths and compares them with dates expanded from those candidates.
 * SetRamezanDateFields requires an existing record for the user's allowed years, then sets the
 * four Ramezan integer fields from the first two candidates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        private static void ValidateYearlyRamezanDates(ParamFileYearly item)
        {
            TimeSpan ts;
            // The range is inclusive, so one day is added: start and end 29 days apart count as 30
            // and pass, while 33 apart count as 34 and fail.
            ts = item.RamezanEDateStandard - item.RamezanSDateStandard;
            if (ts.TotalDays + 1 > 33 || ts.TotalDays + 1 < 25)
                throw new InputParameterValidationException(OperationResultStatus.RamezanRangeMustBe25_33Days);

            // The second range is length-checked only when both its start and end are set.
            if (item.RamezanSDate2Standard != null)
            {
                if (item.RamezanEDate2Standard != null)
                {
                    ts = item.RamezanEDate2Standard.Value - item.RamezanSDate2Standard.Value;
                    if (ts.TotalDays + 1 > 33 || ts.TotalDays + 1 < 25)
                        throw new InputParameterValidationException(OperationResultStatus.SecondRamezanRangeMustBeWithinTheRamezan50DaysRange);
                }
            }

            List<PersianDateTime> calculatedRamezanDates = new List<PersianDateTime>();
            List<PersianDateTime> calculatedEidFitrDates = new List<PersianDateTime>();

            //yearly data
            var yearlyParams = BuildYearlyParamFiles(item);
            // Neither list is reset per candidate. Each date from GetNextDays(30) adds itself plus
            // four following days, and the Eid loop adds three following days for every Ramezan
            // date gathered so far.
            foreach (var obj in yearlyParams)
            {
                foreach (PersianDateTime date in obj.RamezanSDateStandard.GetNextDays(30))
                {
                    calculatedRamezanDates.Add(date);
                    calculatedRamezanDates.Add(date.AddDays(1));
                    calculatedRamezanDates.Add(date.AddDays(2));
                    calculatedRamezanDates.Add(date.AddDays(3));
                    calculatedRamezanDates.Add(date.AddDays(4));
                }

                foreach (PersianDateTime date in calculatedRamezanDates)
                {
                    calculatedEidFitrDates.Add(date.AddDays(1));
                    calculatedEidFitrDates.Add(date.AddDays(2));
                    calculatedEidFitrDates.Add(date.AddDays(3));
                }
            }

            // All returns true on an empty list, so with no candidates both checks throw.
            // Otherwise they throw only when every expanded date lies inside the entered first
            // range.
            if (calculatedRamezanDates.All(d => d >= item.RamezanSDateStandard && d <= item.RamezanEDateStandard))
                throw new InputParameterValidationException(OperationResultStatus.DateRangeHasArealyBeenRegistered);
            if (calculatedEidFitrDates.All(d => d >= item.RamezanSDateStandard && d <= item.RamezanEDateStandard))
                throw new InputParameterValidationException(OperationResultStatus.SecondRamezanDatesCanNotConflictWithPreviousMonthHoydayDates);

            //تاریخ های جدول فعلی
            if (item.RamezanSDate2 != null)
            {
                // The null checks test the integer fields, but the comparisons use the nullable
                // standard dates. A comparison with a null date is false, so a missing bound keeps
                // All false unless the list is empty.
                if (calculatedRamezanDates.All(d => d >= item.RamezanSDate2Standard && d <= item.RamezanEDate2Standard))
                    throw new InputParameterValidationException(OperationResultStatus.DateRangeHasAlreadyBeenRegistered);
            }

            if (item.RamezanEDate2 != null)
            {
                if (calculatedEidFitrDates.All(d => d >= item.RamezanSDate2Standard && d <= item.RamezanEDate2Standard))
                    throw new InputParameterValidationException(OperationResultStatus.SecondRamezanDatesCanNotConflictWithCurrentMonthHoydayyDates);
            }
        }

        private void SetRamezanDateFields(ParamFileYearly item)
        {
            // The component is disposed in the finally block whether the steps below succeed or
            // throw.
            var account = new AccountComponent(Database, SharedParameter);
            try
            {
                var cacheData = account.GetUserCache();
                var now = PersianDateTime.Now;
                var years = new List<int>();
                years.AddRange(cacheData.UserAllowedYears);

                // Both bounds are the current moment, so a record for one of the user's allowed
                // years must cover now.
                if (FindParamFilesByYear(years, now, now).FirstOrDefault() == null)
                    throw new InputParameterValidationException(OperationResultStatus.AddingDefaultRecordIsNotAllowed);

                var propNames = new List<string>();
                propNames.Add("RamezanSDate");
                propNames.Add("RamezanEDate");
                propNames.Add("RamezanSDate2");
                propNames.Add("RamezanEDate2");
                
                // All four fields named here are assigned again below from the built candidates.
                DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(item, propNames);
               
                var yearlyItems = BuildYearlyParamFiles(item);
                // First throws if no candidate survives the year filter.
                var firstRecord = yearlyItems.First();
                item.RamezanSDate = firstRecord.RamezanSDateStandard.ToShortDateInt();
                item.RamezanEDate = firstRecord.RamezanEDateStandard.ToShortDateInt();
                // The second pair is cleared first, so a year with a single candidate leaves it
                // null.
                item.RamezanSDate2 = null;
                item.RamezanEDate2 = null;
                
                if (yearlyItems.Count < 2) return;
                var secondRecord = yearlyItems[1];
                item.RamezanSDate2 = secondRecord.RamezanSDateStandard.ToShortDateInt();
                item.RamezanEDate2 = secondRecord.RamezanEDateStandard.ToShortDateInt();
            }
            finally
            {
                if (account != null)
                    account.Dispose();
            }
        }

        private static List<ParamFileYearly> BuildYearlyParamFiles(ParamFileYearly yearly)
        {
            var candidates = new List<ParamFileYearly>();

            // Each candidate starts at the first day GetNextDays(30) yields from its anchor and
            // ends 29 days later, which passes the 25–33 day check.
            var firstBase = new PersianDateTime(yearly.CurrentYear, 1, 1);
            var firstStart = firstBase.GetNextDays(30).First();
            var firstEnd = firstStart.AddDays(29);
            candidates.Add(new ParamFileYearly { RamezanSDateStandard = firstStart, RamezanEDateStandard = firstEnd });

            var secondBase = new PersianDateTime(yearly.CurrentYear, 7, 1);
            var secondStart = secondBase.GetNextDays(30).First();
            var secondEnd = secondStart.AddDays(29);
            candidates.Add(new ParamFileYearly { RamezanSDateStandard = secondStart, RamezanEDateStandard = secondEnd });

            var nextYearBase = new PersianDateTime(yearly.CurrentYear + 1, 1, 1);
            // One day before month 1 day 1 of the next year is CurrentYear's last day, whatever
            // the year's length.
            var lastBase = nextYearBase.AddDays(-1);
            var lastStart = lastBase.GetNextDays(30).First();
            var lastEnd = lastStart.AddDays(29);
            candidates.Add(new ParamFileYearly { RamezanSDateStandard = lastStart, RamezanEDateStandard = lastEnd });

            // A window stays if either end falls in CurrentYear, so a window crossing into the
            // next year survives. Equal starts are merged and the rest sorted by start, so indexes
            // 0 and 1 are the earliest windows.
            return candidates
                .Where(f => f.RamezanSDateStandard.Year == yearly.CurrentYear || f.RamezanEDateStandard.Year == yearly.CurrentYear)
                .DistinctBy(f => f.RamezanSDateStandard)
                .OrderBy(f => f.RamezanSDateStandard)
                .ToList();
        }
    }
}
