namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    /// نام دسترسی های مربوط به گردش کار
    /// </summary>
    public enum WFAccessMenuEnum
    {
        /// <summary>
        /// دارت بورد
        /// </summary>
        Cartable = 2011,

        /// <summary>
        /// درخواست سریع بدون پچ بک
        /// </summary>
        QuickRequest = 2012,

        /// <summary>
        /// مرخصی لحظه ای
        /// </summary>
        DailyLeave = 201311,

        /// <summary>
        /// مجوز لحظه ای
        /// </summary>
        DailyDuty = 201312,

        /// <summary>
        /// مرخصی ساعتی
        /// </summary>
        TimeLeave = 201313,

        /// <summary>
        /// مجوز ساعتی
        /// </summary>
        TimeDuty = 201314,

        /// <summary>
        /// اضافه کار مجازی
        /// </summary>
        OverTime = 201315,

        /// <summary>
        /// اصلاح تردد
        /// </summary>
        InOutCorrection = 201316,

        /// <summary>
        /// درخواست های من
        /// </summary>
        MyRequest = 2014,

        /// <summary>
        /// اشخاص زیر نظر
        /// </summary>
        Substitute = 2015,

        /// <summary>
        /// انتصاب در گردش کار
        /// </summary>
        Conferment = 2016,

        /// <summary>
        /// فراموشی تردد روزانه
        /// </summary>
        ForgottenInOut = 201317,

        /// <summary>
        /// تردد های اضافه کار  حقیقی
        /// </summary>
        InOutOverTime = 201318,

        /// <summary>
        /// اصلاح تردد اضافه کار خارج از کارت
        /// </summary>
        OverTimeOutOfCard = 201319,

        /// <summary>
        /// تغییر در شیفت
        /// </summary>
        ShiftReplace = 201320,

        /// <summary>
        /// ویزیتور
        /// </summary>
        Visitor = 201321,

        /// <summary>
        /// افزایش کاهش مرخصی
        /// </summary>
        LeaveAddition = 201322,

        /// <summary>
        /// نمایش کارکرد روزانه
        /// </summary>
        ShowDailyWork = 201323,
        /// <summary>
        /// مجوزهای تردد
        /// </summary>
        InOutRequest = 201324,
        // A name the other parts use that this enumeration lacked (the menu of the approved
        // requests' cancelling, 019's home cards); its number is new.
        ArchiveReports = 201325
    }
}
