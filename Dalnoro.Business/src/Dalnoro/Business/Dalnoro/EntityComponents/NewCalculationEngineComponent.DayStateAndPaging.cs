/*
 * Turns per-day calculation data into a single day state, and builds the hourly-list record for
 * one employee and date. The two GetCalculationDayState overloads share one pattern: they start
 * from FlawlessUntilDate and replace it only when a flag or absent state on the day applies.
 * CreateHourlyList reads three calculation data files. It takes the date, shift and estimated
 * minutes from the first file, and sets the certification type by comparing the manage types of
 * the second and third files.
 */
using System.Linq;
using System.Data.Common;
using System.Transactions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System.Dynamic;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        #region General Methods
        /// <summary>
        /// Order matters: the DayHasError flag wins over any absent state, and an absent state wins
        /// over RequireCalculation. When DayAbsentState is null the day is left as
        /// FlawlessUntilDate, whatever its flags say.
        /// </summary>
        private static CalculationDayState GetCalculationDayState(NewCalculationDayRelatedDataInInterval day)
        {
            CalculationDayState calculationDayState = CalculationDayState.FlawlessUntilDate;
            if (day.DayAbsentState != null)
            {
                if (day.CalculationProcessFlags.HasFlag(CalculationProcessFlags.DayHasError))
                {
                    calculationDayState = CalculationDayState.CalculationError;
                }
                else if (day.DayAbsentState.DayAbsentState != CalculationDayAbsentStateEnumeration.None)
                {
                    // The cast goes through int, so an absent-state value maps to the
                    // CalculationDayState member with the same underlying number. The two
                    // enumerations must keep their numbers aligned.
                    calculationDayState = (CalculationDayState)(int)day.DayAbsentState.DayAbsentState;
                }
                else if (day.CalculationProcessFlags.HasFlag(CalculationProcessFlags.RequireCalculation))
                {
                    calculationDayState = CalculationDayState.OutOfCalculation;
                }
            }
            return calculationDayState;
        }

        /// <summary>
        /// Hourly days flagged WithOutData keep FlawlessUntilDate even if they also carry error
        /// flags. Otherwise HaveError is checked before RequireCalculation.
        /// </summary>
        private static CalculationDayState GetCalculationDayState(NewCalculationHourlyDayRelatedDataInInterval day)
        {
            CalculationDayState calculationDayState = CalculationDayState.FlawlessUntilDate;
            if (!day.CalculationProcessFlags.HasFlag(CalculationProcessFlags.WithOutData))
            {
                if (day.CalculationProcessFlags.HasFlag(CalculationProcessFlags.HaveError))
                {
                    calculationDayState = CalculationDayState.CalculationError;
                }
                else if (day.CalculationProcessFlags.HasFlag(CalculationProcessFlags.RequireCalculation))
                {
                    calculationDayState = CalculationDayState.OutOfCalculation;
                }
            }
            return calculationDayState;
        }


        private static DtoNewCalculationHourlyList CreateHourlyList(long employeeId, NewCalculationDataFileInfo hourlyCalculationDataFile, NewCalculationDataFileInfo hourlyDayCalculationDataFile, NewCalculationDataFileInfo adjustmentDayDataFile)
        {
            // The estimated minutes are read only when IEShiftDutyMinute has a value, and a null
            // estimate becomes 0. For example, a null duty minute with an estimate of 480 still
            // gives 0.
            int ieEstimatedWorkingMinute = 0;
            if (hourlyCalculationDataFile.IEShiftDutyMinute != null)
            {
                ieEstimatedWorkingMinute = hourlyCalculationDataFile.IEEstimatedWorkingMinute ?? 0;
            }
            // ApplyOnLaw is chosen only when the hourly day and the adjustment day have opposite
            // manage types, First/Second in either order. Equal types, or any other value, leave
            // NoChange. For example, First with First gives NoChange, while Second with First
            // gives ApplyOnLaw.
            HourlyCertificationTimeEnumeration hourlyCertificationType = HourlyCertificationTimeEnumeration.NoChange;
            if (hourlyDayCalculationDataFile.IeManageType == HourlyReportManageTypeEnumeration.First)
            {
                if (adjustmentDayDataFile.IeManageType == HourlyReportManageTypeEnumeration.Second)
                {
                    hourlyCertificationType = HourlyCertificationTimeEnumeration.ApplyOnLaw;
                }
            }

            if (hourlyDayCalculationDataFile.IeManageType == HourlyReportManageTypeEnumeration.Second)
            {
                if (adjustmentDayDataFile.IeManageType == HourlyReportManageTypeEnumeration.First)
                {
                    hourlyCertificationType = HourlyCertificationTimeEnumeration.ApplyOnLaw;
                }
            }
            // The result carries the mapped hourly-day and adjustment-day files alongside the
            // derived values. This lets consumers see both inputs behind the certification
            // decision.
            DtoNewCalculationHourlyList result = new DtoNewCalculationHourlyList();
            result.EmployeeId = employeeId;
            result.Date = hourlyCalculationDataFile.Date;
            result.ShiftId = (int)hourlyCalculationDataFile.ShiftId;
            result.IeEstimatedWorkingMinute = ieEstimatedWorkingMinute;
            result.HourlyDayDataFile = MapCalculationDataFile(hourlyDayCalculationDataFile);
            result.AdjustmentDayDataFile = MapCalculationDataFile(adjustmentDayDataFile);
            result.HourlyCertificationTime = hourlyCertificationType;


            return result;
        }

        #endregion

        #region Calculation Mechanism

        private static void ApplyEmployeePaging(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> filter, bool checkSuccessful, PersianDateTime startDate,
            PersianDateTime endDate)
        {

        }
        #endregion
    }
}
