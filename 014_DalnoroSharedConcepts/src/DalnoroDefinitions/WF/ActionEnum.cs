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
        PrintMonthlyOperationReport = 27
    }
}
