/*
 * Moves group shift assignments between a per-day "standard format" list and monthly rows that
 * store one property per day of a Persian calendar month. AddGrpShift and UpdateGrpShift first
 * pass the list through other helpers of the class. They then fold each entry into the row for its
 * group, Persian year and month by setting the property named "Day" plus the day number to the
 * entry's shift index. Finally they write all touched rows and one change-log entry inside a new
 * transaction scope. The search overloads build a Persian date range and hand the fetched monthly
 * rows to ExpandShiftsByDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using Transaction = System.Transactions.Transaction;
using TransactionScope = System.Transactions.TransactionScope;
using TransactionScopeOption = System.Transactions.TransactionScopeOption;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : NewBaseComponent
    {


        /// <summary>
        /// Checks that the fields each group type needs are present, giving CheckItemForNull a
        /// separate status for each field. Shift needs the shift index and both UTC times, Absence
        /// needs only the index, and Mixed needs both times but not the index. Any other type gets
        /// no field checks. Every type then reaches
        /// WriteStandardDateTimeToOriginalFieldsWithException.
        /// </summary>
        private static void ApplyGroupTypeRules(
            NewGroup grpShiftEntry)
        {
            var shiftGroupType = grpShiftEntry.GetShiftGroupType();

            switch (shiftGroupType)
            {
                case EzTypeGroupEnumeration.Shift:
                    grpShiftEntry.IndexGrpShift.CheckItemForNull(
                        OperationResultStatus.GrpShiftStructureObj_Null);
                    grpShiftEntry.ShiftStartUTCTime.CheckItemForNull(
                        OperationResultStatus.GrpShiftStructureObj_ShiftStartUTCTime_Null);
                    grpShiftEntry.ShiftEndUTCTime.CheckItemForNull(
                        OperationResultStatus.GrpShiftStructureObj_ShiftEndUTCTime_Null);
                    break;

                case EzTypeGroupEnumeration.Absence:
                    grpShiftEntry.IndexGrpShift.CheckItemForNull(
                        OperationResultStatus.GrpShiftStructureObj_Null);
                    break;

                case EzTypeGroupEnumeration.Mixed:
                    grpShiftEntry.ShiftStartUTCTime.CheckItemForNull(
                        OperationResultStatus.GrpShiftStructureObj_ShiftStartUTCTime_Null);
                    grpShiftEntry.ShiftEndUTCTime.CheckItemForNull(
                        OperationResultStatus.GrpShiftStructureObj_ShiftEndUTCTime_Null);

                    break;
            }


            grpShiftEntry.WriteStandardDateTimeToOriginalFieldsWithException(
                OperationResultStatus.GrpShiftStructureObj_Null);
        }

        private static void PrepareGroup(NewGroup grpShiftEntry)
        {

        }


        /// <summary>
        /// Inserts new monthly rows built from the entries. Rows are grouped by group number plus
        /// the Persian year and month of FactStartValidTimePersian.
        /// </summary>
        public void AddGrpShift(
            List<NewGrpShiftStandardFormat> allGrpShiftEntries)
        {
            ProcessStandardShifts(
                allGrpShiftEntries);

            ValidateShiftDateOverlaps(
                allGrpShiftEntries);


            var convertedShiftEntries = new List<NewGrpShift>();

            // Reflection lookup table used to find the per-day property by name. Day 7 maps to
            // "Day7". If no property matches a day, that entry is left out of the row.
            var convertedShiftEntriesProperties = typeof(NewGrpShift)
                .GetProperties()
                .Where(cr => cr.Name != "Id")
                .ToArray();


            foreach (var cr in allGrpShiftEntries)
            {
                // Searches only the rows built so far in this call, so entries for the same group
                // and month share one row. For example, group 3 on 1402/05/07 and 1402/05/20
                // produce a single row with Day7 and Day20 set.
                var giPick = convertedShiftEntries.FirstOrDefault(
                    sr => sr.IndexGroup == cr.IndexGroup
                          && sr.YearPersian == cr.FactStartValidTimePersian.Year
                          && sr.MonthPersian == cr.FactStartValidTimePersian.Month);

                if (giPick == null)
                {
                    // The first entry seen for a group and month creates the row and records how
                    // many days that month has.
                    giPick = new NewGrpShift()
                    {
                        MonthPersian = cr.FactStartValidTimePersian.Month,
                        YearPersian = cr.FactStartValidTimePersian.Year,
                        IndexGroup = cr.IndexGroup,
                        MonthDaysCount = PersianDateTimeCalendarUtils.GetLastMonthDay(
                            cr.FactStartValidTimePersian.Year,
                            cr.FactStartValidTimePersian.Month)
                    };

                    convertedShiftEntries.Add(giPick);
                }

                var dayProperty = convertedShiftEntriesProperties.FirstOrDefault(
                    prop => prop.Name == "Day" + cr.FactStartValidTimePersian.Day);

                if (dayProperty != null)
                {
                    dayProperty.SetValue(
                        giPick,
                        cr.IndexGrpShift);
                }
            }

            var grpShiftSvcSecond = GetGrpShiftRepository();
            var logChangeDataSvcSecond = GetLogChangeDataRepository();

            // RequiresNew opens its own transaction, whatever ambient transaction exists. The
            // inserts and the log commit together only when Complete runs. If an exception is
            // thrown first, the scope is disposed uncompleted and enlisted work rolls back.
            using (var ts = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                foreach (var ii in convertedShiftEntries)
                {
                    grpShiftSvcSecond.Insert(
                        ii);
                }

                // Logs the whole batch of new rows once, after all the inserts.
                logChangeDataSvcSecond
                    .InsertNewLog(
                        convertedShiftEntries,
                        ChangeTypesForLog.Insert,
                        this);

                ts.Complete();
            }
        }

        /// <summary>
        /// Overwrites day fields of monthly rows that already exist and returns the same list it
        /// was given. A null or empty list returns a new empty list without touching storage.
        /// </summary>
        public List<NewGrpShiftStandardFormat> UpdateGrpShift(
            List<NewGrpShiftStandardFormat> allGrpShiftEntries)
        {
            if (allGrpShiftEntries == null
                || allGrpShiftEntries.Count == 0)
            {
                return new List<NewGrpShiftStandardFormat>();
            }

            ProcessStandardShifts(
                allGrpShiftEntries);

            ReviewStandardFormatList(
                allGrpShiftEntries);


            var allGroupNumber = allGrpShiftEntries
                .Select(cr => cr.IndexGroup)
                .Distinct()
                .ToList();


            // The earliest StartValidTime and latest EndValidTime set the span of months to load.
            // Entries from 1402/05/10 to 1402/07/03 load months 1402/5 through 1402/7 for every
            // group in the list.
            var forStartDate = new PersianDateTime(allGrpShiftEntries.Min(cr => cr.StartValidTime));
            var byEndDate = new PersianDateTime(allGrpShiftEntries.Max(cr => cr.EndValidTime));

            var currentGroups = FindGroupShifts(
                allGroupNumber,
                forStartDate.Year,
                forStartDate.Month,
                byEndDate.Year,
                byEndDate.Month
                );

            var convertedShiftEntries = new List<NewGrpShift>();


            var convertedShiftEntriesProperties = typeof(NewGrpShift)
                .GetProperties()
                                       .Where(cr => cr.Name != "Id").ToArray();


            foreach (var cr in allGrpShiftEntries)
            {
                // Matches on the Persian year and month of FactStartValidTimePersian. Update never
                // creates rows, so an entry whose month was not loaded throws
                // UpdateGrpShift_RecordNotFound.
                var giPick = currentGroups.
                                              FirstOrDefault
                                                (sr => sr.IndexGroup == cr.IndexGroup
                                                && sr.YearPersian == cr.FactStartValidTimePersian.Year
                                                && sr.MonthPersian == cr.FactStartValidTimePersian.Month);

                if (giPick == null)
                {
                    throw new InputParameterValidationException(
                        OperationResultStatus.UpdateGrpShift_RecordNotFound);
                }


                // Several days can land on the same loaded row. This check keeps each row from
                // being queued, and so updated and logged, more than once.
                if (!convertedShiftEntries.Contains(giPick))
                    convertedShiftEntries.Add(giPick);


                var dayProperty = convertedShiftEntriesProperties.FirstOrDefault(
                    prop => prop.Name == "Day" + cr.FactStartValidTimePersian.Day);

                if (dayProperty != null)
                {
                    dayProperty.SetValue(
                        giPick,
                        cr.IndexGrpShift);
                }
            }

            var grpShiftSvcSecond = GetGrpShiftRepository();
            var logChangeDataSvcSecond = GetLogChangeDataRepository();

            // Same transactional pattern as in AddGrpShift: every row update and the log commit
            // together or not at all.
            using (var ts = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                foreach (var ii in convertedShiftEntries)
                {


                    grpShiftSvcSecond.Update(
                                              ii);


                }

                logChangeDataSvcSecond
                              .InsertNewLog(
                    convertedShiftEntries,
                    ChangeTypesForLog.Update,
                    this);

                ts.Complete();
            }


            return allGrpShiftEntries;
        }

        /// <summary>
        /// Searches only the group numbers that GetGroupSummariesByNumbers returns for the given
        /// numbers. A requested number that yields no summary is dropped before the search.
        /// </summary>
        public List<NewGrpShiftStandardFormat> SearchInCurrentUserGrpShiftStandardFormat(
            List<short> groupNumbers,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian)
        {


            var allUserGroup =
                GetGroupSummariesByNumbers(groupNumbers);

            var allUserGroupNumber = allUserGroup
                .Select(cr => cr.IndexGroup)
                .ToList();

            return
                this.SearchInGrpShiftStandardFormat(
                    allUserGroupNumber,
                    startDatePersian,
                    endDatePersian);
        }


        /// <summary>
        /// Turns year and month pairs into whole months, from day 1 of the start month to the last
        /// day of the end month. For example, 1402/3 to 1402/4 becomes 1402/03/01 through the final
        /// day of 1402/04. It filters groups through GetGroupSummariesByNumbers first.
        /// </summary>
        public List<NewGrpShiftStandardFormat> SearchInCurrentUserGrpShiftStandardFormat(
            List<short> groupNumbers,
            int startYearPersian,
            int startMonthPersian,
            int endYearPersian,
            int endMonthPersian)
        {
            var allUserGroup =
                GetGroupSummariesByNumbers(groupNumbers);

            var allUserGroupNumber = allUserGroup
                .Select(cr => cr.IndexGroup)
                .ToList();

            return
                this.SearchInGrpShiftStandardFormat(
                    allUserGroupNumber,
                    new PersianDateTime(
                        startYearPersian, startMonthPersian, 1),
                    new PersianDateTime(
                        endYearPersian, endMonthPersian,
                        PersianDateTimeCalendarUtils.GetLastMonthDay(
                                endYearPersian, endMonthPersian)));
        }

        /// <summary>
        /// Same whole-month range as the overload above, but the group numbers are used as given,
        /// with no summary lookup.
        /// </summary>
        public List<NewGrpShiftStandardFormat> SearchInGrpShiftStandardFormat(
            List<short> groupNumbers,
            int startYearPersian,
            int startMonthPersian,
            int endYearPersian,
            int endMonthPersian)
        {
            return
                this.SearchInGrpShiftStandardFormat(
                    groupNumbers,
                    new PersianDateTime(
                        startYearPersian, startMonthPersian, 1),
                    new PersianDateTime(
                        endYearPersian, endMonthPersian,
                        PersianDateTimeCalendarUtils.GetLastMonthDay(
                                endYearPersian, endMonthPersian)));
        }

        /// <summary>
        /// Every other search overload ends here. It loads the stored monthly rows for the groups
        /// and range, then expands them into per-day entries bounded by the same start and end
        /// dates.
        /// </summary>
        public List<NewGrpShiftStandardFormat> SearchInGrpShiftStandardFormat(
            List<short> groupNumbers,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian)
        {
            return ExpandShiftsByDate(
                GetGroupShifts(groupNumbers, startDatePersian, endDatePersian),
                startDatePersian,
                endDatePersian);
        }
    }
}
