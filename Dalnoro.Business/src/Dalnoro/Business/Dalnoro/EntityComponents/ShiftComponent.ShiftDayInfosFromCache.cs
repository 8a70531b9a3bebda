/*
 * Builds day-type-specific shift details from cached shift data for one DayTypeEnumeration.
 * BuildShiftDayInfos first flattens the parts and rest parts of shifts that are neither archived
 * nor flagged InVisibleFormShift, and keeps only those whose DayType matches the requested one. It
 * converts each kept item into a work-data DTO that holds both the raw value and its
 * ToPersianNumbersString text. It then attaches the matching DTOs to each shift's result entry by
 * part id. Finally it copies the prefixed tolerance and warning fields for the chosen day type
 * into the entry's unprefixed fields.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        /// <summary>
        /// Returns the list produced from allShifts by OverWriteAllValues, with entries completed
        /// in place. Only an entry whose Id equals some shift's Id gets parts, rest parts and
        /// day-type fields assigned. The method reads only its arguments and shares no state, so
        /// the order of calls to it does not matter.
        /// </summary>
        internal static List<WorkDataShiftDayRelatedInfo> BuildShiftDayInfos(List<ShiftCache> allShifts, DayTypeEnumeration dayTypeEnumeration)
        {
            // Only shifts with IsArchive and InVisibleFormShift both false contribute to the part
            // pool. A shift that fails this filter is still visited in the loop further down, but
            // its parts were never converted. For example, if shift 7 is archived and owns part
            // 12, shift 7's entry gets an empty part array unless an eligible shift also owns a
            // part with Id 12.
            List<ShiftPartCacheInformation> allPartsOfShifts = allShifts.Where(p => p.IsArchive == false && p.InVisibleFormShift == false)
                                                                        .SelectMany(p => p.PartsParentInformation).ToList();
            // The rest-part pool uses the same shift filter as the part pool. So the two pools
            // always come from the same set of shifts.
            List<ShiftRestPartCacheInformation> allRestPartsOfShifts = allShifts.Where(p => p.IsArchive == false && p.InVisibleFormShift == false)
                                                                                .SelectMany(p => p.RestPartsParentInformation).ToList();

            // Entries are later looked up by Id. This list therefore has to carry the shift Ids
            // for the per-shift loop to find anything to fill.
            List<WorkDataShiftDayRelatedInfo> result = allShifts.OverWriteAllValues<ShiftCache,WorkDataShiftDayRelatedInfo>();


            // This pool holds every converted part for the requested day type across all eligible
            // shifts. Each shift's array is later cut from it, so one DTO instance can end up in
            // more than one shift's array.
            List<WorkDataShiftPartDayRelatedInfo> allShiftParts = new List<WorkDataShiftPartDayRelatedInfo>();
            List<WorkDataShiftRestPartDayRelatedInfo> allRestShiftParts = new List<WorkDataShiftRestPartDayRelatedInfo>();

            // Filtering by DayType here means no part of another day type can appear in any result
            // array, whatever a shift's own id list contains.
            foreach (var sh in allPartsOfShifts.Where(p => p.DayType == dayTypeEnumeration))
            {
                WorkDataShiftPartDayRelatedInfo lcWorkDataShiftPart = new WorkDataShiftPartDayRelatedInfo();
                lcWorkDataShiftPart.Title = sh.Title;
                lcWorkDataShiftPart.Id = sh.Id;
                lcWorkDataShiftPart.TimeOfWarningDuration = sh.TimeOfWarningDuration;
                // Each numeric value is stored twice: the raw value for calculations and a
                // Persian-digit string for display. Changing a raw field without its Persic
                // counterpart leaves the two out of step.
                lcWorkDataShiftPart.PersicTimeOfWarningDuration = sh.TimeOfWarningDuration.ToPersianNumbersString();
                lcWorkDataShiftPart.TimeOfWarningWhenEndDuration = sh.TimeOfWarningWhenEndDuration;
                lcWorkDataShiftPart.PersicTimeOfWarningWhenEndDuration = sh.TimeOfWarningWhenEndDuration.ToPersianNumbersString();
                lcWorkDataShiftPart.TimeDuration = sh.TimeDuration;
                lcWorkDataShiftPart.PersicTimeDuration = sh.TimeDuration.ToPersianNumbersString();
                lcWorkDataShiftPart.HoursInManager = sh.HoursInManager;
                lcWorkDataShiftPart.PersicHoursInManager = sh.HoursInManager.ToPersianNumbersString();
                allShiftParts.Add(lcWorkDataShiftPart);
            }
            // Rest parts are converted the same way as parts. ImpactOnWorkingTime is the one field
            // copied without a Persian-digit string.
            foreach (var sh in allRestPartsOfShifts.Where(p => p.DayType == dayTypeEnumeration))
            {
                WorkDataShiftRestPartDayRelatedInfo lcWorkDataShiftRestPart = new WorkDataShiftRestPartDayRelatedInfo();
                lcWorkDataShiftRestPart.Title = sh.Title;
                lcWorkDataShiftRestPart.Id = sh.Id;
                lcWorkDataShiftRestPart.PreMeal = sh.PreMeal;
                lcWorkDataShiftRestPart.PersicPreMeal = sh.PreMeal.ToPersianNumbersString();
                lcWorkDataShiftRestPart.ImpactOnWorkingTime = sh.ImpactOnWorkingTime;
                lcWorkDataShiftRestPart.SummationOfPreAndPostDuration = sh.SummationOfPreAndPostDuration;
                lcWorkDataShiftRestPart.PersicSummationOfPreAndPostDuration = sh.SummationOfPreAndPostDuration.ToPersianNumbersString();
                allRestShiftParts.Add(lcWorkDataShiftRestPart);
            }

            // This loop walks every input shift, archived or not, so each matching result entry is
            // completed here.
            foreach (var lcSh in allShifts)
            {
                // FirstOrDefault does a linear search for each shift, so the work grows with the
                // square of the shift count. If two result entries share an Id, only the first is
                // completed. If two shifts share an Id, the same entry is written twice and the
                // later shift's values win.
                WorkDataShiftDayRelatedInfo lcShiftInformation = result.FirstOrDefault(p => p.Id == lcSh.Id);
                // A shift with no result entry of the same Id is skipped silently.
                if (lcShiftInformation != null)
                {
                    // When PartsParentInformation is null, the entry's part array is left as
                    // OverWriteAllValues produced it rather than set to empty. The same holds for
                    // the rest-part array below.
                    if (lcSh.PartsParentInformation != null)
                    {
                        // The id list is re-filtered by DayType, so a shift's parts of other day
                        // types are dropped even though the pool already excludes them.
                        List<int> lcPartIds = lcSh.PartsParentInformation.Where(p => p.DayType == dayTypeEnumeration).Select(p => p.Id).ToList();
                        // The array keeps pool order, not the order of lcPartIds. Matching is by
                        // Id alone. If shifts 1 and 2 each own an eligible part with Id 5, the
                        // pool holds two DTOs with Id 5, and both shifts receive both of them.
                        lcShiftInformation.WorkDataShiftPartDayRelatedInfoes = allShiftParts.Where(p => lcPartIds.Contains(p.Id)).ToArray();
                    }
                    if (lcSh.RestPartsParentInformation != null)
                    {
                        // The rest-part ids are matched against the Id copied onto each
                        // WorkDataShiftRestPartDayRelatedInfo in the loop above.
                        List<int> lcRestPartIds = lcSh.RestPartsParentInformation.Where(p => p.DayType == dayTypeEnumeration).Select(p => p.Id).ToList();
                        lcShiftInformation.WorkDataShiftRestPartDayRelatedInfoes = allRestShiftParts.Where(p => lcRestPartIds.Contains(p.Id)).ToArray();
                    }
                    // The enum value picks which prefixed group of cache fields (Default,
                    // EndOfWeek, Working or Holiday) feeds the same set of target fields. A value
                    // not handled by any case leaves all these fields as OverWriteAllValues set
                    // them.
                    switch (dayTypeEnumeration)
                    {
                        // The Default day type reads the Default-prefixed cache fields. Eight
                        // values are each written once as a Persian-digit string and once raw.
                        case DayTypeEnumeration.Default:
                            lcShiftInformation.PersicTimeOfStartShiftDefaultWarning = lcSh.DefaultTimeOfStartShiftDefaultWarning.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeOfEndShiftDefaultWarning = lcSh.DefaultTimeOfEndShiftDefaultWarning.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeAcceptableForStartingPartDefaultTimeLengthDuration = lcSh.DefaultTimeAcceptableForStartingPartDefaultTimeLengthDuration.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeAcceptableForQuittingPartDefaultTimeLengthDuration = lcSh.DefaultTimeAcceptableForQuittingPartDefaultTimeLengthDuration.ToPersianNumbersString();
                            lcShiftInformation.PersicDownWardGradientMinuteCountToStartTolerance = lcSh.DefaultDownWardGradientMinuteCountToStartTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicUpWardGradientMinuteCountToStartTolerance = lcSh.DefaultUpWardGradientMinuteCountToStartTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicDownWardGradientMinuteCountToEndTolerance = lcSh.DefaultDownWardGradientMinuteCountToEndTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicUpWardGradientMinuteCountToEndTolerance = lcSh.DefaultUpWardGradientMinuteCountToEndTolerance.ToPersianNumbersString();
                            // The raw values are assigned after their string forms. Both read
                            // straight from the cache object, so the order of the two blocks does
                            // not change the result.
                            lcShiftInformation.TimeOfStartShiftDefaultWarning = lcSh.DefaultTimeOfStartShiftDefaultWarning;
                            lcShiftInformation.TimeOfEndShiftDefaultWarning = lcSh.DefaultTimeOfEndShiftDefaultWarning;
                            lcShiftInformation.TimeAcceptableForStartingPartDefaultTimeLengthDuration = lcSh.DefaultTimeAcceptableForStartingPartDefaultTimeLengthDuration;
                            lcShiftInformation.TimeAcceptableForQuittingPartDefaultTimeLengthDuration = lcSh.DefaultTimeAcceptableForQuittingPartDefaultTimeLengthDuration;
                            lcShiftInformation.DownWardGradientMinuteCountToStartTolerance = lcSh.DefaultDownWardGradientMinuteCountToStartTolerance;
                            lcShiftInformation.UpWardGradientMinuteCountToStartTolerance = lcSh.DefaultUpWardGradientMinuteCountToStartTolerance;
                            lcShiftInformation.DownWardGradientMinuteCountToEndTolerance = lcSh.DefaultDownWardGradientMinuteCountToEndTolerance;
                            lcShiftInformation.UpWardGradientMinuteCountToEndTolerance = lcSh.DefaultUpWardGradientMinuteCountToEndTolerance;
                            break;
                        // The target property names keep the word Default, yet here they receive
                        // the EndOfWeek values. Callers read the day type from the argument, not
                        // from these names.
                        case DayTypeEnumeration.EndOfWeek:
                            lcShiftInformation.PersicTimeOfStartShiftDefaultWarning = lcSh.EndOfWeekTimeOfStartShiftDefaultWarning.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeOfEndShiftDefaultWarning = lcSh.EndOfWeekTimeOfEndShiftDefaultWarning.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeAcceptableForStartingPartDefaultTimeLengthDuration = lcSh.EndOfWeekTimeAcceptableForStartingPartDefaultTimeLengthDuration.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeAcceptableForQuittingPartDefaultTimeLengthDuration = lcSh.EndOfWeekTimeAcceptableForQuittingPartDefaultTimeLengthDuration.ToPersianNumbersString();
                            lcShiftInformation.PersicDownWardGradientMinuteCountToStartTolerance = lcSh.EndOfWeekDownWardGradientMinuteCountToStartTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicUpWardGradientMinuteCountToStartTolerance = lcSh.EndOfWeekUpWardGradientMinuteCountToStartTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicDownWardGradientMinuteCountToEndTolerance = lcSh.EndOfWeekDownWardGradientMinuteCountToEndTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicUpWardGradientMinuteCountToEndTolerance = lcSh.EndOfWeekUpWardGradientMinuteCountToEndTolerance.ToPersianNumbersString();
                            lcShiftInformation.TimeOfStartShiftDefaultWarning = lcSh.EndOfWeekTimeOfStartShiftDefaultWarning;
                            lcShiftInformation.TimeOfEndShiftDefaultWarning = lcSh.EndOfWeekTimeOfEndShiftDefaultWarning;
                            lcShiftInformation.TimeAcceptableForStartingPartDefaultTimeLengthDuration = lcSh.EndOfWeekTimeAcceptableForStartingPartDefaultTimeLengthDuration;
                            lcShiftInformation.TimeAcceptableForQuittingPartDefaultTimeLengthDuration = lcSh.EndOfWeekTimeAcceptableForQuittingPartDefaultTimeLengthDuration;
                            lcShiftInformation.DownWardGradientMinuteCountToStartTolerance = lcSh.EndOfWeekDownWardGradientMinuteCountToStartTolerance;
                            lcShiftInformation.UpWardGradientMinuteCountToStartTolerance = lcSh.EndOfWeekUpWardGradientMinuteCountToStartTolerance;
                            lcShiftInformation.DownWardGradientMinuteCountToEndTolerance = lcSh.EndOfWeekDownWardGradientMinuteCountToEndTolerance;
                            lcShiftInformation.UpWardGradientMinuteCountToEndTolerance = lcSh.EndOfWeekUpWardGradientMinuteCountToEndTolerance;
                            break;
                        // Working days take the Working-prefixed cache fields. The target fields
                        // are the same as in the other cases.
                        case DayTypeEnumeration.Working:
                            lcShiftInformation.PersicTimeOfStartShiftDefaultWarning = lcSh.WorkingTimeOfStartShiftDefaultWarning.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeOfEndShiftDefaultWarning = lcSh.WorkingTimeOfEndShiftDefaultWarning.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeAcceptableForStartingPartDefaultTimeLengthDuration = lcSh.WorkingTimeAcceptableForStartingPartDefaultTimeLengthDuration.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeAcceptableForQuittingPartDefaultTimeLengthDuration = lcSh.WorkingTimeAcceptableForQuittingPartDefaultTimeLengthDuration.ToPersianNumbersString();
                            lcShiftInformation.PersicDownWardGradientMinuteCountToStartTolerance = lcSh.WorkingDownWardGradientMinuteCountToStartTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicUpWardGradientMinuteCountToStartTolerance = lcSh.WorkingUpWardGradientMinuteCountToStartTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicDownWardGradientMinuteCountToEndTolerance = lcSh.WorkingDownWardGradientMinuteCountToEndTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicUpWardGradientMinuteCountToEndTolerance = lcSh.WorkingUpWardGradientMinuteCountToEndTolerance.ToPersianNumbersString();
                            lcShiftInformation.TimeOfStartShiftDefaultWarning = lcSh.WorkingTimeOfStartShiftDefaultWarning;
                            lcShiftInformation.TimeOfEndShiftDefaultWarning = lcSh.WorkingTimeOfEndShiftDefaultWarning;
                            lcShiftInformation.TimeAcceptableForStartingPartDefaultTimeLengthDuration = lcSh.WorkingTimeAcceptableForStartingPartDefaultTimeLengthDuration;
                            lcShiftInformation.TimeAcceptableForQuittingPartDefaultTimeLengthDuration = lcSh.WorkingTimeAcceptableForQuittingPartDefaultTimeLengthDuration;
                            lcShiftInformation.DownWardGradientMinuteCountToStartTolerance = lcSh.WorkingDownWardGradientMinuteCountToStartTolerance;
                            lcShiftInformation.UpWardGradientMinuteCountToStartTolerance = lcSh.WorkingUpWardGradientMinuteCountToStartTolerance;
                            lcShiftInformation.DownWardGradientMinuteCountToEndTolerance = lcSh.WorkingDownWardGradientMinuteCountToEndTolerance;
                            lcShiftInformation.UpWardGradientMinuteCountToEndTolerance = lcSh.WorkingUpWardGradientMinuteCountToEndTolerance;
                            break;
                        // Holidays take the Holiday-prefixed cache fields. Adding a new day type
                        // means adding a case like this one that fills all sixteen target fields.
                        // Any field it leaves out keeps its value from OverWriteAllValues.
                        case DayTypeEnumeration.Holiday:
                            lcShiftInformation.PersicTimeOfStartShiftDefaultWarning = lcSh.HolidayTimeOfStartShiftDefaultWarning.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeOfEndShiftDefaultWarning = lcSh.HolidayTimeOfEndShiftDefaultWarning.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeAcceptableForStartingPartDefaultTimeLengthDuration = lcSh.HolidayTimeAcceptableForStartingPartDefaultTimeLengthDuration.ToPersianNumbersString();
                            lcShiftInformation.PersicTimeAcceptableForQuittingPartDefaultTimeLengthDuration = lcSh.HolidayTimeAcceptableForQuittingPartDefaultTimeLengthDuration.ToPersianNumbersString();
                            lcShiftInformation.PersicDownWardGradientMinuteCountToStartTolerance = lcSh.HolidayDownWardGradientMinuteCountToStartTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicUpWardGradientMinuteCountToStartTolerance = lcSh.HolidayUpWardGradientMinuteCountToStartTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicDownWardGradientMinuteCountToEndTolerance = lcSh.HolidayDownWardGradientMinuteCountToEndTolerance.ToPersianNumbersString();
                            lcShiftInformation.PersicUpWardGradientMinuteCountToEndTolerance = lcSh.HolidayUpWardGradientMinuteCountToEndTolerance.ToPersianNumbersString();
                            lcShiftInformation.TimeOfStartShiftDefaultWarning = lcSh.HolidayTimeOfStartShiftDefaultWarning;
                            lcShiftInformation.TimeOfEndShiftDefaultWarning = lcSh.HolidayTimeOfEndShiftDefaultWarning;
                            lcShiftInformation.TimeAcceptableForStartingPartDefaultTimeLengthDuration = lcSh.HolidayTimeAcceptableForStartingPartDefaultTimeLengthDuration;
                            lcShiftInformation.TimeAcceptableForQuittingPartDefaultTimeLengthDuration = lcSh.HolidayTimeAcceptableForQuittingPartDefaultTimeLengthDuration;
                            lcShiftInformation.DownWardGradientMinuteCountToStartTolerance = lcSh.HolidayDownWardGradientMinuteCountToStartTolerance;
                            lcShiftInformation.UpWardGradientMinuteCountToStartTolerance = lcSh.HolidayUpWardGradientMinuteCountToStartTolerance;
                            lcShiftInformation.DownWardGradientMinuteCountToEndTolerance = lcSh.HolidayDownWardGradientMinuteCountToEndTolerance;
                            lcShiftInformation.UpWardGradientMinuteCountToEndTolerance = lcSh.HolidayUpWardGradientMinuteCountToEndTolerance;
                            break;
                    }
                }
            }
            // Every entry from OverWriteAllValues is returned, including entries for filtered-out
            // shifts and entries that matched no shift. Callers that need only visible,
            // non-archived shifts must filter the result themselves.
            return result;
        }
    }
}
