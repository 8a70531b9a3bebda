/*
 * Gives procedure code the Persian weekday number of its current day. It does this only for a day
 * index inside the work-data array whose calculation has finished or been reset, and otherwise
 * yields 0.
 */
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        public bool IsIndexValid(int dayIndex)
        {
            // The bounds test must run first, because && stops the flag lookups from reading an
            // index outside the array.
            return dayIndex >= 0 && dayIndex < employeeWorkData.Length &&
                (ShiftCalculationServiceMethods.GetEmployeeWorkDayData(employeeWorkData, dayIndex).CalculationProcessFlags.HasFlag(
                    DalnoroDefinitions.CalculationProcessFlags.Calculated) ||
                ShiftCalculationServiceMethods.GetEmployeeWorkDayData(employeeWorkData, dayIndex).CalculationProcessFlags.HasFlag(
                    DalnoroDefinitions.CalculationProcessFlags.ResetCalculated)) == true;
        }

        private byte CalculateDayStatus(int dayIndex)
        {
            if (IsIndexValid(dayIndex))
            {
                var calculationDayRelatedData = ShiftCalculationServiceMethods.GetEmployeeWorkDayData(employeeWorkData, dayIndex);
                var date = calculationDayRelatedData.Day;
                // The stored day is cast to PersianDateTime, so the Persian weekday, not the
                // Gregorian one, is what gets turned into a number.
                return ToWeekDayNumber(((PersianDateTime)date).PersianDayOfWeek);
            }
            return 0;
        }

        public byte A_Shanb_No()
        {
            return CalculateDayStatus(this.W_DayIndex);
        }
    }
}
