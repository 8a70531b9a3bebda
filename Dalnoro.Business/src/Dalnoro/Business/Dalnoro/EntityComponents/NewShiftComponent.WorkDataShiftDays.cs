/*
 * Builds per-day-type shift records from a set of cached shifts. Work and rest parts from all
 * shifts are flattened, and each part whose day type matches becomes a new part record, with a map
 * from source part to record. A second pass finds each shift's result entry by ShiftDayPartIndex
 * and gives it arrays of the records built from that shift's own parts. It then copies that
 * shift's settings for the requested day type into the entry's generic time fields. The
 * part-building loops must run before the combine loop, because the combine step reads both maps
 * and expects every matching part to be in them.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns the list produced from the input shifts, with each matched entry completed for
        /// dayType. A null input list throws from the LINQ calls, and an empty list makes every
        /// loop do nothing. Parts of other day types are dropped. A shift whose part collection is
        /// non-null but holds no parts of this day type therefore gets an empty array, not null.
        /// </summary>
        internal static List<NewWorkDataShiftDayRelatedInfo> BuildWorkDataShiftDays(List<ShiftCache> needNewWorkDataShiftCacheEntities, DayTypeEnumeration dayType)
        {
            // Shifts with a null part collection are filtered out first, since SelectMany throws
            // on a null inner sequence; such shifts simply contribute no parts to the flattened
            // list.
            List<ShiftPartCacheInformation> workShiftsPartCacheInformation = needNewWorkDataShiftCacheEntities.Where(w => w.ShiftCacheParts != null).SelectMany(q => q.ShiftCacheParts).ToList();
            // Rest parts are flattened the same way, with the same null filter for the same
            // reason.
            List<ShiftRestPartCacheInformation> restShiftsPartCacheInformation = needNewWorkDataShiftCacheEntities.Where(w => w.ShiftCacheRestParts != null).SelectMany(q => q.ShiftCacheRestParts).ToList();

            // The entries to return come from OverWriteAllValues over the input shifts. Everything
            // after this only fills in their part arrays and day-specific fields, and never adds
            // or removes entries.
            List<NewWorkDataShiftDayRelatedInfo> newWorkDataShiftsDayRelatedInfo = needNewWorkDataShiftCacheEntities.OverWriteAllValues<ShiftCache, NewWorkDataShiftDayRelatedInfo>();
            List<NewWorkDataShiftPartDayRelatedInfo> newWorkDataShiftsPartDayRelatedInfo = new List<NewWorkDataShiftPartDayRelatedInfo>();
            List<NewWorkDataShiftRestPartDayRelatedInfo> newWorkDataShiftsRestPartDayRelatedInfo = new List<NewWorkDataShiftRestPartDayRelatedInfo>();
            // Maps each source part to the record built from it, so the combine step can give each
            // shift exactly its own records. This avoids relying on ShiftPartIndex, which nothing
            // here treats as unique across shifts. Keys use the part type's default equality.
            Dictionary<ShiftPartCacheInformation, NewWorkDataShiftPartDayRelatedInfo> workPartsBySource = new Dictionary<ShiftPartCacheInformation, NewWorkDataShiftPartDayRelatedInfo>();
            Dictionary<ShiftRestPartCacheInformation, NewWorkDataShiftRestPartDayRelatedInfo> restPartsBySource = new Dictionary<ShiftRestPartCacheInformation, NewWorkDataShiftRestPartDayRelatedInfo>();

            #region WorkShiftPart
            foreach (var shiftPartCacheInformation in workShiftsPartCacheInformation)
            {
                // Parts of other day types get no record and no map entry. The combine step
                // filters by the same condition, so it never looks them up. Changing one filter
                // without the other would make the map indexer throw KeyNotFoundException.
                if (shiftPartCacheInformation.DayTypeEnumeration == dayType)
                {
                    var newWorkDataShiftPartDayRelatedInfo = new NewWorkDataShiftPartDayRelatedInfo();

                    newWorkDataShiftPartDayRelatedInfo.ShiftPartIndex = shiftPartCacheInformation.ShiftPartIndex;
                    // The nullable index is kept alongside its plain value; a missing index
                    // becomes 0 in the value field.
                    newWorkDataShiftPartDayRelatedInfo.ShiftPartIndexValue = shiftPartCacheInformation.ShiftPartIndex.GetValueOrDefault();
                    // Each time is stored twice, once as the nullable original and once as a plain
                    // value where null becomes the type's default. For example, a part with no
                    // ExitTime gets ExitTime null and ExitTimeValue set to the default.
                    newWorkDataShiftPartDayRelatedInfo.EntryTime = shiftPartCacheInformation.EntryTime;
                    newWorkDataShiftPartDayRelatedInfo.EntryTimeValue = shiftPartCacheInformation.EntryTime.GetValueOrDefault();
                    newWorkDataShiftPartDayRelatedInfo.ExitTime = shiftPartCacheInformation.ExitTime;
                    newWorkDataShiftPartDayRelatedInfo.ExitTimeValue = shiftPartCacheInformation.ExitTime.GetValueOrDefault();
                    newWorkDataShiftPartDayRelatedInfo.NeedProcessForStart = shiftPartCacheInformation.NeedProcessForStart;
                    newWorkDataShiftPartDayRelatedInfo.NeedProcessForEnd = shiftPartCacheInformation.NeedProcessForEnd;
                    newWorkDataShiftPartDayRelatedInfo.WorkTime = shiftPartCacheInformation.WorkTime;
                    newWorkDataShiftPartDayRelatedInfo.WorkTimeValue = shiftPartCacheInformation.WorkTime.GetValueOrDefault();


                    // The result is a pool of parts from all shifts together; below, each shift
                    // takes the records built from its own parts.
                    newWorkDataShiftsPartDayRelatedInfo.Add(newWorkDataShiftPartDayRelatedInfo);
                    // The indexer, unlike Add, does not throw if the same part appears twice in
                    // the flattened list, as when two shifts hold the same part instance. The
                    // later record then replaces the earlier one in the map, and both shifts
                    // receive that later record.
                    workPartsBySource[shiftPartCacheInformation] = newWorkDataShiftPartDayRelatedInfo;
                }
            }
            #endregion
            #region WorkShiftRestPart
            // Mirrors the work-part loop for rest parts, with its own list and map.
            foreach (var shiftRestPartCacheInformation in restShiftsPartCacheInformation)
            {
                // Same day-type filter as for work parts; it must stay in step with the rest-part
                // filter in the combine step.
                if (shiftRestPartCacheInformation.DayTypeEnumeration == dayType)
                {
                    var newWorkDataShiftRestPartDayRelatedInfo = new NewWorkDataShiftRestPartDayRelatedInfo();

                    newWorkDataShiftRestPartDayRelatedInfo.ShiftRestPartIndex = shiftRestPartCacheInformation.ShiftRestPartIndex;
                    // A null rest-part index becomes 0 in the value field.
                    newWorkDataShiftRestPartDayRelatedInfo.ShiftRestPartIndexValue = shiftRestPartCacheInformation.ShiftRestPartIndex.GetValueOrDefault();
                    // Unlike work parts, rest parts keep only the work time as a plain value
                    // field. Entry, exit and mandatory times are copied in nullable form only.
                    newWorkDataShiftRestPartDayRelatedInfo.EntryTime = shiftRestPartCacheInformation.EntryTime;
                    newWorkDataShiftRestPartDayRelatedInfo.ExitTime = shiftRestPartCacheInformation.ExitTime;
                    newWorkDataShiftRestPartDayRelatedInfo.MandatoryTime = shiftRestPartCacheInformation.MandatoryTime;
                    newWorkDataShiftRestPartDayRelatedInfo.WorkTime = shiftRestPartCacheInformation.WorkTime;
                    newWorkDataShiftRestPartDayRelatedInfo.WorkTimeValue = shiftRestPartCacheInformation.WorkTime.GetValueOrDefault();


                    // Rest parts go into one shared pool too, and are handed out per shift by
                    // their source part below.
                    newWorkDataShiftsRestPartDayRelatedInfo.Add(newWorkDataShiftRestPartDayRelatedInfo);
                    // Indexer assignment again lets a repeated rest part overwrite its earlier map
                    // entry instead of throwing.
                    restPartsBySource[shiftRestPartCacheInformation] = newWorkDataShiftRestPartDayRelatedInfo;
                }
            }
            #endregion

            #region CombineParts
            // This loop walks the input shifts rather than the result list, because the
            // day-specific source settings and the part collections live on the cache entries.
            foreach (var newWorkDataShiftEntityCacheInformation in needNewWorkDataShiftCacheEntities)
            {
                // Results are matched to shifts by ShiftDayPartIndex, not by position. If two
                // shifts share an index, both resolve to the first matching entry. The later
                // shift's values then overwrite that entry, and any other entry with the same
                // index is left as produced above.
                var newWorkDataShiftDayRelatedInfo = newWorkDataShiftsDayRelatedInfo.FirstOrDefault(q => q.ShiftDayPartIndex == newWorkDataShiftEntityCacheInformation.ShiftDayPartIndex);

                // A shift with no matching entry is skipped, and nothing is written for it.
                if (newWorkDataShiftDayRelatedInfo == null)
                    continue;

                // When the shift's part collection is null, ShiftPartData is not assigned here and
                // keeps whatever value the entry already had. A non-null collection with no parts
                // of this day type yields an empty array.
                if (newWorkDataShiftEntityCacheInformation.ShiftCacheParts != null)
                {
                    // Each shift gets only the pooled records built from its own parts for this
                    // day type.
                    newWorkDataShiftDayRelatedInfo.ShiftPartData = newWorkDataShiftEntityCacheInformation.ShiftCacheParts
                        .Where(cpPart => cpPart.DayTypeEnumeration == dayType)
                        .Select(cpPart => workPartsBySource[cpPart])
                        .ToArray();
                }
                // The same rule holds for rest parts: a null collection leaves ShiftRestPartData
                // as it was, while a collection without matching parts yields an empty array.
                if (newWorkDataShiftEntityCacheInformation.ShiftCacheRestParts != null)
                {
                    // Rest parts are handed out the same way, from this shift's own rest parts.
                    newWorkDataShiftDayRelatedInfo.ShiftRestPartData = newWorkDataShiftEntityCacheInformation.ShiftCacheRestParts
                        .Where(cpPart => cpPart.DayTypeEnumeration == dayType)
                        .Select(cpPart => restPartsBySource[cpPart])
                        .ToArray();
                }


                
                // Copies the shift's settings for the requested day type into the generic fields,
                // each as a nullable value and a plain value. A dayType with no case here leaves
                // those fields untouched, even though the part arrays above were still filtered by
                // it.
                switch (dayType)
                {
                    // Example: a shift with NormalMinimumWorkTime null gets MinimumWorkTime null
                    // and MinimumWorkTimeValue equal to the type's default.
                    case DayTypeEnumeration.Normal:
                        newWorkDataShiftDayRelatedInfo.EntryTimeValue = newWorkDataShiftEntityCacheInformation.NormalEntryTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.ExitTimeValue = newWorkDataShiftEntityCacheInformation.NormalExitTime;
                        newWorkDataShiftDayRelatedInfo.MinimumWorkTimeValue = newWorkDataShiftEntityCacheInformation.NormalMinimumWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MaximumWorkTimeValue = newWorkDataShiftEntityCacheInformation.NormalMaximumWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.WorkTimeValue = newWorkDataShiftEntityCacheInformation.NormalWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MandatoryTimeValue = newWorkDataShiftEntityCacheInformation.NormalMandatoryTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.HourlyIncreaseAndDecreaseValue = newWorkDataShiftEntityCacheInformation.NormalHourlyIncreaseAndDecrease.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.WithWarningHourlyIncreaseAndDecreaseValue = newWorkDataShiftEntityCacheInformation.NormalWithWarningHourlyIncreaseAndDecrease.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.EntryTime = newWorkDataShiftEntityCacheInformation.NormalEntryTime;
                        newWorkDataShiftDayRelatedInfo.ExitTime = newWorkDataShiftEntityCacheInformation.NormalExitTime;
                        newWorkDataShiftDayRelatedInfo.MinimumWorkTime = newWorkDataShiftEntityCacheInformation.NormalMinimumWorkTime;
                        newWorkDataShiftDayRelatedInfo.MaximumWorkTime = newWorkDataShiftEntityCacheInformation.NormalMaximumWorkTime;
                        newWorkDataShiftDayRelatedInfo.WorkTime = newWorkDataShiftEntityCacheInformation.NormalWorkTime;
                        newWorkDataShiftDayRelatedInfo.MandatoryTime = newWorkDataShiftEntityCacheInformation.NormalMandatoryTime;
                        newWorkDataShiftDayRelatedInfo.HourlyIncreaseAndDecrease = newWorkDataShiftEntityCacheInformation.NormalHourlyIncreaseAndDecrease;
                        newWorkDataShiftDayRelatedInfo.WithWarningHourlyIncreaseAndDecrease = newWorkDataShiftEntityCacheInformation.NormalWithWarningHourlyIncreaseAndDecrease;
                        break;
                    // Holiday days read the Holiday-prefixed settings, in the same nullable and
                    // plain pairs as the Normal case.
                    case DayTypeEnumeration.Holiday:
                        newWorkDataShiftDayRelatedInfo.EntryTimeValue = newWorkDataShiftEntityCacheInformation.HolidayEntryTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.ExitTimeValue = newWorkDataShiftEntityCacheInformation.HolidayExitTime;
                        newWorkDataShiftDayRelatedInfo.MinimumWorkTimeValue = newWorkDataShiftEntityCacheInformation.HolidayMinimumWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MaximumWorkTimeValue = newWorkDataShiftEntityCacheInformation.HolidayMaximumWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.WorkTimeValue = newWorkDataShiftEntityCacheInformation.HolidayWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MandatoryTimeValue = newWorkDataShiftEntityCacheInformation.HolidayMandatoryTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.HourlyIncreaseAndDecreaseValue = newWorkDataShiftEntityCacheInformation.HolidayHourlyIncreaseAndDecrease.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.WithWarningHourlyIncreaseAndDecreaseValue = newWorkDataShiftEntityCacheInformation.HolidayWithWarningHourlyIncreaseAndDecrease.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.EntryTime = newWorkDataShiftEntityCacheInformation.HolidayEntryTime;
                        newWorkDataShiftDayRelatedInfo.ExitTime = newWorkDataShiftEntityCacheInformation.HolidayExitTime;
                        newWorkDataShiftDayRelatedInfo.MinimumWorkTime = newWorkDataShiftEntityCacheInformation.HolidayMinimumWorkTime;
                        newWorkDataShiftDayRelatedInfo.MaximumWorkTime = newWorkDataShiftEntityCacheInformation.HolidayMaximumWorkTime;
                        newWorkDataShiftDayRelatedInfo.WorkTime = newWorkDataShiftEntityCacheInformation.HolidayWorkTime;
                        newWorkDataShiftDayRelatedInfo.MandatoryTime = newWorkDataShiftEntityCacheInformation.HolidayMandatoryTime;
                        newWorkDataShiftDayRelatedInfo.HourlyIncreaseAndDecrease = newWorkDataShiftEntityCacheInformation.HolidayHourlyIncreaseAndDecrease;
                        newWorkDataShiftDayRelatedInfo.WithWarningHourlyIncreaseAndDecrease = newWorkDataShiftEntityCacheInformation.HolidayWithWarningHourlyIncreaseAndDecrease;
                        break;
                    // For religious holidays, the exit time also passes through GetValueOrDefault
                    // for its plain value field, like the other settings in this case.
                    case DayTypeEnumeration.ReligiousHoliday:
                        newWorkDataShiftDayRelatedInfo.EntryTimeValue = newWorkDataShiftEntityCacheInformation.ReligiousHolidayEntryTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.ExitTimeValue = newWorkDataShiftEntityCacheInformation.ReligiousHolidayExitTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MinimumWorkTimeValue = newWorkDataShiftEntityCacheInformation.ReligiousHolidayMinimumWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MaximumWorkTimeValue = newWorkDataShiftEntityCacheInformation.ReligiousHolidayMaximumWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.WorkTimeValue = newWorkDataShiftEntityCacheInformation.ReligiousHolidayWorkTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MandatoryTimeValue = newWorkDataShiftEntityCacheInformation.ReligiousHolidayMandatoryTime.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.HourlyIncreaseAndDecreaseValue = newWorkDataShiftEntityCacheInformation.ReligiousHolidayHourlyIncreaseAndDecrease.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.WithWarningHourlyIncreaseAndDecreaseValue = newWorkDataShiftEntityCacheInformation.ReligiousHolidayWithWarningHourlyIncreaseAndDecrease.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.EntryTime = newWorkDataShiftEntityCacheInformation.ReligiousHolidayEntryTime;
                        newWorkDataShiftDayRelatedInfo.ExitTime = newWorkDataShiftEntityCacheInformation.ReligiousHolidayExitTime;
                        newWorkDataShiftDayRelatedInfo.MinimumWorkTime = newWorkDataShiftEntityCacheInformation.ReligiousHolidayMinimumWorkTime;
                        newWorkDataShiftDayRelatedInfo.MaximumWorkTime = newWorkDataShiftEntityCacheInformation.ReligiousHolidayMaximumWorkTime;
                        newWorkDataShiftDayRelatedInfo.WorkTime = newWorkDataShiftEntityCacheInformation.ReligiousHolidayWorkTime;
                        newWorkDataShiftDayRelatedInfo.MandatoryTime = newWorkDataShiftEntityCacheInformation.ReligiousHolidayMandatoryTime;
                        newWorkDataShiftDayRelatedInfo.HourlyIncreaseAndDecrease = newWorkDataShiftEntityCacheInformation.ReligiousHolidayHourlyIncreaseAndDecrease;
                        newWorkDataShiftDayRelatedInfo.WithWarningHourlyIncreaseAndDecrease = newWorkDataShiftEntityCacheInformation.ReligiousHolidayWithWarningHourlyIncreaseAndDecrease;
                        break;
                    // AbsoluteWorkTime takes its settings from the ForTransition fields of the
                    // shift rather than from a day-type-prefixed set.
                    case DayTypeEnumeration.AbsoluteWorkTime:
                        newWorkDataShiftDayRelatedInfo.EntryTimeValue = newWorkDataShiftEntityCacheInformation.EntryTimeForTransition.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.ExitTimeValue = newWorkDataShiftEntityCacheInformation.ExitTimeForTransition;
                        newWorkDataShiftDayRelatedInfo.MinimumWorkTimeValue = newWorkDataShiftEntityCacheInformation.MinimumWorkTimeForTransition.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MaximumWorkTimeValue = newWorkDataShiftEntityCacheInformation.MaximumWorkTimeForTransition.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.WorkTimeValue = newWorkDataShiftEntityCacheInformation.WorkTimeForTransition.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.MandatoryTimeValue = newWorkDataShiftEntityCacheInformation.MandatoryTimeForTransition.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.HourlyIncreaseAndDecreaseValue = newWorkDataShiftEntityCacheInformation.HourlyIncreaseAndDecreaseForTransition.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.WithWarningHourlyIncreaseAndDecreaseValue = newWorkDataShiftEntityCacheInformation.WithWarningHourlyIncreaseAndDecreaseForTransition.GetValueOrDefault();
                        newWorkDataShiftDayRelatedInfo.EntryTime = newWorkDataShiftEntityCacheInformation.EntryTimeForTransition;
                        newWorkDataShiftDayRelatedInfo.ExitTime = newWorkDataShiftEntityCacheInformation.ExitTimeForTransition;
                        newWorkDataShiftDayRelatedInfo.MinimumWorkTime = newWorkDataShiftEntityCacheInformation.MinimumWorkTimeForTransition;
                        newWorkDataShiftDayRelatedInfo.MaximumWorkTime = newWorkDataShiftEntityCacheInformation.MaximumWorkTimeForTransition;
                        newWorkDataShiftDayRelatedInfo.WorkTime = newWorkDataShiftEntityCacheInformation.WorkTimeForTransition;
                        newWorkDataShiftDayRelatedInfo.MandatoryTime = newWorkDataShiftEntityCacheInformation.MandatoryTimeForTransition;
                        newWorkDataShiftDayRelatedInfo.HourlyIncreaseAndDecrease = newWorkDataShiftEntityCacheInformation.HourlyIncreaseAndDecreaseForTransition;
                        newWorkDataShiftDayRelatedInfo.WithWarningHourlyIncreaseAndDecrease = newWorkDataShiftEntityCacheInformation.WithWarningHourlyIncreaseAndDecreaseForTransition;
                        break;
                }

            }
            #endregion

            // The returned list holds every entry created at the start, including any left
            // unchanged by the loop above. The pooled part lists themselves are not returned;
            // their records reach the caller only through the per-shift arrays.
            return newWorkDataShiftsDayRelatedInfo;
        }
    }
}
