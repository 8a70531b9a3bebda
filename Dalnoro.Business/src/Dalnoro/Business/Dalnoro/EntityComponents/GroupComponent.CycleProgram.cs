/*
 * Keeps a group's cyclic shift program and expands it into one shift record per calendar day.
 * UpdateCycleProgram copies the cycle settings and the Sh-numbered day slots onto the stored
 * group. It then walks the group calendar for the year of ValidateFromDate, assigning each day
 * from the ValidateFromDate on a shift count from the repeating slots. It saves the group, a log
 * entry and the daily shifts in one transaction. The other members turn monthly GrpShift rows into
 * daily records, look up cached shift summaries by day type, read group logs and guard disposal.
 */
using Dalnoro.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common.Predicate;
using System.Linq.Expressions;
using System.Reflection;
using MD.PersianDateTime;
using System.Transactions;
using IsolationLevel = System.Transactions.IsolationLevel;
using Dalnoro.ServiceShared;
using Dalnoro.Data;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.SharedConcepts;
using OperationResultStatus = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus;
using DayTypeEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.DayTypeEnumeration;
using ChangeTypesForLog = Dalnoro.SharedConcepts.DalnoroDefinitions.ChangeTypesForLog;
using PTatEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.PTatEnumeration;
using HolidayStatusCycleEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.HolidayStatusCycleProgramEnumeration;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class GroupComponent : BaseComponent
    {
        /// <summary>
        /// Expands each monthly row into one record per day, reading the count from the property
        /// named D plus the day number. For example, with fromDate in month 5, the month-5 row
        /// starts at fromDate.Day instead of 1. Null or empty input gives an empty list.
        /// </summary>
        private static List<GrpShiftStandardFormat> BuildStandardShiftFormats(List<GrpShift> grpShifts, PersianDateTime fromDate, PersianDateTime toDate)
        {
            var retval = new List<GrpShiftStandardFormat>();

            if (grpShifts.IsCollectionNullOrEmpty())
            {
                return retval;
            }

            //روزهای شروع و پایان برای هر شیفت محاسبه شده
            foreach (var item in grpShifts)
            {
                var fromDay = 1;
                // The range is clamped only when both year and month match the bound, so months in
                // between keep their full length.
                var toDay = PersianDateTime.GetMonthDays(item.Year, item.Month);

                if (item.Year == fromDate.Year)
                {
                    if (item.Month == fromDate.Month)
                    {
                        fromDay = fromDate.Day;
                    }
                }

                if (item.Year == toDate.Year)
                {
                    if (item.Month == toDate.Month)
                    {
                        toDay = toDate.Day;
                    }
                }

                for (var day = fromDay; day <= toDay; day++)
                {
                    var standard = new GrpShiftStandardFormat();
                    standard.GroupCode = item.GroupCode;
                    standard.DateGregorian = new PersianDateTime(item.Year, item.Month, day).ToDateTime();
                    // The cast unboxes the value, so each D-numbered property must hold a non-null
                    // short.
                    standard.ShiftCount = (short)typeof(GrpShift).GetProperty("D" + day.ToString("D")).GetValue(item);

                    retval.Add(standard);
                }
            }

            return retval;
        }

        /// <summary>
        /// MaxHoursWorkDay is the cycle length and must have a value, or the array allocation
        /// throws.
        /// </summary>
        public Data.Group UpdateCycleProgram(Data.Group entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidEntity);
            }

            ValidateEntity(entity);

            var row = FindCurrentUserGroupByNumber(entity.Code);

            if (row == null)
            {
                throw new DalnoroException(OperationResultStatus.DuplicateKey,
                    DalnoroComponentException.GroupIsNotExist.FormatEx(entity.Code));
            }

            var destRow = row;
            var js = new List<short>();
            // Slot i of the cycle is stored at index i - 1, so the modulo lookup below can index
            // it directly.
            var days = new short[entity.MaxHoursWorkDay.Value];
            destRow.MaxHoursWorkDay = entity.MaxHoursWorkDay;
            destRow.StandardWorkingHour = entity.StandardWorkingHour;
            destRow.RestPerWeek = entity.RestPerWeek;
            // Slots beyond the cycle length are cleared to null, so a shorter cycle leaves no
            // stale slots from an earlier one.
            for (var i = 1; i <= 31; i++)
            {
                var property = typeof(Data.Group).GetProperty("Sh" + i.ToString("D"));
                var value = destRow.MaxHoursWorkDay;

                if (i <= value)
                {
                    var getvalue = (short?)property.GetValue(entity);
                    property.SetValue(destRow, getvalue);
                    // Every slot within the cycle must be filled, because Value throws on a null
                    // slot.
                    days[i - 1] = getvalue.Value;
                    if (!Enum.IsDefined(typeof(HolidayStatusCycleEnumeration), getvalue))
                    {
                        js.Add(getvalue.Value);
                    }
                }
                else
                {
                    property.SetValue(destRow, null);
                }
            }
            // min is the smallest slot value that is not a defined holiday status, or the smallest
            // of all slots when every slot is one. For example, if js holds 2 and 3, min is 2.
            var min = js.Any() ? js.Min() : days.Min();
            var from = destRow.ValidateFromDate.Value;
            using (var d = new CalendarComponent(Database, LoggingService))
            {
                var nd = d.GetStandardFormatForDayCode(new List<int> { entity.CalendarCode }, from.Year);
                var es = nd.OrderBy(ot => ot.DateGregorian).ToList();
                // This only checks whether the group already has shifts in that year; the result
                // decides which save path runs below.
                var hasShifts = GetShiftsForMonth2(new List<short> { entity.Code }, from.Year).OrderBy(ot => ot.DateGregorian).ToList().IsCollectionNotNullOrEmpty();
                var dayIndex = -1;
                var previousShifts = new List<GrpShiftStandardFormat>();
                var cycleShifts = new List<GrpShiftStandardFormat>();

                foreach (var calendarDay in es)
                {
                    var date = calendarDay.DateJalali;

                    if (date.Date >= from.Date)
                    {
                        var shift = new GrpShiftStandardFormat();
                        shift.DateGregorian = calendarDay.DateGregorian;
                        shift.GroupCode = entity.Code;
                        cycleShifts.Add(shift);
                        // The index advances on every day from the start date, including days
                        // taken from the calendar, so the cycle keeps its position across them.
                        dayIndex++;

                        if (entity.PTat == PTatEnumeration.YES)
                        {
                            if (calendarDay.StandardDayType != 0)
                            {
                                // When PTat is YES, a non-zero calendar day type replaces the
                                // cycle value, with type 2 stored as 3 and other types kept as
                                // they are.
                                shift.ShiftCount = (short)((int)calendarDay.StandardDayType == 2 ? 3 : (int)calendarDay.StandardDayType);
                                continue;
                            }
                        }

                        // The cycle repeats by modulo: with a length of 4, the sixth day has
                        // dayIndex 5 and takes days[1], the Sh2 value.
                        shift.ShiftCount = days[dayIndex % entity.MaxHoursWorkDay.Value];
                    }
                    else if (!hasShifts)
                    {
                        // When the group has no shifts yet, the days of the year before the start
                        // date are filled with min, so the whole year gets saved.
                        previousShifts.Add(new GrpShiftStandardFormat
                        {
                            DateGregorian = calendarDay.DateGregorian,
                            ShiftCount = min,
                            GroupCode = entity.Code
                        });
                    }
                }

                using (var transaction = new TransactionScope(ScopeOption))
                {
                    entity = Database.Groups.Attach(destRow);
                    new LogGroupQueries(Database, LoggingService).QueueForAdd(entity, ChangeTypesForLog.Update);

                    // Shifts are saved only when no errors were recorded, though the scope is
                    // completed in either case.
                    if (ErrorContext.HasErrors == false)
                    {
                        if (hasShifts)
                        {
                            // Existing groups save just the days from the start date; new ones
                            // save the padded earlier days plus the cycle as one list.
                            SaveCycleAndHistory(cycleShifts);
                        }
                        else
                        {
                            previousShifts.AddRange(cycleShifts);
                            SaveNewCycle(previousShifts);
                        }
                    }

                    transaction.Complete();
                }

                return entity;
            }
        }

        /// <summary>
        /// Picks one of four dictionaries by day type and returns null when the key is absent or
        /// the flag matches no case.
        /// </summary>
        private WorkDataShiftInfoSummary GetShiftInfoSummary(short key, DayTypeEnumeration dayTypeFlag)
        {
            WorkDataShiftInfoSummary reVal = null;
            switch (dayTypeFlag)
            {
                case DayTypeEnumeration.WorkingDay:

                    firstDayTypeSummaries.TryGetValue(key, out reVal);
                    break;
                case DayTypeEnumeration.FreeDay:

                    secondDayTypeSummaries.TryGetValue(key, out reVal);
                    break;
                case DayTypeEnumeration.EffectiveFreeDay:

                    thirdDayTypeSummaries.TryGetValue(key, out reVal);
                    break;
                case DayTypeEnumeration.NotActive:

                    fourthDayTypeSummaries.TryGetValue(key, out reVal);
                    break;
            }

            return reVal;
        }

        public List<LogGroup> GetGroupLogs(ServicePredicateBuilder<LogGroup> predicate)
        {
            // ToList runs the query at once, so the caller gets a materialized list.
            return new LogGroupQueries(Database, LoggingService).GetAllEntities(predicate).ToList();
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs only while cacheLoaded is false. Setting it first makes any later
            // call return early.
            if (cacheLoaded)
            {
                return;
            }
            cacheLoaded = true;


            base.Dispose(disposing);
        }
    }
}
