/*
 * Builds, for one day type, a list of per-shift work-data records from a list of shifts. It seeds
 * the result with DalnoroReflectionHelper.OverWriteAllValues over the shifts, then pools every
 * shift's parts and rest parts and copies those of the requested day type into info objects. Each
 * shift then finds its result entry by ShiftId and takes the pooled infos whose ids belong to it.
 * Its timing and presence fields are then set from the Shift columns prefixed by the chosen day
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Microsoft.CSharp.RuntimeBinder;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {



        /// <summary>
        /// A shift whose ShiftId has no entry in the seeded result adds nothing. Result entries are
        /// returned as the helper produced them, plus the parts and day-type fields set below.
        /// </summary>
        internal static List<WorkDataShiftDayRelatedInfo> BuildShiftDayInfos(List<Shift> shifts, DayTypeEnumeration typeDay)
        {
            // Flattening both collections up front lets the day-type filter and copy run once over
            // all shifts, rather than once per shift.
            var shiftsParts = shifts.SelectMany(x => x.ShiftParts).ToList();
            var restParts = shifts.SelectMany(x => x.ShiftRestParts).ToList();
            // Result entries are later looked up by ShiftId, so the seeded objects must carry the
            // ShiftId of the shift they came from for the assignments below to reach them.
            var result = DalnoroReflectionHelper.OverWriteAllValues<Shift, WorkDataShiftDayRelatedInfo>(shifts);

            // These two lists are shared across all shifts; each shift later picks its own subset
            // from them by id.
            var shiftsPartInfos = new List<WorkDataShiftPartDayRelatedInfo>();

            var shiftRestPartInfos = new List<WorkDataShiftRestPartDayRelatedInfo>();


            // Only parts whose DayType equals typeDay are copied. For example, a shift with three
            // WorkDay parts and one Holiday part gives one info here when typeDay is Holiday.
            foreach (var shiftParts in shiftsParts.Where(x => x.DayType == typeDay))
            {
                // Every field is assigned by hand, so a property added to the part info stays at
                // its default unless a line is added here.
                var part = new WorkDataShiftPartDayRelatedInfo();
                part.ShiftPartId = shiftParts.ShiftPartId;
                part.ShiftId = shiftParts.ShiftId;
                part.FromTime = shiftParts.FromTime;
                part.ToTime = shiftParts.ToTime;
                part.FromNextDay = shiftParts.FromNextDay;
                part.ToNextDay = shiftParts.ToNextDay;
                part.Duration = shiftParts.Duration;
                part.PartType = shiftParts.PartType;
                part.Title = shiftParts.Title;
                part.Order = shiftParts.Order;
                shiftsPartInfos.Add(part);
            }

            // Rest parts carry fewer fields than work parts: no title, order or next-day flags are
            // copied.
            foreach (var shiftParts in restParts.Where(x => x.DayType == typeDay))
            {
                var restPart = new WorkDataShiftRestPartDayRelatedInfo();
                restPart.ShiftRestPartId = shiftParts.ShiftRestPartId;
                restPart.ShiftId = shiftParts.ShiftId;
                restPart.FromTime = shiftParts.FromTime;
                restPart.ToTime = shiftParts.ToTime;
                restPart.Duration = shiftParts.Duration;
                restPart.RestType = shiftParts.RestType;
                shiftRestPartInfos.Add(restPart);
            }
            // Walks the source shifts, not the result, because the day-type columns and the
            // unfiltered part lists live on Shift.
            foreach (var shift in shifts)
            {
                // FirstOrDefault means only the first result entry with a given ShiftId is filled.
                // If there is no entry, the shift is skipped.
                var dataShift = result.FirstOrDefault( x => x.ShiftId == shift.ShiftId);
                if (dataShift != null)
                {

                    if (shift.ShiftParts != null)
                    {
                        // The ids are collected from this shift's own parts. The infos are then
                        // picked from the shared pool by ShiftPartId alone, in pool order, not in
                        // this shift's order.
                        var partIds = shift.ShiftParts.Where(y => y.DayType == typeDay).Select(y => y.ShiftPartId).ToList();
                        // This replaces whatever ShiftParts the seeded entry held. A shift with no
                        // parts of this day type gets an empty array, not null.
                        dataShift.ShiftParts = shiftsPartInfos.Where(x => partIds.Contains(x.ShiftPartId)).ToArray();
                    }
                    if (shift.ShiftRestParts != null)
                    {
                        // Same selection as for work parts, matched by ShiftRestPartId.
                        var restPartIds = shift.ShiftRestParts.Where(y => y.DayType == typeDay).Select(y => y.ShiftRestPartId).ToList();
                        // The rest-part array is replaced as well. It is empty when the shift has
                        // no rest parts for this day type.
                        dataShift.ShiftRestParts = shiftRestPartInfos.Where(x => restPartIds.Contains(x.ShiftRestPartId)).ToArray();
                    }
                    // Each case maps one day type's column set onto the same neutral fields. A
                    // typeDay outside these four cases leaves all those fields as seeded, while
                    // the parts above are still assigned.
                    switch (typeDay)
                    {
                        case DayTypeEnumeration.WorkDay:
                            dataShift.StartTime = shift.WorkDayStartTime;
                            dataShift.EndTime = shift.WorkDayEndTime;
                            dataShift.Duration = shift.WorkDayDuration;
                            dataShift.FloatingTime = shift.WorkDayFloatingTime;
                            dataShift.AllowedDelay = shift.WorkDayAllowedDelay;
                            dataShift.AllowedHurry = shift.WorkDayAllowedHurry;
                            dataShift.MinimumPresence = shift.WorkDayMinimumPresence;
                            dataShift.MaximumPresence = shift.WorkDayMaximumPresence;
                            dataShift.OverTimeBeforeStart = shift.WorkDayOverTimeBeforeStart;
                            // CalculationEndTime takes the same value as EndTime here, so both
                            // start out equal for the chosen day type. The same holds in every
                            // case below.
                            dataShift.CalculationEndTime = shift.WorkDayEndTime;
                            dataShift.OverTimeAfterEnd = shift.WorkDayOverTimeAfterEnd;
                            dataShift.NightWorkStart = shift.WorkDayNightWorkStart;
                            dataShift.NightWorkEnd = shift.WorkDayNightWorkEnd;
                            // IsEndOnNextDay is copied as stored; EndTime itself is not shifted by
                            // a day here.
                            dataShift.IsEndOnNextDay = shift.WorkDayIsEndOnNextDay;
                            dataShift.IsActive = shift.WorkDayIsActive;
                            dataShift.Description = shift.WorkDayDescription;
                            break;
                        // HalfHoliday reads the HalfHoliday-prefixed columns, field for field in
                        // the same order as the WorkDay case.
                        case DayTypeEnumeration.HalfHoliday:
                            dataShift.StartTime = shift.HalfHolidayStartTime;
                            dataShift.EndTime = shift.HalfHolidayEndTime;
                            dataShift.Duration = shift.HalfHolidayDuration;
                            dataShift.FloatingTime = shift.HalfHolidayFloatingTime;
                            dataShift.AllowedDelay = shift.HalfHolidayAllowedDelay;
                            dataShift.AllowedHurry = shift.HalfHolidayAllowedHurry;
                            dataShift.MinimumPresence = shift.HalfHolidayMinimumPresence;
                            dataShift.MaximumPresence = shift.HalfHolidayMaximumPresence;
                            dataShift.OverTimeBeforeStart = shift.HalfHolidayOverTimeBeforeStart;
                            dataShift.CalculationEndTime = shift.HalfHolidayEndTime;
                            dataShift.OverTimeAfterEnd = shift.HalfHolidayOverTimeAfterEnd;
                            dataShift.NightWorkStart = shift.HalfHolidayNightWorkStart;
                            dataShift.NightWorkEnd = shift.HalfHolidayNightWorkEnd;
                            dataShift.IsEndOnNextDay = shift.HalfHolidayIsEndOnNextDay;
                            dataShift.IsActive = shift.HalfHolidayIsActive;
                            dataShift.Description = shift.HalfHolidayDescription;
                            break;
                        // Holiday uses the Holiday-prefixed columns with the same field mapping.
                        case DayTypeEnumeration.Holiday:
                            dataShift.StartTime = shift.HolidayStartTime;
                            dataShift.EndTime = shift.HolidayEndTime;
                            dataShift.Duration = shift.HolidayDuration;
                            dataShift.FloatingTime = shift.HolidayFloatingTime;
                            dataShift.AllowedDelay = shift.HolidayAllowedDelay;
                            dataShift.AllowedHurry = shift.HolidayAllowedHurry;
                            dataShift.MinimumPresence = shift.HolidayMinimumPresence;
                            dataShift.MaximumPresence = shift.HolidayMaximumPresence;
                            dataShift.OverTimeBeforeStart = shift.HolidayOverTimeBeforeStart;
                            dataShift.CalculationEndTime = shift.HolidayEndTime;
                            dataShift.OverTimeAfterEnd = shift.HolidayOverTimeAfterEnd;
                            dataShift.NightWorkStart = shift.HolidayNightWorkStart;
                            dataShift.NightWorkEnd = shift.HolidayNightWorkEnd;
                            dataShift.IsEndOnNextDay = shift.HolidayIsEndOnNextDay;
                            dataShift.IsActive = shift.HolidayIsActive;
                            dataShift.Description = shift.HolidayDescription;
                            break;
                        // SpecialDay uses the SpecialDay-prefixed columns with the same field
                        // mapping.
                        case DayTypeEnumeration.SpecialDay:
                            dataShift.StartTime = shift.SpecialDayStartTime;
                            dataShift.EndTime = shift.SpecialDayEndTime;
                            dataShift.Duration = shift.SpecialDayDuration;
                            dataShift.FloatingTime = shift.SpecialDayFloatingTime;
                            dataShift.AllowedDelay = shift.SpecialDayAllowedDelay;
                            dataShift.AllowedHurry = shift.SpecialDayAllowedHurry;
                            dataShift.MinimumPresence = shift.SpecialDayMinimumPresence;
                            dataShift.MaximumPresence = shift.SpecialDayMaximumPresence;
                            dataShift.OverTimeBeforeStart = shift.SpecialDayOverTimeBeforeStart;
                            dataShift.CalculationEndTime = shift.SpecialDayEndTime;
                            dataShift.OverTimeAfterEnd = shift.SpecialDayOverTimeAfterEnd;
                            dataShift.NightWorkStart = shift.SpecialDayNightWorkStart;
                            dataShift.NightWorkEnd = shift.SpecialDayNightWorkEnd;
                            dataShift.IsEndOnNextDay = shift.SpecialDayIsEndOnNextDay;
                            dataShift.IsActive = shift.SpecialDayIsActive;
                            dataShift.Description = shift.SpecialDayDescription;
                            break;
                    } 

                }
            }

            // The list keeps the order and length the helper produced. Entries whose ShiftId
            // matched no shift are included unchanged.
            return result;
        }
      
    } 
}
