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

        [EnumMember]
        Cancel = 17,

        [EnumMember]
        PrintSickReport = 18,

        [EnumMember]
        PrintMissionFormCarMissionType1 = 19,

        [EnumMember]
        PrintMissionFormCarMissionType2 = 20,

        [EnumMember]
        PrintMissionFormCarMissionType3 = 21,

        [EnumMember]
        PrintMissionForm = 22,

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
        [EnumMember]
        Annual = 46,
        [EnumMember]
        Business = 47,
        [EnumMember]
        Daily = 48,
        [EnumMember]
        EmployeeFOR = 49,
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
        [EnumMember]
        InOutTypeCorrection = 68
    }
}
