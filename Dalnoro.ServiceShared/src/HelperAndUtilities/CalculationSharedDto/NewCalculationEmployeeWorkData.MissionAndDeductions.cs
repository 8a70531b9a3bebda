/*
 * Derives per-employee calculation settings for overtime, holiday, mission and deduction handling
 * from the current Duty, Employee, Org and EmployeeOrgTime. These must be assigned before any
 * property is read, and every value is recomputed on each read. Most duty-based settings share one
 * gate: if the duty's flags contain SetOvertime or SetOvertimeByHolidayVariation, they return 0 or
 * false. Otherwise, employees whose WorkSystemEnum is 2 take organization-level ByOrg values
 * through Duty.Val, and all others read the duty's WorkSalaryCalculation. Percentages come from
 * the user's AspNetUser record, EmployeeOrgTime or the organization, mostly passed through
 * BelsaviaLibrary.Rnd.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class NewCalculationEmployeeWorkData
    {
        /// <summary>
        /// The flag check runs first, and either flag alone forces 0; only after that does the work
        /// system choose the source. For any system other than 2, a missing WorkSalaryCalculation
        /// yields 0 instead of throwing.
        /// </summary>
        public int CRasmiMissionOverTime => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? 0
                    : (int)Employee.WorkSystemEnum == 2
                        ? Duty.Val(Duty.ByOrgOvertimeRate.Value)
                        : (int)(Duty.WorkSalaryCalculation?.RasmiAddValue??0);

        /// <summary>
        /// Same gate as CRasmiMissionOverTime, and system 2 shares the same ByOrgOvertimeRate.
        /// Other systems read MorkhassAddValue instead.
        /// </summary>
        public int CHolidayOffOvertime => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? 0
                    : (int)Employee.WorkSystemEnum == 2
                        ? Duty.Val(Duty.ByOrgOvertimeRate.Value)
                        : (int)(Duty.WorkSalaryCalculation?.MorkhassAddValue??0);

        /// <summary>
        /// Same gate. System 2 reads the holiday overtime rate, and other systems read
        /// MorkhassMaxValue.
        /// </summary>
        public int CMaxHolidayW => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? 0
                    : (int)Employee.WorkSystemEnum == 2
                        ? Duty.Val(Duty.ByOrgHolidayOvertimeRate.Value)
                        : (int)(Duty.WorkSalaryCalculation?.MorkhassMaxValue??0);
        
        /// <summary>
        /// Same gate. System 2 reads the holiday KasrBh rate, and other systems read
        /// MorkhassAddKasrValue.
        /// </summary>
        public int CHoliday_KasrBh => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? 0
                    : (int)Employee.WorkSystemEnum == 2
                        ? Duty.Val(Duty.ByOrgHolidayKasrBhOvertimeRate.Value)
                        : (int)(Duty.WorkSalaryCalculation?.MorkhassAddKasrValue??0);
        

        /// <summary>
        /// The test is inverted here (!= 2), so the duty's start minutes apply to every system
        /// except 2, converted to milliseconds. For example, 90 minutes gives 5,400,000, and a full
        /// day of 1440 minutes gives 86,400,000, inside int range. System 2 takes
        /// ByOrgHolidayInStart through Duty.Val with no conversion.
        /// </summary>
        public int CH_S_Time => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? 0
                    : (int)Employee.WorkSystemEnum != 2
                        ? (int)TimeSpan.FromMinutes(Duty.WorkSalaryCalculation?.MorkhassAddStartMinutes??0).TotalMilliseconds
                        : Duty.Val(Duty.ByOrgHolidayInStart.Value);
        

        /// <summary>
        /// Mirror of CH_S_Time for the end of the window, with the same minutes-to-milliseconds
        /// conversion for systems other than 2.
        /// </summary>
        public int CH_E_Time => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? 0
                    : (int)Employee.WorkSystemEnum != 2
                        ? (int)TimeSpan.FromMinutes(Duty.WorkSalaryCalculation?.MorkhassAddEndMinutes??0).TotalMilliseconds
                        : Duty.Val(Duty.ByOrgHolidayInEnd.Value);

        /// <summary>
        /// For system 2, ByOrgHolidayOption is read as a bit set: dividing by 4 and masking with 1
        /// reads bit 2, so an option of 5 (binary 101) gives true. Other systems map the nullable
        /// flag to 1 or 0, with null counting as 0. Every branch, including the gated one, goes
        /// through Val and is compared with zero.
        /// </summary>
        public bool CBain_Esth => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? Val(0) != 0
                    : (int)Employee.WorkSystemEnum != 2
                        ? Val((Duty.WorkSalaryCalculation?.MorkhassAddIncludeHolidys??false)?1:0) != 0
                        : Val(((Duty.Val(Duty.ByOrgHolidayOption.Value) / 4)&1)) != 0;


        /// <summary>
        /// Reads bit 1 of the option. An option of 5 gives 5 / 2 = 2 and 2 &amp; 1 = 0, so false;
        /// an option of 6 gives true.
        /// </summary>
        public bool CBain_Bh => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? Val(0) != 0
                    : (int)Employee.WorkSystemEnum != 2
                        ? Val((Duty.WorkSalaryCalculation?.MorkhassAddIncludeFridays??false)?1:0) != 0
                        : Val(((Duty.Val(Duty.ByOrgHolidayOption.Value) / 2) & 1)) != 0;


        /// <summary>
        /// Reads bit 0, since dividing by 1 leaves the value unchanged. An option of 5 gives true
        /// and 4 gives false.
        /// </summary>
        public bool CBain_Bim => ((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? Val(0) != 0
                    : (int)Employee.WorkSystemEnum != 2
                        ? Val((Duty.WorkSalaryCalculation?.MorkhassAddMixTime??false)?1:0) != 0
                        : Val((Duty.Val(Duty.ByOrgHolidayOption.Value) / 1) & 1) != 0;


        /// <summary>
        /// Unlike the neighbouring non-system-2 branches, the possibly null MorkhassKasrEstekhdam
        /// is passed straight to Duty.Val rather than defaulted with ??.
        /// </summary>
        public int CHolidayKasr_Esth =>((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? 0
                    : (int)Employee.WorkSystemEnum != 2
                        ? Duty.Val(Duty.WorkSalaryCalculation?.MorkhassKasrEstekhdam)
                        : Duty.Val(Duty.ByOrgHolidayKasrEstekhdamOvertimeRate.Value);

        /// <summary>
        /// The property is typed short, so the gated case casts 0 explicitly. A missing
        /// WorkSalaryCalculation yields 0 for employees outside system 2.
        /// </summary>
        public short CKasr_EsthType =>((Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertime) == CalculationProcessFlags.SetOvertime ||
                 (Duty.CalculationProcessFlags & CalculationProcessFlags.SetOvertimeByHolidayVariation) == CalculationProcessFlags.SetOvertimeByHolidayVariation)
                    ? (short) 0
                    : (int)Employee.WorkSystemEnum != 2
                        ? Duty.WorkSalaryCalculation?.OvertimeType??0
                        : Duty.Val(Duty.ByOrgKasrEstekhdamRateType.Value);

        /// <summary>
        /// Rounded through BelsaviaLibrary.Rnd, taken from the employee-org time's percentage
        /// rather than the user's percentage.
        /// </summary>
        public int CKasr_Esth => BelsaviaLibrary.Rnd(EmployeeOrgTime.Val(EmployeeOrgTime.OrgOverPercentage));
        /// <summary>
        /// DeductionBim, DeductionBh and COtherMorTime all read the same OverTimePrecentage and
        /// therefore always return equal values. Changing the source of one leaves the others
        /// unchanged.
        /// </summary>
        public int DeductionBim => BelsaviaLibrary.Rnd(Employee.Val(Employee.AspNetUser.OverTimePrecentage));
        public int DeductionBh => BelsaviaLibrary.Rnd(Employee.Val(Employee.AspNetUser.OverTimePrecentage));
        public int COtherMorTime => BelsaviaLibrary.Rnd(Employee.Val(Employee.AspNetUser.OverTimePrecentage));
        /// <summary>
        /// Reads the separate mission percentage from the same user record.
        /// </summary>
        public int CMissionTime => BelsaviaLibrary.Rnd(Employee.Val(Employee.AspNetUser.MissionOverTimePercentage));

        /// <summary>
        /// Comes from the organization rather than the employee, and unlike its neighbours it is
        /// not passed through Rnd.
        /// </summary>
        public int DeductionGh => Org.Val(Org.DefaultHoursOff);
        /// <summary>
        /// Each of these three flags needs both a WorkSchdeuleMonthId and a loaded
        /// WorkSchdeuleMonth. An id with a null navigation property gives false.
        /// </summary>
        public bool CPeldavia_Shabka => (!(Employee.WorkSchdeuleMonthId == null)) && (Employee.WorkSchdeuleMonth?.IsNegativeHour??false);
        public bool CSh3_Shabka => (!(Employee.WorkSchdeuleMonthId == null)) && (Employee.WorkSchdeuleMonth?.IsFifthHour??false);
        public bool CPeldavia_Dif => (!(Employee.WorkSchdeuleMonthId == null)) && (Employee.WorkSchdeuleMonth?.IsNegativeManual??false);
        /// <summary>
        /// Starts from 1.05 and replaces it only with a factor of at least 1.0. A user value of 1.3
        /// is used as is. A user value whose int truncation is 0 (here, between -1 and 1) defers to
        /// the schedule month, but only for system 2. A value of -2, or 0.5 for another system,
        /// keeps 1.05.
        /// </summary>
        public double CPeldavia_Prsnt
        {
            get
            {
                double num1 = 1.05;
                if (Employee.Val(Employee.AspNetUser.NegativeShiftPercentage) >= 1.0)
                {
                    num1 = Employee.Val(Employee.AspNetUser.NegativeShiftPercentage);
                }
                else if ((int)Employee.Val(Employee.AspNetUser.NegativeShiftPercentage) == 0)
                {
                    if ((int)Employee.WorkSystemEnum == 2)
                    {
                        if (Employee.WorkSchdeuleMonth != null)
                        {
                            // A competency below 1.0, or no loaded month, leaves the 1.05 default
                            // in place.
                            if (Employee.WorkSchdeuleMonth.Val(Employee.WorkSchdeuleMonth.CalculationNegativeCompetency) >= 1.0)
                                num1 = Employee.WorkSchdeuleMonth.Val(Employee.WorkSchdeuleMonth.CalculationNegativeCompetency);
                        }
                    }
                }
                return num1;
            }
        }

        public int CMaxMonthOver
        {
            get
            {
                // The lookup is keyed by the type name NewEmpYearSpecStandardFormat. A null result
                // means no year format, and the org's monthly cap is then used alone.
                var empYearSpecFormat = EmployeeOrgTime.GetModelSmartPropertyValue(nameof(NewEmpYearSpecStandardFormat));
                if (empYearSpecFormat == null)
                    return BelsaviaLibrary.Rnd(Org.Val(Org.MaxMonthOver));
                // Multiplication happens before rounding: a MaxMonthOver of 20 and EmployeeMonths
                // of 12 give Rnd(240).
                return BelsaviaLibrary.Rnd(Org.Val(Org.MaxMonthOver) * empYearSpecFormat.EmployeeMonths);
            }
        }
    }
}
