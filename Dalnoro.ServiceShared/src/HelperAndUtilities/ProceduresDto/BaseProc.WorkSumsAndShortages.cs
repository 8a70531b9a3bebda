/*
 * Exposes an employee's work totals and the current day's delay, hurry, absence and related values
 * as protected properties on BaseProc, and derives grouped sums and counts from the
 * DailyEnterExit, ValidHourlyEnterExit and CountDailyEnterExit members. No property stores data of
 * its own: totals read and write employeeWorkData.EmployeeTotals, and day values read and write
 * CurrentDayData under employeeWorkData.CalculationDayRelatedDataInInterval. The sums are
 * recomputed on every access, so they always reflect the members' values at the moment they are
 * read. Each day-level property except DayAbsentState falls back to a value from
 * EmbeddedBlobReader when no interval data is attached.
 */
using System.Dynamic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        #region getter and setter


        /// <summary>
        /// Counter6 through AdiDays read and write straight through to
        /// employeeWorkData.EmployeeTotals, so a change made here is seen by any other code holding
        /// the same totals object, and employeeWorkData with its EmployeeTotals must be set before
        /// any of them is used.
        /// </summary>
        protected int Counter6
        {
            get => employeeWorkData.EmployeeTotals.Counter6;
            set => employeeWorkData.EmployeeTotals.Counter6 = value;

        }

        protected int Counter7
        {
            get => employeeWorkData.EmployeeTotals.Counter7;
            set => employeeWorkData.EmployeeTotals.Counter7 = value;
        }

        protected int Counter8
        {
            get => employeeWorkData.EmployeeTotals.Counter8;
            set => employeeWorkData.EmployeeTotals.Counter8 = value;
        }

        protected int Counter9
        {
            get => employeeWorkData.EmployeeTotals.Counter9;
            set => employeeWorkData.EmployeeTotals.Counter9 = value;
        }

        /// <summary>
        /// MorningWorkT, NightWorkT, NightWorkInNightShiftT and TotalWorkT are separate stored
        /// totals; none is computed from the others here, so code that changes one has to keep the
        /// others consistent itself.
        /// </summary>
        protected int MorningWorkT
        {
            get => employeeWorkData.EmployeeTotals.MorningWorkT;
            set => employeeWorkData.EmployeeTotals.MorningWorkT = value;
        }

        protected int NightWorkT
        {
            get => employeeWorkData.EmployeeTotals.NightWorkT;
            set => employeeWorkData.EmployeeTotals.NightWorkT = value;
        }

        protected int NightWorkInNightShiftT
        {
            get => employeeWorkData.EmployeeTotals.NightWorkInNightShiftT;
            set => employeeWorkData.EmployeeTotals.NightWorkInNightShiftT = value;
        }

        protected int TotalWorkT
        {
            get => employeeWorkData.EmployeeTotals.TotalWorkT;
            set => employeeWorkData.EmployeeTotals.TotalWorkT = value;
        }

        protected int PhysicalShiftHozourT
        {
            get => employeeWorkData.EmployeeTotals.PhysicalShiftHozourT;
            set => employeeWorkData.EmployeeTotals.PhysicalShiftHozourT = value;
        }

        protected int PhysicalHozourT
        {
            get => employeeWorkData.EmployeeTotals.PhysicalHozourT;
            set => employeeWorkData.EmployeeTotals.PhysicalHozourT = value;
        }

        protected int HolidayWorkT
        {
            get => employeeWorkData.EmployeeTotals.HolidayWorkT;
            set => employeeWorkData.EmployeeTotals.HolidayWorkT = value;
        }

        protected int PhysicalHozourInEzafeNpT
        {
            get => employeeWorkData.EmployeeTotals.PhysicalHozourInEzafeNpT;
            set => employeeWorkData.EmployeeTotals.PhysicalHozourInEzafeNpT = value;
        }

        /// <summary>
        /// Nakhales is a byte, unlike the int totals around it, so it holds only 0 to 255 and an
        /// int result has to be cast before it can be assigned.
        /// </summary>
        protected byte Nakhales
        {
            get => employeeWorkData.EmployeeTotals.Nakhales;
            set => employeeWorkData.EmployeeTotals.Nakhales = value;
        }

        protected int NakhalesTime
        {
            get => employeeWorkData.EmployeeTotals.NakhalesTime;
            set => employeeWorkData.EmployeeTotals.NakhalesTime = value;
        }

        protected int Adi
        {
            get => employeeWorkData.EmployeeTotals.Adi;
            set => employeeWorkData.EmployeeTotals.Adi = value;
        }

        protected int AdiDays
        {
            get => employeeWorkData.EmployeeTotals.AdiDays;
            set => employeeWorkData.EmployeeTotals.AdiDays = value;
        }

        #endregion

        //MorS
        protected int SumDailyMors =>
            DailyEnterExit1_Mors +
            DailyEnterExit2_Mors +
            DailyEnterExit3_Mors +
            DailyEnterExit5_Mors +
            DailyEnterExit6_Mors +
            DailyEnterExit7_Mors +
            DailyEnterExit8_Mors +
            DailyEnterExit9_Mors +
            DailyEnterExit10_Mors +
            DailyEnterExit11_Mors +
            DailyEnterExit12_Mors +
            DailyEnterExit13_Mors +
            DailyEnterExit14_Mors +
            DailyEnterExitVirtual1_Mors +
            DailyEnterExitVirtual2_Mors +
            DailyEnterExitVirtual3_Mors +
            DailyEnterExitVirtual4_Mors;

        /// <summary>
        /// Groups indices 2, 3, 7 and 8 of the daily Mors values. SumDailyMors above adds indices 1
        /// to 14 except 4, plus the four virtual entries; DailyEnterExit4_Mors only takes part in
        /// the Mams sums.
        /// </summary>
        protected int SumDailyBhMors =>
            DailyEnterExit2_Mors +
            DailyEnterExit3_Mors +
            DailyEnterExit7_Mors +
            DailyEnterExit8_Mors;

        /// <summary>
        /// Groups indices 1, 5 and 13 of the daily Mors values.
        /// </summary>
        protected int SumDailyBhAndBimAndZayemanMors =>
            DailyEnterExit1_Mors +
            DailyEnterExit5_Mors +
            DailyEnterExit13_Mors;

        /// <summary>
        /// Index 1 is also part of SumDailyBhAndBimAndZayemanMors, so adding this sum, that one and
        /// SumDailyBhMors counts DailyEnterExit1_Mors twice and exceeds SumDailyMors by that
        /// amount.
        /// </summary>
        protected int SumDailyWithSalaryMors =>
            DailyEnterExit1_Mors +
            DailyEnterExit6_Mors +
            DailyEnterExit9_Mors +
            DailyEnterExit10_Mors +
            DailyEnterExit11_Mors +
            DailyEnterExit12_Mors +
            DailyEnterExit14_Mors +
            DailyEnterExitVirtual1_Mors +
            DailyEnterExitVirtual2_Mors +
            DailyEnterExitVirtual3_Mors +
            DailyEnterExitVirtual4_Mors;

        /// <summary>
        /// Adds ValidHourlyEnterExit1_Mors to ValidHourlyEnterExit9_Mors, all plain int additions.
        /// </summary>
        protected int SumValidHourlyMors =>
            ValidHourlyEnterExit1_Mors +
            ValidHourlyEnterExit2_Mors +
            ValidHourlyEnterExit3_Mors +
            ValidHourlyEnterExit4_Mors +
            ValidHourlyEnterExit5_Mors +
            ValidHourlyEnterExit6_Mors +
            ValidHourlyEnterExit7_Mors +
            ValidHourlyEnterExit8_Mors +
            ValidHourlyEnterExit9_Mors;

        /// <summary>
        /// Indices 5 to 7 here and the six indices of SumValidHourlyWithSalaryMors split the nine
        /// hourly terms exactly. For example, with 5, 6 and 7 at 10, 20 and 30 and the others
        /// totalling 40, this gives 60, the salary sum gives 40, and SumValidHourlyMors gives 100.
        /// </summary>
        protected int SumValidHourlyBhMors =>
            ValidHourlyEnterExit5_Mors +
            ValidHourlyEnterExit6_Mors +
            ValidHourlyEnterExit7_Mors;

        /// <summary>
        /// Takes indices 1 to 4, 8 and 9, the complement of SumValidHourlyBhMors within the nine
        /// hourly terms.
        /// </summary>
        protected int SumValidHourlyWithSalaryMors =>
            ValidHourlyEnterExit1_Mors +
            ValidHourlyEnterExit2_Mors +
            ValidHourlyEnterExit3_Mors +
            ValidHourlyEnterExit4_Mors +
            ValidHourlyEnterExit8_Mors +
            ValidHourlyEnterExit9_Mors;

        //MamS
        protected int SumDailyMams =>
            DailyEnterExit1_Mams +
            DailyEnterExit2_Mams +
            DailyEnterExit3_Mams +
            DailyEnterExit4_Mams +
            DailyEnterExit5_Mams +
            DailyEnterExit6_Mams;

        /// <summary>
        /// Uses indices 1 to 6, the same range as SumDailyMams, so the daily and hourly Mams totals
        /// cover matching entry kinds.
        /// </summary>
        protected int SumValidHourlyMams =>
            ValidHourlyEnterExit1_Mams +
            ValidHourlyEnterExit2_Mams +
            ValidHourlyEnterExit3_Mams +
            ValidHourlyEnterExit4_Mams +
            ValidHourlyEnterExit5_Mams +
            ValidHourlyEnterExit6_Mams;

        /// <summary>
        /// Both terms are DailyEnterExit delay members for OverNightMovajah and OvertimeMovajah; no
        /// ValidHourly member is read here.
        /// </summary>
        protected int SumValidHourlyMovajahDelays =>
           DailyEnterExitOverNightMovajah_Delay_Mors +
           DailyEnterExitOvertimeMovajah_Delay_Mors;

        //Counts
        protected int CountDailyMors =>
            CountDailyEnterExit1_Mors +
            CountDailyEnterExit2_Mors +
            CountDailyEnterExit3_Mors +
            CountDailyEnterExit5_Mors +
            CountDailyEnterExit6_Mors +
            CountDailyEnterExit7_Mors +
            CountDailyEnterExit8_Mors +
            CountDailyEnterExit9_Mors +
            CountDailyEnterExit10_Mors +
            CountDailyEnterExit11_Mors +
            CountDailyEnterExit12_Mors +
            CountDailyEnterExit13_Mors +
            CountDailyEnterExit14_Mors +
            CountDailyEnterExitVirtual1_Mors +
            CountDailyEnterExitVirtual2_Mors +
            CountDailyEnterExitVirtual3_Mors +
            CountDailyEnterExitVirtual4_Mors;

        // count of Sumdaily Bh Mors
        protected int CountDailyBhMors =>
            CountDailyEnterExit2_Mors +
            CountDailyEnterExit3_Mors +
            CountDailyEnterExit7_Mors +
            CountDailyEnterExit8_Mors;

        /// <summary>
        /// The count properties mirror the index sets of their Sum counterparts. CountDailyMors
        /// leaves out index 4 like SumDailyMors, and this one takes 1, 5 and 13, so a count and its
        /// sum stay aligned when one of them changes.
        /// </summary>
        protected int CountDailyBhAndBimAndZayemanMors =>
         CountDailyEnterExit1_Mors +
         CountDailyEnterExit5_Mors +
         CountDailyEnterExit13_Mors;

        /// <summary>
        /// Unlike the properties below, this reads and writes
        /// CalculationDayRelatedDataInInterval.CurrentDayData with no null check, so it needs the
        /// interval data and its CurrentDayData to be present.
        /// </summary>
        protected CalculationDayAbsentStateEnumeration DayAbsentState
        {
            get => employeeWorkData
                .CalculationDayRelatedDataInInterval.CurrentDayData.DayAbsentState;
            set => employeeWorkData
                .CalculationDayRelatedDataInInterval.CurrentDayData.DayAbsentState = value;
        }

        /// <summary>
        /// Delay, Hurry, Absence, Kasr and DelayP share one pattern: with interval data they use
        /// CurrentDayData, and without it each reads its own fixed offset from EmbeddedBlobReader.
        /// </summary>
        protected int Delay
        {
            get
            {
                // Only CalculationDayRelatedDataInInterval is checked; if it is present,
                // CurrentDayData has to be non-null too.
                if (employeeWorkData.CalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(2816);

                return employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.Delay;
            }
            // When CalculationDayRelatedDataInInterval is null, the assignment is dropped, and a
            // later read returns the EmbeddedBlobReader value instead of what was written.
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.Delay = value;
            }
        }

        /// <summary>
        /// Same guarded read and write as Delay, with its fallback read at offset 2820.
        /// </summary>
        protected int Hurry
        {
            get
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(2820);

                return employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.Hurry;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.Hurry = value;
            }
        }

        /// <summary>
        /// Same guarded read and write as Delay, with its fallback read at offset 2824; a write
        /// without interval data is ignored.
        /// </summary>
        protected int Absence
        {
            get
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(2824);

                return employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.Absence;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.Absence = value;
            }
        }

        /// <summary>
        /// Same guarded read and write as Delay, with its fallback read at offset 2828.
        /// </summary>
        protected int Kasr
        {
            get
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(2828);

                return employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.Kasr;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.Kasr = value;
            }
        }

        /// <summary>
        /// Same guarded read and write as Delay, with its fallback read at offset 2832. DelayP is
        /// stored apart from Delay, so setting one leaves the other unchanged.
        /// </summary>
        protected int DelayP
        {
            get
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(2832);

                return employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.DelayP;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CalculationDayRelatedDataInInterval.CurrentDayData.DelayP = value;
            }
        }
    }
}
