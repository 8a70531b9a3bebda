/*
 * Wraps one CalculationEmployeeWorkData, handed to the BaseProc constructor and reached here
 * through EmployeeWorkData, and exposes its values under short procedure-style names. Read-only
 * properties pass through employee settings, current-day data and shift-program values. Read-write
 * properties write straight into the same work data object, so whatever one step sets through this
 * view is what later steps and the work data itself read back. A few members are computed on every
 * read, such as the zero-defaulted sub-group numbers, Abs_s and CurrentDayFloatingTime, and six
 * auto-properties live only on this instance. DecKasr subtracts a time amount from the delay,
 * hurry and in-day absence values in a chosen order and returns whatever could not be absorbed.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    /// <summary>
    /// Apart from the meal flags and the CurrentDay floating values, no property keeps state of its
    /// own; each getter reads the work data at the moment it is called, so a value set through the
    /// work data directly is seen here at once.
    /// </summary>
    public class DayProcData : BaseProc
    {
        /// <summary>
        /// Only forwards the work data to the base class; nothing is copied or checked here, so
        /// every property below depends on what the base keeps.
        /// </summary>
        public DayProcData(CalculationEmployeeWorkData employeeWorkData)
            : base(employeeWorkData)
        {
        }

        /// <summary>
        /// The first block is read-only, so these employee settings cannot be changed through this
        /// view and must be changed on the work data itself.
        /// </summary>
        public int Emp_No { get { return EmployeeWorkData.EmployeeNumber; } }
        /// <summary>
        /// Stays nullable, unlike Grp1_No to Grp5_No below, so callers must handle a missing
        /// position number themselves.
        /// </summary>
        public int? Pos_No { get { return EmployeeWorkData.PositionNumber; } }
        /// <summary>
        /// Returns short, not int, because that is the type of GeneralMainGroupNumber.
        /// </summary>
        public short Grp_No { get { return EmployeeWorkData.GeneralMainGroupNumber; } }
        /// <summary>
        /// A null sub-category number becomes 0, so a missing value and a stored 0 look the same to
        /// callers; for example null gives 0 and 7 gives 7. Grp2_No to Grp5_No follow the same
        /// rule.
        /// </summary>
        public int Grp1_No { get { var temp = EmployeeWorkData.GeneralSubCategory1Number; return temp.HasValue ? temp.Value : 0; } }
        public int Grp2_No { get { var temp = EmployeeWorkData.GeneralSubCategory2Number; return temp.HasValue ? temp.Value : 0; } }
        public int Grp3_No { get { var temp = EmployeeWorkData.GeneralSubCategory3Number; return temp.HasValue ? temp.Value : 0; } }
        public int Grp4_No { get { var temp = EmployeeWorkData.GeneralSubCategory4Number; return temp.HasValue ? temp.Value : 0; } }
        public int Grp5_No { get { var temp = EmployeeWorkData.GeneralSubCategory5Number; return temp.HasValue ? temp.Value : 0; } }
        /// <summary>
        /// Returned as stored in the work data, with no conversion.
        /// </summary>
        public FixKarEnumeration Fix_KarEnum { get { return EmployeeWorkData.FixKarEnum; } }
        public int? Sec_No { get { return EmployeeWorkData.SectionNumber; } }
        public int? Servic_No { get { return EmployeeWorkData.ServiceDoerNumber; } }
        /// <summary>
        /// Casts the stored IsUniqType to IsUniqueEnumeration; an enum cast does not check the
        /// value, so a number with no named member comes through as an unnamed enum value rather
        /// than failing.
        /// </summary>
        public IsUniqueEnumeration Is_UniqEnum { get { return (IsUniqueEnumeration)EmployeeWorkData.IsUniqType; } }

        /// <summary>
        /// Is_Janbaz, Janbaz_Tim and Emp_Type are plain read-only pass-throughs of the matching
        /// work data members.
        /// </summary>
        public bool Is_Janbaz { get { return EmployeeWorkData.IsJanbaz; } }
        public int Janbaz_Tim { get { return EmployeeWorkData.JanbazTime; } }
        public int Emp_Type { get { return EmployeeWorkData.EmployeeType; } }

        public int Emp_Sex { get { return EmployeeWorkData.Sex; } }
        /// <summary>
        /// Read-only here, while the floating limits from DelayFloatingTime to FloatingToMor below
        /// can also be written.
        /// </summary>
        public FloatingTypeEnumeration FloatingTypeEnum { get { return EmployeeWorkData.FloatingTypeEnum; } }
        public int MJobran { get { return EmployeeWorkData.MJobran; } }
        public int RJobran { get { return EmployeeWorkData.RJobran; } }

        /// <summary>
        /// Emp_Day_Max_De maps to MaxAbsenceTime and Emp_Day_Max_Hu to MaxAbsenceTimeForHuge.
        /// </summary>
        public int Emp_Day_Max_De { get { return EmployeeWorkData.MaxAbsenceTime; } }
        public int Emp_Day_Max_Hu { get { return EmployeeWorkData.MaxAbsenceTimeForHuge; } }
        public bool FloatingState { get { return EmployeeWorkData.FloatingState; } }
        /// <summary>
        /// From here to FloatingToMor the floating settings have setters that write back into the
        /// work data, so a change made by one step changes the limit for the rest of the run on
        /// that work data.
        /// </summary>
        public int DelayFloatingTime { get { return EmployeeWorkData.DelayFloatingTime; } set { EmployeeWorkData.DelayFloatingTime = value; } }
        public int HurryFloatingTime { get { return EmployeeWorkData.HurryFloatingTime; } set { EmployeeWorkData.HurryFloatingTime = value; } }
        public int ExitFloatingTime { get { return EmployeeWorkData.ExitFloatingTime; } set { EmployeeWorkData.ExitFloatingTime = value; } }
        public int MaxFloatingTime { get { return EmployeeWorkData.MaxFloatingTime; } set { EmployeeWorkData.MaxFloatingTime = value; } }
        /// <summary>
        /// Typed short, so callers assigning an int must cast.
        /// </summary>
        public short MaxFloatingCount { get { return EmployeeWorkData.MaxFloatingCount; } set { EmployeeWorkData.MaxFloatingCount = value; } }
        public bool FloatingToMor { get { return EmployeeWorkData.FloatingToMor; } set { EmployeeWorkData.FloatingToMor = value; } }
        
        /// <summary>
        /// SpecCode1Value to SpecCode10Value are read-only and map one to one, by number, to the
        /// work data members of the same names.
        /// </summary>
        public int SpecCode1Value { get { return EmployeeWorkData.SpecCode1Value; } }
        public int SpecCode2Value { get { return EmployeeWorkData.SpecCode2Value; } }
        public int SpecCode3Value { get { return EmployeeWorkData.SpecCode3Value; } }
        public int SpecCode4Value { get { return EmployeeWorkData.SpecCode4Value; } }
        public int SpecCode5Value { get { return EmployeeWorkData.SpecCode5Value; } }
        public int SpecCode6Value { get { return EmployeeWorkData.SpecCode6Value; } }
        public int SpecCode7Value { get { return EmployeeWorkData.SpecCode7Value; } }
        public int SpecCode8Value { get { return EmployeeWorkData.SpecCode8Value; } }
        public int SpecCode9Value { get { return EmployeeWorkData.SpecCode9Value; } }
        public int SpecCode10Value { get { return EmployeeWorkData.SpecCode10Value; } }

        public int BranchCode { get { return EmployeeWorkData.BranchCode; } }
        /// <summary>
        /// Nullable, so callers must handle a missing value.
        /// </summary>
        public int? Milk_Time { get { return EmployeeWorkData.MilkTime; } }

        /// <summary>
        /// Maps CalculationMainGroupNumber, a different source from Grp_No, which reads
        /// GeneralMainGroupNumber; the two can differ.
        /// </summary>
        public short C_Grp_No { get { return EmployeeWorkData.CalculationMainGroupNumber; } }
        public bool C_IsRemezan { get { return EmployeeWorkData.IsRemezan; } }
        /// <summary>
        /// C_DayType reads ProgramDayType, and C_CalendarDayStatus reads CalendarDayStatus; both
        /// come straight from the work data.
        /// </summary>
        public DayTypeEnumeration C_DayType { get { return EmployeeWorkData.ProgramDayType; } }
        public CalenEnum C_CalendarDayStatus { get { return EmployeeWorkData.CalendarDayStatus; } }
        /// <summary>
        /// From here the C_ and shift properties read EmployeeWorkShiftProgram on every call. This
        /// one casts WorkProgram to WorkDayEnum without a range check, like Is_UniqEnum.
        /// </summary>
        public WorkDayEnum C_WorkProgram { get { return (WorkDayEnum)EmployeeWorkData.EmployeeWorkShiftProgram.WorkProgram; } }
        /// <summary>
        /// Returns the JalaliDate itself as a PersianDateTime; C_Date, C_Month and C_Year are all
        /// derived from this same value.
        /// </summary>
        public PersianDateTime C_DatePersain { get { return EmployeeWorkData.JalaliDate; } }
        /// <summary>
        /// Computed from JalaliDate with ToShortDateInt on every read; nothing is cached.
        /// </summary>
        public int C_Date { get { return EmployeeWorkData.JalaliDate.ToShortDateInt(); } }
        public short C_Sh_No { get { return EmployeeWorkData.EmployeeWorkShiftProgram.ShiftNumber; } }
        /// <summary>
        /// The cast to ShiftTypeEnumeration is unchecked, as in C_WorkProgram.
        /// </summary>
        public ShiftTypeEnumeration C_Shift_TypeEnum { get { return (ShiftTypeEnumeration)EmployeeWorkData.EmployeeWorkShiftProgram.ShiftType; } }
        public int Day_Ser_No { get { return EmployeeWorkData.EmployeeWorkShiftProgram.DayNumber; } }
        /// <summary>
        /// C_S_Time and C_E_Time map StartTime and EndTime, and C_S2_Time and C_E2_Time map
        /// StartTime2 and EndTime2, giving two start and end pairs from the shift program.
        /// </summary>
        public int C_S_Time { get { return EmployeeWorkData.EmployeeWorkShiftProgram.StartTime; } }
        public int C_E_Time { get { return EmployeeWorkData.EmployeeWorkShiftProgram.EndTime; } }
        public int C_S2_Time { get { return EmployeeWorkData.EmployeeWorkShiftProgram.StartTime2; } }
        public int C_E2_Time { get { return EmployeeWorkData.EmployeeWorkShiftProgram.EndTime2; } }
        /// <summary>
        /// C_ShiftPTime, C_Shift_Time and C_Shift_Length map three separate shift program members,
        /// ShiftPTime, ShiftTime and ShiftLength; none is derived from another here.
        /// </summary>
        public int C_ShiftPTime { get { return EmployeeWorkData.EmployeeWorkShiftProgram.ShiftPTime; } }
        public int C_Shift_Time { get { return EmployeeWorkData.EmployeeWorkShiftProgram.ShiftTime; } }
        public int C_Shift_Length { get { return EmployeeWorkData.EmployeeWorkShiftProgram.ShiftLength; } }
        /// <summary>
        /// Shift_GSTime1 to Shift_RETime2 map the Gardesh members of the shift program: the names
        /// ending in 1 read the unsuffixed members and those ending in 2 read the members suffixed
        /// with 2.
        /// </summary>
        public int Shift_GSTime1 { get { return EmployeeWorkData.EmployeeWorkShiftProgram.GardeshGSTime; } }
        public int Shift_GETime1 { get { return EmployeeWorkData.EmployeeWorkShiftProgram.GardeshGETime; } }
        public int Shift_GSTime2 { get { return EmployeeWorkData.EmployeeWorkShiftProgram.GardeshGSTime2; } }
        public int Shift_GETime2 { get { return EmployeeWorkData.EmployeeWorkShiftProgram.GardeshGETime2; } }
        public int Shift_RSTime1 { get { return EmployeeWorkData.EmployeeWorkShiftProgram.GardeshRSTime; } }
        public int Shift_RETime1 { get { return EmployeeWorkData.EmployeeWorkShiftProgram.GardeshRETime; } }
        public int Shift_RSTime2 { get { return EmployeeWorkData.EmployeeWorkShiftProgram.GardeshRSTime2; } }
        public int Shift_RETime2 { get { return EmployeeWorkData.EmployeeWorkShiftProgram.GardeshRETime2; } }
        /// <summary>
        /// Shf_Max_Over maps MaxOver, Shf_MaxAfterOver maps AfterMaxOver and Shf_MaxPrevOver maps
        /// PrevMaxOver; the word order differs between the two names.
        /// </summary>
        public int Shf_Max_Over { get { return EmployeeWorkData.EmployeeWorkShiftProgram.MaxOver; } }
        public int Shf_MaxAfterOver { get { return EmployeeWorkData.EmployeeWorkShiftProgram.AfterMaxOver; } }
        public int Shf_MaxPrevOver { get { return EmployeeWorkData.EmployeeWorkShiftProgram.PrevMaxOver; } }
        /// <summary>
        /// Maps LateExitMissionIgnoreType and returns it as a plain int.
        /// </summary>
        public int MorMamType { get { return EmployeeWorkData.EmployeeWorkShiftProgram.LateExitMissionIgnoreType; } }
        /// <summary>
        /// True only when the stored OverType equals exactly 1; for example 1 gives true, while 0
        /// or 2 give false.
        /// </summary>
        public bool OverType { get { return EmployeeWorkData.EmployeeWorkShiftProgram.OverType == 1; } }
        /// <summary>
        /// OverTime, OverPrevTime and OverAfterTime stay nullable, so a missing shift value is not
        /// turned into 0 the way the Grp numbers are.
        /// </summary>
        public int? OverTime { get { return EmployeeWorkData.EmployeeWorkShiftProgram.OverTime; } }
        public int? OverPrevTime { get { return EmployeeWorkData.EmployeeWorkShiftProgram.OverPrevTime; } }
        public int? OverAfterTime { get { return EmployeeWorkData.EmployeeWorkShiftProgram.OverAfterTime; } }
        public int OverOutOfWork { get { return EmployeeWorkData.EmployeeWorkShiftProgram.OverOutOfWork; } }
        /// <summary>
        /// H_S_Time and H_E_Time map HolidayStartTime and HolidayEndTime.
        /// </summary>
        public int H_S_Time { get { return EmployeeWorkData.EmployeeWorkShiftProgram.HolidayStartTime; } }
        public int H_E_Time { get { return EmployeeWorkData.EmployeeWorkShiftProgram.HolidayEndTime; } }
        /// <summary>
        /// P_DayIndex reads DayPreviousIndex and C_DayIndex reads DayIndex from the same shift
        /// program.
        /// </summary>
        public int P_DayIndex { get { return EmployeeWorkData.EmployeeWorkShiftProgram.DayPreviousIndex; } }
        public int C_DayIndex { get { return EmployeeWorkData.EmployeeWorkShiftProgram.DayIndex; } }
        /// <summary>
        /// Nof_5Shanb maps Was; Nof_Friday, Nof_Holiday and ToT_Days below map Jom, Tatil and HMAH.
        /// </summary>
        public int Nof_5Shanb { get { return EmployeeWorkData.EmployeeWorkShiftProgram.Was; } }

        public int Nof_Friday { get { return EmployeeWorkData.EmployeeWorkShiftProgram.Jom; } }
        public int Nof_Holiday { get { return EmployeeWorkData.EmployeeWorkShiftProgram.Tatil; } }
        public int ToT_Days { get { return EmployeeWorkData.EmployeeWorkShiftProgram.HMAH; } }
        /// <summary>
        /// C_Month and C_Year are the month and year parts of the same JalaliDate used by C_Date.
        /// </summary>
        public int C_Month { get { return EmployeeWorkData.JalaliDate.Month; } }
        public int C_Year { get { return EmployeeWorkData.JalaliDate.Year; } }

        /// <summary>
        /// From here most members have setters that write into the work data, so a value written by
        /// one step is what later steps read, and it is kept on the work data rather than on this
        /// wrapper.
        /// </summary>
        public CalculationDayAbsentStateEnumeration AbsentState { get { return EmployeeWorkData.AbsentState; } set { EmployeeWorkData.AbsentState = value; } }
        /// <summary>
        /// BreakFastTimeHozor, LunchTimeHozor and DinnerTimeHozor are stored in the work data. The
        /// C_BreakFast, C_Lunch and C_Diner flags further down are separate, instance-only
        /// booleans.
        /// </summary>
        public int BreakFastTimeHozor { get { return EmployeeWorkData.BreakFastTimeHozor; } set { EmployeeWorkData.BreakFastTimeHozor = value; } }
        public int LunchTimeHozor { get { return EmployeeWorkData.LunchTimeHozor; } set { EmployeeWorkData.LunchTimeHozor = value; } }
        public int DinnerTimeHozor { get { return EmployeeWorkData.DinnerTimeHozor; } set { EmployeeWorkData.DinnerTimeHozor = value; } }
        /// <summary>
        /// Permit_Delay maps DelayPermitValue and Permit_Hurry maps HurryPermitValue.
        /// </summary>
        public int Permit_Delay { get { return EmployeeWorkData.DelayPermitValue; } set { EmployeeWorkData.DelayPermitValue = value; } }
        public int Permit_Hurry { get { return EmployeeWorkData.HurryPermitValue; } set { EmployeeWorkData.HurryPermitValue = value; } }
        /// <summary>
        /// Mo_S_Sha to Mo_S_Tahs map Walk, KharegVaght, Mission1, Mission2, GroupAssembly1 to 3,
        /// JanbaziTime and AbsenceTahsili, in the order shown.
        /// </summary>
        public int Mo_S_Sha { get { return EmployeeWorkData.Walk; } set { EmployeeWorkData.Walk = value; } }
        public int Mo_S_Var { get { return EmployeeWorkData.KharegVaght; } set { EmployeeWorkData.KharegVaght = value; } }
        public int Mo_S_Ba1 { get { return EmployeeWorkData.Mission1; } set { EmployeeWorkData.Mission1 = value; } }
        public int Mo_S_Ba2 { get { return EmployeeWorkData.Mission2; } set { EmployeeWorkData.Mission2 = value; } }
        public int Mo_S_Bh1 { get { return EmployeeWorkData.GroupAssembly1; } set { EmployeeWorkData.GroupAssembly1 = value; } }
        public int Mo_S_Bh2 { get { return EmployeeWorkData.GroupAssembly2; } set { EmployeeWorkData.GroupAssembly2 = value; } }
        public int Mo_S_Bh3 { get { return EmployeeWorkData.GroupAssembly3; } set { EmployeeWorkData.GroupAssembly3 = value; } }
        public int Mo_S_Jan { get { return EmployeeWorkData.JanbaziTime; } set { EmployeeWorkData.JanbaziTime = value; } }
        public int Mo_S_Tahs { get { return EmployeeWorkData.AbsenceTahsili; } set { EmployeeWorkData.AbsenceTahsili = value; } }
        /// <summary>
        /// Takhir_S maps StartWorkDelay; MovajahDelay keeps its own name.
        /// </summary>
        public int Takhir_S { get { return EmployeeWorkData.StartWorkDelay; } set { EmployeeWorkData.StartWorkDelay = value; } }
        public int MovajahDelay { get { return EmployeeWorkData.MovajahDelay; } set { EmployeeWorkData.MovajahDelay = value; } }
        
        /// <summary>
        /// Ma_Saat1 to Ma_Saat6 map the work data members of the same names; their totals are
        /// TMa_Saat1 to TMa_Saat6 further down.
        /// </summary>
        public int Ma_Saat1 { get { return EmployeeWorkData.Ma_Saat1; } set { EmployeeWorkData.Ma_Saat1 = value; } }
        public int Ma_Saat2 { get { return EmployeeWorkData.Ma_Saat2; } set { EmployeeWorkData.Ma_Saat2 = value; } }
        public int Ma_Saat3 { get { return EmployeeWorkData.Ma_Saat3; } set { EmployeeWorkData.Ma_Saat3 = value; } }
        public int Ma_Saat4 { get { return EmployeeWorkData.Ma_Saat4; } set { EmployeeWorkData.Ma_Saat4 = value; } }
        public int Ma_Saat5 { get { return EmployeeWorkData.Ma_Saat5; } set { EmployeeWorkData.Ma_Saat5 = value; } }
        public int Ma_Saat6 { get { return EmployeeWorkData.Ma_Saat6; } set { EmployeeWorkData.Ma_Saat6 = value; } }

        /// <summary>
        /// Prev_Ez, After_Ez and Bain_Ez map PrevOvertime, AfterOvertime and BetweenOvertime; the
        /// members ending in 2 map the matching members ending in Add.
        /// </summary>
        public int Prev_Ez { get { return EmployeeWorkData.PrevOvertime; } set { EmployeeWorkData.PrevOvertime = value; } }
        public int After_Ez { get { return EmployeeWorkData.AfterOvertime; } set { EmployeeWorkData.AfterOvertime = value; } }
        public int Bain_Ez { get { return EmployeeWorkData.BetweenOvertime; } set { EmployeeWorkData.BetweenOvertime = value; } }
        public int Prev_Ez2 { get { return EmployeeWorkData.PrevOvertimeAdd; } set { EmployeeWorkData.PrevOvertimeAdd = value; } }
        public int After_Ez2 { get { return EmployeeWorkData.AfterOvertimeAdd; } set { EmployeeWorkData.AfterOvertimeAdd = value; } }
        public int Bain_Ez2 { get { return EmployeeWorkData.BetweenOvertimeAdd; } set { EmployeeWorkData.BetweenOvertimeAdd = value; } }
        /// <summary>
        /// Ezafe1, Ezafe2, EzafeM and EzafeN map the Normal, Friday, FridayNotanbud and Official
        /// overtime packages. EzafeN's total is TEzafe_S, further down, not one of the TEzafe
        /// members placed next to the other totals.
        /// </summary>
        public int Ezafe1 { get { return EmployeeWorkData.OvertimePackageNormal; } set { EmployeeWorkData.OvertimePackageNormal = value; } }
        public int Ezafe2 { get { return EmployeeWorkData.OvertimePackageFriday; } set { EmployeeWorkData.OvertimePackageFriday = value; } }
        public int EzafeM { get { return EmployeeWorkData.OvertimePackageFridayNotanbud; } set { EmployeeWorkData.OvertimePackageFridayNotanbud = value; } }
        public int EzafeN { get { return EmployeeWorkData.OvertimePackageOfficial; } set { EmployeeWorkData.OvertimePackageOfficial = value; } }

        /// <summary>
        /// Total_W maps TotalWorkTime and Holiday_W maps HolidayWorkTime.
        /// </summary>
        public int Total_W { get { return EmployeeWorkData.TotalWorkTime; } set { EmployeeWorkData.TotalWorkTime = value; } }
        public int Holiday_W { get { return EmployeeWorkData.HolidayWorkTime; } set { EmployeeWorkData.HolidayWorkTime = value; } }
        public int Shabkari { get { return EmployeeWorkData.DayShabkari; } set { EmployeeWorkData.DayShabkari = value; } }
        /// <summary>
        /// C_Delay_Tim, C_Hurry_Tim and Abs_InTime map DelayTimeAbsence, HurryTimeAbsence and
        /// InDayTimeAbsence. These three are the values DecKasr reduces and Abs_s adds up.
        /// </summary>
        public int C_Delay_Tim { get { return EmployeeWorkData.DelayTimeAbsence; } set { EmployeeWorkData.DelayTimeAbsence = value; } }
        public int C_Hurry_Tim { get { return EmployeeWorkData.HurryTimeAbsence; } set { EmployeeWorkData.HurryTimeAbsence = value; } }
        public int Abs_InTime { get { return EmployeeWorkData.InDayTimeAbsence; } set { EmployeeWorkData.InDayTimeAbsence = value; } }
        /// <summary>
        /// Computed on every read with no setter and nothing stored. For example, delay 10, hurry 5
        /// and in-day 20 give 35. When DecKasr consumes part of these values, Abs_s falls by the
        /// same amount.
        /// </summary>
        public int Abs_s { get { return EmployeeWorkData.DelayTimeAbsence + EmployeeWorkData.HurryTimeAbsence + EmployeeWorkData.InDayTimeAbsence; } }
        /// <summary>
        /// Abs2Nul and Abs2Milk are plain stored values; nothing here keeps them in step with
        /// Abs_s.
        /// </summary>
        public int Abs2Nul { get { return EmployeeWorkData.Abs2Nul; } set { EmployeeWorkData.Abs2Nul = value; } }
        public int Abs2Milk { get { return EmployeeWorkData.Abs2Milk; } set { EmployeeWorkData.Abs2Milk = value; } }

        /// <summary>
        /// TimeHozor and ShiftHozor are read-write pass-throughs of the work data members with the
        /// same names.
        /// </summary>
        public int TimeHozor { get { return EmployeeWorkData.TimeHozor; } set { EmployeeWorkData.TimeHozor = value; } }

        public int ShiftHozor { get { return EmployeeWorkData.ShiftHozor; } set { EmployeeWorkData.ShiftHozor = value; } }

        /// <summary>
        /// C_BreakFast, C_Lunch and C_Diner live only on this instance, start as false, and are not
        /// saved into the work data, so a new DayProcData over the same work data starts them as
        /// false again.
        /// </summary>
        public bool C_BreakFast { get; set; }
        public bool C_Lunch { get; set; }
        public bool C_Diner { get; set; }
        /// <summary>
        /// CurrentDayDelayFloatingTime and CurrentDayHurryFloatingTime are also instance-only,
        /// start at 0, and do not touch DelayFloatingTimeT or HurryFloatingTimeT in the work data.
        /// </summary>
        public int CurrentDayDelayFloatingTime { get; set; }
        public int CurrentDayHurryFloatingTime { get; set; }
        /// <summary>
        /// Sum of the two instance-only values above, worked out on each read; for example 15 and
        /// 10 give 25.
        /// </summary>
        public int CurrentDayFloatingTime { get { return CurrentDayDelayFloatingTime + CurrentDayHurryFloatingTime; } }
        /// <summary>
        /// Instance-only flag that starts as false and is not stored in the work data.
        /// </summary>
        public bool CurrentDayIsFloatingAppliedToday { get; set; }
        /// <summary>
        /// The setter casts to byte, so only the low 8 bits are kept in the default unchecked
        /// context. For example, 300 is stored as 44 and -1 as 255, and reading Abs_R back then
        /// returns 44 or 255.
        /// </summary>
        public int Abs_R { get { return EmployeeWorkData.EmployeeStateInfo.ErrorCode; } set { EmployeeWorkData.EmployeeStateInfo.ErrorCode = (byte)value; } }
        /// <summary>
        /// NakhalesTime and Nakhales are read-only values from EmployeeStateInfo, the same object
        /// that holds ErrorCode.
        /// </summary>
        public int NakhalesTime { get { return EmployeeWorkData.EmployeeStateInfo.NakhalesTime; } }
        public int Nakhales { get { return EmployeeWorkData.EmployeeStateInfo.Nakhales; } }

        /// <summary>
        /// Read-only; maps Nof_Emp_Days under a different name.
        /// </summary>
        public int No_Emp_Days { get { return EmployeeWorkData.Nof_Emp_Days; } }

        /// <summary>
        /// The T-prefixed members from here on map T-prefixed work data members. They are paired by
        /// name with the per-day values above, but they are stored separately, and nothing in this
        /// class copies one into the other.
        /// </summary>
        public int TMo_S_Sha { get { return EmployeeWorkData.TMo_S_Sha; } set { EmployeeWorkData.TMo_S_Sha = value; } }
        public int TMo_S_Bh1 { get { return EmployeeWorkData.TMo_S_Bh1; } set { EmployeeWorkData.TMo_S_Bh1 = value; } }
        public int TMo_S_Bh2 { get { return EmployeeWorkData.TMo_S_Bh2; } set { EmployeeWorkData.TMo_S_Bh2 = value; } }
        public int TMo_S_Bh3 { get { return EmployeeWorkData.TMo_S_Bh3; } set { EmployeeWorkData.TMo_S_Bh3 = value; } }
        public int TMo_S_Tahs { get { return EmployeeWorkData.TMo_S_Tahs; } set { EmployeeWorkData.TMo_S_Tahs = value; } }
        public int TTakhir_S { get { return EmployeeWorkData.TTakhir_S; } set { EmployeeWorkData.TTakhir_S = value; } }
        public int TMovajahDelay { get { return EmployeeWorkData.TMovajahDelay; } set { EmployeeWorkData.TMovajahDelay = value; } }
        /// <summary>
        /// Nof_Sh1 to Nof_Sh3 map Shift1 to Shift3 and are typed byte, so callers assigning an int
        /// must cast, with the same truncation as Abs_R.
        /// </summary>
        public byte Nof_Sh1 { get { return EmployeeWorkData.Shift1; } set { EmployeeWorkData.Shift1 = value; } }
        public byte Nof_Sh2 { get { return EmployeeWorkData.Shift2; } set { EmployeeWorkData.Shift2 = value; } }
        public byte Nof_Sh3 { get { return EmployeeWorkData.Shift3; } set { EmployeeWorkData.Shift3 = value; } }
        /// <summary>
        /// Nof_BreakFast, Nof_Lunch and Nof_Diner map BreakFastNumber, LunchNumber and
        /// DinnerNumber; Nof_Servic keeps its name.
        /// </summary>
        public int Nof_BreakFast { get { return EmployeeWorkData.BreakFastNumber; } set { EmployeeWorkData.BreakFastNumber = value; } }
        public int Nof_Lunch { get { return EmployeeWorkData.LunchNumber; } set { EmployeeWorkData.LunchNumber = value; } }
        public int Nof_Diner { get { return EmployeeWorkData.DinnerNumber; } set { EmployeeWorkData.DinnerNumber = value; } }
        public int Nof_Servic { get { return EmployeeWorkData.Nof_Servic; } set { EmployeeWorkData.Nof_Servic = value; } }
        /// <summary>
        /// Maps OvertimeMonth under a different name.
        /// </summary>
        public int Mo_From_Ez { get { return EmployeeWorkData.OvertimeMonth; } set { EmployeeWorkData.OvertimeMonth = value; } }

        public int TMa_Saat1 { get { return EmployeeWorkData.TMa_Saat1; } set { EmployeeWorkData.TMa_Saat1 = value; } }
        public int TMa_Saat2 { get { return EmployeeWorkData.TMa_Saat2; } set { EmployeeWorkData.TMa_Saat2 = value; } }
        public int TMa_Saat3 { get { return EmployeeWorkData.TMa_Saat3; } set { EmployeeWorkData.TMa_Saat3 = value; } }
        public int TMa_Saat4 { get { return EmployeeWorkData.TMa_Saat4; } set { EmployeeWorkData.TMa_Saat4 = value; } }
        public int TMa_Saat5 { get { return EmployeeWorkData.TMa_Saat5; } set { EmployeeWorkData.TMa_Saat5 = value; } }
        public int TMa_Saat6 { get { return EmployeeWorkData.TMa_Saat6; } set { EmployeeWorkData.TMa_Saat6 = value; } }

        /// <summary>
        /// TPrev_Ez to TEzafeM map the T-prefixed overtime members, pairing with Prev_Ez to EzafeM
        /// above.
        /// </summary>
        public int TPrev_Ez { get { return EmployeeWorkData.TPrevOvertime; } set { EmployeeWorkData.TPrevOvertime = value; } }
        public int TAfter_Ez { get { return EmployeeWorkData.TAfterOvertime; } set { EmployeeWorkData.TAfterOvertime = value; } }
        public int TBain_Ez { get { return EmployeeWorkData.TBetweenOvertime; } set { EmployeeWorkData.TBetweenOvertime = value; } }
        public int TPrev_Ez2 { get { return EmployeeWorkData.TPrevOvertimeAdd; } set { EmployeeWorkData.TPrevOvertimeAdd = value; } }
        public int TAfter_Ez2 { get { return EmployeeWorkData.TAfterOvertimeAdd; } set { EmployeeWorkData.TAfterOvertimeAdd = value; } }
        public int TBain_Ez2 { get { return EmployeeWorkData.TBetweenOvertimeAdd; } set { EmployeeWorkData.TBetweenOvertimeAdd = value; } }
        public int TEzafe1 { get { return EmployeeWorkData.TOvertimePackageNormal; } set { EmployeeWorkData.TOvertimePackageNormal = value; } }
        public int TEzafe2 { get { return EmployeeWorkData.TOvertimePackageFriday; } set { EmployeeWorkData.TOvertimePackageFriday = value; } }
        public int TEzafeM { get { return EmployeeWorkData.TOvertimePackageFridayNotanbud; } set { EmployeeWorkData.TOvertimePackageFridayNotanbud = value; } }

        /// <summary>
        /// TTotal_W, THoliday_W and TShabkari map TTotalWorkTime, THolidayWorkTime and
        /// TDayShabkari.
        /// </summary>
        public int TTotal_W { get { return EmployeeWorkData.TTotalWorkTime; } set { EmployeeWorkData.TTotalWorkTime = value; } }
        public int THoliday_W { get { return EmployeeWorkData.THolidayWorkTime; } set { EmployeeWorkData.THolidayWorkTime = value; } }
        public int TShabkari { get { return EmployeeWorkData.TDayShabkari; } set { EmployeeWorkData.TDayShabkari = value; } }

        /// <summary>
        /// TC_Delay_Tim, TC_Hurry_Tim and TC_Absence_Tim pair with C_Delay_Tim, C_Hurry_Tim and
        /// Abs_InTime; the third one's name does not follow the same pattern.
        /// </summary>
        public int TC_Delay_Tim { get { return EmployeeWorkData.TDelayTimeAbsence; } set { EmployeeWorkData.TDelayTimeAbsence = value; } }
        public int TC_Hurry_Tim { get { return EmployeeWorkData.THurryTimeAbsence; } set { EmployeeWorkData.THurryTimeAbsence = value; } }
        public int TC_Absence_Tim { get { return EmployeeWorkData.TInDayTimeAbsence; } set { EmployeeWorkData.TInDayTimeAbsence = value; } }
        /// <summary>
        /// Unlike Abs_s, this is stored and settable, so it does not follow the three T absence
        /// values on its own and holds whatever was last written.
        /// </summary>
        public int TAbs_s { get { return EmployeeWorkData.TAbs; } set { EmployeeWorkData.TAbs = value; } }
        public int TEz_Mazad { get { return EmployeeWorkData.TEz_Mazad; } set { EmployeeWorkData.TEz_Mazad = value; } }
        public int TAbs2Nul { get { return EmployeeWorkData.TAbs2Nul; } set { EmployeeWorkData.TAbs2Nul = value; } }

        /// <summary>
        /// Abs2Mor, Mor2Nul and Mor2B_H sit in this group but have no T prefix, and they map to
        /// members of the same names.
        /// </summary>
        public int TKasr2Milk { get { return EmployeeWorkData.TKasr2Milk; } set { EmployeeWorkData.TKasr2Milk = value; } }
        public int Abs2Mor { get { return EmployeeWorkData.Abs2Mor; } set { EmployeeWorkData.Abs2Mor = value; } }
        public int Mor2Nul { get { return EmployeeWorkData.Mor2Nul; } set { EmployeeWorkData.Mor2Nul = value; } }
        public int Mor2B_H { get { return EmployeeWorkData.Mor2B_H; } set { EmployeeWorkData.Mor2B_H = value; } }
        /// <summary>
        /// From Mo_R_BIM to Mam_6 every getter returns int, but every setter casts to byte, so
        /// values outside 0 to 255 wrap. For example, 256 is stored as 0 and 257 as 1, and reading
        /// back gives the wrapped value.
        /// </summary>
        public int Mo_R_BIM { get { return EmployeeWorkData.Mo_R_BIM; } set { EmployeeWorkData.Mo_R_BIM = (byte)value; } }
        public int Mo_R_B_H1 { get { return EmployeeWorkData.Mo_R_B_H1; } set { EmployeeWorkData.Mo_R_B_H1 = (byte)value; } }
        public int Mo_R_B_H2 { get { return EmployeeWorkData.Mo_R_B_H2; } set { EmployeeWorkData.Mo_R_B_H2 = (byte)value; } }
        public int Mo_R_B_H3 { get { return EmployeeWorkData.Mo_R_B_H3; } set { EmployeeWorkData.Mo_R_B_H3 = (byte)value; } }
        public int Mo_R_B_H4 { get { return EmployeeWorkData.Mo_R_B_H4; } set { EmployeeWorkData.Mo_R_B_H4 = (byte)value; } }
        public int Mo_R_ESTH { get { return EmployeeWorkData.Mo_R_ESTH; } set { EmployeeWorkData.Mo_R_ESTH = (byte)value; } }
        public int Mo_R_Este { get { return EmployeeWorkData.Mo_R_Este; } set { EmployeeWorkData.Mo_R_Este = (byte)value; } }
        public int Mo_R_Za { get { return EmployeeWorkData.Mo_R_Za; } set { EmployeeWorkData.Mo_R_Za = (byte)value; } }
        public int Mo_R_Tahs { get { return EmployeeWorkData.Mo_R_Tahs; } set { EmployeeWorkData.Mo_R_Tahs = (byte)value; } }
        public int Mo_R_Varz { get { return EmployeeWorkData.Mo_R_Varz; } set { EmployeeWorkData.Mo_R_Varz = (byte)value; } }
        public int Mo_R_EZD { get { return EmployeeWorkData.Mo_R_EZD; } set { EmployeeWorkData.Mo_R_EZD = (byte)value; } }
        public int Mo_R_Fout { get { return EmployeeWorkData.Mo_R_Fout; } set { EmployeeWorkData.Mo_R_Fout = (byte)value; } }
        public int Mo_R_Jan { get { return EmployeeWorkData.Mo_R_Jan; } set { EmployeeWorkData.Mo_R_Jan = (byte)value; } }
        public int Mo_R_Tash { get { return EmployeeWorkData.Mo_R_Tash; } set { EmployeeWorkData.Mo_R_Tash = (byte)value; } }
        /// <summary>
        /// Maps Mo_R_SakhtKari under a different name; the other Mo_R members keep their names.
        /// </summary>
        public int Mo_R_HardWork { get { return EmployeeWorkData.Mo_R_SakhtKari; } set { EmployeeWorkData.Mo_R_SakhtKari = (byte)value; } }
        public int Mo_R_Rasmi { get { return EmployeeWorkData.Mo_R_Rasmi; } set { EmployeeWorkData.Mo_R_Rasmi = (byte)value; } }
        public int Mo_R_ByContract { get { return EmployeeWorkData.Mo_R_ByContract; } set { EmployeeWorkData.Mo_R_ByContract = (byte)value; } }
        public int Mam_1 { get { return EmployeeWorkData.Mam_1; } set { EmployeeWorkData.Mam_1 = (byte)value; } }
        public int Mam_2 { get { return EmployeeWorkData.Mam_2; } set { EmployeeWorkData.Mam_2 = (byte)value; } }
        public int Mam_3 { get { return EmployeeWorkData.Mam_3; } set { EmployeeWorkData.Mam_3 = (byte)value; } }
        public int Mam_4 { get { return EmployeeWorkData.Mam_4; } set { EmployeeWorkData.Mam_4 = (byte)value; } }
        public int Mam_5 { get { return EmployeeWorkData.Mam_5; } set { EmployeeWorkData.Mam_5 = (byte)value; } }
        public int Mam_6 { get { return EmployeeWorkData.Mam_6; } set { EmployeeWorkData.Mam_6 = (byte)value; } }

        /// <summary>
        /// Read-write pass-through of KasrShift.
        /// </summary>
        public int Kasr_Shift { get { return EmployeeWorkData.KasrShift; } set { EmployeeWorkData.KasrShift = value; } }

        /// <summary>
        /// Timer1 to Timer9 and Counter1 to Counter9 are general int slots in the work data.
        /// Because they are stored there, values set by one step stay visible to later steps over
        /// the same work data.
        /// </summary>
        public int Timer1 { get { return EmployeeWorkData.Timer1; } set { EmployeeWorkData.Timer1 = value; } }
        public int Timer2 { get { return EmployeeWorkData.Timer2; } set { EmployeeWorkData.Timer2 = value; } }
        public int Timer3 { get { return EmployeeWorkData.Timer3; } set { EmployeeWorkData.Timer3 = value; } }
        public int Timer4 { get { return EmployeeWorkData.Timer4; } set { EmployeeWorkData.Timer4 = value; } }
        public int Timer5 { get { return EmployeeWorkData.Timer5; } set { EmployeeWorkData.Timer5 = value; } }
        public int Timer6 { get { return EmployeeWorkData.Timer6; } set { EmployeeWorkData.Timer6 = value; } }
        public int Timer7 { get { return EmployeeWorkData.Timer7; } set { EmployeeWorkData.Timer7 = value; } }
        public int Timer8 { get { return EmployeeWorkData.Timer8; } set { EmployeeWorkData.Timer8 = value; } }
        public int Timer9 { get { return EmployeeWorkData.Timer9; } set { EmployeeWorkData.Timer9 = value; } }

        public int Counter1 { get { return EmployeeWorkData.Counter1; } set { EmployeeWorkData.Counter1 = value; } }
        public int Counter2 { get { return EmployeeWorkData.Counter2; } set { EmployeeWorkData.Counter2 = value; } }
        public int Counter3 { get { return EmployeeWorkData.Counter3; } set { EmployeeWorkData.Counter3 = value; } }
        public int Counter4 { get { return EmployeeWorkData.Counter4; } set { EmployeeWorkData.Counter4 = value; } }
        public int Counter5 { get { return EmployeeWorkData.Counter5; } set { EmployeeWorkData.Counter5 = value; } }
        public int Counter6 { get { return EmployeeWorkData.Counter6; } set { EmployeeWorkData.Counter6 = value; } }
        public int Counter7 { get { return EmployeeWorkData.Counter7; } set { EmployeeWorkData.Counter7 = value; } }
        public int Counter8 { get { return EmployeeWorkData.Counter8; } set { EmployeeWorkData.Counter8 = value; } }
        public int Counter9 { get { return EmployeeWorkData.Counter9; } set { EmployeeWorkData.Counter9 = value; } }

        /// <summary>
        /// TTimeHozor keeps its name, Tezafe_J maps TJanbazi and TMo_S_Jan maps TJanbazyTime.
        /// </summary>
        public int TTimeHozor { get { return EmployeeWorkData.TTimeHozor; } set { EmployeeWorkData.TTimeHozor = value; } }
        public int Tezafe_J { get { return EmployeeWorkData.TJanbazi; } set { EmployeeWorkData.TJanbazi = value; } }
        public int TMo_S_Jan { get { return EmployeeWorkData.TJanbazyTime; } set { EmployeeWorkData.TJanbazyTime = value; } }
        /// <summary>
        /// Read-write bool stored in the work data as FullNight.
        /// </summary>
        public bool Full_Night { get { return EmployeeWorkData.FullNight; } set { EmployeeWorkData.FullNight = value; } }
        /// <summary>
        /// DelayFloatingTimeT and HurryFloatingTimeT map TDelayFloatingTime and THurryFloatingTime.
        /// They are separate from the instance-only CurrentDay values and from the
        /// DelayFloatingTime and HurryFloatingTime limits.
        /// </summary>
        public int DelayFloatingTimeT { get { return EmployeeWorkData.TDelayFloatingTime; } set { EmployeeWorkData.TDelayFloatingTime = value; } }
        public int HurryFloatingTimeT { get { return EmployeeWorkData.THurryFloatingTime; } set { EmployeeWorkData.THurryFloatingTime = value; } }
        /// <summary>
        /// Typed byte, so an int must be cast when assigned.
        /// </summary>
        public byte FloatingCountT { get { return EmployeeWorkData.TFloatingCount; } set { EmployeeWorkData.TFloatingCount = value; } }
        /// <summary>
        /// Maps TOvertimePackageOfficial and is the total paired with EzafeN, despite the different
        /// name.
        /// </summary>
        public int TEzafe_S { get { return EmployeeWorkData.TOvertimePackageOfficial; } set { EmployeeWorkData.TOvertimePackageOfficial = value; } }

        /// <summary>
        /// CHoliday_BNOver to CMaxHolidOver are read-only, so these overtime values cannot be
        /// changed through this view.
        /// </summary>
        public int CHoliday_BNOver { get { return EmployeeWorkData.HolidayBehindOverTime; } }
        public int CPrev_BNOver { get { return EmployeeWorkData.PrevBehindOverTime; } }
        public int CBain_BNOver { get { return EmployeeWorkData.MidBehindOverTime; } }
        public int CAfter_BNOver { get { return EmployeeWorkData.PostBehindOverTime; } }
        public int CMinHolidOver { get { return EmployeeWorkData.MinHolidayOverTime; } }
        public int CMaxHolidOver { get { return EmployeeWorkData.MaxHolidayOverTime; } }

        /// <summary>
        /// Read-only pass-through of NofCard.
        /// </summary>
        public int Nof_Card { get { return EmployeeWorkData.NofCard; } }

        /// <summary>
        /// Min_Mor2R and Min_Abs2R read Mor2RSettingMoney and Abs2RSettingMoney from the shift
        /// program.
        /// </summary>
        public int Min_Mor2R { get { return EmployeeWorkData.EmployeeWorkShiftProgram.Mor2RSettingMoney; } }
        public int Min_Abs2R { get { return EmployeeWorkData.EmployeeWorkShiftProgram.Abs2RSettingMoney; } }

        /// <summary>
        /// C_Kasr_Gh maps HotelBridge and Mandeh maps LastTime on the shift program.
        /// </summary>
        public int C_Kasr_Gh { get { return EmployeeWorkData.EmployeeWorkShiftProgram.HotelBridge; } }
        public int Mandeh { get { return EmployeeWorkData.EmployeeWorkShiftProgram.LastTime; } }

        /// <summary>
        /// Start and end values for lunch, breakfast and dinner come straight from the shift
        /// program; no check is made here that a start comes before its end.
        /// </summary>
        public int LunchS { get { return EmployeeWorkData.EmployeeWorkShiftProgram.LunchStartTime; } }
        public int LunchE { get { return EmployeeWorkData.EmployeeWorkShiftProgram.LunchEndTime; } }
        public int BreakFastS { get { return EmployeeWorkData.EmployeeWorkShiftProgram.BreakFastStartTime; } }
        public int BreakFastE { get { return EmployeeWorkData.EmployeeWorkShiftProgram.BreakFastEndTime; } }
        public int DinnerS { get { return EmployeeWorkData.EmployeeWorkShiftProgram.DinnerStartTime; } }
        public int DinnerE { get { return EmployeeWorkData.EmployeeWorkShiftProgram.DinnerEndTime; } }
        /// <summary>
        /// Read-only pass-through of the shift program PTime; C_ShiftPTime reads the separate
        /// ShiftPTime member.
        /// </summary>
        public int PTime { get { return EmployeeWorkData.EmployeeWorkShiftProgram.PTime; } }

        /// <summary>
        /// Temp1 to Temp20 are general int slots stored in the work data, so they keep their values
        /// across steps and across DayProcData instances over the same work data, not only on this
        /// wrapper.
        /// </summary>
        public int Temp1 { get { return EmployeeWorkData.Temp1; } set { EmployeeWorkData.Temp1 = value; } }
        public int Temp2 { get { return EmployeeWorkData.Temp2; } set { EmployeeWorkData.Temp2 = value; } }
        public int Temp3 { get { return EmployeeWorkData.Temp3; } set { EmployeeWorkData.Temp3 = value; } }
        public int Temp4 { get { return EmployeeWorkData.Temp4; } set { EmployeeWorkData.Temp4 = value; } }
        public int Temp5 { get { return EmployeeWorkData.Temp5; } set { EmployeeWorkData.Temp5 = value; } }
        public int Temp6 { get { return EmployeeWorkData.Temp6; } set { EmployeeWorkData.Temp6 = value; } }
        public int Temp7 { get { return EmployeeWorkData.Temp7; } set { EmployeeWorkData.Temp7 = value; } }
        public int Temp8 { get { return EmployeeWorkData.Temp8; } set { EmployeeWorkData.Temp8 = value; } }
        public int Temp9 { get { return EmployeeWorkData.Temp9; } set { EmployeeWorkData.Temp9 = value; } }
        public int Temp10 { get { return EmployeeWorkData.Temp10; } set { EmployeeWorkData.Temp10 = value; } }
        public int Temp11 { get { return EmployeeWorkData.Temp11; } set { EmployeeWorkData.Temp11 = value; } }
        public int Temp12 { get { return EmployeeWorkData.Temp12; } set { EmployeeWorkData.Temp12 = value; } }
        public int Temp13 { get { return EmployeeWorkData.Temp13; } set { EmployeeWorkData.Temp13 = value; } }
        public int Temp14 { get { return EmployeeWorkData.Temp14; } set { EmployeeWorkData.Temp14 = value; } }
        public int Temp15 { get { return EmployeeWorkData.Temp15; } set { EmployeeWorkData.Temp15 = value; } }
        public int Temp16 { get { return EmployeeWorkData.Temp16; } set { EmployeeWorkData.Temp16 = value; } }
        public int Temp17 { get { return EmployeeWorkData.Temp17; } set { EmployeeWorkData.Temp17 = value; } }
        public int Temp18 { get { return EmployeeWorkData.Temp18; } set { EmployeeWorkData.Temp18 = value; } }
        public int Temp19 { get { return EmployeeWorkData.Temp19; } set { EmployeeWorkData.Temp19 = value; } }
        public int Temp20 { get { return EmployeeWorkData.Temp20; } set { EmployeeWorkData.Temp20 = value; } }

        /// <summary>
        /// Applies time to the absence values in the given order. Each value absorbs as much as it
        /// holds until time reaches 0, and the unabsorbed rest is returned. With the default order
        /// and delay 10, hurry 5, in-day 20: time 25 clears delay to leave 15, clears hurry to
        /// leave 10, then cuts in-day to 10 and returns 0. Time 50 clears all three and returns 15.
        /// </summary>
        public int DecKasr(int time, params KasrType[] kasrTypes)
        {
            // Calling with no kinds gives an empty array and passing null gives null; both use the
            // default order Delay, Hurry, Absence. That fixes which balance is consumed first when
            // time does not cover them all.
            if (kasrTypes == null || kasrTypes.Length == 0)
                kasrTypes = new KasrType[3]
                {
                    KasrType.Delay,
                    KasrType.Hurry,
                    KasrType.Absence
                };

            // Once time reaches 0, the remaining kinds are skipped. A time of 0 or less leaves
            // every balance untouched and is returned as given. A kind listed twice is harmless,
            // because on the second pass either its balance is already 0 or time is.
            foreach (var kasrType in kasrTypes)
                if (time > 0)
                    switch (kasrType)
                    {
                        // Reduces Abs_InTime, whose setter writes InDayTimeAbsence in the work
                        // data, so the reduction is seen by Abs_s and by later steps.
                        case KasrType.Absence:
                            {
                                // Only a positive balance is touched; a balance of 0 or less is
                                // left as it is and time passes on unchanged.
                                if (Abs_InTime > 0)
                                {
                                    // Covers the equal case as well. For example, balance 20 and
                                    // time 20 leave both at 0, so no later kind receives time.
                                    if (Abs_InTime <= time)
                                    {
                                        time -= Abs_InTime;
                                        Abs_InTime = 0;
                                    }
                                    else
                                    {
                                        // The balance is larger than time, so only time is taken.
                                        // For example, balance 20 and time 8 leave 12 with time 0.
                                        Abs_InTime -= time;
                                        time = 0;
                                    }
                                }
                            }
                            break;
                        // Same consumption rule as Absence, applied to C_Hurry_Tim and therefore
                        // to HurryTimeAbsence in the work data.
                        case KasrType.Hurry:
                            {
                                if (C_Hurry_Tim > 0)
                                {
                                    if (C_Hurry_Tim <= time)
                                    {
                                        time -= C_Hurry_Tim;
                                        C_Hurry_Tim = 0;
                                    }
                                    else
                                    {
                                        C_Hurry_Tim -= time;
                                        time = 0;
                                    }
                                }
                            }
                            break;
                        // Same consumption rule again, applied to C_Delay_Tim, which writes
                        // DelayTimeAbsence in the work data.
                        case KasrType.Delay:
                            {
                                if (C_Delay_Tim > 0)
                                {
                                    if (C_Delay_Tim <= time)
                                    {
                                        time -= C_Delay_Tim;
                                        C_Delay_Tim = 0;
                                    }
                                    else
                                    {
                                        C_Delay_Tim -= time;
                                        time = 0;
                                    }
                                }
                            }
                            break;
                    }
            // A positive result means the chosen balances together held less than time. In every
            // case Abs_s has dropped by the input time minus this result, as long as only the
            // three balances were touched.
            return time;
        }
    }
}
