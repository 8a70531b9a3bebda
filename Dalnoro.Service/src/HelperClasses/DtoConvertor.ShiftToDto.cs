/*
 * Converts NewShift entities into DtoShift objects by copying each scalar field by hand and
 * handing the nested part, rest-part and overtime collections to sibling mapping methods of this
 * partial class. The single-entity overload wraps its argument in a one-element list and reuses
 * the list overload, so both paths share one copy routine.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// Always returns a new list, never null. Null elements are skipped rather than mapped, so
        /// the output can be shorter than the input while keeping its order: for example, [a, null,
        /// b] yields two DTOs.
        /// </summary>
        public static List<DtoShift> MapShiftToDtoShift(List<NewShift> entities)
        {
            var resultList = new List<DtoShift>();
            // When the extension reports the input null or empty, the empty list is returned
            // instead of null, so callers can iterate the result directly.
            if (entities.IsCollectionNullOrEmpty())
                return resultList;

            foreach (var shift in entities)
            {
                if (shift != null)
                {
                    var dtoShift = new DtoShift();
                    dtoShift.ShiftCode = shift.ShiftCode;
                    dtoShift.ShiftName = shift.ShiftName;
                    dtoShift.WorkingDayNo = shift.WorkingDayNo;
                    dtoShift.DayCount = shift.DayCount;
                    dtoShift.HozoorDay = shift.HozoorDay;
                    dtoShift.RestDays = shift.RestDays;
                    dtoShift.MissionDay = shift.MissionDay;
                    dtoShift.LeaveDay = shift.LeaveDay;
                    dtoShift.TeadilDay = shift.TeadilDay;
                    dtoShift.KarKardDay = shift.KarKardDay;
                    dtoShift.KarkardTatilMazaya = shift.KarkardTatilMazaya;
                    dtoShift.KarKardNobatKariMazaya = shift.KarKardNobatKariMazaya;
                    dtoShift.KarKardBedoonHozoor = shift.KarKardBedoonHozoor;
                    dtoShift.MaxFerqStart = shift.MaxFerqStart;
                    dtoShift.MaxFerqEnd = shift.MaxFerqEnd;
                    dtoShift.MaxFerqLeaveWork = shift.MaxFerqLeaveWork;
                    dtoShift.MaxFerqBackWork = shift.MaxFerqBackWork;
                    dtoShift.MaxMostahaghKasrKar = shift.MaxMostahaghKasrKar;
                    dtoShift.MaxMamuriat = shift.MaxMamuriat;
                    dtoShift.MaxMorkhasi = shift.MaxMorkhasi;
                    dtoShift.WorkingHour = shift.WorkingHour;
                    dtoShift.JoziatAzKarInShift = shift.JoziatAzKarInShift;
                    dtoShift.NobatKariDelay = shift.NobatKariDelay;
                    dtoShift.EzafeKariDelay = shift.EzafeKariDelay;
                    dtoShift.MissionDelay = shift.MissionDelay;
                    dtoShift.BedoonMojavezDelay = shift.BedoonMojavezDelay;
                    dtoShift.BalayGarfteNaKardehKarkard = shift.BalayGarfteNaKardehKarkard;
                    dtoShift.ZeroGarfteNaKardehSazmani = shift.ZeroGarfteNaKardehSazmani;

                    // Each nested collection is mapped only when it has items; otherwise the DTO
                    // property keeps whatever value DtoShift gives it on construction.
                    if (shift.ShiftParts.IsCollectionNotNullOrEmpty())
                    {
                        dtoShift.ShiftParts = DtoConvertor.MapShiftPartToDtoShiftPart(shift.ShiftParts);
                    }
                    if (shift.ShiftRestParts.IsCollectionNotNullOrEmpty())
                    {
                        dtoShift.ShiftRestParts = DtoConvertor.MapShiftRestPartToDtoShiftRestPart(shift.ShiftRestParts);
                    }
                    if (shift.ShiftOverTimes.IsCollectionNotNullOrEmpty())
                    {
                        dtoShift.ShiftOverTimes = DtoConvertor.MapShiftOverTimeToDtoShiftOverTime(shift.ShiftOverTimes);
                    }

                    resultList.Add(dtoShift);
                }
            }
            return resultList;
        }
        /// <summary>
        /// A null entity gives null. A non-null entity passes through the list overload, which
        /// yields exactly one DTO for a one-element list with no nulls.
        /// </summary>
        public static DtoShift MapShiftToDtoShift(NewShift entity)
        {
            if (entity == null)
                return null;

            var list = new List<NewShift> { entity };

            // FirstOrDefault takes that single mapped DTO from the list overload's result.
            return MapShiftToDtoShift(list).FirstOrDefault();
        }
    }
}
