/*
 * Exposes the current day's morning-shift values and the month's calendar data, both held in
 * employeeWorkData, as protected properties of the routine. The day properties all go through
 * CurrentDayData. When it is null, int getters return a value from EmbeddedBlobReader at a fixed
 * offset, bool getters return false, and setters drop the value. The month and calendar properties
 * dereference MonthData with no null check, so MonthData must be assigned before any of them is
 * touched. A few properties are derived instead of stored: one sums leave and certification
 * durations, and two add the normal and Ramezan day counts.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Maps to ShiftLunchTime of the current day's morning shift; the int day properties below
        /// repeat the same get-with-fallback and guarded-set shape.
        /// </summary>
        protected int LunchTimeInMorSh
        {
            get
            {
                // With no current day there is no shift record to read, so the getter returns what
                // EmbeddedBlobReader.ReadInt32At gives for offset 3364; each fallback property
                // passes its own distinct offset.
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3364);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.ShiftLunchTime;
            }
            set
            {
                // A write made while CurrentDayData is null is discarded without error, so a later
                // get returns the blob fallback and not the value just assigned.
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.ShiftLunchTime = value;
            }
        }
        /// <summary>
        /// Backed by ShiftDinnerTime, paired with ShiftLunchTime above; the fallback comes from
        /// offset 3368.
        /// </summary>
        protected int DinnerTimeInMorSh
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3368);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.ShiftDinnerTime;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.ShiftDinnerTime = value;
            }
        }
        /// <summary>
        /// Reads BreakfastTime, a different field from the Shift-prefixed ones; the ValidMorSh
        /// properties and the InMorSh properties never share storage.
        /// </summary>
        protected int BreakfastTimeInValidMorSh
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3372);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.BreakfastTime;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.BreakfastTime = value;
            }
        }
        /// <summary>
        /// Backed by LunchTime, separate from ShiftLunchTime, so setting one leaves the other
        /// unchanged.
        /// </summary>
        protected int LunchTimeInValidMorSh
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3376);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.LunchTime;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.LunchTime = value;
            }
        }
        protected int DinnerTimeInValidMorSh
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3380);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.DinnerTime;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.DinnerTime = value;
            }
        }
        /// <summary>
        /// Delay and hurry floating times are stored independently, so changing one does not change
        /// CurrentDayFloatingTime.
        /// </summary>
        protected int CurrentDayDelayFloatingTime
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3384);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.DelayFloatingTime;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.DelayFloatingTime = value;
            }
        }
        protected int CurrentDayHurryFloatingTime
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3388);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.HurryFloatingTime;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.HurryFloatingTime = value;
            }
        }
        /// <summary>
        /// Has no setter, so this class can only read FloatingTime; with no current day it falls
        /// back to offset 3392.
        /// </summary>
        protected int CurrentDayFloatingTime
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3392);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.FloatingTime;
            }
        }
        /// <summary>
        /// Bool day flags have no blob fallback: with no current day they read as false, and
        /// setting them does nothing.
        /// </summary>
        protected bool CurrentDayIsFloatingAppliedToday
        {
            get
            {
                if (employeeWorkData.CurrentDayData != null)
                    return employeeWorkData.CurrentDayData.MorningShiftWorkData.IsFloatingAppliedToday;

                return false;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.IsFloatingAppliedToday = value;
            }
        }
        /// <summary>
        /// Same null handling as the floating flag above: false when there is no current day, and
        /// writes are dropped.
        /// </summary>
        protected bool HasService
        {
            get
            {
                if (employeeWorkData.CurrentDayData != null)
                    return employeeWorkData.CurrentDayData.MorningShiftWorkData.HasService;

                return false;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.HasService = value;
            }
        }
        /// <summary>
        /// MilkTime and MilkTimeToEzafe live in separate fields, each with its own fallback offset
        /// (3404 and 3408).
        /// </summary>
        protected int MilkTime
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3404);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.MilkTime;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.MilkTime = value;
            }
        }
        protected int MilkTimeToEzafe
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3408);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.MilkTimeToEzafe;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.MilkTimeToEzafe = value;
            }
        }
        /// <summary>
        /// Reads and writes PTime on the current morning shift, falling back to offset 3412.
        /// </summary>
        protected int PTime
        {
            get
            {
                if (employeeWorkData.CurrentDayData == null)
                    return EmbeddedBlobReader.ReadInt32At(3412);

                return employeeWorkData.CurrentDayData.MorningShiftWorkData.PTime;
            }
            set
            {
                if (employeeWorkData.CurrentDayData != null)
                    employeeWorkData.CurrentDayData.MorningShiftWorkData.PTime = value;
            }
        }
        /// <summary>
        /// Adds seventeen stored durations, both valid and invalid kinds: sub-hourly, daily, the
        /// three monthly variants, the work-program hourly, daily and monthly leaves, and the other
        /// certifications. The result is recomputed on every read, so it always reflects the
        /// current values of its terms.
        /// </summary>
        protected int ValidHoulyCetificationDuration
        {
            get
            {
                return SubHoulyValidCertificationDuration +
                        SubHoulyInvalidCertificationDuration +
                        DailyValidCertificationDuration +
                        DailyInvalidCertificationDuration +
                        MonthlySthDayInMonthValidCertificationDuration +
                        MonthlySthDayInMonthInvalidCertificationDuration +
                        MonthlySthDayAfterMonthValidCertificationDuration +
                        MonthlySthDayAfterMonthInvalidCertificationDuration +
                        MonthlySthDayBeforeMonthValidCertificationDuration +
                        MonthlySthDayBeforeMonthInvalidCertificationDuration +
                        WorkProgramHourlyValidLeaveDuration +
                        WorkProgramHourlyInvalidLeaveDuration +
                        WorkProgramDailyValidLeaveDuration +
                        WorkProgramDailyInvalidLeaveDuration +
                        WorkProgramMonthlyValidLeaveDuration +
                        WorkProgramMonthlyInvalidLeaveDuration +
                        OtherCertificationDuration;
            }
        }

        /// <summary>
        /// From here on every property reads or writes employeeWorkData.MonthData directly, with no
        /// null guard, unlike the day properties above.
        /// </summary>
        protected PersianDateTime StartDateOfMonthForCalculationStartDateMonth
        {
            get { return employeeWorkData.MonthData.StartDateOfMonthForCalculationStartDateMonth; }
            set { employeeWorkData.MonthData.StartDateOfMonthForCalculationStartDateMonth = value; }
        }

        protected PersianDateTime StartDateOfMonthForCalculationMonth
        {
            get { return employeeWorkData.MonthData.StartDateOfMonthForCalculationMonth; }
            set { employeeWorkData.MonthData.StartDateOfMonthForCalculationMonth = value; }
        }

        protected PersianDateTime EndDateOfMonthForCalculationMonth
        {
            get { return employeeWorkData.MonthData.EndDateOfMonthForCalculationMonth; }
            set { employeeWorkData.MonthData.EndDateOfMonthForCalculationMonth = value; }
        }

        /// <summary>
        /// StartDateOfCalculation and EndDateOfCalculation are stored as separate values from the
        /// calculation-month start and end dates above.
        /// </summary>
        protected PersianDateTime StartDateOfCalculation
        {
            get { return employeeWorkData.MonthData.StartDateOfCalculation; }
            set { employeeWorkData.MonthData.StartDateOfCalculation = value; }
        }

        protected PersianDateTime EndDateOfCalculation
        {
            get { return employeeWorkData.MonthData.EndDateOfCalculation; }
            set { employeeWorkData.MonthData.EndDateOfCalculation = value; }
        }

        /// <summary>
        /// Plain pass-through to the stored day count; nothing here derives it from the start and
        /// end dates.
        /// </summary>
        protected int DaysCount
        {
            get { return employeeWorkData.MonthData.DaysCount; }
            set { employeeWorkData.MonthData.DaysCount = value; }
        }

        /// <summary>
        /// Calendar counts are stored as bytes, so each holds values from 0 to 255.
        /// </summary>
        protected byte CalenNormalWorkDaysCount
        {
            get { return employeeWorkData.MonthData.CalenNormalWorkDaysCount; }
            set { employeeWorkData.MonthData.CalenNormalWorkDaysCount = value; }
        }

        protected byte CalenNormalHolidaysCount
        {
            get { return employeeWorkData.MonthData.CalenNormalHolidaysCount; }
            set { employeeWorkData.MonthData.CalenNormalHolidaysCount = value; }
        }

        protected byte CalenRamezanWorkDaysCount
        {
            get { return employeeWorkData.MonthData.CalenRamezanWorkDaysCount; }
            set { employeeWorkData.MonthData.CalenRamezanWorkDaysCount = value; }
        }

        protected byte CalenRamezanHolidaysCount
        {
            get { return employeeWorkData.MonthData.CalenRamezanHolidaysCount; }
            set { employeeWorkData.MonthData.CalenRamezanHolidaysCount = value; }
        }

        /// <summary>
        /// The two byte counts are added as ints and then cast to byte, which keeps only the low 8
        /// bits in the default unchecked context; for example 200 + 100 = 300 becomes 44.
        /// </summary>
        protected byte CalenWorkDaysCount
        {
            get { return (byte)(CalenNormalWorkDaysCount + CalenRamezanWorkDaysCount); }
        }

        /// <summary>
        /// Same derivation as CalenWorkDaysCount: normal plus Ramezan holidays, cast back to byte.
        /// </summary>
        protected byte CalenHolidaysCount
        {
            get { return (byte)(CalenNormalHolidaysCount + CalenRamezanHolidaysCount); }
        }

        /// <summary>
        /// Stored count of Thursdays as kept in MonthData; nothing here recomputes it from the
        /// month's dates.
        /// </summary>
        protected int ThusdaysCount
        {
            get { return employeeWorkData.MonthData.ThusdaysCount; }
            set { employeeWorkData.MonthData.ThusdaysCount = value; }
        }

        protected int FridaysCount
        {
            get { return employeeWorkData.MonthData.FridaysCount; }
            set { employeeWorkData.MonthData.FridaysCount = value; }
        }

        /// <summary>
        /// Work-program day counts are ints, unlike the byte calendar counts above, so adding them
        /// carries no byte truncation.
        /// </summary>
        protected int WorkProgramNormalWorkDaysCount
        {
            get { return employeeWorkData.MonthData.WorkProgramNormalWorkDaysCount; }
            set { employeeWorkData.MonthData.WorkProgramNormalWorkDaysCount = value; }
        }

        protected int WorkProgramNormalHolidaysCount
        {
            get { return employeeWorkData.MonthData.WorkProgramNormalHolidaysCount; }
            set { employeeWorkData.MonthData.WorkProgramNormalHolidaysCount = value; }
        }

        /// <summary>
        /// Stored in MonthData next to the normal work-program counts, and read and written
        /// directly like them.
        /// </summary>
        protected int WorkProgramRamezanWorkDaysCount
        {
            get { return employeeWorkData.MonthData.WorkProgramRamezanWorkDaysCount; }
            set { employeeWorkData.MonthData.WorkProgramRamezanWorkDaysCount = value; }
        }
    }
}
