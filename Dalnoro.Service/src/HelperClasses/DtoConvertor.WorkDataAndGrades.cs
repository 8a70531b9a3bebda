/*
 * Converts work-day, shift-part, rest-part, grade and report-subtitle records between the New*
 * entity types and their Dto* counterparts, using static methods on a partial converter class.
 * Each list mapper creates an empty result list first and returns it as is when
 * IsCollectionNullOrEmpty reports the input as empty. Otherwise it skips null elements and copies
 * fields into a fresh object, so the list overloads never return null. Each single-item overload
 * returns null for null input. For other input it wraps the item in a one-element list and reuses
 * the list mapper, so field copying lives in one place per type pair. The day mapper calls the
 * shift-part and rest-part mappers to fill its two nested lists.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// Builds one day DTO per non-null entity by copying every scalar field by hand, keeping
        /// input order. For example, an input of [a, null, b] yields two DTOs, for a and b. A new
        /// field on either type needs a matching line here, or it silently stays at its default in
        /// the DTO.
        /// </summary>
        public static List<DtoWorkDataShiftDayRelatedInfo> MapWorkDataDayInfoToDtoWorkDataDayInfo(List<NewWorkDataShiftDayRelatedInfo> entities)
        {
            var result = new List<DtoWorkDataShiftDayRelatedInfo>();
            // Returning the freshly created list instead of null lets callers enumerate the result
            // without a null check.
            if (entities.IsCollectionNullOrEmpty())
                return result;

            foreach (var entity in entities)
            {
                // Null entries are dropped rather than mapped, so the output can be shorter than
                // the input.
                if (entity != null)
                {
                    var workData = new DtoWorkDataShiftDayRelatedInfo();
                    workData.ID = entity.ID;
                    workData.ShiftPlusDayCode = entity.ShiftPlusDayCode;
                    workData.DayTakingOverShiftPersonelID = entity.DayTakingOverShiftPersonelID;
                    workData.Date = entity.Date;
                    workData.IsDayApproved = entity.IsDayApproved;
                    workData.DayStatus = entity.DayStatus;
                    workData.PersonelRewardState = entity.PersonelRewardState;
                    workData.MissionDescription = entity.MissionDescription;
                    workData.OverTimeDescription = entity.OverTimeDescription;
                    workData.GardeshMaDuration = entity.GardeshMaDuration;
                    workData.GardeshNaDuration = entity.GardeshNaDuration;
                    workData.GardeshMaBaTaDaduDuration = entity.GardeshMaBaTaDaduDuration;
                    workData.GardeshNaBaTaDaduDuration = entity.GardeshNaBaTaDaduDuration;
                    workData.TaDaGardeshMaDuration = entity.TaDaGardeshMaDuration;
                    workData.TaDaGardeshNaDuration = entity.TaDaGardeshNaDuration;
                    workData.LimitationDurationHourly = entity.LimitationDurationHourly;
                    workData.LimitationDurationDaily = entity.LimitationDurationDaily;
                    workData.LimitationDeservedDurationDaily = entity.LimitationDeservedDurationDaily;
                    workData.DeservedShiftCount = entity.DeservedShiftCount;
                    workData.DeservedDayAlertCount = entity.DeservedDayAlertCount;
                    workData.DeservedNightAlertCount = entity.DeservedNightAlertCount;
                    workData.DeservedMaTatilCount = entity.DeservedMaTatilCount;
                    workData.DeservedNaTatilCount = entity.DeservedNaTatilCount;
                    workData.IsPaidShift = entity.IsPaidShift;
                    // The nested shift-part list is assigned only when the source has items;
                    // otherwise the property keeps whatever the DTO type initialises it to. ToList
                    // copies the sequence into a List because the part mapper's parameter is a
                    // List.
                    if (entity.NewWorkDataShiftPartList.IsCollectionNotNullOrEmpty())
                        workData.WorkDataShiftPartByDayList = MapWorkDataShiftPartToDtoWorkDataShiftPart(entity.NewWorkDataShiftPartList.ToList());
                    // Same rule as the shift-part list: rest parts are mapped only when present,
                    // and the property is left untouched otherwise.
                    if (entity.NewWorkDataShiftRestPartList.IsCollectionNotNullOrEmpty())
                        workData.WorkDataShiftRestPartByDayList = MapWorkDataShiftRestPartToDtoWorkDataShiftRestPart(entity.NewWorkDataShiftRestPartList.ToList());
                    result.Add(workData);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the nine fields of each non-null shift-part entity, including its Miladi start
        /// and end dates and its links back to the day and the shift part, into a new DTO.
        /// </summary>
        public static List<DtoWorkDataShiftPartDayRelatedInfo> MapWorkDataShiftPartToDtoWorkDataShiftPart(List<NewWorkDataShiftPartDayRelatedInfo> entities)
        {
            var result = new List<DtoWorkDataShiftPartDayRelatedInfo>();
            if (entities.IsCollectionNullOrEmpty())
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var workDataPart = entity;
                    result.Add(new DtoWorkDataShiftPartDayRelatedInfo
                    {
                        ID = workDataPart.ID,
                        StartDateMiladi = workDataPart.StartDateMiladi,
                        EndDateMiladi = workDataPart.EndDateMiladi,
                        MasuliyatID = workDataPart.MasuliyatID,
                        ShiftCode = workDataPart.ShiftCode,
                        ShiftDayCode = workDataPart.ShiftDayCode,
                        WorkDataDayID = workDataPart.WorkDataDayID,
                        Title = workDataPart.Title,
                        WorkDataShiftPartID = workDataPart.WorkDataShiftPartID
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Rest-part DTOs carry only identifiers: the row ID plus the IDs linking it to the rest
        /// part, the day and the day's Masuliyat record.
        /// </summary>
        public static List<DtoWorkDataShiftRestPartDayRelatedInfo> MapWorkDataShiftRestPartToDtoWorkDataShiftRestPart(List<NewWorkDataShiftRestPartDayRelatedInfo> entities)
        {
            var result = new List<DtoWorkDataShiftRestPartDayRelatedInfo>();
            if (entities.IsCollectionNullOrEmpty())
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    var workDataRestPart = entity;
                    result.Add(new DtoWorkDataShiftRestPartDayRelatedInfo
                    {
                        ID = workDataRestPart.ID,
                        WorkDataShiftRestPartID = workDataRestPart.WorkDataShiftRestPartID,
                        WorkDataDayID = workDataRestPart.WorkDataDayID,
                        WorkDataDayMasuliyatID = workDataRestPart.WorkDataDayMasuliyatID
                    });
                }
            }
            return result;
        }
        /// <summary>
        /// Only ID, SortName and ExpertOrder are copied, so any other grade data is not carried
        /// into the DTO.
        /// </summary>
        public static List<DtoGrade> MapGradeToDtoGrade(List<NewGrade> entities)
        {
            var result = new List<DtoGrade>();
            if (entities.IsCollectionNullOrEmpty())
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new DtoGrade
                   {
                       ID = entity.ID,
                       SortName = entity.SortName,
                       ExpertOrder = entity.ExpertOrder
                   });
                }
            }
            return result;
        }
        /// <summary>
        /// A null argument returns null here, unlike the list overload, which returns an empty
        /// list. For a non-null grade the one-element list maps to exactly one DTO, and
        /// FirstOrDefault returns it.
        /// </summary>
        public static DtoGrade MapGradeToDtoGrade(NewGrade entity)
        {
            if (entity == null)
                return null;

            var newGrades = new List<NewGrade>();
            newGrades.Add(entity);
            return MapGradeToDtoGrade(newGrades).FirstOrDefault();
        }

        /// <summary>
        /// Mirrors the entity-to-DTO grade mapping with the same three fields, so a grade converted
        /// to a DTO and back keeps its ID, SortName and ExpertOrder.
        /// </summary>
        public static List<NewGrade> MapDtoGradeToGrade(List<DtoGrade> entities)
        {
            var result = new List<NewGrade>();
            if (entities.IsCollectionNullOrEmpty())
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new NewGrade
                    {
                        ExpertOrder = entity.ExpertOrder,
                        ID = entity.ID,
                        SortName = entity.SortName,
                    });
                }
            }
            return result;
        }
        /// <summary>
        /// Reuses the list overload through a one-element list. Null input gives null, and
        /// otherwise the single mapped entity is returned.
        /// </summary>
        public static NewGrade MapDtoGradeToGrade(DtoGrade entity)
        {
            if (entity == null)
                return null;

            var dtoGrade = new List<DtoGrade>();
            dtoGrade.Add(entity);
            return MapDtoGradeToGrade(dtoGrade).FirstOrDefault();
        }

        /// <summary>
        /// Copies ID, Title and Order for each non-null subtitle entity. Because the result keeps
        /// input order, any sorting by Order must be done by the caller.
        /// </summary>
        public static List<DtoReportSubtitle> MapReportSubtitleToDtoReportSubtitle(List<NewReportSubtitle> entities)
        {
            var result = new List<DtoReportSubtitle>();
            if (entities.IsCollectionNullOrEmpty())
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new DtoReportSubtitle
                    {
                        ID = entity.ID,
                        Title = entity.Title,
                        Order = entity.Order
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Single-subtitle wrapper over the list mapper. It returns null for null input and
        /// otherwise returns the one mapped DTO.
        /// </summary>
        public static DtoReportSubtitle MapReportSubtitleToDtoReportSubtitle(NewReportSubtitle entity)
        {
            if (entity == null)
                return null;

            var newReports = new List<NewReportSubtitle>();
            newReports.Add(entity);
            return MapReportSubtitleToDtoReportSubtitle(newReports).FirstOrDefault();
        }

        /// <summary>
        /// Reverse of the subtitle mapping over the same three fields, so ID, Title and Order
        /// round-trip unchanged.
        /// </summary>
        public static List<NewReportSubtitle> MapDtoReportSubtitleToReportSubtitle(List<DtoReportSubtitle> entities)
        {
            var result = new List<NewReportSubtitle>();
            if (entities.IsCollectionNullOrEmpty())
                return result;

            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    result.Add(new NewReportSubtitle
                    {
                        ID = entity.ID,
                        Title = entity.Title,
                        Order = entity.Order
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Wraps a single DTO in a list and maps it back to an entity. A null DTO yields null
        /// rather than an empty entity.
        /// </summary>
        public static NewReportSubtitle MapDtoReportSubtitleToReportSubtitle(DtoReportSubtitle entity)
        {
            if (entity == null)
                return null;

            var dtoReports = new List<DtoReportSubtitle>();
            dtoReports.Add(entity);
            return MapDtoReportSubtitleToReportSubtitle(dtoReports).FirstOrDefault();
        }

    }
}
