using Support;
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class GroupModel
    {
        /// <summary>
        /// عنوان گروه کاری
        /// </summary>
        [ColumnName("Title")]
        [RequiredValidation("")]
        public string Title { get; set; }

        /// <summary>
        /// کد گروه کاری
        /// </summary>
        [ColumnName("Code")]
        [RequiredValidation("")]
        [ClientRange(1,short.MaxValue)]
        [ClientInteger]
        public short Grp_No { get; set; }

        /// <summary>
        /// کد گروه بعدی
        /// </summary>
        public short NextGrpNo { get; set; }

        /// <summary>
        /// نوع زمانی
        /// </summary>
        [ColumnName("Ez_Type")]
        [ClientInteger]
        [ClientRange(0, short.MaxValue)]
        public short Ez_Type { get; set; }

        /// <summary>
        /// زمان کارکرد ماهانه
        /// </summary>
        [ColumnName("MazadMonthlyTime")]
        [SettingMetadata(DefaultValue = "158:40", MinValueWarning = 10800, MaxValueWarning = 22700)]
        [TimeSpanValidation(SourcePropertyName = "Mazad_Time", DigitNumber = 3)]
        public string MazadMonthlyTimeFormatted { get; set; }

        /// <summary>
        /// زمان کارکرد ماهانه
        /// </summary>
        public int Mazad_Time { get; set; }

        /// <summary>
        /// کسر کارکرد روزانه - روزهای با ماموریت
        /// </summary>
        [ColumnName("Mazad_TimeR")]
        [SettingMetadata(DefaultValue = "007:20", MinValueWarning = 300, MaxValueWarning = 80000)]
        [TimeSpanValidation(SourcePropertyName = "Mazad_TimeR", DigitNumber = 3)]
        public string MazadTimeRFormatted { get; set; }

        /// <summary>
        /// کسر کارکرد روزانه - روزهای با ماموریت
        /// </summary>
        public int Mazad_TimeR { get; set; }

        /// <summary>
        /// کسر کارکرد روزانه - روزهای بدون ماموریت
        /// </summary>
        [ColumnName("Mazad_TimeRz")]
        [SettingMetadata(DefaultValue = "007:20", MinValueWarning = 300, MaxValueWarning = 80000)]
        [TimeSpanValidation(SourcePropertyName = "Mazad_TimeRz", DigitNumber = 3)]
        public string MazadTimeRzFormatted { get; set; }

        /// <summary>
        /// کسر کارکرد روزانه - روزهای بدون ماموریت
        /// </summary>
        public int Mazad_TimeRz { get; set; }

        /// <summary>
        /// حداکثر ساعت کارکرد در روز تعطیل - روزهای با ماموریت
        /// </summary>
        [ColumnName("HolidayMissionTime1")]
        [RequiredValidation("")]
        [TimeValidation(SourcePropertyName = "HolidayMissionTime")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string HolidayMissionTimeFormatted { get; set; }

        /// <summary>
        /// حداکثر ساعت کارکرد در روز تعطیل - روزهای با ماموریت
        /// </summary>
        public int HolidayMissionTime { get; set; }

        /// <summary>
        /// حداکثر ساعت کارکرد در روز تعطیل - روزهای بدون ماموریت
        /// </summary>
        [SettingMetadata(DefaultValue = "08:00")]
        [TimeValidation(SourcePropertyName = "HolidayOtherMorTime")]
        [ColumnName("HolidayOtherMorTime")]
        [RequiredValidation("")]
        public string HolidayOtherMorTimeFormatted { get; set; }

        /// <summary>
        /// حداکثر ساعت کارکرد در روز تعطیل - روزهای بدون ماموریت
        /// </summary>
        public int HolidayOtherMorTime { get; set; }

        /// <summary>
        /// حداکثر تعداد کارکرد روزهای جمعه و تعطیل رسمی
        /// </summary>
        [ColumnName("MaxHolidayW1")]
        [SettingMetadata(DefaultValue = "24:00")]
        [TimeSpanValidation(SourcePropertyName = "MaxHolidayW", DigitNumber = 2)]
        public string MaxHolidayWFormatted { get; set; }

        /// <summary>
        /// حداکثر تعداد کارکرد روزهای جمعه و تعطیل رسمی
        /// </summary>
        public int MaxHolidayW { get; set; }

        /// <summary>
        /// شروع ساعت کاری روزهای جمعه و تعطیل رسمی
        /// </summary>
        [ColumnName("H_S_Time")]
        [SettingMetadata(DefaultValue = "08:00")]
        [TimeValidation(SourcePropertyName = "H_S_Time")]
        public string HsTimeFormatted { get; set; }

        /// <summary>
        /// شروع ساعت جمعه و تعطیلات رسمی
        /// </summary>
        public int H_S_Time { get; set; }

        /// <summary>
        /// پایان ساعت جمعه و تعطیلات رسمی
        /// </summary>
        [ColumnName("H_E_Time")]
        [TimeValidation(SourcePropertyName = "H_E_Time")]
        [SettingMetadata(DefaultValue = "24:00")]
        public string HeTimeFormatted { get; set; }

        /// <summary>
        /// پایان ساعت جمعه و تعطیلات رسمی
        /// </summary>
        public int H_E_Time { get; set; }

        /// <summary>
        /// شروع ساعت جمعه و تعطیلات رسمی دارای اثر کسر استحقاقی
        /// </summary>
        [ColumnName("H_S_TimeRz")]
        [TimeValidation(SourcePropertyName = "H_S_TimeRz")]
        [SettingMetadata(DefaultValue = "08:00")]
        public string HsTimeRzFormatted { get; set; }

        /// <summary>
        /// شروع ساعت جمعه و تعطیلات رسمی دارای اثر کسر استحقاقی
        /// </summary>
        public int H_S_TimeRz { get; set; }

        /// <summary>
        /// پایان ساعت جمعه و تعطیلات رسمی دارای اثر کسر استحقاقی
        /// </summary>
        [ColumnName("H_E_TimeRz")]
        [TimeValidation(SourcePropertyName = "H_E_TimeRz")]
        [SettingMetadata(DefaultValue = "24:00")]
        public string HeTimeRzFormatted { get; set; }

        /// <summary>
        /// پایان ساعت جمعه و تعطیلات رسمی دارای اثر کسر استحقاقی
        /// </summary>
        public int H_E_TimeRz { get; set; }

        /// <summary>
        /// نحوه محاسبه کسر استحقاقی
        /// </summary>
        [RequiredValidation("")]
        [ColumnName("Kasr_EsthType")]
        public short Kasr_EsthType { get; set; }

        /// <summary>
        /// کسر استحقاقی
        /// </summary>
        [ColumnName("Kasr_Esth")]
        [SettingMetadata(DefaultValue = "07:20")]
        [TimeValidation(SourcePropertyName = "Kasr_Esth")]
        public string KasrEsthFormatted { get; set; }

        /// <summary>
        /// کسر استحقاقی
        /// </summary>
        public int Kasr_Esth { get; set; }

        /// <summary>
        /// کسر استحقاقی تعطیلی
        /// </summary>
        [SettingMetadata(DefaultValue = "00:01")]
        [TimeValidation(SourcePropertyName = "Holiday_KasrEsth")]
        [ColumnName("Holiday_KasrEsth")]
        public string HolidayKasrEsthFormatted { get; set; }

        /// <summary>
        /// کسر استحقاقی تعطیلی
        /// </summary>
        public int Holiday_KasrEsth { get; set; }

        /// <summary>
        /// استفاده از حضور و غیاب
        /// </summary>
        [ColumnName("Fard_Absnt1")]
        public bool Fard_Absnt { get; set; }

        /// <summary>
        /// محاسبه غیبت بر اساس تعداد آبجکت
        /// </summary>
        [ColumnName("Fard_Abs_T1")]
        public bool Fard_Abs_T { get; set; }

        /// <summary>
        /// استفاده از مانده روز قبل
        /// </summary>
        [ColumnName("Peldavia_Dif")]
        public bool Peldavia_Dif { get; set; }

        /// <summary>
        /// کارکرد شبکه
        /// </summary>
        [ColumnName("Peldavia_Shabka")]
        public bool Peldavia_Shabka { get; set; }

        /// <summary>
        /// استفاده حضوری در محاسبه کسر کارکرد لنگ نهار
        /// </summary>
        [ColumnName("Bain_Esth")]
        public bool Bain_Esth { get; set; }

        /// <summary>
        /// پرستاگ:میان روز اختیاری به عنوان کسر استحقاقی
        /// </summary>
        [ColumnName("Bain_Bim1")]
        public bool Bain_Bim { get; set; }

        /// <summary>
        /// بهره مند از کارکرد میان هفته
        /// </summary>
        [ColumnName("Bain_Bh1")]
        public bool Bain_Bh { get; set; }

        /// <summary>
        /// بهره مند از کارکرد آخر هفته
        /// </summary>
        [ColumnName("Bain_Gh1")]
        public bool Bain_Gh { get; set; }

        /// <summary>
        /// بهره مند از کارکرد بعد از تعطیلات
        /// </summary>
        [ColumnName("After_Gh_Holiday1")]
        public bool After_Gh_Holiday { get; set; }

        /// <summary>
        /// حداقل زمان تعطیلی
        /// </summary>
        [ColumnName("HolidayMissionOverWork1")]
        [SettingMetadata(DefaultValue = "00:01", MinValueWarning = 0, MaxValueWarning = 4800)]
        [TimeSpanValidation(SourcePropertyName = "HolidayMissionOvertime", DigitNumber = 2)]
        public string HolidayMissionOvertimeFormatted { get; set; }

        /// <summary>
        /// حداقل زمان تعطیلی
        /// </summary>
        public int HolidayMissionOvertime { get; set; }

        /// <summary>
        /// حداقل زمان تعطیلی
        /// </summary>
        [ColumnName("RasmiMissionOverWork1")]
        [SettingMetadata(DefaultValue = "00:00", MinValueWarning = 0, MaxValueWarning = 4800)]
        [TimeSpanValidation(SourcePropertyName = "RasmiMissionOvertime", DigitNumber = 2)]
        public string RasmiMissionOvertimeFormatted { get; set; }

        /// <summary>
        /// حداقل زمان تعطیلی
        /// </summary>
        public int RasmiMissionOvertime { get; set; }

        /// <summary>
        /// حداقل زمان اضافه کاری
        /// </summary>
        [ColumnName("HolidayOffOverWork")]
        [SettingMetadata(DefaultValue = "00:01", MinValueWarning = 5000, MaxValueWarning = 1600)]
        [TimeValidation (SourcePropertyName = "HolidayOffOvertime")]
        public string HolidayOffOvertimeFormatted { get; set; }

        /// <summary>
        /// حداقل زمان اضافه کاری
        /// </summary>
        public int HolidayOffOvertime { get; set; }

        /// <summary>
        /// درصد کسر کارکرد
        /// </summary>
        [Numeric]
        [ClientRange(0, 100)]
        [ColumnName("PeldaviaPrsnt")]
        public double PeldaviaPrsnt { get; set; }

        /// <summary>
        /// درصد کسر کارکرد
        /// </summary>
        [ColumnName("Peldavia_Prsnt")]
        public double Peldavia_Prsnt { get; set; }

        /// <summary>
        /// حداقل ساعت اضافه کار روزهای تعطیل
        /// </summary>
        [ColumnName("MinHolidOver")]
        [SettingMetadata(DefaultValue = "00:01")]
        [TimeValidation (SourcePropertyName = "MinHolidOver")]
        public string MinHolidOverFormatted { get; set; }

        /// <summary>
        /// حداقل ساعت اضافه کار روزهای تعطیل
        /// </summary>
        public int MinHolidOver { get; set; }

        /// <summary>
        /// حداکثر ساعت اضافه کار روزهای تعطیل
        /// </summary>
        [ColumnName("MaxHolidOver")]
        [TimeValidation (SourcePropertyName = "MaxHolidOver")]
        [SettingMetadata(DefaultValue = "24:00")]
        public string MaxHolidOverFormatted { get; set; }

        /// <summary>
        /// حداکثر ساعت اضافه کار روزهای تعطیل
        /// </summary>
        public int MaxHolidOver { get; set; }

        /// <summary>
        /// کسر باهره تعطیلی
        /// </summary>
        [ColumnName("Holiday_KasrBh")]
        [TimeValidation (SourcePropertyName = "Holiday_KasrBh")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string HolidayKasrBhFormatted { get; set; }

        /// <summary>
        /// کسر باهره تعطیلی
        /// </summary>
        public int Holiday_KasrBh { get; set; }

        /// <summary>
        /// شیفت سوم شبکه برای ساعت مضاعف
        /// </summary>
        [ColumnName("Sh3_Shabka")]
        public bool Sh3_Shabka { get; set; }

        /// <summary>
        /// Plain flag with no ColumnName or validation attribute. It is a form-state value, not one
        /// of the group's attendance rules, and it has no "Formatted" twin.
        /// </summary>
        public bool IsNewForm { get; set; }

        /// <summary>
        /// BranchCode is the only branch value not marked [IgnoreMapping]. It is the field that
        /// links this group to its branch. Setting the Branch object below does not change it, so
        /// assign both together when building a model by hand.
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        /// Marked [IgnoreMapping], so it is not filled with the flat settings. Its default is null,
        /// so views that read Branch members must allow for it being unset.
        /// </summary>
        [IgnoreMapping]
        public BranchModel Branch { get; set; }

        /// <summary>
        /// Not initialised here, so it stays null until code assigns a list. Check it for null, not
        /// just for zero items, before iterating. It is marked [IgnoreMapping], like the other
        /// related collections.
        /// </summary>
        [IgnoreMapping]
        public List<GrpShiftModel> GrpShifts { get; set; }

        /// <summary>
        /// The property name is spelled Karkerds while its element type is KarkardModel. Bindings
        /// and views that reference it by string must use this exact spelling. It stays null unless
        /// assigned.
        /// </summary>
        [IgnoreMapping]
        public List<KarkardModel> Karkerds { get; set; }

        /// <summary>
        /// Employees assigned to this group. Like the other collections it starts as null and is
        /// marked [IgnoreMapping], so it must be loaded and assigned separately from the group
        /// settings.
        /// </summary>
        [IgnoreMapping]
        public List<EmpGrpsModel> EmpGrps { get; set; }
    }
}
