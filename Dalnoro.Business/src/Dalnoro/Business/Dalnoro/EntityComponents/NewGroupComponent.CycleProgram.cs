/*
 * Updates a group's cycle program and rebuilds its daily shift list, and offers group cycle
 * searches. UpdateCycleProgram copies the cycle settings and Sh1..Sh10 values onto the stored
 * record. It then walks the calendar for the year of ValidFrom to build one shift per date. Inside
 * one transaction it saves the record, writes a log entry and, unless RoutineCommon reports
 * event-based mode, removes or writes those daily shifts. ExpandShiftsByDate turns monthly rows
 * into one dated item per day, and both search overloads end in GetGroupCycles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : NewBaseComponent
    {
        /// <summary>
        /// Each monthly row holds one shift per day in properties named "D" plus the day number,
        /// read by reflection. A month row for Year/Month produces one item per day, clipped by the
        /// valid range: with validFrom on day 20 of that same month, days 20 through month end are
        /// emitted. Null input yields an empty list, as does a count not above
        /// NUMBER_SHIFT_CONSTANT_DEFAULT.
        /// </summary>
        private static List<NewGrpShiftStandardFormat> ExpandShiftsByDate(List<NewGrpShift> grpShifts, PersianDateTime validFrom, PersianDateTime validTo)
        {
            List<NewGrpShiftStandardFormat> result = new List<NewGrpShiftStandardFormat>();

            if (grpShifts != null)
            {
                if (grpShifts.Count > CommonDefinitions.NUMBER_SHIFT_CONSTANT_DEFAULT)
                {
                    foreach (var shift in grpShifts)
                    {
                        var startMonth = CommonDefinitions.ONE_CONSTANT_S;
                        var endMonth = PersianDateTimeHelper.GetMonthDaysCount(shift.Year, shift.Month);
                        // The start day is clipped only when both year and month match validFrom;
                        // every other month starts from ONE_CONSTANT_S.
                        if (shift.Year == validFrom.Year)
                        {
                            if (shift.Month == validFrom.Month)
                            {
                                startMonth = validFrom.Day;
                            }
                        }
                        if (shift.Year == validTo.Year)
                        {
                            if (shift.Month == validTo.Month)
                            {
                                endMonth = validTo.Day;
                            }
                        }
                        for (int i = startMonth; i <= endMonth; i = i + CommonDefinitions.ONE_CONSTANT_S)
                        {
                            var item = new NewGrpShiftStandardFormat();
                            item.Group = shift.Group;
                            var grpShiftDate = new PersianDateTime(shift.Year, shift.Month, i);
                            item.Date = grpShiftDate.ToDateTime();
                            item.Shift = (short)typeof(NewGrpShift).GetProperty("D" + i.ToString()).GetValue(shift, null);
                            result.Add(item);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The entity's Count must have a value, and its first Count Sh properties must be
        /// non-null, or the Value reads below throw.
        /// </summary>
        public NewGroupCycleProgram UpdateCycleProgram(NewGroupCycleProgram entity)
        {
            if (entity == null)
            {
                throw ValidationExceptions.EntityIsNull(OperationResultStatus.Exception);
            }
            ApplyCycleProgram(entity);
            var grpCycleProgram = CycleProgramSearch(new List<short> { entity.Group }).FirstOrDefault();
            if (grpCycleProgram == null)
            {
                throw ValidationExceptions.UpdateFailedBecauseRelatedRecordNotExist<NewGroupCycleProgram>(OperationResultStatus.Exception, string.Format(BusinessResources.GroupNumberMessage, entity.Group));
            }
            var deletedShifts = new List<Int16>();
            var cycleShifts = new Int16[entity.Count.Value];
            grpCycleProgram.ValidFrom = entity.ValidFrom;
            grpCycleProgram.Count = entity.Count;
            grpCycleProgram.Remained = entity.Remained;
            // Sh slots up to Count take the entity's values and are collected into cycleShifts in
            // order; slots beyond Count are cleared on the stored record.
            for (var i = 1; i <= 10; i += CommonDefinitions.ONE_CONSTANT_S)
            {
                var prop = typeof(NewGroupCycleProgram).GetProperty("Sh" + i);
                if (i <= grpCycleProgram.Count)
                {
                    var value = (Int16?)prop.GetValue(entity, null);
                    prop.SetValue(grpCycleProgram, value, null);
                    cycleShifts[i - CommonDefinitions.ONE_CONSTANT_S] = value.Value;
                    // Values that are not a defined HolidayStatusCycleEnumeration member are
                    // collected, so minShift prefers the smallest such value over all cycle
                    // values.
                    if (!Enum.IsDefined(typeof(HolidayStatusCycleEnumeration), value))
                    {
                        deletedShifts.Add(value.Value);
                    }
                }
                else
                {
                    prop.SetValue(grpCycleProgram, null, null);
                }
            }
            var minShift = deletedShifts.Any() ? deletedShifts.Min() : cycleShifts.Min();
            var validFrom = grpCycleProgram.ValidFrom.GetValueOrDefault();
            var yearStart = PersianDateTimeHelper.GetFirstDayOfYear(validFrom.Year);
            var yearEnd = PersianDateTimeHelper.GetLastDayOfYear(validFrom.Year);
            var calendarComponent = new NewCalendarComponent(operatorCommunication, Operator);
            var groups = new List<int> { grpCycleProgram.GroupId };
            // Sorted by date so shiftNumber advances through the cycle in calendar order.
            var standardCalendarItems = calendarComponent.BuildStandardFormatsByYear(groups, validFrom.Year).OrderBy(p => p.Date).ToList();

            List<NewGrpShiftStandardFormat> standardCycleProgramItems = CycleProgramStandardSearch(new List<short> { grpCycleProgram.Group }, yearStart, yearEnd).OrderBy(p => p.Date).ToList();
            var   existingGrpShifts = new List<NewGrpShiftStandardFormat>();
            var newGrpShifts = new List<NewGrpShiftStandardFormat>();
            // Decides between two paths later: stored items present means the rebuilt dates are
            // removed, otherwise the whole year is written fresh.
            var isCycleProgramItemsAny = standardCycleProgramItems.Count() > CommonDefinitions.NUMBER_SHIFT_CONSTANT_DEFAULT;
            var shiftNumber = -1;
            foreach (var item in standardCalendarItems)
            {
                var currentDate = item.PDate;
                // Dates from ValidFrom onward follow the cycle: with Count 3 and shifts a, b, c,
                // the first four dates get a, b, c, a (shiftNumber % Count).
                if (currentDate.Date >= validFrom.Date)
                {
                    var grpShift = new NewGrpShiftStandardFormat();
                    grpShift.Date = item.Date;
                    grpShift.Group = entity.Group;

                    existingGrpShifts.Add(grpShift);
                    shiftNumber += 1;
                    // With PTat set to YES, non-normal calendar days take the calendar status
                    // instead. An official holiday maps to the Holiday cycle value, and the shift
                    // counter still advanced, so the cycle keeps moving through holidays.
                    if (grpCycleProgram.PTat == PTatEnumeration.YES)
                    {
                        if (item.DayStatus != DayStatusCalenEnumeration.Normal)
                        {
                            grpShift.Shift = (short)(item.DayStatus == DayStatusCalenEnumeration.OfficialHoliday ? (int)HolidayStatusCycleEnumeration.Holiday : (int)item.DayStatus);
                            continue;
                        }
                    }
                    grpShift.Shift = cycleShifts[shiftNumber % grpCycleProgram.Count.Value];
                }
                else
                {
                    // Dates before ValidFrom are filled with minShift only when no stored items
                    // exist for the year.
                    if (!isCycleProgramItemsAny)
                    {
                        var grpShift = new NewGrpShiftStandardFormat();
                        grpShift.Date = item.Date;
                        grpShift.Group = entity.Group;
                        grpShift.Shift = minShift;
                        newGrpShifts.Add(grpShift);
                    }
                }

            }
            // Complete is reached only without an exception, so the record update, log entry and
            // shift changes commit or roll back together.
            using (var scope = new TransactionScope(TransactionScopeOption.Required,RoutineCommon.TransactionOptions()))
            {
                groupRepository.UpdateEntity(grpCycleProgram);

                _logGroupRepository.InsertEntity( grpCycleProgram.Group , Operator, ChangeTypesForLog.Update );

                if (!RoutineCommon.IsEventBased())
                {
                    if (isCycleProgramItemsAny)
                    {
                        RemoveExistingGrpShifts(existingGrpShifts);
                    }
                    else
                    {
                        // Pre-ValidFrom items come first and the cycle items follow, keeping the
                        // list in date order.
                        newGrpShifts.AddRange(existingGrpShifts);
                        SetCycleProgramInformation(newGrpShifts);
                    }
                }
                scope.Complete();
            }
            // The input entity is returned, not the updated stored record.
            return entity;
        }

        public List<NewGroupCycleProgram> SearchInCurrentUserGroupCycleProgram(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            // Narrows the paging data to what the current user may access before searching.
            return GetGroupCycles(ApplyCurrentUserAccess(searchInfo));
        }

        public List<NewGroupCycleProgram> SearchInCurrentUserGroupCycleProgram(List<short> groupNumbers)
        {
            // A null or empty number list returns an empty result without running a search;
            // otherwise the numbers become the filter and are passed to GetGroupCycles without an
            // access step.
            if (groupNumbers.IsCollectionNullOrEmpty())
                return new List<NewGroupCycleProgram>();
            var pagingData = new PagingData<GroupFilter, GroupSortEnumeration>();
            var groupFilter = new GroupFilter();
            groupFilter.Numbers = groupNumbers;
            pagingData.SearchCriteria = groupFilter;
            return GetGroupCycles(pagingData);
        }

    }
}
