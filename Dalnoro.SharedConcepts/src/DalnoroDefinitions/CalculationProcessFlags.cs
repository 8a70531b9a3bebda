/*
 * Names the outcomes and conditions of the calculation process as int codes 0 through 97 with no
 * gaps. Codes 0 to 6 hold the data-file, date and ErrorOn…ProCall codes. Codes 7 to 93 follow in
 * ordinal alphabetical order of name, and 94 to 97 come after them. With no Flags attribute,
 * ToString and data contract serialization treat each value as a single member. A value outside 0
 * to 97 has no name.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Despite the name these are sequential codes, not bit flags, so they cannot be combined.
    /// </summary>
    [DataContract]
    public enum CalculationProcessFlags
    {        
        /// <summary>
        /// Zero is IncompleteDataFile, so an unset field reads as this code rather than as None
        /// (64) or NotSet (67).
        /// </summary>
        [EnumMember]
        IncompleteDataFile=0,
        [EnumMember]
        NotAnEmployeeInThisDate=1,
        [EnumMember]
        NotInCalculationDateRange=2,
        /// <summary>
        /// ErrorOnInProCall through ErrorOnMonthProCall are the contiguous codes 3 to 6, so a range
        /// test from 3 to 6 picks exactly those four.
        /// </summary>
        [EnumMember]
        ErrorOnInProCall=3,
        /// <summary>
        /// OR-ing codes gives an unrelated code: ErrorOnInProCall (3) | ErrorOnOutProCall (4) is 7,
        /// which is AfterOverTimeDay. Several conditions therefore need a collection rather than
        /// one combined value.
        /// </summary>
        [EnumMember]        
        ErrorOnOutProCall=4,
        [EnumMember]
        ErrorOnDayProCall=5,
        [EnumMember]
        ErrorOnMonthProCall=6,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AfterOverTimeDay = 7,
        [EnumMember]
        AfterOverTimeHoliday = 8,
        [EnumMember]
        AttendanceExists = 9,
        [EnumMember]
        CalculationIgnorePresenceDay = 10,
        [EnumMember]
        CanNotProcessCalculationInData = 11,
        [EnumMember]
        CloseStatus = 12,
        [EnumMember]
        CompletelyUnExceptedHolidayDueToPersonalCauses = 13,
        /// <summary>
        /// Error-named codes are spread out at 14, 16, 17, 19, 27, 37 and 49, so no single range
        /// test finds them all.
        /// </summary>
        [EnumMember]
        ContainError = 14,
        [EnumMember]
        CurrentProcess = 15,
        [EnumMember]
        CustomRoutineError = 16,
        [EnumMember]
        DataFileError = 17,
        [EnumMember]
        DateIsOutOfEmploymentPeriod = 18,
        [EnumMember]
        DayHasError = 19,
        [EnumMember]
        DayIsCompleted = 20,
        [EnumMember]
        DayStatusDayOff = 21,
        [EnumMember]
        DayStatusExceedsMaximumSequences = 22,
        [EnumMember]
        DayStatusIsHoliday = 23,
        [EnumMember]
        DoNotAllowCorrection = 24,
        [EnumMember]
        EmployeeIsNotEmployed = 25,
        [EnumMember]
        EndPartially = 26,
        [EnumMember]
        Error = 27,
        [EnumMember]
        ExemplaryEmployeeCalculationHasOccured = 28,
        [EnumMember]
        FinalizeHolidayCommitmentAndMissionPlusControl = 29,
        [EnumMember]
        FinalizeHolidayMission = 30,
        [EnumMember]
        FinalizeHolidayMissionControl = 31,
        [EnumMember]
        FinalizeHolidayShiftMission = 32,
        [EnumMember]
        FirstFaultWorkMonth = 33,
        [EnumMember]
        FixDayAsNormImported = 34,
        [EnumMember]
        ForceTolerance = 35,
        [EnumMember]
        FromVacationAndPresence = 36,
        [EnumMember]
        HaveError = 37,
        [EnumMember]
        Holiday = 38,
        [EnumMember]
        HolidayFormulaIndicator = 39,
        [EnumMember]
        HolidayStartsImmediately = 40,
        [EnumMember]
        HozourInformationExists = 41,
        [EnumMember]
        IgnoreCalendarDayOffEffect = 42,
        [EnumMember]
        IgnoreGate = 43,
        [EnumMember]
        IgnoreSettedDayStatus = 44,
        [EnumMember]
        Immediate = 45,
        [EnumMember]
        IncompleteData = 46,
        [EnumMember]
        IncompleteTraffic = 47,
        [EnumMember]
        InformativeDayData = 48,
        [EnumMember]
        InternalError = 49,
        [EnumMember]
        IsCurrentIntervalAnyLeave = 50,
        [EnumMember]
        IsDayOff = 51,
        [EnumMember]
        IsDiagram = 52,
        [EnumMember]
        IsHoliday = 53,
        [EnumMember]
        IsMonthly = 54,
        [EnumMember]
        IsNightShift = 55,
        [EnumMember]
        IsProcessedWithDepartureAndArrival = 56,
        [EnumMember]
        LeavePermission = 57,
        [EnumMember]
        MadeExecutiveGroupMembers = 58,
        [EnumMember]
        NegetiveDayExistsInBreakIntervals = 59,
        [EnumMember]
        NewCalcCalculationHasEnoughInformation = 60,
        [EnumMember]
        NewEmployee = 61,
        [EnumMember]
        NoAbsenceForCurrentDay = 62,
        [EnumMember]
        NoEnterExitTime = 63,
        /// <summary>
        /// None (64) and NotSet (67) are two distinct members, and neither is zero, so a check for
        /// either has to name both.
        /// </summary>
        [EnumMember]
        None = 64,
        [EnumMember]
        NotInCalculationInterval = 65,
        [EnumMember]
        NotNecessaryToCalculateCurrentDay = 66,
        [EnumMember]
        NotSet = 67,
        [EnumMember]
        OnlyDayOverTime = 68,
        [EnumMember]
        OnlyHolidayOverTime = 69,
        [EnumMember]
        OutOfEmploymentPeriod = 70,
        [EnumMember]
        OutOfMonthCalculation = 71,
        /// <summary>
        /// Serialized under this upper-case name exactly as written. Ordinal sorting places it
        /// between OutOfMonthCalculation and PreformativeWorkDay because capital A comes before
        /// lower-case r.
        /// </summary>
        [EnumMember]
        PASSED_DAY_AS_JUMP = 72,
        [EnumMember]
        PreformativeWorkDay = 73,
        [EnumMember]
        Realization = 74,
        [EnumMember]
        RequireCalculation = 75,
        [EnumMember]
        SetOvertime = 76,
        [EnumMember]
        SetOvertimeByHolidayVariation = 77,
        [EnumMember]
        StartPartially = 78,
        /// <summary>
        /// By the same ordinal rule this sorts before UnExceptedDueToPersonalCauses, since capital
        /// N comes before lower-case n.
        /// </summary>
        [EnumMember]
        UNUSED_DATE_PLACEHOLDER = 79,
        [EnumMember]
        UnExceptedDueToPersonalCauses = 80,
        [EnumMember]
        UnExceptedHolidayDueToPersonalCauses = 81,
        [EnumMember]
        UnPaidDhaApprved = 82,
        [EnumMember]
        UnPaidMissionApprved = 83,
        [EnumMember]
        UnknownHistory = 84,
        [EnumMember]
        UnusableDay = 85,
        [EnumMember]
        VALID_CALCULATION_DAY = 86,
        [EnumMember]
        Vaghe = 87,
        [EnumMember]
        VagheEzafe = 88,
        [EnumMember]
        WillBePreperd = 89,
        [EnumMember]
        WithOutData = 90,
        [EnumMember]
        Work = 91,
        [EnumMember]
        WorkStatus = 92,
        /// <summary>
        /// This ends the alphabetical run. A member added by name should take a new number rather
        /// than its sorted position, because shifting later numbers changes what saved numeric
        /// codes mean.
        /// </summary>
        [EnumMember]
        WorkTimeMenu = 93,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        BackgroundCalculationAttendance = 94,
        [EnumMember]
        BackgroundCalculationKasrNobat = 95,
        [EnumMember]
        Calculated = 96,
        /// <summary>
        /// The highest code is 97, so the next member takes 98.
        /// </summary>
        [EnumMember]
        ResetCalculated = 97
    }
}
