/*
 * Presents one employee's hourly day calculation data as a flat set of properties, named and typed
 * for a calculation procedure that reads and writes them. The class declares no fields. Every
 * getter reads through the inherited WorkInfo into its EmployeeInformation, WorkTodayInfo,
 * WorkMonthInfo, TimeInfo or TicketChartTimeInfo part, and every setter writes back into the same
 * part, so other code reading that WorkInfo sees a written value at once. A few values are worked
 * out again on each read: the two date integers, Day_Ser_No and MorMamType. Identity and calendar
 * values are read-only, while minute totals, meal flags, monthly counts, timers and counters can
 * be read and written.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    using System.Collections.Generic;

    using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

    /// <summary>
    /// Adds no state to HourlyBaseProc. Each member is resolved on every access against WorkInfo,
    /// CurrentPersianDate, PersianMonthPDT or ThusdaysCount from the base, so a value is only as
    /// current as those objects at the moment of the read, and nothing is cached between reads.
    /// </summary>
    public class HourlyDayProcData : HourlyBaseProc
    {
        /// <summary>
        /// The work data goes straight to the base constructor and is not inspected here, so
        /// whatever happens with a null or incomplete argument is decided by HourlyBaseProc.
        /// </summary>
        public HourlyDayProcData(CalculationHourlyEmployeeWorkData employeeWorkData)
            : base(employeeWorkData)
        {
        }

        /// <summary>
        /// Reads EmpNo from the employee information. Like every member of this class it walks
        /// WorkInfo and one of its parts, so a null WorkInfo or a null part raises
        /// NullReferenceException on access.
        /// </summary>
        public int C_Emp_No
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.EmpNo;
            }
        }

        /// <summary>
        /// Asks the inherited CurrentPersianDate for its integer form through GetByCustomFormat on
        /// every read. The digit layout is set by GetByCustomFormat, not here, and two reads can
        /// differ if the base's current date changes between them.
        /// </summary>
        public int C_Date
        {
            get
            {
                var currentPersianDate = this.CurrentPersianDate;
                return currentPersianDate.GetByCustomFormat();
            }
        }

        /// <summary>
        /// Passes the nullable position number through unchanged, unlike Grp1_No to Grp5_No, so a
        /// procedure can still tell a missing position (null) from position 0.
        /// </summary>
        public int? C_Pos_No
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.PosNo;
            }
        }

        /// <summary>
        /// Collapses the nullable SpecCodeId1 to an int with GetValueOrDefault. Null becomes 0 and
        /// 7 stays 7, so a reader of Grp1_No cannot tell an unset code from one whose id really is
        /// 0.
        /// </summary>
        public int Grp1_No
        {
            get
            {
                int? specCodeNo = this.WorkInfo.EmployeeInformation.SpecCodeId1;
                return specCodeNo.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Same null-to-0 mapping as Grp1_No, applied to SpecCodeId2.
        /// </summary>
        public int Grp2_No
        {
            get
            {
                int? specCodeNo = this.WorkInfo.EmployeeInformation.SpecCodeId2;
                return specCodeNo.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Same null-to-0 mapping, applied to SpecCodeId3.
        /// </summary>
        public int Grp3_No
        {
            get
            {
                int? specCodeNo = this.WorkInfo.EmployeeInformation.SpecCodeId3;
                return specCodeNo.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Same null-to-0 mapping, applied to SpecCodeId4.
        /// </summary>
        public int Grp4_No
        {
            get
            {
                int? specCodeNo = this.WorkInfo.EmployeeInformation.SpecCodeId4;
                return specCodeNo.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Same null-to-0 mapping, applied to SpecCodeId5, the last of the five nullable ids
        /// exposed this way.
        /// </summary>
        public int Grp5_No
        {
            get
            {
                int? specCodeNo = this.WorkInfo.EmployeeInformation.SpecCodeId5;
                return specCodeNo.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Taken from WorkTodayInfo rather than EmployeeInformation, so it gives the section
        /// recorded for the day being calculated. Null is passed through.
        /// </summary>
        public int? C_Sec_No
        {
            get
            {
                return this.WorkInfo.WorkTodayInfo.Section;
            }
        }

        /// <summary>
        /// Exposes WorkGroupId under this name and keeps null as null.
        /// </summary>
        public int? Servic_No
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.WorkGroupId;
            }
        }

        /// <summary>
        /// Returns GenderValue exactly as stored. No mapping or range check happens here.
        /// </summary>
        public int Emp_Sex
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.GenderValue;
            }
        }

        /// <summary>
        /// SpecCode1Value to SpecCode10Value return the employee's ten non-nullable code values as
        /// stored. They come from different members than the five nullable ids behind Grp1_No to
        /// Grp5_No, and this class does not link the two sets.
        /// </summary>
        public int SpecCode1Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode1Value;
            }
        }

        public int SpecCode2Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode2Value;
            }
        }

        public int SpecCode3Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode3Value;
            }
        }

        public int SpecCode4Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode4Value;
            }
        }

        public int SpecCode5Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode5Value;
            }
        }

        public int SpecCode6Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode6Value;
            }
        }

        public int SpecCode7Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode7Value;
            }
        }

        public int SpecCode8Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode8Value;
            }
        }

        public int SpecCode9Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode9Value;
            }
        }

        public int SpecCode10Value
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.SpecCode10Value;
            }
        }

        /// <summary>
        /// Exposes BranchValue under this name.
        /// </summary>
        public int BranchCode
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.BranchValue;
            }
        }

        /// <summary>
        /// Calls GetServiceTypeValue on every read instead of keeping a result, so the value
        /// follows any change made to WorkTodayInfo between reads.
        /// </summary>
        public int Day_Ser_No
        {
            get
            {
                return this.WorkInfo.WorkTodayInfo.GetServiceTypeValue();
            }
        }

        /// <summary>
        /// Uses the same per-read call pattern as Day_Ser_No, here through GetMorMamType.
        /// </summary>
        public int MorMamType
        {
            get
            {
                return this.WorkInfo.WorkTodayInfo.GetMorMamType();
            }
        }

        /// <summary>
        /// Formats the inherited PersianMonthPDT with the same GetByCustomFormat call that C_Date
        /// uses, so both integers share that method's layout.
        /// </summary>
        public int P_DayIndex
        {
            get
            {
                var persianPdt = this.PersianMonthPDT;
                return persianPdt.GetByCustomFormat();
            }
        }

        /// <summary>
        /// Reads Index from WorkMonthInfo. It is not derived from P_DayIndex or C_Date, so the
        /// three values are produced independently.
        /// </summary>
        public int C_DayIndex
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.Index;
            }
        }

        /// <summary>
        /// Returns the base's ThusdaysCount, while Nof_Friday and Nof_Holiday below read
        /// WorkMonthInfo. Changing the month data therefore does not move this count unless the
        /// base derives it from there.
        /// </summary>
        public int Nof_5Shanb
        {
            get
            {
                return this.ThusdaysCount;
            }
        }

        public int Nof_Friday
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.Friday;
            }
        }

        /// <summary>
        /// Holidays comes from WorkMonthInfo as stored. Like the other month counts here it is
        /// read-only.
        /// </summary>
        public int Nof_Holiday
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.Holidays;
            }
        }

        /// <summary>
        /// MonthDayCount from WorkMonthInfo, read-only.
        /// </summary>
        public int ToT_Days
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.MonthDayCount;
            }
        }

        /// <summary>
        /// From here most properties are read-write. Each setter stores the value as given into the
        /// same TimeInfo member its getter reads, so writing BreakFastTimeHozor changes
        /// CalculatedBreakfastTimeInMinutes for every reader of this WorkInfo.
        /// </summary>
        public int BreakFastTimeHozor
        {
            get
            {
                return this.WorkInfo.TimeInfo.CalculatedBreakfastTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.CalculatedBreakfastTimeInMinutes = value;
            }
        }

        /// <summary>
        /// Round-trips CalculatedLunchTimeInMinutes. It is separate from the C_Lunch flag and from
        /// the LunchS and LunchE bounds, and writing one of these does not change the others.
        /// </summary>
        public int LunchTimeHozor
        {
            get
            {
                return this.WorkInfo.TimeInfo.CalculatedLunchTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.CalculatedLunchTimeInMinutes = value;
            }
        }

        /// <summary>
        /// Round-trips CalculatedDinnerTimeInMinutes, set apart from C_Diner and from DinnerS and
        /// DinnerE.
        /// </summary>
        public int DinnerTimeHozor
        {
            get
            {
                return this.WorkInfo.TimeInfo.CalculatedDinnerTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.CalculatedDinnerTimeInMinutes = value;
            }
        }

        /// <summary>
        /// The Mo_S_ properties map to TimeInfo members. Their TMo_S_ counterparts further down map
        /// to TicketChartTimeInfo, so writing Mo_S_Sha leaves TMo_S_Sha unchanged.
        /// </summary>
        public int Mo_S_Sha
        {
            get
            {
                return this.WorkInfo.TimeInfo.ScheduleTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.ScheduleTimeInMinutes = value;
            }
        }

        public int Mo_S_Var
        {
            get
            {
                return this.WorkInfo.TimeInfo.BeforeShiftTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.BeforeShiftTimeInMinutes = value;
            }
        }

        /// <summary>
        /// Mo_S_Ba1 and Mo_S_Ba2 store full ints into the Afet1 and Afet2 members of TimeInfo. No
        /// TMo_S_ counterpart exists for them.
        /// </summary>
        public int Mo_S_Ba1
        {
            get
            {
                return this.WorkInfo.TimeInfo.Afet1TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.Afet1TimeInMinutes = value;
            }
        }

        public int Mo_S_Ba2
        {
            get
            {
                return this.WorkInfo.TimeInfo.Afet2TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.Afet2TimeInMinutes = value;
            }
        }

        /// <summary>
        /// Mo_S_Bh1 to Mo_S_Bh3 store into TimeInfo, and their ticket-chart copies are TMo_S_Bh1 to
        /// TMo_S_Bh3.
        /// </summary>
        public int Mo_S_Bh1
        {
            get
            {
                return this.WorkInfo.TimeInfo.Bhram1TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.Bhram1TimeInMinutes = value;
            }
        }

        public int Mo_S_Bh2
        {
            get
            {
                return this.WorkInfo.TimeInfo.Bhram2TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.Bhram2TimeInMinutes = value;
            }
        }

        public int Mo_S_Bh3
        {
            get
            {
                return this.WorkInfo.TimeInfo.Bhram3TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.Bhram3TimeInMinutes = value;
            }
        }

        /// <summary>
        /// Writes OnCallTimeInMinutes, while Mo_R_Jan writes the separate OnCallInMinutes. A change
        /// through one leaves the other as it was.
        /// </summary>
        public int Mo_S_Jan
        {
            get
            {
                return this.WorkInfo.TimeInfo.OnCallTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OnCallTimeInMinutes = value;
            }
        }

        /// <summary>
        /// Writes EscoretTimeInMinutes, while Mo_R_Tahs writes the separate EscortTimeInMinutes,
        /// which is also byte-narrowed. The two are distinct stores even though the names look
        /// alike.
        /// </summary>
        public int Mo_S_Tahs
        {
            get
            {
                return this.WorkInfo.TimeInfo.EscoretTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.EscoretTimeInMinutes = value;
            }
        }

        /// <summary>
        /// Ma_Saat1 to Ma_Saat6 are full int round trips into TimeInfo. The ticket-chart copies are
        /// TMa_Saat1 to TMa_Saat6, and the two sets are written independently.
        /// </summary>
        public int Ma_Saat1
        {
            get
            {
                return this.WorkInfo.TimeInfo.OvertimeSaat1InMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OvertimeSaat1InMinutes = value;
            }
        }

        public int Ma_Saat2
        {
            get
            {
                return this.WorkInfo.TimeInfo.OvertimeSaat2InMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OvertimeSaat2InMinutes = value;
            }
        }

        public int Ma_Saat3
        {
            get
            {
                return this.WorkInfo.TimeInfo.OvertimeSaat3InMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OvertimeSaat3InMinutes = value;
            }
        }

        public int Ma_Saat4
        {
            get
            {
                return this.WorkInfo.TimeInfo.OvertimeSaat4InMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OvertimeSaat4InMinutes = value;
            }
        }

        public int Ma_Saat5
        {
            get
            {
                return this.WorkInfo.TimeInfo.OvertimeSaat5InMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OvertimeSaat5InMinutes = value;
            }
        }

        public int Ma_Saat6
        {
            get
            {
                return this.WorkInfo.TimeInfo.OvertimeSaat6InMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OvertimeSaat6InMinutes = value;
            }
        }

        /// <summary>
        /// Hozour and Total_W store into TimeInfo. THozour and TTotal_W hold the matching values on
        /// TicketChartTimeInfo, and nothing here keeps the pairs equal.
        /// </summary>
        public int Hozour
        {
            get
            {
                return this.WorkInfo.TimeInfo.PresentaceTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.PresentaceTimeInMinutes = value;
            }
        }

        public int Total_W
        {
            get
            {
                return this.WorkInfo.TimeInfo.TotalWorkTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.TotalWorkTimeInMinutes = value;
            }
        }

        /// <summary>
        /// The meal flags are plain bools that sit next to the minute totals above, and setting a
        /// flag does not change any minute value. In the same way, C_Diner and Nof_Diner use this
        /// spelling while their backing members use IsDinner and Dinner.
        /// </summary>
        public bool C_BreakFast
        {
            get
            {
                return this.WorkInfo.TimeInfo.IsBreakfast;
            }

            set
            {
                this.WorkInfo.TimeInfo.IsBreakfast = value;
            }
        }

        public bool C_Lunch
        {
            get
            {
                return this.WorkInfo.TimeInfo.IsLunch;
            }

            set
            {
                this.WorkInfo.TimeInfo.IsLunch = value;
            }
        }

        public bool C_Diner
        {
            get
            {
                return this.WorkInfo.TimeInfo.IsDinner;
            }

            set
            {
                this.WorkInfo.TimeInfo.IsDinner = value;
            }
        }

        /// <summary>
        /// The ticket-chart side of Total_W. It is written only through this setter, never as a
        /// side effect of setting Total_W.
        /// </summary>
        public int TTotal_W
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartTotalWorkTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartTotalWorkTimeInMinutes = value;
            }
        }

        /// <summary>
        /// The ticket-chart side of Hozour, stored separately in TicketChartTimeInfo.
        /// </summary>
        public int THozour
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartPresentaceTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartPresentaceTimeInMinutes = value;
            }
        }

        /// <summary>
        /// Stores into TimeInfo. The Nakhales count below stores into WorkMonthInfo, so the two are
        /// separate values.
        /// </summary>
        public int NakhalesTime
        {
            get
            {
                return this.WorkInfo.TimeInfo.NakhalesTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.NakhalesTimeInMinutes = value;
            }
        }

        /// <summary>
        /// The setter narrows to byte before storing, so only 0 to 255 survive a set followed by a
        /// get. In C#'s default unchecked context 300 is stored as 44 (300 − 256) and −1 as 255.
        /// Under checked arithmetic the cast throws OverflowException instead.
        /// </summary>
        public int Nakhales
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.Nakhales;
            }

            set
            {
                this.WorkInfo.WorkMonthInfo.Nakhales = (byte)value;
            }
        }

        /// <summary>
        /// EmployeeMonthlyWorkDays is exposed read-only. A procedure cannot change it through this
        /// class.
        /// </summary>
        public int No_Emp_Days
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.EmployeeMonthlyWorkDays;
            }
        }

        /// <summary>
        /// The TMo_S_ members mirror the Mo_S_ ones but store into TicketChartTimeInfo. They are
        /// int round trips with no narrowing.
        /// </summary>
        public int TMo_S_Sha
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartScheduleTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartScheduleTimeInMinutes = value;
            }
        }

        public int TMo_S_Bh1
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartBhram1TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartBhram1TimeInMinutes = value;
            }
        }

        public int TMo_S_Bh2
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartBhram2TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartBhram2TimeInMinutes = value;
            }
        }

        public int TMo_S_Bh3
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartBhram3TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartBhram3TimeInMinutes = value;
            }
        }

        /// <summary>
        /// Maps to TicketChartEscortTimeInMinutes, the ticket-chart side of the separate escort
        /// values that Mo_S_Tahs and Mo_R_Tahs write.
        /// </summary>
        public int TMo_S_Tahs
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartEscortTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartEscortTimeInMinutes = value;
            }
        }

        /// <summary>
        /// The four monthly counts from here to Nof_Servic are typed byte on this side as well. A
        /// caller must already pass 0 to 255, and the setter does no narrowing, unlike Nakhales.
        /// </summary>
        public byte Nof_BreakFast
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.Breakfast;
            }

            set
            {
                this.WorkInfo.WorkMonthInfo.Breakfast = value;
            }
        }

        public byte Nof_Lunch
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.Lunch;
            }

            set
            {
                this.WorkInfo.WorkMonthInfo.Lunch = value;
            }
        }

        public byte Nof_Diner
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.Dinner;
            }

            set
            {
                this.WorkInfo.WorkMonthInfo.Dinner = value;
            }
        }

        /// <summary>
        /// Service on WorkMonthInfo is unrelated to Servic_No above, which reads WorkGroupId from
        /// the employee information.
        /// </summary>
        public byte Nof_Servic
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.Service;
            }

            set
            {
                this.WorkInfo.WorkMonthInfo.Service = value;
            }
        }

        /// <summary>
        /// TMa_Saat1 to TMa_Saat6 store full ints into TicketChartTimeInfo, in parallel with
        /// Ma_Saat1 to Ma_Saat6.
        /// </summary>
        public int TMa_Saat1
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat1InMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat1InMinutes = value;
            }
        }

        public int TMa_Saat2
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat2InMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat2InMinutes = value;
            }
        }

        public int TMa_Saat3
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat3InMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat3InMinutes = value;
            }
        }

        public int TMa_Saat4
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat4InMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat4InMinutes = value;
            }
        }

        public int TMa_Saat5
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat5InMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat5InMinutes = value;
            }
        }

        public int TMa_Saat6
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat6InMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartOvertimeSaat6InMinutes = value;
            }
        }

        /// <summary>
        /// Every setter from Mo_R_BIM through Mam_6 narrows with a byte cast, as Nakhales does.
        /// Setting 90 stores 90, but 480 stores 224 (480 − 256) in an unchecked context, and the
        /// getter then returns 224.
        /// </summary>
        public int Mo_R_BIM
        {
            get
            {
                return this.WorkInfo.TimeInfo.BimekarieTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.BimekarieTimeInMinutes = (byte)value;
            }
        }

        /// <summary>
        /// Mo_R_B_H1 to Mo_R_B_H4 store into the B_H1 to B_H4 members of TimeInfo with the same
        /// byte narrowing.
        /// </summary>
        public int Mo_R_B_H1
        {
            get
            {
                return this.WorkInfo.TimeInfo.B_H1TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.B_H1TimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_B_H2
        {
            get
            {
                return this.WorkInfo.TimeInfo.B_H2TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.B_H2TimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_B_H3
        {
            get
            {
                return this.WorkInfo.TimeInfo.B_H3TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.B_H3TimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_B_H4
        {
            get
            {
                return this.WorkInfo.TimeInfo.B_H4TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.B_H4TimeInMinutes = (byte)value;
            }
        }

        /// <summary>
        /// Mo_R_ESTH and Mo_R_Este write two different TimeInfo members, so the near-identical
        /// names do not share storage.
        /// </summary>
        public int Mo_R_ESTH
        {
            get
            {
                return this.WorkInfo.TimeInfo.TimeEstehghaghiTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.TimeEstehghaghiTimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_Este
        {
            get
            {
                return this.WorkInfo.TimeInfo.TimeEsteTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.TimeEsteTimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_Za
        {
            get
            {
                return this.WorkInfo.TimeInfo.ZarfiatTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.ZarfiatTimeInMinutes = (byte)value;
            }
        }

        /// <summary>
        /// Writes EscortTimeInMinutes, not the EscoretTimeInMinutes used by Mo_S_Tahs. Values above
        /// 255 wrap.
        /// </summary>
        public int Mo_R_Tahs
        {
            get
            {
                return this.WorkInfo.TimeInfo.EscortTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.EscortTimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_Varz
        {
            get
            {
                return this.WorkInfo.TimeInfo.VarzeshTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.VarzeshTimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_EZD
        {
            get
            {
                return this.WorkInfo.TimeInfo.AdditionalTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.AdditionalTimeInMinutes = (byte)value;
            }
        }

        /// <summary>
        /// Writes OvertimeInMinutes, a single byte-narrowed total that is separate from the six
        /// int-typed Ma_Saat slots.
        /// </summary>
        public int Mo_R_Fout
        {
            get
            {
                return this.WorkInfo.TimeInfo.OvertimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OvertimeInMinutes = (byte)value;
            }
        }

        /// <summary>
        /// Writes OnCallInMinutes, separate from the OnCallTimeInMinutes behind Mo_S_Jan, and wraps
        /// above 255.
        /// </summary>
        public int Mo_R_Jan
        {
            get
            {
                return this.WorkInfo.TimeInfo.OnCallInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OnCallInMinutes = (byte)value;
            }
        }

        public int Mo_R_Tash
        {
            get
            {
                return this.WorkInfo.TimeInfo.OutofOfficeTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OutofOfficeTimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_HardWork
        {
            get
            {
                return this.WorkInfo.TimeInfo.LaborTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.LaborTimeInMinutes = (byte)value;
            }
        }

        public int Mo_R_Rasmi
        {
            get
            {
                return this.WorkInfo.TimeInfo.OfficialTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.OfficialTimeInMinutes = (byte)value;
            }
        }

        /// <summary>
        /// The TimeInfo member behind this property uses the property's own name as a prefix, and
        /// the byte cast applies here as well.
        /// </summary>
        public int Mo_R_ByContract
        {
            get
            {
                return this.WorkInfo.TimeInfo.Mo_R_ByContractTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.Mo_R_ByContractTimeInMinutes = (byte)value;
            }
        }

        /// <summary>
        /// Mam_1 maps to CashTimeInMinutes, and Mam_2 to Mam_6 map to GainsStatus1 to GainsStatus5,
        /// so each Mam number is one higher than its GainsStatus number. All six setters narrow to
        /// byte.
        /// </summary>
        public int Mam_1
        {
            get
            {
                return this.WorkInfo.TimeInfo.CashTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.CashTimeInMinutes = (byte)value;
            }
        }

        public int Mam_2
        {
            get
            {
                return this.WorkInfo.TimeInfo.GainsStatus1TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.GainsStatus1TimeInMinutes = (byte)value;
            }
        }

        public int Mam_3
        {
            get
            {
                return this.WorkInfo.TimeInfo.GainsStatus2TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.GainsStatus2TimeInMinutes = (byte)value;
            }
        }

        public int Mam_4
        {
            get
            {
                return this.WorkInfo.TimeInfo.GainsStatus3TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.GainsStatus3TimeInMinutes = (byte)value;
            }
        }

        public int Mam_5
        {
            get
            {
                return this.WorkInfo.TimeInfo.GainsStatus4TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.GainsStatus4TimeInMinutes = (byte)value;
            }
        }

        public int Mam_6
        {
            get
            {
                return this.WorkInfo.TimeInfo.GainsStatus5TimeInMinutes;
            }

            set
            {
                this.WorkInfo.TimeInfo.GainsStatus5TimeInMinutes = (byte)value;
            }
        }

        /// <summary>
        /// Timer1 to Timer9 store into EmployeeInformation rather than TimeInfo. They are full ints
        /// with no narrowing and sit next to the employee's identity values on the same object.
        /// </summary>
        public int Timer1
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer1;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer1 = value;
            }
        }

        public int Timer2
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer2;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer2 = value;
            }
        }

        public int Timer3
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer3;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer3 = value;
            }
        }

        public int Timer4
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer4;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer4 = value;
            }
        }

        public int Timer5
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer5;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer5 = value;
            }
        }

        public int Timer6
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer6;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer6 = value;
            }
        }

        public int Timer7
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer7;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer7 = value;
            }
        }

        public int Timer8
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer8;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer8 = value;
            }
        }

        public int Timer9
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Timer9;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Timer9 = value;
            }
        }

        /// <summary>
        /// Counter1 to Counter9 follow the same pattern as the timers: int round trips into
        /// EmployeeInformation, each independent of the others.
        /// </summary>
        public int Counter1
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter1;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter1 = value;
            }
        }

        public int Counter2
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter2;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter2 = value;
            }
        }

        public int Counter3
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter3;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter3 = value;
            }
        }

        public int Counter4
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter4;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter4 = value;
            }
        }

        public int Counter5
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter5;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter5 = value;
            }
        }

        public int Counter6
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter6;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter6 = value;
            }
        }

        public int Counter7
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter7;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter7 = value;
            }
        }

        public int Counter8
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter8;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter8 = value;
            }
        }

        public int Counter9
        {
            get
            {
                return this.WorkInfo.EmployeeInformation.Counter9;
            }

            set
            {
                this.WorkInfo.EmployeeInformation.Counter9 = value;
            }
        }

        /// <summary>
        /// Placed apart from the other TMo_S_ members but built the same way. It is the
        /// ticket-chart side of Mo_S_Jan, not of Mo_R_Jan.
        /// </summary>
        public int TMo_S_Jan
        {
            get
            {
                return this.WorkInfo.TicketChartTimeInfo.TicketChartOnCallTimeInMinutes;
            }

            set
            {
                this.WorkInfo.TicketChartTimeInfo.TicketChartOnCallTimeInMinutes = value;
            }
        }

        /// <summary>
        /// CharkeshCount from WorkMonthInfo, exposed read-only under this name.
        /// </summary>
        public int Nof_Card
        {
            get
            {
                return this.WorkInfo.WorkMonthInfo.CharkeshCount;
            }
        }

        /// <summary>
        /// LunchS and LunchE are the lunch window bounds in minutes, read-only and returned as
        /// stored. Nothing here relates them to C_Lunch or to LunchTimeHozor.
        /// </summary>
        public int LunchS
        {
            get
            {
                return this.WorkInfo.TimeInfo.LunchStartInMinutes;
            }
        }

        public int LunchE
        {
            get
            {
                return this.WorkInfo.TimeInfo.LunchEndInMinutes;
            }
        }

        /// <summary>
        /// Breakfast window bounds in minutes, read-only. They are not compared with each other
        /// here.
        /// </summary>
        public int BreakFastS
        {
            get
            {
                return this.WorkInfo.TimeInfo.BreakfastStartInMinutes;
            }
        }

        public int BreakFastE
        {
            get
            {
                return this.WorkInfo.TimeInfo.BreakfastEndInMinutes;
            }
        }

        /// <summary>
        /// Dinner window bounds in minutes, read-only. These are the last members of the class.
        /// </summary>
        public int DinnerS
        {
            get
            {
                return this.WorkInfo.TimeInfo.DinnerStartInMinutes;
            }
        }

        public int DinnerE
        {
            get
            {
                return this.WorkInfo.TimeInfo.DinnerEndInMinutes;
            }
        }
    }
}
