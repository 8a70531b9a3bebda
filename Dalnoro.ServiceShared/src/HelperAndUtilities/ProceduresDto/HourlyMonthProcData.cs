/*
 * Presents the employee work data passed to the constructor as a flat row of column-named
 * properties for an hourly monthly procedure. Every property forwards to a getter or setter
 * inherited from HourlyBaseProc, or to the TL and CPL helpers, so this class keeps no state of its
 * own and each read calls through again. Key, organisation, date and calendar-count properties are
 * read-only. All totals except No_Emp_Days and Inc_Work also have setters, so a caller can
 * overwrite what the base holds. Indexed base calls pick their slot by a fixed constant per
 * property, and many setters narrow the incoming int to a byte before storing it.
 */
#region Using

using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

#endregion

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public class HourlyMonthProcData : HourlyBaseProc
    {
        /// <summary>
        /// The work data goes straight to the base constructor and nothing else is set up here, so
        /// every property below depends on what the base class builds from it.
        /// </summary>
        public HourlyMonthProcData(CalculationHourlyEmployeeWorkData employeeWorkData)
            : base(employeeWorkData)
        {
        }

        #region PK & DB Columns Wrapper

        public int C_Emp_No
        {
            get { return GetCalculationTargetNumber(); }
        }

        /// <summary>
        /// The from-date is copied into a local because TL.ToIntegerDBDate takes it by ref, and the
        /// int it returns is exposed. S_Date is built the same way, so the two agree as long as
        /// GetFromDate returns the same value between reads.
        /// </summary>
        public int C_Date
        {
            get
            {
                var value = GetFromDate();
                return TL.ToIntegerDBDate(ref value);
            }
        }

        /// <summary>
        /// Position, section and duty numbers stay nullable, unlike the chart group numbers below,
        /// which are flattened to a plain int.
        /// </summary>
        public int? C_Pos_No
        {
            get { return GetCurrentPositionVersionNumber(); }
        }

        /// <summary>
        /// This is chart group level 1, and Grp2_No to Grp5_No repeat the pattern for levels 2 to
        /// 5. The nullable version number is copied into a local for the by-ref helper, and the
        /// helper's int result is what callers see, so these properties never return null.
        /// </summary>
        public int Grp1_No
        {
            get
            {
                var value = GetCurrentChartGroupVersionNumber(1);
                return TL.ConvertIntNullableToIntegerZeroNull(ref value);
            }
        }

        public int Grp2_No
        {
            get
            {
                var value = GetCurrentChartGroupVersionNumber(2);
                return TL.ConvertIntNullableToIntegerZeroNull(ref value);
            }
        }

        public int Grp3_No
        {
            get
            {
                var value = GetCurrentChartGroupVersionNumber(3);
                return TL.ConvertIntNullableToIntegerZeroNull(ref value);
            }
        }

        public int Grp4_No
        {
            get
            {
                var value = GetCurrentChartGroupVersionNumber(4);
                return TL.ConvertIntNullableToIntegerZeroNull(ref value);
            }
        }

        public int Grp5_No
        {
            get
            {
                var value = GetCurrentChartGroupVersionNumber(5);
                return TL.ConvertIntNullableToIntegerZeroNull(ref value);
            }
        }

        public int? C_Sec_No
        {
            get { return GetCurrentSectionVersionNumber(); }
        }

        public int? Servic_No
        {
            get { return GetCurrentDutyVersionNumber(); }
        }

        public int Emp_Sex
        {
            get { return GetGender(); }
        }
        /// <summary>
        /// SpecCode1Value to SpecCode10Value map one-to-one onto GetSpecCodeValue slots 1 to 10, so
        /// another column needs another property with the next slot number.
        /// </summary>
        public int SpecCode1Value
        {
            get { return GetSpecCodeValue(1); }
        }
        public int SpecCode2Value
        {
            get { return GetSpecCodeValue(2); }
        }
        public int SpecCode3Value
        {
            get { return GetSpecCodeValue(3); }
        }
        public int SpecCode4Value
        {
            get { return GetSpecCodeValue(4); }
        }
        public int SpecCode5Value
        {
            get { return GetSpecCodeValue(5); }
        }

        public int SpecCode6Value
        {
            get { return GetSpecCodeValue(6); }
        }

        public int SpecCode7Value
        {
            get { return GetSpecCodeValue(7); }
        }

        public int SpecCode8Value
        {
            get { return GetSpecCodeValue(8); }
        }

        public int SpecCode9Value
        {
            get { return GetSpecCodeValue(9); }
        }

        public int SpecCode10Value
        {
            get { return GetSpecCodeValue(10); }
        }

        public int BranchCode
        {
            get { return GetBranch(); }
        }

        /// <summary>
        /// S_Date and E_Date bracket the period, taken from GetFromDate and GetToDate and each
        /// converted by TL.ToIntegerDBDate through a local passed by ref.
        /// </summary>
        public int S_Date
        {
            get
            {
                var value = GetFromDate();
                return TL.ToIntegerDBDate(ref value);
            }
        }

        public int E_Date
        {
            get
            {
                var value = GetToDate();
                return TL.ToIntegerDBDate(ref value);
            }
        }

        /// <summary>
        /// The four calendar counts read CD.FromDate and CD.ToDate directly rather than GetFromDate
        /// and GetToDate. Nof_5Shanb is backed by the CPL Friday count and Nof_Friday by the
        /// third-Friday count, so match them by the method called, not by property name.
        /// </summary>
        public int Nof_5Shanb
        {
            get { return CPL.GetFridayNumberInDateRanage(CD.FromDate, CD.ToDate); }
        }

        public int Nof_Friday
        {
            get { return CPL.GetThirdFridayNumberInDateRange(CD.FromDate, CD.ToDate); }
        }

        public int Nof_Holiday
        {
            get { return CPL.GetholidayNumberInDateRange(CD.FromDate, CD.ToDate); }
        }

        /// <summary>
        /// This is computed by TL.GetRangeNumberOfDay over the same CD range, and like the other
        /// three counts it has no setter.
        /// </summary>
        public int ToT_Days
        {
            get { return TL.GetRangeNumberOfDay(CD.FromDate, CD.ToDate); }
        }

        /// <summary>
        /// From here down to TMo_S_Jan, each read/write property pairs a GetPLTotal getter with the
        /// matching SetPLTotal setter. A cast is added only where the setter takes something
        /// narrower than int.
        /// </summary>
        public int Kasr
        {
            get { return GetPLTotalHozourLost(); }
            set { SetPLTotalHozourLost(value); }
        }

        public int Mazad
        {
            get { return GetPLTotalHozourReword(); }
            set { SetPLTotalHozourReword(value); }
        }

        public int TTotal_W
        {
            get { return GetPLTotalWorkWeight(); }
            set { SetPLTotalWorkWeight(value); }
        }


        public int THozour
        {
            get { return GetPLTotalHozourTime(); }
            set { SetPLTotalHozourTime(value); }
        }

        public int NakhalesTime
        {
            get { return GetPLTotalNakhalesTime(); }
            set { SetPLTotalNakhalesTime(value); }
        }

        /// <summary>
        /// This property reads an int but writes through a byte cast. In C#'s default unchecked
        /// context the cast keeps only the low 8 bits, so writing 300 stores 44, while a checked
        /// build throws OverflowException. Every setter below that casts to byte behaves the same
        /// way.
        /// </summary>
        public int Nakhales
        {
            get { return GetPLTotalNakhalesNumber(); }
            set { SetPLTotalNakhalesNumber((byte) value); }
        }

        /// <summary>
        /// This property has no setter, unlike its neighbours, so the presence count cannot be
        /// written through this wrapper.
        /// </summary>
        public int No_Emp_Days
        {
            get { return GetPLTotalHozourAccureency(); }
        }

        /// <summary>
        /// TMo_S_Sha, TMo_S_Bh1 to TMo_S_Bh3 and TMo_S_Tahs pass the int through in both directions
        /// with no narrowing.
        /// </summary>
        public int TMo_S_Sha
        {
            get { return GetPLTotalForThursdayWorking(); }
            set { SetPLTotalForThursdayWorking(value); }
        }

        public int TMo_S_Bh1
        {
            get { return GetPLTotalInheritingWorking1(); }
            set { SetPLTotalInheritingWorking1(value); }
        }

        public int TMo_S_Bh2
        {
            get { return GetPLTotalInheritingWorking2(); }
            set { SetPLTotalInheritingWorking2(value); }
        }

        public int TMo_S_Bh3
        {
            get { return GetPLTotalInheritingWorking3(); }
            set { SetPLTotalInheritingWorking3(value); }
        }

        public int TMo_S_Tahs
        {
            get { return GetPLTotalNightWorking(); }
            set { SetPLTotalNightWorking(value); }
        }

        /// <summary>
        /// Nof_BreakFast, Nof_Lunch, Nof_Diner and Nof_Servic are declared as byte, so a caller
        /// holding an int must cast it explicitly before assigning.
        /// </summary>
        public byte Nof_BreakFast
        {
            get { return GetPLTotalBreakFastByNumber(); }
            set { SetPLTotalBreakFastByNumber(value); }
        }

        public byte Nof_Lunch
        {
            get { return GetPLTotalLunchByNumber(); }
            set { SetPLTotalLunchByNumber(value); }
        }

        public byte Nof_Diner
        {
            get { return GetPLTotalDinnerByNumber(); }
            set { SetPLTotalDinnerByNumber(value); }
        }

        public byte Nof_Servic
        {
            get { return GetPLTotalShiftByNumber(); }
            set { SetPLTotalShiftByNumber(value); }
        }

        /// <summary>
        /// TMa_Saat1 to TMa_Saat6 address extra-hour slots 1 to 6 and keep full int values when
        /// written.
        /// </summary>
        public int TMa_Saat1
        {
            get { return GetPLTotalExtraHour(1); }
            set { SetPLTotalExtraHour(1, value); }
        }

        public int TMa_Saat2
        {
            get { return GetPLTotalExtraHour(2); }
            set { SetPLTotalExtraHour(2, value); }
        }

        public int TMa_Saat3
        {
            get { return GetPLTotalExtraHour(3); }
            set { SetPLTotalExtraHour(3, value); }
        }

        public int TMa_Saat4
        {
            get { return GetPLTotalExtraHour(4); }
            set { SetPLTotalExtraHour(4, value); }
        }

        public int TMa_Saat5
        {
            get { return GetPLTotalExtraHour(5); }
            set { SetPLTotalExtraHour(5, value); }
        }

        public int TMa_Saat6
        {
            get { return GetPLTotalExtraHour(6); }
            set { SetPLTotalExtraHour(6, value); }
        }

        /// <summary>
        /// Mo_R_BIM uses overtime slot 1, and Mo_R_B_H1 to Mo_R_B_H4 use slots 2 to 5, so each H
        /// number is one less than its slot. All five narrow writes to byte.
        /// </summary>
        public int Mo_R_BIM
        {
            get { return GetPLTotalOverTime(1); }
            set { SetPLTotalOverTime(1, (byte) value); }
        }

        public int Mo_R_B_H1
        {
            get { return GetPLTotalOverTime(2); }
            set { SetPLTotalOverTime(2, (byte) value); }
        }

        public int Mo_R_B_H2
        {
            get { return GetPLTotalOverTime(3); }
            set { SetPLTotalOverTime(3, (byte) value); }
        }

        public int Mo_R_B_H3
        {
            get { return GetPLTotalOverTime(4); }
            set { SetPLTotalOverTime(4, (byte) value); }
        }

        public int Mo_R_B_H4
        {
            get { return GetPLTotalOverTime(5); }
            set { SetPLTotalOverTime(5, (byte) value); }
        }

        /// <summary>
        /// Mo_R_ESTH and Mo_R_Este use stand-by slots 1 and 2, with byte narrowing on write.
        /// </summary>
        public int Mo_R_ESTH
        {
            get { return GetPLTotalStandByTime(1); }
            set { SetPLTotalStandByTime(1, (byte) value); }
        }

        public int Mo_R_Este
        {
            get { return GetPLTotalStandByTime(2); }
            set { SetPLTotalStandByTime(2, (byte) value); }
        }

        /// <summary>
        /// From Mo_R_Za to Mo_R_ByContract, each property maps to its own unindexed base total and
        /// casts writes to byte.
        /// </summary>
        public int Mo_R_Za
        {
            get { return GetPLTotalWorkContext(); }
            set { SetPLTotalWorkContext((byte) value); }
        }

        public int Mo_R_Tahs
        {
            get { return GetPLTotalNightWork(); }
            set { SetPLTotalNightWork((byte) value); }
        }

        public int Mo_R_Varz
        {
            get { return GetPLTotalWork(); }
            set { SetPLTotalWork((byte) value); }
        }

        public int Mo_R_EZD
        {
            get { return GetPLTotalCSearchTime(); }
            set { SetPLTotalCSearchTime((byte) value); }
        }

        public int Mo_R_Fout
        {
            get { return GetPLTotalOverLevelTime(); }
            set { SetPLTotalOverLevelTime((byte) value); }
        }

        public int Mo_R_Jan
        {
            get { return GetPLTotalHardWorkWithContractTime(); }
            set { SetPLTotalHardWorkWithContractTime((byte) value); }
        }

        public int Mo_R_Tash
        {
            get { return GetPLTotalHardWorkWithoutContractTime(); }
            set { SetPLTotalHardWorkWithoutContractTime((byte) value); }
        }

        public int Mo_R_HardWork
        {
            get { return GetPLTotalHardWorkTime(); }
            set { SetPLTotalHardWorkTime((byte) value); }
        }

        public int Mo_R_Rasmi
        {
            get { return GetPLTotalOffitialWork(); }
            set { SetPLTotalOffitialWork((byte) value); }
        }

        public int Mo_R_ByContract
        {
            get { return GetPLTotalWorkWithContract(); }
            set { SetPLTotalWorkWithContract((byte) value); }
        }

        /// <summary>
        /// Mam_1 to Mam_6 address without-salary slots 1 to 6, narrowing each written value to
        /// byte.
        /// </summary>
        public int Mam_1
        {
            get { return GetPLTotalWithoutSalary(1); }
            set { SetPLTotalWithoutSalary(1, (byte) value); }
        }

        public int Mam_2
        {
            get { return GetPLTotalWithoutSalary(2); }
            set { SetPLTotalWithoutSalary(2, (byte) value); }
        }

        public int Mam_3
        {
            get { return GetPLTotalWithoutSalary(3); }
            set { SetPLTotalWithoutSalary(3, (byte) value); }
        }

        public int Mam_4
        {
            get { return GetPLTotalWithoutSalary(4); }
            set { SetPLTotalWithoutSalary(4, (byte) value); }
        }

        public int Mam_5
        {
            get { return GetPLTotalWithoutSalary(5); }
            set { SetPLTotalWithoutSalary(5, (byte) value); }
        }

        public int Mam_6
        {
            get { return GetPLTotalWithoutSalary(6); }
            set { SetPLTotalWithoutSalary(6, (byte) value); }
        }

        /// <summary>
        /// Timer1 to Timer9 and Counter1 to Counter9 address slots 1 to 9 of two separate indexed
        /// base totals, useful time and useful count. Both keep full int values.
        /// </summary>
        public int Timer1
        {
            get { return GetPLTotalUsefulTime(1); }
            set { SetPLTotalUsefulTime(1, value); }
        }

        public int Timer2
        {
            get { return GetPLTotalUsefulTime(2); }
            set { SetPLTotalUsefulTime(2, value); }
        }

        public int Timer3
        {
            get { return GetPLTotalUsefulTime(3); }
            set { SetPLTotalUsefulTime(3, value); }
        }

        public int Timer4
        {
            get { return GetPLTotalUsefulTime(4); }
            set { SetPLTotalUsefulTime(4, value); }
        }

        public int Timer5
        {
            get { return GetPLTotalUsefulTime(5); }
            set { SetPLTotalUsefulTime(5, value); }
        }

        public int Timer6
        {
            get { return GetPLTotalUsefulTime(6); }
            set { SetPLTotalUsefulTime(6, value); }
        }

        public int Timer7
        {
            get { return GetPLTotalUsefulTime(7); }
            set { SetPLTotalUsefulTime(7, value); }
        }

        public int Timer8
        {
            get { return GetPLTotalUsefulTime(8); }
            set { SetPLTotalUsefulTime(8, value); }
        }

        public int Timer9
        {
            get { return GetPLTotalUsefulTime(9); }
            set { SetPLTotalUsefulTime(9, value); }
        }

        public int Counter1
        {
            get { return GetPLTotalUseful(1); }
            set { SetPLTotalUseful(1, value); }
        }

        public int Counter2
        {
            get { return GetPLTotalUseful(2); }
            set { SetPLTotalUseful(2, value); }
        }
        public int Counter3
        {
            get { return GetPLTotalUseful(3); }
            set { SetPLTotalUseful(3, value); }
        }

        public int Counter4
        {
            get { return GetPLTotalUseful(4); }
            set { SetPLTotalUseful(4, value); }
        }

        public int Counter5
        {
            get { return GetPLTotalUseful(5); }
            set { SetPLTotalUseful(5, value); }
        }

        public int Counter6
        {
            get { return GetPLTotalUseful(6); }
            set { SetPLTotalUseful(6, value); }
        }

        public int Counter7
        {
            get { return GetPLTotalUseful(7); }
            set { SetPLTotalUseful(7, value); }
        }

        public int Counter8
        {
            get { return GetPLTotalUseful(8); }
            set { SetPLTotalUseful(8, value); }
        }

        public int Counter9
        {
            get { return GetPLTotalUseful(9); }
            set { SetPLTotalUseful(9, value); }
        }

        /// <summary>
        /// This total is backed by the base Friday total and passes the int through unchanged.
        /// </summary>
        public int TMo_S_Jan
        {
            get { return GetPLTotalFriday(); }
            set { SetPLTotalFriday(value); }
        }

        /// <summary>
        /// The base IncompleteMonthWorkSequence value is exposed as it is, with no setter.
        /// </summary>
        public int Inc_Work
        {
            get { return IncompleteMonthWorkSequence; }
        }

        /// <summary>
        /// The meal columns read fixed positions of ShiftTimesTable: lunch uses entries 0 and 1 and
        /// breakfast uses entries 4 and 5, while entries 2 and 3 are not read here. A read fails if
        /// the table holds fewer entries than the index used.
        /// </summary>
        public int LunchS
        {
            get { return ShiftTimesTable[0]; }
        }

        public int LunchE
        {
            get { return ShiftTimesTable[1]; }
        }

        /// <summary>
        /// Entry 4 has 10000 added, while BreakFastE returns entry 5 unchanged. With entry 4 at
        /// 63000, this column reads 73000.
        /// </summary>
        public int BreakFastS
        {
            get { return ShiftTimesTable[4] + 10000; }
        }


        public int BreakFastE
        {
            get { return ShiftTimesTable[5]; }
        }

        /// <summary>
        /// DinnerS reuses LunchS, so it follows ShiftTimesTable[0] and has no table entry of its
        /// own.
        /// </summary>
        public int DinnerS
        {
            get { return LunchS; }
        }

        /// <summary>
        /// DinnerE starts from LunchS plus 20000, turns that integer into a time value with
        /// TL.Int2TimeDt, adds 14 hours and converts back with TL.ToInteger. With a LunchS of
        /// 120000, Int2TimeDt receives 140000.
        /// </summary>
        public int DinnerE
        {
            get
            {
                var time = LunchS + 20000;
                var timeByDt = TL.Int2TimeDt(time);
                // The result of AddHours is assigned back to timeByDt, so the shifted value, not
                // the one Int2TimeDt returned, is what gets converted.
                timeByDt = timeByDt.AddHours(14);
                // ToInteger takes its argument by ref, which is why the local timeByDt is passed
                // rather than the AddHours expression itself.
                time = TL.ToInteger(ref timeByDt);
                return time;
            }
        }

        #endregion
    }
}
