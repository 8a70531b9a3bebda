/*
 * Converts group summary, group cycle program and group shift records between data-layer entities
 * and service DTOs, in both directions. Each list conversion skips null elements and returns an
 * empty list, never null, for null or empty input. Each single-item conversion returns null for
 * null input; otherwise it wraps the item in a one-element list and takes the first result. The
 * single-item group summary forms go through AutoMapper, while the other conversions copy fields
 * by hand. Cycle conversions also move per-day shift values between the entity's numbered Sh
 * properties, found by reflection, and the DTO's ordered Shifts list.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared;
using System.ServiceModel;
using Dalnoro.Common;
using Singletons;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        #region GroupSummary

        /// <summary>
        /// Relies on an AutoMapper map registered for the list types; the one-element list is how
        /// the single entity reaches that map.
        /// </summary>
        public static DtoGroupSummaryInformation MapGroupSummaryToDtoGroupSummary(NewGroupSummaryInfo entity)
        {
            if (entity == null)
                return null;

            var lst = new List<NewGroupSummaryInfo>();
            lst.Add(entity);

            return Mapper.Map<List<NewGroupSummaryInfo>, List<DtoGroupSummaryInformation>>(lst).FirstOrDefault();
        }

        /// <summary>
        /// Only GroupId and GroupName, stored as GrName, are copied; any other DTO field is
        /// dropped, and AutoMapper is not involved.
        /// </summary>
        public static List<NewGroupSummaryInfo> MapDtoGroupSummaryToGroupSummary(List<DtoGroupSummaryInformation> entities)
        {
            var lstGroupSummary = new List<NewGroupSummaryInfo>();

            if (entities.IsCollectionNullOrEmpty())
                return lstGroupSummary;

            foreach (var item in entities)
            {
                if (item == null)
                {
                    continue;
                }

                var newGroupSummaryInfo = new NewGroupSummaryInfo();
                newGroupSummaryInfo.GroupId = item.GroupId;
                newGroupSummaryInfo.GrName = item.GroupName;

                lstGroupSummary.Add(newGroupSummaryInfo);
            }

            return lstGroupSummary;


        }

        /// <summary>
        /// This overload uses the registered AutoMapper list map, not the hand-written list
        /// overload above, so its result follows that map rather than the two fields copied there.
        /// </summary>
        public static NewGroupSummaryInfo MapDtoGroupSummaryToGroupSummary(DtoGroupSummaryInformation entity)
        {

            if (entity == null)
                return null;

            var lst = new List<DtoGroupSummaryInformation>();
            lst.Add(entity);

            return Mapper.Map<List<DtoGroupSummaryInformation>, List<NewGroupSummaryInfo>>(lst).FirstOrDefault();

        }


        #endregion

        #region GroupCycle

        public static List<DtoGroupCycleProgram> MapGroupCycleToDtoGroupCycle(List<NewGroupCycleProgram> entities)
        {
            var lstDto = new List<DtoGroupCycleProgram>();

            if (entities.IsCollectionNullOrEmpty())
                return lstDto;

            foreach (var item in entities)
            {
                if (item == null)
                {
                    continue;
                }

                var dtoGroupCycleProgram = new DtoGroupCycleProgram();
                dtoGroupCycleProgram.GroupId = item.GroupId;
                dtoGroupCycleProgram.Description = item.Description;
                dtoGroupCycleProgram.FrDate = item.FrDate;
                dtoGroupCycleProgram.MonSh = item.Monday;
                dtoGroupCycleProgram.TusSh = item.Tuesday;
                dtoGroupCycleProgram.WedSh = item.WednesDay;


                dtoGroupCycleProgram.Day00 = item.Day00;
                // Shifts is set to an empty list before the Day00 check, so a record without Day00
                // yields an empty list rather than null.
                dtoGroupCycleProgram.Shifts = new List<short>();
                if (dtoGroupCycleProgram.Day00.HasValue)
                {
                    var type = typeof(NewGroupCycleProgram);
                    var sup = item.Day00.Value;
                    // The start and step are read through EmbeddedDataReader, and Day00 is the
                    // inclusive upper bound; each pass reads the property named "Sh" plus the
                    // index, so list order follows ascending property number.
                    for (var i = EmbeddedDataReader.ReadInt32(2620); i <= sup; i += EmbeddedDataReader.ReadInt32(2628))
                    {
                        var property = type.GetProperty("Sh" + i);
                        // A property that does not exist yields null through the null-conditional,
                        // just like a stored null, and both reach the fault below.
                        var currentDaysShift = (short?)property?.GetValue(item, null);

                        // The fault ends the whole list conversion, so records already converted
                        // in this call are not returned; the message includes the record's FrDate.
                        if (!currentDaysShift.HasValue)
                            throw new FaultException<OperationResultStatus>(OperationResultStatus.InvalidData, string.Format(Properties.Resources.GroupCycleShiftIsMissing, item.FrDate));

                        dtoGroupCycleProgram.Shifts.Add(currentDaysShift.Value);
                    }
                }

                lstDto.Add(dtoGroupCycleProgram);
            }

            return lstDto;
        }

        public static DtoGroupCycleProgram MapGroupCycleToDtoGroupCycle(NewGroupCycleProgram entity)
        {
            if (entity == null)
                return null;

            var lst = new List<NewGroupCycleProgram>();
            lst.Add(entity);

            // A FaultException raised by the list conversion for a missing shift passes straight
            // through this wrapper.
            return MapGroupCycleToDtoGroupCycle(lst).FirstOrDefault();
        }

        public static List<NewGroupCycleProgram> MapDtoGroupCycleToGroupCycle(List<DtoGroupCycleProgram> entities)
        {
            var lstModel = new List<NewGroupCycleProgram>();

            if (entities.IsCollectionNullOrEmpty())
                return lstModel;

            foreach (var item in entities)
            {
                if (item == null)
                {
                    continue;
                }

                var newGroupCycleProgram = new NewGroupCycleProgram();
                newGroupCycleProgram.GroupId = item.GroupId;
                newGroupCycleProgram.FrDate = item.FrDate;
                newGroupCycleProgram.Description = item.Description;
                // WedSh is copied here, and the reverse mapping sets MonSh, TusSh and WedSh. A round
                // trip therefore carries WedSh back.
                newGroupCycleProgram.Monday = item.MonSh;
                newGroupCycleProgram.Tuesday = item.TusSh;
                newGroupCycleProgram.WednesDay = item.WedSh;

                // With null or empty Shifts, every Sh property keeps the value a new
                // NewGroupCycleProgram starts with.
                if (item.Shifts.IsCollectionNotNullOrEmpty())
                {
                    var type = typeof(NewGroupCycleProgram);
                    var sup = EmbeddedDataReader.ReadInt32(2644);
                    // The loop stops at whichever comes first, the bound read through
                    // EmbeddedDataReader or Shifts.Count; a short Shifts list therefore fills only
                    // the leading Sh properties, and entries past the bound are ignored.
                    for (var i = EmbeddedDataReader.ReadInt32(2632); i <= sup && i <= item.Shifts.Count; i += EmbeddedDataReader.ReadInt32(2640))
                    {
                        var property = type.GetProperty("Sh" + i);

                        // Unlike the forward conversion, which faults, a missing Sh property is
                        // skipped here without error.
                        if (property == null)
                            continue;

                        // The offset read through EmbeddedDataReader turns the property number
                        // into a position in Shifts; the Count check in the loop condition keeps
                        // that position within the list.
                        property.SetValue(newGroupCycleProgram, item.Shifts[i - EmbeddedDataReader.ReadInt32(2636)]);
                    }
                }

                lstModel.Add(newGroupCycleProgram);
            }

            return lstModel;
        }

        public static NewGroupCycleProgram MapDtoGroupCycleToGroupCycle(DtoGroupCycleProgram entity)
        {
            if (entity == null)
                return null;

            var lst = new List<DtoGroupCycleProgram>();
            lst.Add(entity);

            return MapDtoGroupCycleToGroupCycle(lst).FirstOrDefault();
        }

        #endregion

        #region GroupShift

        /// <summary>
        /// Copies ShiftId, Description and GroupId by hand; no other field reaches the DTO.
        /// </summary>
        public static List<DtoGrpShiftStandardFormat> MapGroupShiftToDtoGroupShift(List<NewGrpShiftStandardFormat> entities)
        {
            var lstDto = new List<DtoGrpShiftStandardFormat>();

            if (entities.IsCollectionNullOrEmpty())
                return lstDto;

            foreach (var item in entities)
            {
                if (item == null)
                {
                    continue;
                }

                var dtoGrpShiftStandardFormat = new DtoGrpShiftStandardFormat();
                dtoGrpShiftStandardFormat.ShiftId = item.ShiftId;
                dtoGrpShiftStandardFormat.Description = item.Description;
                dtoGrpShiftStandardFormat.GroupId = item.GroupId;

                lstDto.Add(dtoGrpShiftStandardFormat);
            }

            return lstDto;
        }

        /// <summary>
        /// Returns null for null input, otherwise the single converted DTO from the list
        /// conversion.
        /// </summary>
        public static DtoGrpShiftStandardFormat MapGroupShiftToDtoGroupShift(NewGrpShiftStandardFormat entity)
        {
            if (entity == null)
                return null;

            var lst = new List<NewGrpShiftStandardFormat>();
            lst.Add(entity);

            return MapGroupShiftToDtoGroupShift(lst).FirstOrDefault();
        }

        /// <summary>
        /// Copies the same three fields as the forward conversion, so a round trip keeps ShiftId,
        /// Description and GroupId.
        /// </summary>
        public static List<NewGrpShiftStandardFormat> MapDtoGroupShiftToGroupShift(List<DtoGrpShiftStandardFormat> entities)
        {
            var lstModel = new List<NewGrpShiftStandardFormat>();

            if (entities.IsCollectionNullOrEmpty())
                return lstModel;

            foreach (var item in entities)
            {
                if (item == null)
                {
                    continue;
                }

                var newGrpShiftStandardFormat = new NewGrpShiftStandardFormat();
                newGrpShiftStandardFormat.ShiftId = item.ShiftId;
                newGrpShiftStandardFormat.Description = item.Description;
                newGrpShiftStandardFormat.GroupId = item.GroupId;

                lstModel.Add(newGrpShiftStandardFormat);
            }

            return lstModel;
        }

        /// <summary>
        /// Returns null for null input, otherwise the single entity from the list conversion.
        /// </summary>
        public static NewGrpShiftStandardFormat MapDtoGroupShiftToGroupShift(DtoGrpShiftStandardFormat entity)
        {
            if (entity == null)
                return null;

            var lst = new List<DtoGrpShiftStandardFormat>();
            lst.Add(entity);

            return MapDtoGroupShiftToGroupShift(lst).FirstOrDefault();
        }

        #endregion

    }
}
