namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    /// انواع درخواست در حالت در مصرف و مصرف
    /// </summary>
    public enum RequestTypeEnum : int
    {

        /// <summary>
        /// فراموشی تردد
        /// </summary>
        Forgotton = 1100,
        /// <summary>
        /// اصلاح تردد
        /// </summary>
        Correction = 301,
        /// <summary>
        /// تغییر شیفت
        /// </summary>
        ShiftReplacement = 302,
        /// <summary>
        /// اضافه کار
        /// </summary>
        OverTime = 303,
        /// <summary>
        /// حالت درخواست افزایش و کاهش مرخصی
        /// </summary>
        LeaveAdditionDeduction = 304,
        /// <summary>
        /// درخواست عادی
        /// </summary>
        Normal = 305,
        /// <summary>
        /// مجوز تردد
        /// </summary>
        InOut = 307,
        /// <summary>
        ///  اصلاح تعطیلی روز
        /// </summary>
        TypeCorrection = 310,
        /// <summary>
        /// اضافه کار خار از کارت
        /// </summary>
        OverTimeOutOfCard = 111,
        Sick = 112,
        CarMissionType1 = 113,
        CarMissionType2 = 114,
        CarMissionType3 = 115,
        Mission = 116,
        MonthlyMission = 117,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        DayMurredEghdam = 118,
        DayMurredKontrol = 119,
        DayMurredIslam = 120,
        DayMurredKhola = 121,
        DayMurredSuspend = 122,
        DayMeritHoliday = 123,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        DateTime = 1101,
        Duty = 1102,
        HourlyAssignment = 1103,
        NewShift = 1104,
        Time = 1105,
        TimeRangeInDay = 1106,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        VisitorRequest = 1107
    }
}
