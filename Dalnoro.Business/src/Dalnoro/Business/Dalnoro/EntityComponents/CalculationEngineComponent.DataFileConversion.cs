/*
 * Converts calculation inputs from several source shapes into the calculation engine's DTOs.
 * Employee and hourly work data become an errors-and-flags DTO. Four data-file representations
 * become DtoCalculationDataFile: each single converter creates an instance through a helper and
 * fills seven fields with Fill calls. The array converters map element by element through the
 * matching single converter. Every method is private static and shares no state.
 */
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// The result is created before any check, so an item with no errors, no day errors and no
        /// flags is returned with nothing filled in. Each collection is copied only when it is
        /// non-empty.
        /// </summary>
        private static DtoCalculationErrorsAndFlags BuildEmployeeErrorsAndFlags(CalculationEmployeeWorkData item)
        {
            var result = DtoCalculationErrorsAndFlagsHelper.CreateInstance();
            var proError = item.PowerOperationResulteStatus();
            var proBugs = item.DayErrors();

            if (proError.IsCollectionNotNullOrEmpty() || proBugs.IsCollectionNotNullOrEmpty())
            {
                if (proError.IsCollectionNotNullOrEmpty())
                {
                    result.FillPowerOperationResulteStatus(proError);
                }

                if (proBugs.IsCollectionNotNullOrEmpty())
                {
                    // Each day error is projected into a new DtoCalculationDayErrorInfo that
                    // carries only its Day and status. For example, errors on days 3 and 5 give a
                    // two-element array in the same order.
                    result.FillDayErrors(proBugs.Select(x => new DtoCalculationDayErrorInfo()
                    {
                        Day = x.Day,
                        PowerOperationResulteStatus = x.PowerOperationResulteStatus
                    }).ToArray());
                }
            }
            // Flags are handled outside the error branch, so an item with flags but no errors
            // still returns its flags.
            var pFlages = item.PowerCalculationProcessFlags();
            if (pFlages.IsCollectionNotNullOrEmpty())
            {
                result.FillPowerCalculationProcessFlags(pFlages);
            }
            return result;
        }

        /// <summary>
        /// Performs the same field-for-field mapping as BuildEmployeeErrorsAndFlags on hourly work
        /// data, so both kinds of work data yield DTOs of one shape.
        /// </summary>
        private static DtoCalculationErrorsAndFlags BuildHourlyErrorsAndFlags(CalculationHourlyEmployeeWorkData item)
        {
            var result = DtoCalculationErrorsAndFlagsHelper.CreateInstance();
            var proError = item.PowerOperationResulteStatus();
            var proBugs = item.DayErrors();

            if (proError.IsCollectionNotNullOrEmpty() || proBugs.IsCollectionNotNullOrEmpty())
            {
                if (proError.IsCollectionNotNullOrEmpty())
                {
                    result.FillPowerOperationResulteStatus(proError);
                }

                if (proBugs.IsCollectionNotNullOrEmpty())
                {
                    result.FillDayErrors(proBugs.Select(x => new DtoCalculationDayErrorInfo()
                    {
                        Day = x.Day,
                        PowerOperationResulteStatus = x.PowerOperationResulteStatus
                    }).ToArray());
                }
            }
            var pFlages = item.PowerCalculationProcessFlags();
            if (pFlages.IsCollectionNotNullOrEmpty())
            {
                result.FillPowerCalculationProcessFlags(pFlages);
            }
            return result;
        }

        /// <summary>
        /// A null input gives null rather than an empty DTO. The threshold and unit ids go through
        /// ToDto before filling, while the other five values are passed through as the accessors
        /// return them.
        /// </summary>
        private static DtoCalculationDataFile ToCalculationDataFileFromHozour(Business.Shared.Dto.HozourDataFileInfo dataFile)
        {
            if (dataFile == null)
                return (null);
            var result = DtoCalculationDataFileHelper.CreateInstance();
            result.FillPowerDispatchingOrder(dataFile.PowerDispatchingOrder());
            result.FillPowerIsPersonal(dataFile.PowerIsPersonal());
            result.FillPowerMasterLevelMeasureThresholdId(dataFile.PowerMasterLevelMeasureThresholdId().ToDto());
            result.FillPowerNumber(dataFile.PowerNumber());
            result.FillPowerOrganizationalPositionId(dataFile.PowerOrganizationalPositionId());
            result.FillPowerOrganizationalUnitId(dataFile.PowerOrganizationalUnitId().ToDto());
            result.FillPowerPostGradeId(dataFile.PowerPostGradeId());
            return (result);
        }

        /// <summary>
        /// Reads the same seven fields from DataFile properties. As in the Hozour conversion, only
        /// the threshold and unit ids go through ToDto.
        /// </summary>
        private static DtoCalculationDataFile ToCalculationDataFileFromDataFile(DataFile dataFile)
        {
            if (dataFile == null)
                return (null);
            var result = DtoCalculationDataFileHelper.CreateInstance();
            result.FillPowerDispatchingOrder(dataFile.DispatchingOrder);
            result.FillPowerIsPersonal(dataFile.IsPersonal);
            result.FillPowerMasterLevelMeasureThresholdId(dataFile.MasterLevelMeasureThresholdId.ToDto());
            result.FillPowerNumber(dataFile.Number);
            result.FillPowerOrganizationalPositionId(dataFile.OrganizationalPositionId);
            result.FillPowerOrganizationalUnitId(dataFile.OrganizationalUnitId.ToDto());
            result.FillPowerPostGradeId(dataFile.PostGradeId);
            return (result);
        }

        /// <summary>
        /// The accessors here feed the Fill calls without any ToDto step. Only the position id and
        /// the post grade are reshaped.
        /// </summary>
        private static DtoCalculationDataFile ToCalculationDataFileFromInfo(CalculationDataFileInfo dataFile)
        {
            if (dataFile == null)
                return (null);
            var result = DtoCalculationDataFileHelper.CreateInstance();
            result.FillPowerDispatchingOrder(dataFile.PowerDispatchingOrder());
            result.FillPowerIsPersonal(dataFile.PowerIsPersonal());
            result.FillPowerMasterLevelMeasureThresholdId(dataFile.PowerMasterLevelMeasureThresholdId());
            result.FillPowerNumber(dataFile.PowerNumber());
            // The position id is narrowed to short by an explicit cast, so the source value is
            // expected to fit that range.
            result.FillPowerOrganizationalPositionId((short)dataFile.PowerOrganizationalPositionId());
            result.FillPowerOrganizationalUnitId(dataFile.PowerOrganizationalUnitId());
            var tmp = dataFile.PowerPostGradeId();
            // The nullable post grade is rebuilt as int?, so null stays null and a value such as 4
            // becomes (int?)4.
            result.FillPowerPostGradeId(tmp.HasValue ? (int?)tmp.Value : null);
            return (result);
        }

        /// <summary>
        /// A null or empty input yields null, not an empty array. Otherwise the output has the same
        /// length and order as the input, and a null element maps to a null slot because the single
        /// converter returns null for it.
        /// </summary>
        private static DtoCalculationDataFile[] ToCalculationDataFileArrayFromInfo(CalculationDataFileInfo[] dataFile)
        {
            DtoCalculationDataFile[] result = null;
            if (dataFile.IsCollectionNotNullOrEmpty())
            {
                result = new DtoCalculationDataFile[dataFile.Length];
                for (int i = 0; i < dataFile.Length; i++)
                {
                    result[i] = ToCalculationDataFileFromInfo(dataFile[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the WorkDataDataFileInfo properties directly into the Fill calls, without any
        /// ToDto or cast.
        /// </summary>
        private static DtoCalculationDataFile ToCalculationDataFileFromWorkData(global::Dalnoro.Business.Dalnoro.Dto.WorkDataDataFileInfo dataFile)
        {
            if (dataFile == null)
                return (null);
            var result = DtoCalculationDataFileHelper.CreateInstance();
            result.FillPowerDispatchingOrder(dataFile.DispatchingOrder);
            result.FillPowerIsPersonal(dataFile.IsPersonal);
            result.FillPowerMasterLevelMeasureThresholdId(dataFile.MasterLevelMeasureThresholdId);
            result.FillPowerNumber(dataFile.Number);
            result.FillPowerOrganizationalPositionId(dataFile.OrganizationalPositionId);
            result.FillPowerOrganizationalUnitId(dataFile.OrganizationalUnitId);
            result.FillPowerPostGradeId(dataFile.PostGradeId);
            return (result);
        }

        /// <summary>
        /// Follows the same contract as the CalculationDataFileInfo array converter: null or empty
        /// input gives null, and elements map one to one by index.
        /// </summary>
        private static DtoCalculationDataFile[] ToCalculationDataFileArrayFromWorkData(global::Dalnoro.Business.Dalnoro.Dto.WorkDataDataFileInfo[] dataFile)
        {
            DtoCalculationDataFile[] result = null;
            if (dataFile.IsCollectionNotNullOrEmpty())
            {
                result = new DtoCalculationDataFile[dataFile.Length];
                for (int i = 0; i < dataFile.Length; i++)
                {
                    result[i] = ToCalculationDataFileFromWorkData(dataFile[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same contract for DataFile arrays: null or empty input gives null, and a
        /// null element stays null at its index.
        /// </summary>
        private static DtoCalculationDataFile[] ToCalculationDataFileArrayFromDataFile(DataFile[] dataFile)
        {
            DtoCalculationDataFile[] result = null;
            if (dataFile.IsCollectionNotNullOrEmpty())
            {
                result = new DtoCalculationDataFile[dataFile.Length];
                for (int i = 0; i < dataFile.Length; i++)
                {
                    result[i] = ToCalculationDataFileFromDataFile(dataFile[i]);
                }
            }
            return result;
        }
    }
}
