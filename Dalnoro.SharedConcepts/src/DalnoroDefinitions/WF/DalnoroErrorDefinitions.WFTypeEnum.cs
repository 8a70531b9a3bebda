using System.ComponentModel;
namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{

    /// <summary>
    /// نوع درخواست سمت کارمند
    /// </summary>
    public enum WFCardTypeEnum : int
    {
        /// <summary>
        ///  مرخصی استحقاقی
        /// </summary>
        [Description("مرخصی ساعتی استحقاقی")]
        SEsteh = 0x1,

        /// <summary>
        /// مرخصی باحقوق
        /// </summary>
        [Description("مرخصی ساعتی باحقوق")]
        HourlyPaidLeave = 0x2,

        /// <summary>
        /// مرخصی ساعتی بدون حقوق
        /// </summary>
        [Description("مرخصی ساعتی بدون حقوق")]
        HourlyUnpaidLeave = 0x3,

        /// <summary>
        /// کارت های ساعتی ماموریت
        /// </summary>
        [Description("ماموریت ساعتی")]
        HourlyMission = 0x4,

        /// <summary>
        /// کارت های اضافه کار
        /// </summary>
        [Description("اضافه کار")]
        Overtime = 0x5,

        /// <summary>
        /// کارت های تردد
        /// </summary>
        [Description("تردد")]
        HourlyInOut = 0x6,

        /// <summary>
        /// مجوز تردد که معادل مجوز ساعتی برای کیوسک می باشد
        /// </summary>
        [Description("مجوز تردد")]
        InOut = 0x7,

        /// <summary>
        /// کارت های اضافه کار خارج ار کارت
        /// </summary>
        [Description("اضافه کار خارج از کارت")]
        SEzOut = 0x8,

        /// <summary>
        /// کارت های تغییرات مرخصی
        /// </summary>
        [Description("افزايش و کاهش مرخصي")]
        RSIncDec = 0x9,

        /// <summary>
        /// کارت های مرخصی روزانه استحقاقی
        /// </summary>
        [Description("مرخصی روزانه استحقاقی")]
        REsteh = 11,

        /// <summary>
        /// کارت های مرخصی روزانه باحقوق
        /// </summary>
        [Description("مرخصی روزانه باحقوق")]
        DailyPaidLeave = 12,

        /// <summary>
        /// کارت های مرخصی روزانه بدون حقوق
        /// </summary>
        [Description("مرخصی روزانه بدون حقوق")]
        DailyUnpaidLeave = 13,

        /// <summary>
        /// کارت های مرخصی روزانه استعلاجی
        /// </summary>
        [Description("مرخصی روزانه استعلاجی")]
        REste = 14,

        /// <summary>
        /// کارت بیماری
        /// </summary>
        [Description("بیماری")]
        SickLeave = 15,

        /// <summary>
        /// کارت های زایمان
        /// </summary>
        [Description("زایمان")]
        MaternityLeave = 16,

        /// <summary>
        /// ماموریت روزانه داخل کشور
        /// </summary>
        [Description("ماموریت روزانه داخل کشور")]
        DailyDomesticMission = 0x15,

        /// <summary>
        /// ماموریت روزانه خارج ار کشور
        /// </summary>
        [Description("ماموریت روزانه خارج از کشور")]
        DailyForeignMission = 0x16,

        /// <summary>
        /// ماموریت روزانه شهری
        /// </summary>
        [Description("ماموریت روزانه شهری")]
        DailyCityMission = 0x17,

        /// <summary>
        /// کارت تردد
        /// </summary>
        [Description("کارت تردد")]
        DataFile = 31,

        /// <summary>
        /// جابجایی در گروه
        /// </summary>
        [Description("جابجایی در گروه")]
        DepartmentTransfer = 32,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        NextPosition = 33,
        NextPositionWith = 34,
        Offer = 35,
        CompImmediate = 36,
        DeleteOpinion = 37,
        OneReviewer = 38,
        Seen = 39,
        Manager = 40,
        OpinionRemove = 41,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AnnualLeave = 42,
        AnnualLeaveFragmented = 43,
        Avarez = 44,
        ChildBirth = 45,
        ContinuingEducation = 46,
        ContinuousMission = 47,
        ContractualEducation = 48,
        CulturalAffairsLeave = 49,
        DebitCommission = 50,
        Delivery = 51,
        ErjaElamTalfici = 52,
        FatherChildCare = 53,
        FinanceCommissionTransaction = 54,
        FinanceCommissionTransactionMonthly = 55,
        Fowt = 56,
        MeritLeave = 57,
        Mission = 58,
        MotherChildCare = 59,
        MultiDayLeave = 60,
        Nikhah = 61,
        PayMentOrder = 62,
        PregnancyOfAbortion = 63,
        QuranEducation = 64,
        // The short names ucLimitManager (rows tr2 ... tr32) and DtoLimitedManager give card types above.
        [Description("مرخصی روزانه باحقوق")]
        RBA = DailyPaidLeave,
        [Description("مرخصی روزانه بدون حقوق")]
        RBH = DailyUnpaidLeave,
        [Description("بیماری")]
        RBim = SickLeave,
        [Description("ماموریت روزانه داخل کشور")]
        RMa1 = DailyDomesticMission,
        [Description("ماموریت روزانه خارج از کشور")]
        RMa2 = DailyForeignMission,
        [Description("ماموریت روزانه شهری")]
        RMa3 = DailyCityMission,
        [Description("زایمان")]
        RZa = MaternityLeave,
        [Description("مرخصی ساعتی باحقوق")]
        SBa = HourlyPaidLeave,
        [Description("مرخصی ساعتی بدون حقوق")]
        SBh = HourlyUnpaidLeave,
        [Description("اضافه کار")]
        SEz = Overtime,
        [Description("جابجایی در گروه")]
        SHR = DepartmentTransfer,
        [Description("تردد")]
        SIO = HourlyInOut,
        [Description("ماموریت ساعتی")]
        SMa = HourlyMission,
        // Names the other parts use; their numbers are new.
        ResignCommission = 72,
        SelfEducation = 79,
        Separation = 80,
        Sick = 81,
        TemporaryMission = 82,
        TransactionCommission = 83,
        WFPersonHire = 84,
        WFPersonPromotion = 85,
        WFRequestToManualSalary = 86,
        WarrantyFundCommission = 87,
        WarrantyFundRequest = 88,
        Welfare = 89,
        wFCollectiveAbsence = 90,
        wFCreditRequestForInsurance = 91,
        wFInquiryBasicsalary = 92,
        wFManagerInvolvementBenefitRequests = 93,
        wFPosttingAboutCredit = 94,
        wfHourlyAbsence = 95,
        wfHourlyLeave = 96,
        wfHourlyMission = 97,
        wfHourlyOvertime = 98
    }

    /// <summary>
    /// حالت تشخیص نوع عملکرد چارت
    /// </summary>
    public enum WFChartTypeEnum
    {
        /// <summary>
        /// Unknown = -1 sits outside the 0 to 14 chart range, so a valid chart type is never
        /// negative.
        /// </summary>
        Unknown=-1,
        /// <summary>
        ///     برای کارتابل به تفکیک ماهانه
        /// </summary>
        ForKartablByMonth = 0,

        /// <summary>
        ///     برای کارتابل به تفکیک نوع کارت
        /// </summary>
        ForKartablByWfCardType = 1,

        /// <summary>
        ///      به تفکیک ماهانه
        /// </summary>
        ByMonth = 2,

        /// <summary>
        ///      به تفکیک نوع کارت
        /// </summary>
        ByWfCardType = 3,

        /// <summary>
        ///     تائیدیه  به تفکیک ماهانه
        /// </summary>
        ForWardenByMonth = 4,

        /// <summary>
        ///     تائیدیه به تفکیک نوع کارت
        /// </summary>
        ForWardenByWfCardType = 5,

        /// <summary>
        ///    برای کارتابل به تفکیک سالانه
        /// </summary>
        ForKartablByYear = 6,

        /// <summary>
        /// به تفکیک سالانه
        /// </summary>
        ByYear = 7,

        /// <summary>
        /// تائیدیه  به تفکیک سالانه
        /// </summary>
        ForWardenByYear = 8,

        /// <summary>
        /// کارتابل به تفکیک ماهانه به تفکیک نوع کارت
        /// </summary>
        ForKartablByMonthAndCardType = 9,

        /// <summary>
        /// کارتابل به تفکیک سالانه به تفکیک نوع کارت
        /// </summary>
        ForKartablByYearAndCardType = 10,

        /// <summary>
        /// تفکیک ماهانه به تفکیک نوع کارت
        /// </summary>
        ByMonthAndCardType = 11,

        /// <summary>
        /// تفکیک سالانه به تفکیک نوع کارت
        /// </summary>
        ByYearAndCardType = 12,

        /// <summary>
        /// تائیدیه ماهانه نوع کارت
        /// </summary>
        ForWardenByMonthAndCardType = 13,

        /// <summary>
        /// تائیدیه سالانه نوع کارت
        /// </summary>
        ForWardenByYearAndCardType = 14
    }
}
