/*
 * Lists workflow action codes as an int-backed data-contract enumeration, with None = 0 as the
 * value an unset field takes. The data contract serializer writes members marked EnumMember under
 * their names, while stored rows keep the numbers. That means neither a name nor a value can
 * change without breaking one of the two sides. Codes run from 0 to 201, and only 12 is unused.
 * Names shared with other enumerations carry unrelated numbers there: for example, DailyLeave is 1
 * here but 201311 in WFAccessMenuEnum, so convert between such types by name, never by cast.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    
    /// <summary>
    ///     نوع عملکرد
    /// </summary>
    [DataContract]
    public enum ActionEnum
    {
        /// <summary>
        ///     بدون انتخاب
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        ///  مرخصی روزانه
        /// </summary>
        [EnumMember]
        DailyLeave = 1,

        /// <summary>
        ///  مرخصی استحقاقی
        /// </summary>
        [EnumMember]
        DailyDuty = 2,

        /// <summary>
        ///     مرخصی ساعتی
        /// </summary>
        [EnumMember]
        TimeLeave = 3,

        /// <summary>
        ///     اصلاح تردد
        /// </summary>
        [EnumMember]
        InOutCorrection = 4,

        /// <summary>
        ///     اصلاح اضافه کار
        /// </summary>
        [EnumMember]
        OverTime = 5,

        /// <summary>
        ///     تغيير در شيفت
        /// </summary>
        [EnumMember]
        ShiftReplace = 6,

        /// <summary>
        ///     افزايش و کاهش مرخصي
        /// </summary>
        [EnumMember]
        LeaveAddition = 7,

        /// <summary>
        ///     فراموشي تردد روزانه
        /// </summary>
        [EnumMember]
        ForgottenInOut = 8,
    
        /// <summary>
        ///     مجوز ساعتی
        /// </summary>
        [EnumMember]
        TimeDuty = 9,
        /// <summary>
        ///     کارمند خارج شده روزانه
        /// </summary>
        [EnumMember]
        DailyLeaveOut = 10,

        /// <summary>
        ///     نمایش کارکرد روزانه
        /// </summary>
        [EnumMember]
        ShowDailyWork = 11,
        /// <summary>
        /// تردد اضافه کار
        /// </summary>
        [EnumMember]
        InOutOverTime = 13,
        /// <summary>
        /// مجوزهای تردد
        /// </summary>
        [EnumMember]
        InOutRequest = 14,

        /// <summary>
        /// اصلاح تردد اضافه کار خارج از کارت
        /// </summary>
        [EnumMember]
        OverTimeOutOfCard = 15,

        /// <summary>
        /// ویزیتور
        /// </summary>
        [EnumMember]
        Visitor = 16,

        /// <summary>
        /// Cancel begins the members from 17 on that carry no summary. Because of the gap at 12,
        /// between ShowDailyWork = 11 and InOutOverTime = 13, a stored 12 casts to an unnamed value
        /// and Enum.IsDefined returns false for it.
        /// </summary>
        [EnumMember]
        Cancel = 17,

        [EnumMember]
        PrintSickReport = 18,

        /// <summary>
        /// The three car mission print actions differ only in their trailing digit and take
        /// consecutive codes, so type n maps to 18 + n (type 1 is 19, type 3 is 21).
        /// RequestTypeEnum numbers the same three types 113 to 115.
        /// </summary>
        [EnumMember]
        PrintMissionFormCarMissionType1 = 19,

        [EnumMember]
        PrintMissionFormCarMissionType2 = 20,

        [EnumMember]
        PrintMissionFormCarMissionType3 = 21,

        [EnumMember]
        PrintMissionForm = 22,

        /// <summary>
        /// The monthly, daily-hourly and daily mission reports are separate codes 23 to 25. The
        /// operation reports at 26 and 27 repeat the daily-hourly and monthly pair.
        /// </summary>
        [EnumMember]
        PrintMonthlyMissionReport = 23,

        [EnumMember]
        PrintDailyHourlyMissionReport = 24,

        [EnumMember]
        PrintDailyMissionReport = 25,

        [EnumMember]
        PrintDailyHourlyOperationReport = 26,

        [EnumMember]
        PrintMonthlyOperationReport = 27,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        [EnumMember]
        Buffer = 28,
        /// <summary>
        /// Exit = 29 shares its name with IoStatusEnum.Exit, which is 3 there, so a cast between
        /// the two types gives a different member.
        /// </summary>
        [EnumMember]
        Exit = 29,
        [EnumMember]
        DailyIgnore = 30,
        [EnumMember]
        InComingGift = 31,
        [EnumMember]
        Treatment = 32,
        [EnumMember]
        Fly = 33,
        [EnumMember]
        Transportation = 34,
        [EnumMember]
        DayMurredEghdam = 35,
        [EnumMember]
        DayMurredKhtrol = 36,
        [EnumMember]
        DayMurredIslam = 37,
        [EnumMember]
        DayMurredKhola = 38,
        [EnumMember]
        DayMurredTalifat = 39,
        [EnumMember]
        DayMeritHoliday = 40,
        [EnumMember]
        DayConfirmResting = 41,
        [EnumMember]
        CompanyConfirmResting = 42,
        [EnumMember]
        DayConfirmSelfPay = 43,
        [EnumMember]
        CompanyConfirmSelfPay = 44,
        [EnumMember]
        ConfirmAssessmentSettlement = 45,
        /// <summary>
        /// Codes 46 to 66 run in ordinal name order from Annual to WorkAtHome, and DailyOutTime =
        /// 67 breaks that order.
        /// </summary>
        [EnumMember]
        Annual = 46,
        [EnumMember]
        Business = 47,
        [EnumMember]
        Daily = 48,
        [EnumMember]
        EmployeeFOR = 49,
        /// <summary>
        /// Hourly = 50 is distinct from TimeLeave = 3 and from HourlyLeave = 122, so each
        /// hourly-sounding name must be matched by its own code.
        /// </summary>
        [EnumMember]
        Hourly = 50,
        [EnumMember]
        Leave = 51,
        [EnumMember]
        ManualTraffic = 52,
        [EnumMember]
        MaternityAlternative = 53,
        [EnumMember]
        Mission = 54,
        [EnumMember]
        Operation = 55,
        [EnumMember]
        Operational = 56,
        [EnumMember]
        Over = 57,
        [EnumMember]
        OverWork = 58,
        [EnumMember]
        PlanedOverTime71 = 59,
        /// <summary>
        /// Shift = 60 and ShiftLeave = 61 differ from ShiftReplace = 6 and ShiftChanging = 173, so
        /// a comparison against one of them matches none of the others.
        /// </summary>
        [EnumMember]
        Shift = 60,
        [EnumMember]
        ShiftLeave = 61,
        [EnumMember]
        Shit = 62,
        [EnumMember]
        ShortTime = 63,
        [EnumMember]
        Taghsim = 64,
        [EnumMember]
        Transfer = 65,
        [EnumMember]
        WorkAtHome = 66,
        [EnumMember]
        DailyOutTime = 67,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ActionConfirmSubCategory = 68,
        /// <summary>
        /// From ActionConfirmSubCategory = 68 through Warehouse = 188, the names follow ordinal
        /// string order, with capitals before lower case, so OvertimeWarrant = 146 precedes
        /// Overtimeabsence = 147. A later name can only fit that order by renumbering stored codes,
        /// so new codes go after the last one instead.
        /// </summary>
        [EnumMember]
        Add = 69,
        [EnumMember]
        AddForgillPunch = 70,
        [EnumMember]
        AddFromEmployee = 71,
        [EnumMember]
        AddFromWorkCard = 72,
        [EnumMember]
        AddNewLimited = 73,
        [EnumMember]
        AllTafzilie = 74,
        [EnumMember]
        AlterationInOutSave = 75,
        [EnumMember]
        Budget = 76,
        [EnumMember]
        CardOpeningByWatchman = 77,
        [EnumMember]
        CasualDuty = 78,
        [EnumMember]
        CasualLeave = 79,
        [EnumMember]
        CasualLeavePermission = 80,
        [EnumMember]
        ChangShift = 81,
        [EnumMember]
        Change = 82,
        [EnumMember]
        ChangeGroup = 83,
        [EnumMember]
        ChangeHourlyMissionsEndTime = 84,
        [EnumMember]
        ChangeLeaveTemporary = 85,
        [EnumMember]
        Classify = 86,
        [EnumMember]
        Commodity = 87,
        [EnumMember]
        Confirm = 88,
        [EnumMember]
        Correct_InOutType = 89,
        [EnumMember]
        CounterEvent = 90,
        [EnumMember]
        Create = 91,
        [EnumMember]
        DailyEntranceExit = 92,
        [EnumMember]
        DailyRequest = 93,
        [EnumMember]
        DailyRequestForShift = 94,
        [EnumMember]
        DateTime = 95,
        [EnumMember]
        DefaultDateTime = 96,
        [EnumMember]
        DefaultDuty = 97,
        [EnumMember]
        DefaultNewShift = 98,
        [EnumMember]
        DefaultOverTime = 99,
        [EnumMember]
        DefaultTime = 100,
        [EnumMember]
        DefaultTimeRangeInDay = 101,
        /// <summary>
        /// Delete = 102 and Insert = 128 are unrelated to the byte flags of the same names in
        /// ReportLogDataFileTypeEnumeration, which are 0x02 and 0x01 there.
        /// </summary>
        [EnumMember]
        Delete = 102,
        [EnumMember]
        DeletePunch = 103,
        [EnumMember]
        DodTrod = 104,
        [EnumMember]
        DraftUnVerified = 105,
        [EnumMember]
        DraftVerified = 106,
        [EnumMember]
        Duty = 107,
        [EnumMember]
        EarlyExit = 108,
        [EnumMember]
        Edit = 109,
        [EnumMember]
        EditCurrentLimited = 110,
        [EnumMember]
        EditNewLimited = 111,
        [EnumMember]
        EditOptions = 112,
        [EnumMember]
        Executing = 113,
        [EnumMember]
        ExtendTraffic = 114,
        [EnumMember]
        Februognoon = 115,
        [EnumMember]
        FixHourMissionPolicy = 116,
        [EnumMember]
        FixMMPolicy = 117,
        [EnumMember]
        Forget = 118,
        [EnumMember]
        ForgetInLeave = 119,
        [EnumMember]
        GuestTerdd = 120,
        [EnumMember]
        HourlyDuty = 121,
        [EnumMember]
        HourlyLeave = 122,
        [EnumMember]
        HourlyRequestForShift = 123,
        [EnumMember]
        IdtblDelete = 124,
        [EnumMember]
        InOutTypeCorrection = 125,
        [EnumMember]
        InOutTypeCorrectionRequest = 126,
        [EnumMember]
        IndustryRiskFactor = 127,
        [EnumMember]
        Insert = 128,
        [EnumMember]
        InsertIOReport = 129,
        [EnumMember]
        Late = 130,
        [EnumMember]
        MessengerPermission = 131,
        [EnumMember]
        New = 132,
        [EnumMember]
        NewShift = 133,
        [EnumMember]
        Nighttime = 134,
        [EnumMember]
        NotingInformation = 135,
        [EnumMember]
        Odd = 136,
        [EnumMember]
        Ontime = 137,
        [EnumMember]
        OutOfCard = 138,
        [EnumMember]
        OutOfOfficeWork = 139,
        [EnumMember]
        OverDaily = 140,
        [EnumMember]
        OverOrderHour = 141,
        [EnumMember]
        OverOrderHourOut = 142,
        [EnumMember]
        OverTimeHourWork = 143,
        [EnumMember]
        OverWorkOutOfCart = 144,
        [EnumMember]
        OvertimeLate = 145,
        [EnumMember]
        OvertimeWarrant = 146,
        [EnumMember]
        Overtimeabsence = 147,
        [EnumMember]
        PaperUnVerified = 148,
        [EnumMember]
        PaperVerified = 149,
        [EnumMember]
        PreRegsiter = 150,
        [EnumMember]
        Read = 151,
        [EnumMember]
        ReadFullDetails = 152,
        [EnumMember]
        ReadInformation = 153,
        [EnumMember]
        ReadMinimalDetails = 154,
        [EnumMember]
        ReconciliationInformation = 155,
        [EnumMember]
        Region = 156,
        [EnumMember]
        Remove = 157,
        [EnumMember]
        RemoveCurrentLimited = 158,
        [EnumMember]
        RemoveNewLimited = 159,
        [EnumMember]
        Report = 160,
        [EnumMember]
        RequestApprovedHourlyLeave = 161,
        [EnumMember]
        RequestDailyDuty = 162,
        /// <summary>
        /// RequestDayLeave = 163, RequestTimeDuty = 165 and RequestTimeLeave = 166 have codes of
        /// their own. They are separate from DailyLeave = 1, TimeLeave = 3 and TimeDuty = 9.
        /// </summary>
        [EnumMember]
        RequestDayLeave = 163,
        [EnumMember]
        RequestRegisterOnBehalfOfSubordinates = 164,
        [EnumMember]
        RequestTimeDuty = 165,
        [EnumMember]
        RequestTimeLeave = 166,
        [EnumMember]
        ResolveInformation = 167,
        /// <summary>
        /// The revoke actions 168 to 170 are separate from the revoke states in AcceptCodeEnum,
        /// where Revoke is 22, so a check against one type never matches the other.
        /// </summary>
        [EnumMember]
        RevokeDailyLeave = 168,
        [EnumMember]
        RevokeLeaveTemporary = 169,
        [EnumMember]
        RevokeMission = 170,
        [EnumMember]
        RollCall = 171,
        [EnumMember]
        SetUserAs24Hours = 172,
        [EnumMember]
        ShiftChanging = 173,
        [EnumMember]
        Special = 174,
        [EnumMember]
        SpendHourlyLeave = 175,
        [EnumMember]
        SupervisorAttendanceCorrection = 176,
        [EnumMember]
        Temp_Overs = 177,
        [EnumMember]
        Time = 178,
        [EnumMember]
        TimeRangeInDay = 179,
        [EnumMember]
        TrafficMinus = 180,
        [EnumMember]
        TrafficRequiredFromEmployee = 181,
        [EnumMember]
        TrafficRequiredFromWorkCard = 182,
        [EnumMember]
        TrafficRequiredJustification = 183,
        [EnumMember]
        UnauthorizedAbsence = 184,
        [EnumMember]
        UpdateStockFromParchePage = 185,
        [EnumMember]
        VachertVerified = 186,
        [EnumMember]
        VoucherUnVerified = 187,
        [EnumMember]
        Warehouse = 188,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        F = 189,
        /// <summary>
        /// Codes 189 to 197 form another run in ordinal name order, from F to TraderalGuarantee.
        /// </summary>
        [EnumMember]
        FittYear = 190,
        [EnumMember]
        J = 191,
        [EnumMember]
        Mamoriat = 192,
        [EnumMember]
        Massarf = 193,
        [EnumMember]
        Mazyat = 194,
        [EnumMember]
        Morrkhsy = 195,
        [EnumMember]
        Nakhiriat = 196,
        [EnumMember]
        TraderalGuarantee = 197,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        تائیدورود = 198,
        /// <summary>
        /// Persian-named members are ordinary C# identifiers, and the data contract serializer
        /// writes them under those exact names, so any client that reads them must spell them the
        /// same way.
        /// </summary>
        [EnumMember]
        ثبتخروج = 199,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        KarMazaniPos = 200,
        /// <summary>
        /// Shabkar = 201 holds the highest code, so the next member added takes 202.
        /// </summary>
        [EnumMember]
        Shabkar = 201
    }
}
