/*
 * Converts calculation records into output DTOs: one errors-and-flags DTO per hourly employee, and
 * data-file DTOs built from three different source record types. The array mappers size their
 * result to the input length and fill each slot with the matching single-item mapper, so a null or
 * empty input gives an empty array, never null. The single-item mappers can return null, so the
 * arrays they fill may contain null entries. All methods are static and share no state.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region Using

    using System;
    using System.Linq;
    using global::Dalnoro.Data;
    using global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
    using global::Dalnoro.Business.Shared;
    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.Business.Shared.Dto;
    using global::Dalnoro.SharedConcepts.Dto;
    using global::Dalnoro.ServiceShared.Dto.Dalnoro;

    #endregion Using

    public partial class NewCalculationEngineComponent :NewBaseComponent
    {
        private static DtoNewCalculationErrorsAndFlags BuildErrorsAndFlags(
            NewCalculationHourlyEmployeeWorkData item)
        {
            var result = new DtoNewCalculationErrorsAndFlags();

            var generalErrors = item.GetEmployeeGeneralErrors();
            var dayErrors = item.GetEmployeeDayErrors();
            // Each collection is copied only when it is non-null and has items, so an empty list
            // leaves the DTO property at its default instead of setting an empty one.
            if ((generalErrors != null && generalErrors.Any()) ||
                (dayErrors != null && dayErrors.Any()))
            {
                if (generalErrors != null)
                    if (generalErrors.Any())
                        result.Errors = generalErrors;

                if (dayErrors != null)
                    if (dayErrors.Any())
                        result.NewCalculationDayErrorInfoes =
                            dayErrors.Select(ConvertDayErrorInfo).ToArray();
            }

            // Flags are checked outside the error block, so an employee with no errors can still
            // carry flags.
            var flags = item.GetEmployeeWorkFlags();
            if (flags != null)
                if (flags.Any())
                    result.Flags = flags;

            return result;
        }

        #region DtoConvert

        /// <summary>
        /// Copies every field one to one, including RootId and AttachmnetFuture; a null record
        /// gives a null DTO.
        /// </summary>
        static DtoNewCalculationDataFile MapHozourDataFile(HozourDataFileInfo item)
        {
            if (item == null)
                return null;

            var result = new DtoNewCalculationDataFile();

            result.DataFile = item.DataFile;
            result.Id = item.Id;
            result.ParentId = item.ParentId;
            result.Description = item.Description;
            result.AttachmnetFuture = item.AttachmnetFuture;
            result.RootId = item.RootId;
            result.FileTypeId = item.FileTypeId;

            return result;
        }

        private static DtoNewCalculationDataFile MapCalculationDataFile(
            NewCalculationDataFileInfo item)
        {
            // ID-only entries produce no DTO and come back as null.
            if (item.Type == IDHelperClasses.IDOnlyDataFileInfoType)
                return null;

            var result = new DtoNewCalculationDataFile();

            result.DataFile = item.DataFile;
            result.Id = item.Id;
            result.ParentId = item.ParentId;
            result.Description = item.Description;
            // Unlike the other mappers, AttachmnetFuture holds the record's Type cast to short,
            // not a copied field.
            result.AttachmnetFuture = (short)item.Type;
            result.RootId = item.RootId;
            result.FileTypeId = item.FileTypeId;

            return result;
        }

        private static DtoNewCalculationDataFile[] MapCalculationDataFiles
            (NewCalculationDataFileInfo[] items)
        {
            var dtoNewCalculationDataFiles = new DtoNewCalculationDataFile[0];

            if (items != null)
            {
                if (items.Any())
                {
                    // The array length always equals the input length; for example, three inputs
                    // with one ID-only entry give three slots with a null in that entry's slot.
                    dtoNewCalculationDataFiles = new DtoNewCalculationDataFile[items.Count()];
                    for (int i = 0; i < items.Count(); i += 1)
                    {
                        dtoNewCalculationDataFiles[i] = MapCalculationDataFile(items[i]);
                    }
                }
            }

            return dtoNewCalculationDataFiles;
        }

        private static DtoNewCalculationDataFile MapWorkDataFile(NewWorkDataDataFileInfo item)
        {
            if (item == null)
                return null;

            var result = new DtoNewCalculationDataFile();

            result.DataFile = item.DataFile;
            result.Id = item.Id;
            result.ParentId = item.ParentId;
            result.Description = item.Description;
            result.AttachmnetFuture = item.AttachmnetFuture;
            // RootId is taken from the file's own Id, whereas the other mappers copy a separate
            // RootId field.
            result.RootId = item.Id;
            result.FileTypeId = item.FileTypeId;

            return result;
        }

        static DtoNewCalculationDataFile[] MapWorkDataFiles(NewWorkDataDataFileInfo[] items)
        {
            var dtoNewCalculationDataFiles = new DtoNewCalculationDataFile[0];

            if (items != null)
            {
                if (items.Any())
                {
                    // Null entries in the input stay null in the output, because MapWorkDataFile
                    // returns null for them.
                    dtoNewCalculationDataFiles = new DtoNewCalculationDataFile[items.Count()];
                    for (int i = 0; i < items.Count(); i += 1)
                    {
                        dtoNewCalculationDataFiles[i] = MapWorkDataFile(items[i]);
                    }
                }
            }

            return dtoNewCalculationDataFiles;
        }
        #endregion
    }
}
