using System;
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Codes are short and serialised by value through the data contract. Null = 0 is the default
    /// for an uninitialised field, so "no delimiter" is what an unset value means.
    /// </summary>
    [DataContract]
    public enum PayFieldDelimeterTypeEnumeration : short
    {

        /// <summary>
        ///  بدونجداکننده
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"None")]
        Null = 0,

        /// <summary>
        /// تب
        /// </summary>
        [EnumMember]
        Tab = 1,

        /// <summary>
        /// كاراكتر خاص
        /// </summary>
        [EnumMember]
        SpecialCharacter = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Comma = 3,
        [EnumMember]
        Other = 4,
        [EnumMember]
        Whitespace = 5,
        [EnumMember]
        letter = 6
    }

    /// <summary>
    /// Codes start at 1, so a default of 0 matches no format. Text, Database and Namad show
    /// resource ids that differ from their member names.
    /// </summary>
    [DataContract]
    public enum PayFormatEnumeration : short
    {
        /// <summary>
        ///  متن
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"SpecialText")]
        Text = 1,

        /// <summary>
        /// فایل دی بی اف
        /// </summary>
        [EnumMember]
        Dbf = 2,

        /// <summary>
        /// پایگاه داده
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"Sql")]
        Database = 3,

        /// <summary>
        /// سرویس
        /// </summary>
        [EnumMember]
        Service = 4,

        /// <summary>
        /// اکسل
        /// </summary>
        [EnumMember]
        Excel = 5,
        /// <summary>
        /// ساخت فایل طبق شرایط بورس
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"NamadIran")]
        Namad = 6,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Excel2Excel = 7,
        [EnumMember]
        InsertVacationData = 8,
        [EnumMember]
        Others = 9,
        [EnumMember]
        OverTimeCard = 10,
        [EnumMember]
        PartTime = 11,
        [EnumMember]
        Perce = 12,
        [EnumMember]
        Raha = 13,
        [EnumMember]
        Siam = 14,
        [EnumMember]
        SimpleWithTime = 15,
        [EnumMember]
        TextFile = 16,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Branch = 17,
        [EnumMember]
        SQL = 18,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        درمانی = 19
    }

    /// <summary>
    /// The OrderNumber in WebExpositor sets display order and differs from the numeric code. For
    /// example, VarCharacter = 5 is shown 4th and TimeForm = 4 is shown 6th. MintePart and
    /// SqlString both carry OrderNumber 8. Stored values are the codes, so renumbering a code
    /// changes the meaning of saved field definitions.
    /// </summary>
    [DataContract]
    public enum PayrollFieldTypeEnumeration : short
    {
        /// <summary>
        /// کاراکتر
        /// </summary>
        [WebExpositor(ResourceId = @"String", OrderNumber = 1)]
        [EnumMember]
        Character = 1,

        /// <summary>
        ///  نامريک صحيح
        /// </summary>
        [WebExpositor(ResourceId = @"integer", OrderNumber = 2)]
        [EnumMember]
        Numeric = 2,

        /// <summary>
        /// نامريک اعشاري
        /// </summary>
        [WebExpositor(ResourceId = @"Float", OrderNumber = 3)]
        [EnumMember]
        Float = 3,

        /// <summary>
        /// زمان
        /// </summary>
        [WebExpositor(ResourceId = @"HHHmm", OrderNumber = 6)]
        [EnumMember]
        TimeForm = 4,

        /// <summary>
        /// رشته ای با طول متغیر
        /// </summary>
        [WebExpositor(ResourceId = @"nvarchar", OrderNumber = 4)]
        [EnumMember]
        VarCharacter = 5,

        /// <summary>
        /// مجموع دقائق
        /// </summary>
        [WebExpositor(ResourceId = @"TotalMinute", OrderNumber = 5)]
        [EnumMember]
        TotalMinute = 6,

        /// <summary>
        /// قسمت دقیقه
        /// </summary>
        [WebExpositor(ResourceId = @"mm", OrderNumber = 8)]
        [EnumMember]
        MintePart = 7,

        /// <summary>
        /// قسمت ساعت
        /// </summary>
        [WebExpositor(ResourceId = @"HHH", OrderNumber = 7)]
        [EnumMember]
        HourPart = 8,

        /// <summary>
        /// رشته ای، عمومی اس کیو ال
        /// </summary>
        [WebExpositor(ResourceId = @"SqlString", OrderNumber = 8)]
        [EnumMember]
        SqlString = 9,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AlphaNumeric = 10,
        [EnumMember]
        Bool = 11,
        [EnumMember]
        Combo = 12,
        [EnumMember]
        Date = 13,
        [EnumMember]
        EmployeeNo = 14,
        [EnumMember]
        ExcessTime = 15,
        [EnumMember]
        FixedHourly = 16,
        [EnumMember]
        FlyingTime = 17,
        [EnumMember]
        Hour = 18,
        [EnumMember]
        HourSecond_Colon = 19,
        [EnumMember]
        HourSecond_Comma = 20,
        [EnumMember]
        HourSecond_hour = 21,
        [EnumMember]
        Int = 22,
        [EnumMember]
        Int_Comma = 23,
        [EnumMember]
        Int_Hour = 24,
        [EnumMember]
        Int_Hours = 25,
        [EnumMember]
        Logical = 26,
        [EnumMember]
        MardToZan = 27,
        [EnumMember]
        Number = 28,
        [EnumMember]
        Radif = 29,
        [EnumMember]
        RialToTooman = 30,
        [EnumMember]
        SelsileMonasebat = 31,
        [EnumMember]
        String = 32,
        [EnumMember]
        SumField = 33,
        [EnumMember]
        SwapTimeA = 34,
        [EnumMember]
        SwapTimeB = 35,
        [EnumMember]
        SwapTimeC = 36,
        [EnumMember]
        SwapTimeD = 37,
        [EnumMember]
        TahsiliCode = 38,
        [EnumMember]
        Text = 39,
        [EnumMember]
        Time = 40,
        [EnumMember]
        UserInput = 41,
        [EnumMember]
        WorkExtraTime = 42,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Amount = 43,
        [EnumMember]
        Code = 44,
        [EnumMember]
        DECIMAL1 = 45,
        [EnumMember]
        DECIMAL2 = 46,
        [EnumMember]
        DECIMAL3 = 47,
        [EnumMember]
        DECIMAL5 = 48,
        [EnumMember]
        Minute = 49,
        [EnumMember]
        STATE = 50,
        [EnumMember]
        STATEM = 51,
        [EnumMember]
        XVARCHAR = 52
    }

    /// <summary>
    /// KeepZero = 0 is the default value. It is the only member here that carries WebExpositor.
    /// </summary>
    [DataContract]
    public enum PayWorthlessZeroEnumeration : short
    {
        /// <summary>
        /// صفر را نگه دار
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"Zero1")]
        KeepZero = 0,
        /// <summary>
        /// صفرها را با فاصله تعویض کن
        /// </summary>
        [EnumMember]
        ConvertToSpace = 1,
        /// <summary>
        /// حذف صفر
        /// </summary>
        [EnumMember]
        Remove = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        No = 3,
        [EnumMember]
        Number = 4,
        [EnumMember]
        ReplaceByBlanck = 5,
        [EnumMember]
        ReplaceByZero = 6,
        [EnumMember]
        String = 7,
        [EnumMember]
        Yes = 8
    }

    /// <summary>
    /// NotPredefined = 3 marks a month spec that is not predefined.
    /// </summary>
    [DataContract]
    public enum PredefinedMonthSpecEnumeration : short
    {

        /// <summary>
        /// ماهانه - سقف مفروض
        /// </summary>
        [EnumMember]
        MonthlyMorCieling = 1,

        /// <summary>
        /// رقم اضافه کاریآماده
        /// </summary>
        [EnumMember]
        ExtraMor = 2,

        /// <summary>
        /// تعریف نشده
        /// </summary>
        [EnumMember]
        NotPredefined = 3,

        [EnumMember]
        ShiftCount = 4,

        [EnumMember]
        Normal = 5,

        [EnumMember]
        DayOffCount = 6
    }

    /// <summary>
    /// Hourly = 0 is the default, so an unset permit type reads as hourly.
    /// </summary>
    [DataContract]
    public enum PermitTypeEnumeration : short
    {

        /// <summary>
        /// ساعتی
        /// </summary>
        [EnumMember]
        Hourly = 0,

        /// <summary>
        /// روزانه
        /// </summary>
        [EnumMember]
        Daily = 1
    }

    /// <summary>
    /// محصولات قابل ارایه
    /// </summary>
    [DataContract]
    public enum ProductsEnumeration
    {
        /// <summary>
        /// Codes 1 to 42 form one run. Cafeteria and self-service models start at 101, which leaves
        /// a gap so more models can be added below 101 without clashing.
        /// </summary>
        [EnumMember]
        Pw1410 = 1,

        [EnumMember]
        Pw1500 = 2,

        [EnumMember]
        Pw1510 = 3,

        [EnumMember]
        Iclock700 = 4,

        [EnumMember]
        Iface = 5,

        [EnumMember]
        Us10C = 6,

        [EnumMember]
        Vf780 = 7,

        [EnumMember]
        X990 = 8,

        [EnumMember]
        VirdiAc1000 = 9,

        [EnumMember]
        VirdiAc2100 = 10,

        [EnumMember]
        VirdiAc4000 = 11,

        [EnumMember]
        VirdiAc5000 = 12,

        [EnumMember]
        VirdiAc6000 = 13,

        [EnumMember]
        VirdiAc7000 = 14,

        [EnumMember]
        VirdiAcF100 = 15,

        [EnumMember]
        BioLiteNet = 16,

        [EnumMember]
        BioLiteNet2 = 17,

        [EnumMember]
        BioStation = 18,

        [EnumMember]
        BioStation2 = 19,

        [EnumMember]
        BioStationT2 = 20,

        [EnumMember]
        FaceStation = 21,

        [EnumMember]
        Multibio700 = 22,

        [EnumMember]
        Pw1600 = 23,

        [EnumMember]
        Uface = 24,

        [EnumMember]
        Pw1520 = 25,

        [EnumMember]
        Pw1650 = 26,

        [EnumMember]
        Pw1700 = 27,

        [EnumMember]
        DorviNex = 28,

        [EnumMember]
        PW1850 = 29,

        [EnumMember]
        PW1880 = 30,

        [EnumMember]
        UBio_XPro = 31,

        [EnumMember]
        BioStation2_V2 = 32,

        [EnumMember]
        FE500 = 33,

        [EnumMember]
        UA100 = 34,

        [EnumMember]
        PW1850L = 35,

        [EnumMember]
        Titan = 36,

        [EnumMember]
        FaceStationF2 = 37,

        [EnumMember]
        PW1830 = 38,

        [EnumMember]
        Tiam = 39,

        [EnumMember]
        SpeedFaceV4L = 40,

        [EnumMember]
        PW18xxF = 41,

        [EnumMember]
        PW18xx = 42,

        [EnumMember]
        Pw1600S = 101,

        [EnumMember]
        Pw1650Self = 102,

        [EnumMember]
        ObriliaX3 = 103,

        [EnumMember]
        RestaurantUFace = 104,

        [EnumMember]
        RestaurantPW18x0 = 105,

        [EnumMember]
        RestaurantPW1851 = 106,

        [EnumMember]
        RestaurantPW1851F = 107,

        // The numbers below are new: the TrustOne face clocks whose firmware takes local times
        // (DriverTrustOneUniUbi).
        [EnumMember]
        TrustOneUface2 = 108,

        [EnumMember]
        TrustOneUface3 = 109,

        [EnumMember]
        TrustOneUface5 = 110,

        [EnumMember]
        TrustOneUface7 = 111
    }

    /// <summary>
    /// بسته هی سخت افزاری قابل ارائه
    /// </summary>
    [Flags, DataContract]
    public enum ProducerEnumeration : short
    {
        /// <summary>
        /// محصولات زک تک
        /// </summary>
        [EnumMember]
        Zk = 1,

        /// <summary>
        /// محصولات پاسارگاد تک
        /// </summary>
        [EnumMember]
        Pw = 2,

        /// <summary>
        /// محصولات ویردی تک
        /// </summary>
        [EnumMember]
        Virdi = 4,

        /// <summary>
        /// محصولات سوپریما تک
        /// </summary>
        [EnumMember]
        Suprema = 8,

        /// <summary>
        /// محصولات الموصنعت تک
        /// </summary>
        [EnumMember]
        DorviNex = 16,

        /// <summary>
        /// محصولات ایرسا تک
        /// </summary>
        [EnumMember]
        Obrilia = 32,

        /// <summary>
        /// محصولات تراست وان تک
        /// </summary>
        [EnumMember]
        TrustOne = 64,

        /// <summary>
        /// محصولات یونی‌یوبی تک
        /// </summary>
        [EnumMember]
        UniUbi = 128,

        /// <summary>
        /// محصولات فن آوران فرا تک
        /// </summary>
        [EnumMember]
        Faratechno = 256,

        /// <summary>
        /// محصولات پالیزان افزار تک
        /// </summary>
        [EnumMember]
        Palizafzar = 512,
        
        /// <summary>
        /// محصولات تیمی تک
        /// </summary>
        [EnumMember]
        Timmy = 1024
    }

    /// <summary>
    /// گروه های بهره وری
    /// </summary>
    public enum ProductivityGroupsEnumeration
    {
        /// <summary>
        /// Codes run 1 to 15 with GroupZ first. The letter in a name does not follow the alphabet
        /// against its value: GroupZ = 1 and GroupA = 2.
        /// </summary>
        GroupZ = 1,
        GroupA = 2,
        GroupB = 3,
        GroupC = 4,
        GroupD = 5,
        GroupE = 6,
        GroupF = 7,
        GroupG = 8,
        GroupH = 9,
        GroupI = 10,
        GroupJ = 11,
        GroupK = 12,
        GroupL = 13,
        GroupM = 14,
        GroupN = 15
    }

    /// <summary>
    /// These are flag bits in a byte. The six used bits (0x01 to 0x20) leave 0x40 and 0x80 free.
    /// Combinations OR together; for example, Insert | ChangeTime = 0x05. Three members share the
    /// "Change" resource id, so their display text alone does not tell them apart.
    /// </summary>
    [Flags, DataContract]
    public enum ReportLogDataFileTypeEnumeration : byte
    {
        /// <summary>
        /// اضافه
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"Addition")]
        Insert = 0x01,

        /// <summary>
        /// حذف
        /// </summary>
        [EnumMember]
        Delete = 0x02,

        /// <summary>
        /// زمان
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"Change")]
        ChangeTime = 0x04,

        /// <summary>
        /// وضعیت
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"HourlyPermits")]
        ChangeStatus = 0x08,

        /// <summary>
        /// مدت
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"Change")]
        ChangeDuration = 0x10,

        /// <summary>
        /// فیلد مربوط به روز قبل
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = @"Change")]
        ChangePrevDay = 0x20
    }

    /// <summary>
    /// نوع گرد کردن زمان
    /// </summary>
    public enum RoundingTypeEnumeration : short
    {
        /// <summary>
        /// بدون گرد کردن
        /// </summary>
        NotRound = 0,

        /// <summary>
        /// ده دقیقه
        /// </summary>
        TenMinute = 1,

        /// <summary>
        /// پانزده دقیقه
        /// </summary>
        FifteenMinute = 2,

        /// <summary>
        /// سی دقیقه
        /// </summary>
        ThirtyMinute = 3,

        /// <summary>
        /// شصت دقیقه
        /// </summary>
        SixtyMinute = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Round10 = 5,
        Round15 = 6,
        Round30 = 7,
        Round60 = 8
    }

    /// <summary>
    /// گزاره زیر گروه بندی
    /// </summary>
    [DataContract]
    public enum PartTimeKarkerdGroupingFieldEnumeration : short
    {
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        [EnumMember]
        EmployeeNumber = 0,

        /// <summary>
        /// شماره قسمت
        /// </summary>
        [EnumMember]
        SectionNumber = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Employee = 2
    }

    /// <summary>
    /// NotDefined = 0 is the default for an unset value.
    /// </summary>
    [DataContract]
    public enum RsTypeEnumeration : short
    {

        /// <summary>
        /// دیده نشده
        /// </summary>
        [EnumMember]
        NotDefined = 0,

        /// <summary>
        /// روزانه
        /// </summary>
        [EnumMember]
        Day = 1,

        /// <summary>
        /// ساعتی
        /// </summary>
        [EnumMember]
        HourMinute = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ADMIN_STEP = 3,
        [EnumMember]
        ExactTime = 4,
        [EnumMember]
        Fix = 5,
        [EnumMember]
        NA = 6,
        [EnumMember]
        None = 7,
        [EnumMember]
        Normal = 8,
        [EnumMember]
        Nothing = 9,
        [EnumMember]
        R = 10,
        [EnumMember]
        R2 = 11,
        [EnumMember]
        Recovery = 12,
        [EnumMember]
        Regular = 13,
        [EnumMember]
        S = 14,
        [EnumMember]
        Single = 15,
        [EnumMember]
        T = 16,
        [EnumMember]
        Timer = 17,
        [EnumMember]
        Undefined = 18,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Payment = 19
    }

    /// <summary>
    /// Each value is the cycle length in days. For example, TwoWeek = 14 = 2 × 7, so code can use
    /// the value directly as a day count.
    /// </summary>
    [DataContract]
    public enum SampleTypeEnumeration : short
    {

        /// <summary>
        /// روزانه - یک هفته
        /// </summary>
        [EnumMember]
        OneWeek = 7,

        /// <summary>
        /// دو هفته ای
        /// </summary>
        [EnumMember]
        TwoWeek = 14,

        /// <summary>
        /// سه هفته ای
        /// </summary>
        [EnumMember]
        ThreeWeek = 21,

        /// <summary>
        /// چهار هفته ای
        /// </summary>
        [EnumMember]
        FourWeek = 28,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Faulty = 29,
        [EnumMember]
        Full = 30,
        [EnumMember]
        Partial = 31,
        [EnumMember]
        Temporary = 32
    }

    /// <summary>
    /// Codes start at 1, so 0 is not a valid choice.
    /// </summary>
    [DataContract]
    public enum SavedMorTypeEnumeration : short
    {

        /// <summary>
        /// فقط از سال جاری
        /// </summary>
        [EnumMember]
        OnlyFromCurrentYear = 1,

        /// <summary>
        /// از مجموع سال های قبل
        /// </summary>
        [EnumMember]
        FromSumOfPreviousYears = 2
    }

    /// <summary>
    /// The first three constants are result codes. Zero means out of shift and negatives mean
    /// lookup failures, so callers can tell a failure with a sign test. The Min/Max pairs bound
    /// user input: minimum presence for a meal runs 0 to 2400, weight and height both run 30 to
    /// 250, and shift terms run 1 to 8.
    /// </summary>
    public static class SelfConstants
    {
        /// <summary>
        ///     خارج از شیفت
        /// </summary>
        public const int SelfDataOrganizerOutOfShift = 0;

        /// <summary>
        ///     کارمند یافت نشد
        /// </summary>
        public const int SelfDataOrganizerNotEmployee = -1;

        /// <summary>
        ///     شیفت یافت نشد
        /// </summary>
        public const int SelfDataOrganizershiftNotFound = -2;

        ///<summary>
        /// کمترین مقدار حداقل حضور برای وعده غذایی
        /// </summary>
        public const int SelfMinEmployeeMinHozoor4Meal = 0;

        ///<summary>
        /// بیشترین مقدار حداقل حضور برای وعده غذایی
        /// </summary>
        public const int SelfMaxEmployeeMinHozoor4Meal = 2400;

        /// <summary>
        ///  کمترین وزن برای ثبت یک کارمند
        /// </summary>
        public const int SelfMinEmployeeWeight = 30;

        /// <summary>
        ///  بیشترین وزن برای ثبت یک کارمند
        /// </summary>
        public const int SelfMaxEmployeeWeight = 250;

        /// <summary>
        ///  کمترین قد برای ثبت یک کارمند
        /// </summary>
        public const int SelfMinEmployeeHeight = 30;

        /// <summary>
        ///  بیشترین قد برای ثبت یک کارمند
        /// </summary>
        public const int SelfMaxEmployeeHeight = 250;

        /// <summary>
        /// حداقل یک شیفت مجاز است
        /// </summary>
        public const int SelfMinShiftTermValue = 1;

        /// <summary>
        /// حداکثر هشت شیفت مجاز است
        /// </summary>
        public const int SelfMaxShiftTermValue = 8;
    }

    /// <summary>
    /// Codes start at 1. AllEmployees reassigns everyone, while EmployeesWithoutService touches
    /// only people who have no service yet.
    /// </summary>
    [DataContract]
    public enum ServiceAssianmentEnumeration : short
    {
        /// <summary>
        /// تعیین سرویس برای همه پرسنل
        /// </summary>
        [WebExpositor(ResourceId = @"AllPersonnels")]
        [EnumMember]
        AllEmployees = 1,

        /// <summary>
        /// تعیین سرویس برای پرسنلی که هنوز سرویس نگرفته اند
        /// </summary>
        [WebExpositor(ResourceId = @"PersonnelsWithoutService")]
        [EnumMember]
        EmployeesWithoutService = 2
    }

    /// <summary>
    /// The values are sequential, not bit flags. MorningEvening = 4 is not Morning | Evening (which
    /// is 3), so combinations must be compared by exact value.
    /// </summary>
    [DataContract]
    public enum ShiftTypeEnumeration : short
    {
        /// <summary>
        /// صبح
        /// </summary>
        [EnumMember]
        Morning = 1,

        /// <summary>
        /// عصر
        /// </summary>
        [EnumMember]
        Evening = 2,

        /// <summary>
        /// شب
        /// </summary>
        [EnumMember]
        Night = 3,

        /// <summary>
        /// گزینه صبح - عصر
        /// </summary>
        [EnumMember]
        MorningEvening = 4,

        /// <summary>
        /// گزینه صبح - شب
        /// </summary>
        [EnumMember]
        MorningNight = 5,

        /// <summary>
        /// گزینه عصر - شب
        /// </summary>
        [EnumMember]
        EveningNight = 6,

        /// <summary>
        /// سه گزینه صبح - عصر - شب
        /// </summary>
        [EnumMember]
        MorningEveningNight = 7,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        EveningNightShift = 8,
        [EnumMember]
        EveningShift = 9,
        [EnumMember]
        MorningEveningNightShift = 10,
        [EnumMember]
        MorningEveningShift = 11,
        [EnumMember]
        MorningNightShift = 12,
        [EnumMember]
        MorningShift = 13,
        [EnumMember]
        NightShift = 14,
        [EnumMember]
        Normal = 15
    }
    
    /// <summary>
    /// Base = 0 is the default for an unset value.
    /// </summary>
    [DataContract]
    public enum SoftwareTypeEnumeration
    {
        /// <summary>
        /// نرم افزار پایه
        /// </summary>
        [EnumMember]
        Base = 0,

        /// <summary>
        /// نرم افزار کارخانجات
        /// </summary>
        [EnumMember]
        Factory = 1,
        /// <summary>
        /// نرم افرار بیمارستان
        /// </summary>
        [EnumMember]
        Hostpital = 2
    }

    /// <summary>
    /// Values match the group number in each name, 1 to 5.
    /// </summary>
    [DataContract]
    public enum SpecialGroupCodeEnumeration
    {

        /// <summary>
        /// تقسیم بندي خاص 1
        /// </summary>
        [EnumMember]
        SpecialGroup1 = 1,

        /// <summary>
        /// تقسیم بندي خاص 2
        /// </summary>
        [EnumMember]
        SpecialGroup2 = 2,

        /// <summary>
        /// تقسیم بندي خاص 3
        /// </summary>
        [EnumMember]
        SpecialGroup3 = 3,

        /// <summary>
        /// تقسیم بندي خاص 4
        /// </summary>
        [EnumMember]
        SpecialGroup4 = 4,

        /// <summary>
        /// تقسیم بندي خاص 5
        /// </summary>
        [EnumMember]
        SpecialGroup5 = 5
    }

    /// <summary>
    /// All = 3 equals Groups | SpecialCalendar numerically, but the enum is not marked Flags.
    /// Compare it by value.
    /// </summary>
    [DataContract]
    public enum UpdateCalenTypeEnumeration
    {

        /// <summary>
        ///  گروه ها
        /// </summary>
        [EnumMember]
        Groups = 1,

        /// <summary>
        ///تقویم خاص
        /// </summary>
        [EnumMember]
        SpecialCalendar = 2,

        /// <summary>
        ///همه موارد
        /// </summary>
        [EnumMember]
        All = 3
    }

    /// <summary>
    ///     واژگان تشریحی قانون مربوط به ویردی
    /// </summary>
    public enum VirdiVerifyStyleEnum
    {
        /// <summary>
        /// Device verify codes. These values presumably pass to the hardware, so keep them as they
        /// are.
        /// </summary>
        IsCard = 1,
        IsFinger = 2,
        IsIdentify = 3,
        IsPassword = 4,
        IsFaceAuth = 5,
        IsCardID = 6,
        IsFPCard = 7,
        IsAndOperation = 8,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        CardOnly = 9,
        Default = 10,
        Face = 11,
        FaceCode = 12,
        FaceFp = 13,
        FaceSn = 14,
        FaceSnIpc = 15,
        FingerPalmCode = 16,
        Fp = 17,
        FpMfPalmCode = 18
    }


    /// <summary>
    ///     واژگان تشریحی قانون مربوط به زک
    /// </summary>
    public enum ZkVerifyStyleEnum
    {
        /// <summary>
        /// This type holds two code ranges, 0 to 15 and 128 to 148. Pairs with similar names do not
        /// always differ by 128: FP_OR_PW = 5 but FPandRF = 133. Map each code by its own value.
        /// </summary>
        FP_OR_PW_OR_RF = 0,
        FingerPrint = 1,
        UserPin = 2,
        Password = 3,
        RfCard = 4,
        FP_OR_PW = 5,
        FP_OR_RF = 6,
        PW_OR_RF = 7,
        PIN_AND_FP = 8,
        FP_AND_PW = 9,
        FP_AND_RF = 10,
        PW_AND_RF = 11,
        FP_AND_PW_AND_RF = 12,
        PIN_AND_FP_AND_PW = 13,
        FP_AND_RF_OR_PIN = 14,
        UserFace = 15,
        FPorPworRForFACE = 128,
        FP = 129,
        PIN = 130,
        PW = 131,
        RF = 132,
        FPandRF = 133,
        FPorPW = 134,
        FPorRF = 135,
        PWorRF = 136,
        PINandFP = 137,
        FPandPW = 138,
        PWandRF = 139,
        FPandPWandRF = 140,
        PINandFPandPW = 141,
        FPandRForPIN = 142,
        FACE = 143,
        FACEandFP = 144,
        FACEandPW = 145,
        FACEandRF = 146,
        FACEandFPandRF = 147,
        FACEandFPandPW = 148,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        ByCardNumber = 149,
        ByFaceTemplate = 150,
        ByFingerAndCard = 151,
        ByFingerAndCardAndPassword = 152,
        ByFingerAndPassword = 153,
        ByFingerOrCard = 154,
        ByFingerOrPasswordOrCard = 155,
        ByFingerPassword = 156,
        ByFingerPrint = 157,
        ByPassword = 158,
        NewPasswordRegistry = 159
    }

    /// <summary>
    ///     واژگان قانون مربوط به ایس
    /// </summary>
    public enum PwVerifyStyleEnum
    {
        /// <summary>
        /// Codes 1 to 14. "Kb" members name keyboard entry combined with pass, finger or card.
        /// </summary>
        IdenCard = 1,
        IdenFinger = 2,
        IdenCardAndFinger = 3,
        IdenCardOrFinger = 4,
        IdenCardAndPass = 5,
        IdenFingerAndPass = 6,
        IdenCardAndPassAndFinger = 7,
        IdenCardwithpassOrFinger = 8,
        IdenKbwithpass = 9,
        IdenKbAndFinger = 10,
        IdenKbwithpassAndFinger = 11,
        IdenKbwithpassOrFinger = 12,
        IdenKbwithpassOrCard = 13,
        IdenKbwithpassOrCardOrFinger = 14,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Card = 15,
        Face = 16,
        FingerPrint = 17,
        Iris = 18,
        Palm = 19,
        PassWord = 20,
        Vein = 21
    }

    /// <summary>
    ///     واژگان تشریحی قانون مربوط به سوپریما
    /// </summary>
    public enum SupremaVerifyStyleEnum
    {
        /// <summary>
        /// Codes start at 43 and have gaps at 54 to 57 and at 60. Suprema_FACE = 50 and
        /// Suprema_Face = 53 are distinct codes whose names differ only in letter case.
        /// </summary>
        Suprema_FINGER = 43,
        Suprema_PIN = 44,
        Suprema_CARD_FINGER = 45,
        Suprema_CARD_PIN = 46,
        Suprema_CARD = 47,
        Suprema_CARD_FINGER_PIN = 48,
        Suprema_FINGER_PIN = 49,
        Suprema_FACE = 50,
        Suprema_CARD_FACE = 51,
        Suprema_CARD_FACE_PIN = 52,
        Suprema_Face = 53,
        Suprema_IDENTIFY_FINGER = 58,
        Suprema_IDENTIFY_FINGER_PIN = 59,
        Suprema_IDENTIFY_FACE = 61,
        Suprema_IDENTIFY_FACE_PIN = 62,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        BsCsFp = 63,
        BsCsFpPin = 64,
        BsCsFpPinOrPin = 65,
        BsCsPin = 66,
        BsCsRf = 67,
        BsCsRfFpPin = 68,
        BsCsRfOrFp = 69,
        BsCsRfPin = 70,
        BsCsRfPinOrRfFp = 71,
        MsCardAndFace = 72,
        MsCardOrFace = 73,
        MsFace = 74,
        MsFaceOrCard = 75
    }


    /// <summary>
    ///     نوع نظرسنجی سرویس
    /// </summary>
    public enum SurveyServTypeEnumeration : byte
    {
        /// <summary>
        ///     بر اساس  کیفیت
        /// </summary>
        Quality = 0,

        /// <summary>
        ///     بر اساس  کمیت
        /// </summary>
        Quantity = 1
    }
}
