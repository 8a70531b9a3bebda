/*
 * Converts incoming shift DTOs into NewShift objects, and converts NewShift parts, rest parts,
 * overtimes and dependency flags back into DTOs. The list-based MapDtoShiftToShift does the real
 * work; the single-item overload wraps one shift in a list and reuses it. Each shift's child
 * collections are handed to conversion methods elsewhere in this partial class. The list
 * converters drop null elements instead of failing, so an output list can be shorter than its
 * input and positions need not line up. For a null or empty input they return an empty list, not
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// Builds one NewShift per non-null DtoShift, copying the identity, date, department,
        /// seventeen organization segment values and the permission and leave flags field by field.
        /// </summary>
        public static List<NewShift> MapDtoShiftToShift(List<DtoShift> entities)
        {
            var newShifts = new List<NewShift>();
            // Returns a new empty list rather than null, so callers can iterate the result without
            // a null check.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return newShifts;
            }
            foreach (var dtoShift in entities)
            {
                // Null entries are skipped silently. For example, an input of three shifts whose
                // second is null yields two NewShift objects, and the third input now sits at
                // index 1.
                if (dtoShift == null) continue;
                var newShift = new NewShift
                {
                    CHName = dtoShift.CHName,
                    CHNameVarId = dtoShift.CHNameId,
                    RankCode = dtoShift.RankCode,
                    RankCodeVarId = (int)dtoShift.CHName,
                    EmployeeId = dtoShift.EmployeeId,
                    ShiftDate = dtoShift.ShiftDate,
                    ChnSubDepId = dtoShift.ChnSubDepId,
                    OrganizationSegmentId1Value = dtoShift.OrganizationSegmentId1Value,
                    OrganizationSegmentId2Value = dtoShift.OrganizationSegmentId2Value,
                    OrganizationSegmentId3Value = dtoShift.OrganizationSegmentId3Value,
                    OrganizationSegmentId4Value = dtoShift.OrganizationSegmentId4Value,
                    OrganizationSegmentId5Value = dtoShift.OrganizationSegmentId5Value,
                    OrganizationSegmentId6Value = dtoShift.OrganizationSegmentId6Value,
                    OrganizationSegmentId7Value = dtoShift.OrganizationSegmentId7Value,
                    OrganizationSegmentId8Value = dtoShift.OrganizationSegmentId8Value,
                    OrganizationSegmentId9Value = dtoShift.OrganizationSegmentId9Value,
                    OrganizationSegmentId10Value = dtoShift.OrganizationSegmentId10Value,
                    OrganizationSegmentId11Value = dtoShift.OrganizationSegmentId11Value,
                    OrganizationSegmentId12Value = dtoShift.OrganizationSegmentId12Value,
                    OrganizationSegmentId13Value = dtoShift.OrganizationSegmentId13Value,
                    OrganizationSegmentId14Value = dtoShift.OrganizationSegmentId14Value,
                    OrganizationSegmentId15Value = dtoShift.OrganizationSegmentId15Value,
                    OrganizationSegmentId16Value = dtoShift.OrganizationSegmentId16Value,
                    OrganizationSegmentId17Value = dtoShift.OrganizationSegmentId17Value,
                    IsPreventDel = dtoShift.IsPreventDel,
                    IsStateModifiable = dtoShift.IsStateModifiable,
                    IsStateViewable = dtoShift.IsStateViewable,
                    IsSickLeave = dtoShift.IsSickLeave,
                    IsImperative = dtoShift.IsImperative
                };
                // Each child collection is converted only when it holds items. For a null or empty
                // source, the matching NewShift property is not assigned and keeps whatever value
                // NewShift gives it.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(dtoShift.ShiftParts))
                    newShift.ShiftParts = MapDtoShiftPartTOShiftPart(dtoShift.ShiftParts);
                if (CollectionHelper.IsCollectionNotNullOrEmpty(dtoShift.ShiftRestParts))
                    newShift.ShiftRestParts = MapDtoShiftRestPartTOShiftRestPart(dtoShift.ShiftRestParts);
                if (CollectionHelper.IsCollectionNotNullOrEmpty(dtoShift.ShiftOverTimes))
                    newShift.ShiftOverTimes = MapDtoShiftOverTimeTOShiftOverTime(dtoShift.ShiftOverTimes);
                newShifts.Add(newShift);
            }
            return newShifts;
        }

        /// <summary>
        /// Single-shift convenience overload. A null input returns null directly, while a non-null
        /// input goes through the list method so both paths apply the same copying rules.
        /// FirstOrDefault picks the one resulting shift.
        /// </summary>
        public static NewShift MapDtoShiftToShift(DtoShift entity)
        {
            if (entity == null) return null;
            var newShifts = new List<DtoShift> { entity };
            return MapDtoShiftToShift(newShifts).FirstOrDefault();
        }

        /// <summary>
        /// Converts a shift's dependency flags to their DTO form. A null input gives null back, and
        /// otherwise all nine flags are copied one to one.
        /// </summary>
        public static DtoShiftDependancy MapShiftDepToDtoShiftDep(NewShiftDependancy entity)
        {
            if (entity == null) return null;
            var dtoShiftDependancy = new DtoShiftDependancy
            {
                IsPreventDel = entity.IsPreventDel,
                IsSalAll = entity.IsSalAll,
                IsSalHour = entity.IsSalHour,
                IsSalLeave = entity.IsSalLeave,
                IsSalMiss = entity.IsSalMiss,
                IsSalOverTime = entity.IsSalOverTime,
                IsSalSickLeave = entity.IsSalSickLeave,
                IsSalStatus = entity.IsSalStatus,
                IsSickLeave = entity.IsSickLeave
            };
            return dtoShiftDependancy;
        }

        /// <summary>
        /// Converts shift parts to DTOs, copying department, entry and exit times, formula code and
        /// three salary flags. Null elements are dropped and a null or empty input yields an empty
        /// list.
        /// </summary>
        public static List<DtoShiftPart> MapShiftPartToDtoShiftPart(List<NewShiftPart> entities)
        {
            var dtoShiftParts = new List<DtoShiftPart>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtoShiftParts;
            foreach (var newShiftPart in entities)
            {
                if (newShiftPart == null) continue;
                var dtoShiftPart = new DtoShiftPart
                {
                    Department = newShiftPart.Department,
                    EntryTime = newShiftPart.EntryTime,
                    ExitTime = newShiftPart.ExitTime,
                    FormulaCode = newShiftPart.FormulaCode,
                    IsSalExit = newShiftPart.IsSalExit,
                    IsSalHour = newShiftPart.IsSalHour,
                    IsSalLeave = newShiftPart.IsSalLeave
                };
                dtoShiftParts.Add(dtoShiftPart);
            }
            return dtoShiftParts;
        }

        /// <summary>
        /// Converts rest parts to DTOs. Only five fields are copied: entry and exit times, formula
        /// code, IsSalExit and IsSalHour. Neither type carries a department or leave flag here,
        /// unlike the shift part conversion.
        /// </summary>
        public static List<DtoShiftRestPart> MapShiftRestPartToDtoShiftRestPart(List<NewShiftRestPart> entities)
        {
            var dtoShiftRestParts = new List<DtoShiftRestPart>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtoShiftRestParts;
            foreach (var newShiftRestPart in entities)
            {
                if (newShiftRestPart == null) continue;
                var dtoShiftRestPart = new DtoShiftRestPart
                {
                    EntryTime = newShiftRestPart.EntryTime,
                    ExitTime = newShiftRestPart.ExitTime,
                    FormulaCode = newShiftRestPart.FormulaCode,
                    IsSalExit = newShiftRestPart.IsSalExit,
                    IsSalHour = newShiftRestPart.IsSalHour
                };
                dtoShiftRestParts.Add(dtoShiftRestPart);
            }
            return dtoShiftRestParts;
        }

        /// <summary>
        /// Converts overtime entries to DTOs, copying times, formula code and three salary flags
        /// but no department. As with the other list converters, null elements are skipped and a
        /// null or empty input yields an empty list.
        /// </summary>
        public static List<DtoShiftOverTime> MapShiftOverTimeToDtoShiftOverTime(List<NewShiftOverTime> entities)
        {
            var dtoShiftOverTimes = new List<DtoShiftOverTime>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtoShiftOverTimes;
            foreach (var newShiftOverTime in entities)
            {
                if (newShiftOverTime == null) continue;
                var dtoShiftRestPart = new DtoShiftOverTime
                {
                    EntryTime = newShiftOverTime.EntryTime,
                    ExitTime = newShiftOverTime.ExitTime,
                    FormulaCode = newShiftOverTime.FormulaCode,
                    IsSalExit = newShiftOverTime.IsSalExit,
                    IsSalHour = newShiftOverTime.IsSalHour,
                    IsSalLeave = newShiftOverTime.IsSalLeave
                };
                dtoShiftOverTimes.Add(dtoShiftRestPart);
            }
            return dtoShiftOverTimes;
        }
    }
}
