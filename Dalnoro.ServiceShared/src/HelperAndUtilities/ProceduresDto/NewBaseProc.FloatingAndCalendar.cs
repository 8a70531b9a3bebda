using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto;

public partial class NewBaseProc : CustomRoutineBase
{
    #region Related Properties

    /// <summary>
    /// زمان‌ها بر حسب دقیقه هستند
    /// </summary>
    protected int LunchTimeInMorSh
    {
        // Only the first interval entry is read. The `?.` guards CalcLastConclusion alone, so a
        // null or empty CalcDayRelatedDataInIntervals still throws. When there is no conclusion,
        // the fallback is an Int32 read from the embedded blob at this fixed offset.
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].LunchTime ?? EmbeddedBlobReader.ReadInt32At(1492);
        // A write is silently dropped when CalcLastConclusion is null. A later read then returns
        // the blob fallback, not the value just assigned.
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].LunchTime = value; }
    }

    protected int DinnerTimeInMorSh
    {
        // The blob fallback offsets step by 4, one Int32 per property. Moving or inserting a
        // property here must keep its offset aligned with the blob layout.
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].DinerTime ?? EmbeddedBlobReader.ReadInt32At(1496);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].DinerTime = value; }
    }
    protected int BreakfastTimeInValidMorSh
    {
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].BreakfastTimeInValidMorDaySh ?? EmbeddedBlobReader.ReadInt32At(1500);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].BreakfastTimeInValidMorDaySh = value; }
    }
    protected int LunchTimeInValidMorSh
    {
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].LunchtimeInValidMorDay ?? EmbeddedBlobReader.ReadInt32At(1504);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].LunchtimeInValidMorDay = value; }
    }
    protected int DinnerTimeInValidMorSh
    {
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].DinnerTimeInValidMorDaySh ?? EmbeddedBlobReader.ReadInt32At(1508);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].DinnerTimeInValidMorDaySh = value; }
    }
    protected int CurrentDayDelayFloatingTime
    {
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].CurrentDayDelayFloatingTime ?? EmbeddedBlobReader.ReadInt32At(1512);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].CurrentDayDelayFloatingTime = value; }
        // (بر دقیقه) تاخیرهای مسموح روزجاری برای آن روز
        // که باعث کسر از ساعات قراردادی نمی‌گردد
    }
    protected int CurrentDayHurryFloatingTime
    {
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].CurrentDayHurryFloatingTime ?? EmbeddedBlobReader.ReadInt32At(1516);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].CurrentDayHurryFloatingTime = value; }
        // (بر دقیقه) تعجیل‌های مسموح روزجاری برای آن روز
        // که باعث کسر از ساعات قراردادی نمی‌گردد
    }
    /// <summary>
    /// This is read-only, unlike its neighbours. The value can only come from the first interval
    /// entry or from the blob fallback.
    /// </summary>
    protected int CurrentDayFloatingTime
    {
        //(بر دقیقه) اضافه و کسر های شناور روزجاری (بدون در محاسبه تاخیر و تعجیل ها)
        // که باعث کسر از ساعات قراردادی نمی‌گردد
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].CurrentDayFloatingTime ?? EmbeddedBlobReader.ReadInt32At(1520);
    }
    protected bool CurrentDayIsFloatingAppliedToday
    {
        // The blob fallback is stored as an Int32, and any nonzero value reads as true.
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].CurrentDayFloatingIsApplied ?? (EmbeddedBlobReader.ReadInt32At(1524) != 0);
        // این ویژگی نشان می‌دهد که آیا اضافه و کسرشناور روزجاری
        // در محاسبات کسر از ساعات قراردادی امروز رعایت می‌گردد
        // یا نه
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].CurrentDayFloatingIsApplied = value; }
    }
    protected bool HasService
    {
        // As above, a nonzero blob value means true. Setting this has no effect without a
        // CalcLastConclusion.
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].HasService ?? (EmbeddedBlobReader.ReadInt32At(1528) != 0);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].HasService = value; }
    }
    protected int MilkTime
    {
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].MilkTime ?? EmbeddedBlobReader.ReadInt32At(1532);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].MilkTime = value; }
    }
    protected int MilkTimeToEzafe
    {
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].MilkTimeToEzafe ?? EmbeddedBlobReader.ReadInt32At(1536);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].MilkTimeToEzafe = value; }
    }

    /// <summary>
    /// بر حسب ثانیه
    /// </summary>
    protected int PTime
    {
        // This is in seconds, while the meal, nursing and floating allowances above are in
        // minutes. Convert before mixing it with them.
        get => employeeWorkData.CalcLastConclusion?.CalcDayRelatedDataInIntervals[0].PersonalTime ?? EmbeddedBlobReader.ReadInt32At(1540);
        set { if (employeeWorkData.CalcLastConclusion != null) employeeWorkData.CalcLastConclusion.CalcDayRelatedDataInIntervals[0].PersonalTime = value; }
    }

    /// <summary>
    /// زمان کل گواهی‌های روزانه و ساعتی
    /// </summary>
    protected int ValidHoulyCetificationDuration =>
        // moshakhasat ghabeleghabol morakhasi avalie
        DailyCertGroup1TimeInValidMorSh +
        // moshakhasat ghabeleghabol morakhasi doume
        DailyCertGroup2TimeInValidMorSh +
        // moshakhasat ghabeleghabol tashvigi
        DailyCertGroup3TimeInValidMorSh +
        // moshakhasat ghabeleghabol volodi
        DailyCertGroup4TimeInValidMorSh +
        // moshakhasat ghabeleghabol elajgholami
        DailyCertGroup5TimeInValidMorSh +
        // moshakhasat ghabeleghabol oroezhatschool
        DailyCertGroup6TimeInValidMorSh +
        // moshakhasat ghabeleghabol morakhasikhalaghana
        DailyCertGroup7TimeInValidMorSh +
        // moshakhasat ghabeleghabol estelajsokhanpezeshkan
        DailyCertGroup9TimeInValidMorSh +
        // moshakhasat ghabeleghabol namakhlot
        DailyCertGroup10TimeInValidMorSh +
        // ezafe kar ezafe gozashte ghanuni=Mission
        WorkOuterCertGroup2TimeInValidMorSh +
        // ezafe kar ezafe gozashte gheyremojaz=EzafeKhedmat /=NewMission
        WorkOuterCertGroup3TimeInValidMorSh +
        // moshakhasat ghavanin ergh morakhasi avalie
        WorkInnerCertGroup1TimeInValidMorSh +
        // moshakhasat ghavanin ergh morakhasi doume
        WorkInnerCertGroup2TimeInValidMorSh +
        // moshakhasat ghavanin ergh tashvighi
        WorkInnerCertGroup3TimeInValidMorSh +
        // moshakhasat ghavanin ergh elajgholami Forced
        WorkInnerCertGroup4TimeInValidMorSh +
        // moshakhasat ghavanin ergh wardi
        WorkInnerCertGroup5TimeInValidMorSh +
        // moshakhasat ghavanin ergh morakhasikhalaghana
        WorkInnerCertGroup6TimeInValidMorSh;

    /// <summary>
    /// تاریخ شروع ماه برای شروع محاسباتی که در شروع ماه هستیم
    /// </summary>
    protected PersianDateTime StartDateOfMonthForCalculationStartDateMonth
    {
        // The date properties below are pass-throughs to CalcInterval with no null guard, so
        // Data1ForCalcBox and CalcInterval must be populated before any of them is touched.
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.StartDateOfMonthForCalculationStartDateMonth;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.StartDateOfMonthForCalculationStartDateMonth = value;
    }

        /// <summary>
        /// تاریخ شروع ماه برای محاسباتی که در وسط ماه هستیم
        /// </summary>
        protected PersianDateTime StartDateOfMonthForCalculationMonth
    {
        // This property is backed by the interval's FirsMonthOfCalcIntervalStartDate, not by a
        // field matching its own name. It is distinct from
        // StartDateOfMonthForCalculationStartDateMonth above.
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.FirsMonthOfCalcIntervalStartDate;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.FirsMonthOfCalcIntervalStartDate = value;
    }

    /// <summary>
    /// تاریخ پایان ماه برای محاسباتی که در وسط ماه هستیم
    /// </summary>
    protected PersianDateTime EndDateOfMonthForCalculationMonth
    {
        // This pairs with StartDateOfMonthForCalculationMonth and is backed by
        // FirsMonthOfCalcIntervalEndDate.
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.FirsMonthOfCalcIntervalEndDate;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.FirsMonthOfCalcIntervalEndDate = value;
    }

    /// <summary>
    /// تاریخ شروع محاسبات
    /// </summary>
    protected PersianDateTime StartDateOfCalculation
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.StartDateOfCalculation;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.StartDateOfCalculation = value;
    }

    /// <summary>
    /// تاریخ پایان محاسبات
    /// </summary>
    protected PersianDateTime EndDateOfCalculation
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.EndDateOfCalculation;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.EndDateOfCalculation = value;
    }


    /// <summary>
    /// تعداد روز های دوره مورد نظر بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// </summary>
    protected int DaysCount
    {
        // This is stored, not derived from StartDateOfCalculation and EndDateOfCalculation.
        // Whoever changes those dates must also update this count.
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.DaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.DaysCount = value;
    }

    /// <summary>
    /// تعداد روز های کاری تقویمی بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// در حالت عادی
    /// </summary>
    protected byte CalenNormalWorkDaysCount
    {
        // The calendar counts are bytes, so each one holds at most 255 days.
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.CalenNormalWorkDaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.CalenNormalWorkDaysCount = value;
    }

    /// <summary>
    /// تعداد روز های تعطیل تقویمی بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// در حالت عادی
    /// </summary>
    protected byte CalenNormalHolidaysCount
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.CalenNormalHolidaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.CalenNormalHolidaysCount = value;
    }

    /// <summary>
    /// تعداد روز های کاری تقویمی بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// در حالت رمضان
    /// </summary>
    protected byte CalenRamezanWorkDaysCount
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.CalenRamezanWorkDaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.CalenRamezanWorkDaysCount = value;
    }

    /// <summary>
    /// تعداد روز های تعطیل تقویمی بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// در حالت رمضان
    /// </summary>
    protected byte CalenRamezanHolidaysCount
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.CalenRamezanHolidaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.CalenRamezanHolidaysCount = value;
    }

    /// <summary>
    /// تعداد کل روزهای کاری تقویمی بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// در حالت رمضان و عادی
    /// </summary>
    protected byte CalenWorkDaysCount => (byte)(CalenRamezanWorkDaysCount + CalenNormalWorkDaysCount);

    /// <summary>
    /// تعداد کل روزهای تعطیل تقویمی بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// در حالت رمضان و عادی
    /// </summary>
    protected byte CalenHolidaysCount => (byte)(CalenNormalHolidaysCount + CalenRamezanHolidaysCount);

    /// <summary>
    /// تعداد روز های پنجشنبه در دوره مورد نظر بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// </summary>
    protected int ThusdaysCount
    {
        // This is stored, not recomputed from the period dates, so it has to be kept in step with
        // them by whoever sets it.
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.ThusdaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.ThusdaysCount = value;
    }

    /// <summary>
    /// تعداد روز های جمعه در دوره مورد نظر بر اساس تاریخ شروع و پایان دوره محاسباتی
    /// </summary>
    protected int FridaysCount
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.FridaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.FridaysCount = value;
    }

    /// <summary>
    /// تعداد روز های عادی طبق تقویم در دوره مورد نظر بر اساس
    /// تاریخ شروع و پایان
    /// و برنامه کاری
    ///
    /// (در حالت عادی)
    /// </summary>
    protected int WorkProgramNormalWorkDaysCount
    {
        // The work-program counts are ints, unlike the byte calendar counts, so they do not share
        // the 255 limit. Sums that combine the two kinds must take care with the narrower byte
        // side.
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.WorkProgramNormalWorkDaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.WorkProgramNormalWorkDaysCount = value;
    }

    /// <summary>
    /// تعداد روز های تعطیل طبق تقویم در دوره مورد نظر بر اساس 
    /// تاریخ شروع و پایان
    /// و برنامه کاری
    ///
    /// (در حالت عادی)
    /// </summary>
    protected int WorkProgramNormalHolidaysCount
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.WorkProgramNormalHolidaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.WorkProgramNormalHolidaysCount = value;
    }

    /// <summary>
    /// تعداد روز های عادی طبق تقویم در دوره مورد نظر بر اساس
    /// تاریخ شروع و پایان
    /// و برنامه کاری
    ///
    /// (در حالت رمضان)
    /// </summary>
    protected int WorkProgramRamezanWorkDaysCount
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.WorkProgramRamezanWorkDaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.WorkProgramRamezanWorkDaysCount = value;
    }

    /// <summary>
    /// تعداد روز های تعطیل طبق تقویم در دوره مورد نظر بر اساس 
    /// تاریخ شروع و پایان
    /// و برنامه کاری
    ///
    /// (در حالت رمضان)
    /// </summary>
    protected int WorkProgramRamezanHolidaysCount
    {
        get => employeeWorkData.Data1ForCalcBox.CalcInterval.WorkProgramRamezanHolidaysCount;
        set => employeeWorkData.Data1ForCalcBox.CalcInterval.WorkProgramRamezanHolidaysCount = value;
    }
    #endregion
}
