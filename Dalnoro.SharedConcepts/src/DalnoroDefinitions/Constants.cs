/*
 * Holds, in one static class, the fixed values the rest of the program shares: validation bounds
 * and defaults for employee, shift, group, parameter-file, device, handwork and other records,
 * plus column and table names, format patterns, regular expressions and service identifiers.
 * Nearly all members are compile-time consts, so C# copies their values into each assembly that
 * reads them, and an edit here reaches that assembly only after it is rebuilt. A few members are
 * static fields instead: a Persian calendar date behind a getter, several nullable defaults and a
 * byte array. Those are read at run time. Times appear in two forms: minutes within the day (1 to
 * 1440) and hours and minutes packed into digits (up to 2400, with minute digits capped at 59), so
 * check which form a bound uses before comparing values. Many defaults also have a string twin,
 * written as a separate literal, so changing one leaves the other as it was.
 */
using System;
using System.Diagnostics;
using MD.PersianDateTime;
using System.Security.Cryptography;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Being static, the class can't be instantiated or inherited, and members are read as
    /// Constants.Name. Some members build on others, for example through Constants.GeneralZero, so
    /// editing a base constant moves every constant defined from it.
    /// </summary>
    public static class Constants
    {

        #region (Static) All

        public const String GeneralEncryptionKey = "GENERAL_ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// Namespace text is kept as const strings so it can be passed as an attribute argument,
        /// where C# accepts only compile-time constants.
        /// </summary>
        public const string GeneralFaultNamepace = "http://www.service.example/FaultInformation";

        public const string GeneralDefaultServiceNamespace = "http://www.service.example/FaultInformation";

        public const string GeneralDefaultServiceDtoClassNamespace = "http://www.vendor.example/Dalnoro.Data";

        /// <summary>
        /// This is the single source several lower bounds are defined from
        /// (GeneralMinValueForMinute, OverMinValueForOutOfWork and every Handwork minimum), so
        /// changing it moves all of them together.
        /// </summary>
        public const Int32 GeneralZero = 0;

        /// <summary>
        /// Typed Int16 rather than Int32, so var inference and overload resolution see a short,
        /// matching short-typed fields such as DataFileDefaultValueForStatus.
        /// </summary>
        public const Int16 GeneralZeroShort = 0;

        #region GeneralTime

        /// <summary>
        /// Seconds and minutes share the range 0 to 59. The same 59 ceiling appears as the last two
        /// digits of packed bounds such as 2359, 9959 and 99959 further down.
        /// </summary>
        public const Int32 GeneralMaxValueForSecond = 59;

        public const Int32 GeneralMinValueForSecond = 0;

        public const Int32 GeneralMaxValueForMinute = 59;

        public const Int32 GeneralMinValueForMinute = GeneralZero;

        /// <summary>
        /// The day bound is the same for every month, so a check against these constants alone
        /// accepts day 31 whatever the month value is.
        /// </summary>
        public const Int32 GeneralMinValueForMonth = 1;

        public const Int32 GeneralMaxValueForMonth = 12;

        public const Int32 GeneralMinValueForMonthDays = 1;

        public const Int32 GeneralMaxValueForMonthDays = 31;

        /// <summary>
        /// برای جلوگیری از اشتباه شدن نحوه نوشتن عدد
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly PersianDateTime GeneralMinValueForDatePersianPrivate = new PersianDateTime(1300, 01, 01);

        /// <summary>
        /// A PersianDateTime can't be a C# const, so the date (year 1300, month 1, day 1) lives in
        /// a private static readonly field, hidden from debugger variable windows by its attribute,
        /// and is exposed through this getter. The same date appears as the integer 13000101 in
        /// EmployeeMinValueForEmp_Date and EmployeeMinValueForEnd_Date.
        /// </summary>
        public static PersianDateTime GeneralMinValueForDatePersian
        {
            get
            {
                // Returns the field assigned once during type initialization, so every read gets
                // the value built there.
                return GeneralMinValueForDatePersianPrivate;
            }
        }

        /// <summary>
        /// Nowbat percentages run from 0 to 100 inclusive, the same span as HardWorkPercent and the
        /// point bounds at the end of the class.
        /// </summary>
        public const Int32 GeneralMinValueForNowbatPercent = 0;

        public const Int32 GeneralMaxValueForNowbatPercent = 100;

        /// <summary>
        /// A tolerance of one millionth: two doubles 0.0000005 apart are within it, and two that
        /// are 0.000002 apart are not.
        /// </summary>
        public const Double NormalTeloranceForSubtractTwoFloatNumber = 1e-06;

        /// <summary>
        /// These are suffixes. Appended to a base name such as Emp_Date, GeneralStandardDatePostfix
        /// gives Emp_DateStandardDate.
        /// </summary>
        public const String GeneralStandardDatePostfix = "StandardDate";

        public const String GeneralStandardTimePostfix = "StandardTime";

        /// <summary>
        /// Postfix برای نمایش تاریخ شمسی
        /// </summary>
        public const String GeneralStandardDatePersianPostfix = "StandardDatePersian";

        /// <summary>
        /// Bounds for the packed hours-and-minutes form: 0 is outside the range, 1 is the lowest
        /// accepted value and 2400 the highest. The string twins hold the same digits for
        /// text-based checks.
        /// </summary>
        public const Int32 GeneralMinValueForTimeStandardTime = 1;

        public const String GeneralMinValueForTimeStandardTimeString = "1";

        public const Int32 GeneralMaxValueForTimeStandardTime = 2400;

        public const String GeneralMaxValueForTimeStandardTimeString = "2400";

        /// <summary>
        /// Bounds for the minutes-of-day form: 1440 is 24 × 60, the same figure as
        /// GeneralDayDurationInMinute. A time kept in minutes therefore runs 1 to 1440, while the
        /// packed form above runs up to 2400.
        /// </summary>
        public const Int32 GeneralMinValueForTime = 1;

        public const String GeneralMinValueForTimeString = "1";

        public const Int32 GeneralMaxValueForTime = 1440;

        public const String GeneralMaxValueForTimeString = "1440";

        /// <summary>
        /// 
        /// تعداد دقیقه کار در روز
        /// </summary>
        public const Int32 GeneralDayDurationInMinute = 1440;

        /// <summary>
        /// تعداد روزهای هفته
        /// </summary>
        public const Int32 GeneralWeekDayCount = 7;

        /// <summary>
        /// پیشوند نام ستون روز برای روزهای تعریف نشده در برنامه
        /// </summary>
        public const String GeneralStandardDayColumnPrefix = "D";

        /// <summary>
        /// پیشوند نام ستون ماه برای ماه های تعریف نشده در برنامه
        /// </summary>
        public const String GeneralStandardMonthColumnPrefix = "M";

        /// <summary>
        /// Three separate constants give the accepted lengths 28, 29 and 30, rather than a minimum
        /// and a maximum.
        /// </summary>
        public const Int32 GeneralRamezanLenght28 = 28;

        public const Int32 GeneralRamezanLenght29 = 29;

        public const Int32 GeneralRamezanLenght30 = 30;

        /// <summary>
        /// The limit is 90 days, three times the 30 of EmpTypeMonthDayCountInDays.
        /// </summary>
        public const Int32 GeneralMaxDaysToChangeKardexDate = 90;
        #endregion GeneralTimeAndDay

        #region GeneralKardex

        /// <summary>
        /// This range is not symmetric. The low end is -9999900 and the high end 9999959, so
        /// negating a value that sits at the high bound gives -9999959, which falls below the low
        /// bound.
        /// </summary>
        public const Int32 GeneralLowerRemainingKardex = -9999900;

        public const Int32 GeneralHigherRemainingKardex = 9999959;

        /// <summary>
        /// 7 × 60 + 20 = 440 minutes. In the packed form, 7 hours 20 minutes is written 720, the
        /// figure held by GeneralDayLengthTimeDuration below.
        /// </summary>
        public const Int32 GeneralDayLengthMinutes = 7 * 60 + 20;

        /// <summary>
        /// طول روز به زمان یک مدت زمان
        /// </summary>
        public const Int32 GeneralDayLengthTimeDuration = 720;

        /// <summary>
        /// الگوی نام ستونی که دستی وارد شده و بعدا در T2R محاسبه می شود مربوط به کارنامه دستی
        /// </summary>
        public const String GeneralDataTableWorkInfoColumnName = "CardNumber{0}";

        /// <summary>
        /// الگوی نام ستونی که دستی وارد شده و بعدا در T2R محاسبه می شود مربوط به کارنامه زمانی
        /// </summary>
        public const String GeneralDataTableWorkInfoColumnNameForTime = "R2TCardNumber{0}";

        #endregion GeneralKardex

        #region GeneralValidators

        /// <summary>
        /// الگوی درستی آدرس ایمیل
        /// </summary>
        public const string EmailRegEx = @"\A\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\Z";

        /// <summary>
        /// Port bounds cover the whole 16-bit range, 0 to 65535, the same span as
        /// DeviceMinValueForTcpPort and DeviceMaxValueForTcpPort in the device section.
        /// </summary>
        public const Int32 GeneralMinValueForPort = 0;

        public const Int32 GeneralMaxValueForPort = 65535;

        public const Int32 ServiceMinValueForReachTime = 0;

        public const Int32 ServiceMaxValueForReachTime = 30;

        #endregion GeneralValidators

        #endregion (Static) All

        #region (Constants) Employee

        /// <summary>
        /// Employee type codes 1, 2 and 3 are plain integers rather than enum members, so any
        /// stored value outside them has no named constant.
        /// </summary>
        public const Int32 EmpTypeOfficialContractCode = 1;

        public const Int32 EmpTypeTempContractCode = 2;

        public const Int32 EmpTypeHourlyContractCode = 3;

        /// <summary>
        /// With a lower bound of 0, a saved amount can't be negative under this range, unlike the
        /// remaining balance bounded by GeneralLowerRemainingKardex.
        /// </summary>
        public const Int32 EmpTypeMaxValueForSavedMor = 999959;

        public const Int32 EmpTypeMinValueForSavedMor = 0;

        #region EmpTypeValidator

        /// <summary>
        /// Auto-increment day counts run 0 to 31 per month and 0 to 366 per year, so a year with an
        /// extra day still fits. For each range, 0 is both the minimum and the default.
        /// </summary>
        public const Int32 EmpTypeMaxValueForAutoIncPerMonthDay = 31;

        public const Int32 EmpTypeMinValueForAutoIncPerMonthDay = 0;

        public const Int32 EmpTypeDefaultValueForAutoIncPerMonthDay = 0;

        /// <summary>
        /// These time bounds end at 2359, not 2400, so a value of 2400 fails here even though
        /// GeneralMaxValueForTimeStandardTime accepts it.
        /// </summary>
        public const Int32 EmpTypeMaxValueForAutoIncPerMonthTime = 2359;

        public const Int32 EmpTypeMinValueForAutoIncPerMonthTime = 0;

        public const Int32 EmpTypeDefaultValueForAutoIncPerMonthTime = 0;

        public const Int32 EmpTypeMaxValueForAutoIncPerYearDay = 366;

        public const Int32 EmpTypeMinValueForAutoIncPerYearDay = 0;

        public const Int32 EmpTypeDefaultValueForAutoIncPerYearDay = 0;

        public const Int32 EmpTypeMaxValueForAutoIncPerYearTime = 2359;

        public const Int32 EmpTypeMinValueForAutoIncPerYearTime = 0;

        public const Int32 EmpTypeDefaultValueForAutoIncPerYearTime = 0;

        public const Int32 EmpTypeMaxValueForAutoIncPerDayTime = 143959;

        public const Int32 EmpTypeMinValueForAutoIncPerDayTime = 0;

        public const Int32 EmpTypeDefaultValueForAutoIncPerDayTime = 0;

        /// <summary>
        /// 480 minutes is 8 × 60. Multiplied by EmpTypeMonthDayCountInDays (30) it gives 14400, and
        /// by EmpTypeYearDayCountInDays (365) it gives 175200.
        /// </summary>
        public const Int32 EmpTypeDayLenghtInMinute = 480;

        public const Int32 EmpTypeMonthDayCountInDays = 30;

        public const Int32 EmpTypeYearDayCountInDays = 365;

        public const Int32 DefaultValueForNotAutoCardex = 3616;

        #endregion EmpTypeValidator   

        #endregion (Constants) Employee

        #region (Static) Employee

        #region EmployeeValidator

        /// <summary>
        /// Adding these 30 years to a year of 1380 gives 1410.
        /// </summary>
        public const Int32 EmployeeYearsAddToEmpDate = 30;

        /// <summary>
        /// This is an enum-typed default. Its string twin below holds "1" as a separate literal, so
        /// nothing ties that text to this enum member, and each must be changed on its own.
        /// </summary>
        public const FloatingTypeEnumeration EmployeeDefaultValueForFloatingType = FloatingTypeEnumeration.None;

        public const String EmployeeDefaultValueForFloatingTypeString = "1";

        /// <summary>
        /// The string twin is lowercase "false", while Boolean.ToString() gives "False".
        /// Boolean.Parse accepts either case, but an ordinal string comparison between the two does
        /// not match.
        /// </summary>
        public const Boolean EmployeeDefaultValueForFloatingState = false;

        public const String EmployeeDefaultValueForFloatingStateString = "false";

        /// <summary>
        /// Hurry and delay times, plain and floating, run from 0 to 2400 with 0 as default. Their
        /// ceiling equals GeneralMaxValueForTimeStandardTime, the largest packed time.
        /// </summary>
        public const Int32 EmployeeMinValueForHurryTime = 0;

        public const Int32 EmployeeMaxValueForHurryTime = 2400;

        public const Int32 EmployeeDefaultValueForHurryTime = 0;

        public const String EmployeeDefaultValueForHurryTimeString = "0";

        public const Int32 EmployeeMinValueForDelayTime = 0;

        public const Int32 EmployeeMaxValueForDelayTime = 2400;

        public const Int32 EmployeeDefaultValueForDelayTime = 0;

        public const String EmployeeDefaultValueForDelayTimeString = "0";

        public const Int32 EmployeeMinValueForDelayFloatingTime = 0;

        public const Int32 EmployeeMaxValueForDelayFloatingTime = 2400;

        public const Int32 EmployeeDefaultValueForDelayFloatingTime = 0;

        public const String EmployeeDefaultValueForDelayFloatingTimeString = "0";

        public const Int32 EmployeeMinValueForHurryFloatingTime = 0;

        public const Int32 EmployeeMaxValueForHurryFloatingTime = 2400;

        public const Int32 EmployeeDefaultValueForHurryFloatingTime = 0;

        public const String EmployeeDefaultValueForHurryFloatingTimeString = "0";

        public const Int32 EmployeeMinValueForExitFloatingTime = 0;

        public const Int32 EmployeeMaxValueForExitFloatingTime = 2400;

        public const Int32 EmployeeDefaultValueForExitFloatingTime = 0;

        public const String EmployeeDefaultValueForExitFloatingTimeString = "0";

        /// <summary>
        /// This ceiling, 99900, is below the 99959 ceilings of the shift lengths, so a value such
        /// as 99930 passes those but fails here.
        /// </summary>
        public const Int32 EmployeeMinValueForMaxFloatingTime = 0;

        public const Int32 EmployeeMaxValueForMaxFloatingTime = 99900;

        public const Int32 EmployeeDefaultValueForMaxFloatingTime = 0;

        public const String EmployeeDefaultValueForMaxFloatingTimeString = "0";

        public const Int32 EmployeeMinValueForMaxFloatingCount = 0;

        /// <summary>
        /// This is a count, not a time: 0 to 99, with no minute digits to cap at 59.
        /// </summary>
        public const Int32 EmployeeMaxValueForMaxFloatingCount = 99;

        public const Int32 EmployeeDefaultValueForMaxFloatingCount = 0;

        public const String EmployeeDefaultValueForMaxFloatingCountString = "0";

        public const Int32 EmployeeMinValueForMJobran = 0;

        public const Int32 EmployeeMaxValueForMJobran = 99900;

        public const Int32 EmployeeDefaultValueForMJobran = 0;

        public const String EmployeeDefaultValueForMJobranString = "0";

        public const Int32 EmployeeMinValueForRJobran = 0;

        public const Int32 EmployeeMaxValueForRJobran = 99900;

        public const Int32 EmployeeDefaultValueForRJobran = 0;

        public const String EmployeeDefaultValueForRJobranString = "0";

        /// <summary>
        /// Unlike FloatingState, Is_Janbaz, Sys_Active and IsCut, this Boolean default has no
        /// string twin.
        /// </summary>
        public const Boolean EmployeeDefaultValueForFloatingToMor = true;

        public const Int32 EmployeeMinValueForMaxHolidOver = 0;

        public const Int32 EmployeeMaxValueForMaxHolidOver = 9959;

        /// <summary>
        /// The default equals the maximum itself, as it does for MaxDayOver below, so an untouched
        /// value already sits at the cap of 9959.
        /// </summary>
        public const Int32 EmployeeDefaultValueForMaxHolidOver = 9959;

        public const String EmployeeDefaultValueForMaxHolidOverString = "2400";

        public const Int32 EmployeeMinValueForMaxDayOver = 0;

        public const Int32 EmployeeMaxValueForMaxDayOver = 9959;

        public const Int32 EmployeeDefaultValueForMaxDayOver = 9959;

        public const String EmployeeDefaultValueForMaxDayOverString = "9900";

        public const Int32 EmployeeMinValueForMinPrevOver = 0;

        public const Int32 EmployeeMaxValueForMinPrevOver = 2400;

        public const Int32 EmployeeDefaultValueForMinPrevOver = 0;

        public const String EmployeeDefaultValueForMinPrevOverString = "0";

        public const Int32 EmployeeMinValueForMinBainOver = 0;

        public const Int32 EmployeeMaxValueForMinBainOver = 2400;

        public const Int32 EmployeeDefaultValueForMinBainOver = 0;

        public const String EmployeeDefaultValueForMinBainOverString = "0";

        public const Int32 EmployeeMinValueForMinAfterOver = 0;

        public const Int32 EmployeeMaxValueForMinAfterOver = 2400;

        public const Int32 EmployeeDefaultValueForMinAfterOver = 0;

        public const String EmployeeDefaultValueForMinAfterOverString = "0";

        public const Int32 EmployeeMinValueForMinHolidOver = 0;

        public const Int32 EmployeeMaxValueForMinHolidOver = 2400;

        public const Int32 EmployeeDefaultValueForMinHolidOver = 0;

        public const String EmployeeDefaultValueForMinHolidOverString = "0";

        public const Int32 EmployeeMinValueForMin_Shab = 0;

        public const Int32 EmployeeMaxValueForMin_Shab = 2400;

        public const Int32 EmployeeDefaultValueForMin_Shab = 0;

        public const String EmployeeDefaultValueForMin_ShabString = "0";

        public const Int32 EmployeeMinValueForJanbaz_Tim = 0;

        public const Int32 EmployeeMaxValueForJanbaz_Tim = 2400;

        public const Int32 EmployeeDefaultValueForJanbaz_Tim = 0;

        public const String EmployeeDefaultValueForJanbaz_TimString = "0";

        public const Int32 EmployeeMinValueForSabet_Ez = 0;

        public const Int32 EmployeeMaxValueForSabet_Ez = 99900;

        public const Int32 EmployeeDefaultValueForSabet_Ez = 0;

        public const String EmployeeDefaultValueForSabet_EzString = "0";

        public const Int32 EmployeeMinValueForKarkerd3 = 0;

        public const Int32 EmployeeMaxValueForKarkerd3 = 99900;

        public const Int32 EmployeeDefaultValueForKarkerd3 = 0;

        public const String EmployeeDefaultValueForKarkerd3String = "0";

        /// <summary>
        /// Only bounds are given for this setting, with no default and no string twin, and its
        /// ceiling of 800 is far below the 2400 of the other employee times.
        /// </summary>
        public const Int32 EmployeeMinValueForMilkFeedingTime = 0;

        public const Int32 EmployeeMaxValueForMilkFeedingTime = 800;

        /// <summary>
        /// The BNOver bounds reach 4800, double the 2400 ceiling of the plain over settings above.
        /// The shift-level BNOver bounds use the same 0 to 4800 range with default 0.
        /// </summary>
        public const Int32 EmployeeMinValueForPrev_BNOver = 0;

        public const Int32 EmployeeMaxValueForPrev_BNOver = 4800;

        public const Int32 EmployeeDefaultValueForPrev_BNOver = 0;

        public const String EmployeeDefaultValueForPrev_BNOverString = "0";

        public const Int32 EmployeeMinValueForAfter_BNOver = 0;

        public const Int32 EmployeeMaxValueForAfter_BNOver = 4800;

        public const Int32 EmployeeDefaultValueForAfter_BNOver = 0;

        public const String EmployeeDefaultValueForAfter_BNOverString = "0";

        public const Int32 EmployeeMinValueForBain_BNOver = 0;

        public const Int32 EmployeeMaxValueForBain_BNOver = 4800;

        public const Int32 EmployeeDefaultValueForBain_BNOver = 0;

        public const String EmployeeDefaultValueForBain_BNOverString = "0";

        public const Int32 EmployeeMinValueForHoliday_BNOver = 0;

        public const Int32 EmployeeMaxValueForHoliday_BNOver = 4800;

        public const Int32 EmployeeDefaultValueForHoliday_BNOver = 0;

        public const String EmployeeDefaultValueForHoliday_BNOverString = "0";

        /// <summary>
        /// The default equals the maximum of 30, so an untouched value is already at the cap.
        /// </summary>
        public const Int32 EmployeeMinValueForMaxHardWorkMors = 0;

        public const Int32 EmployeeMaxValueForMaxHardWorkMors = 30;

        public const Int32 EmployeeDefaultValueForMaxHardWorkMors = 30;

        public const String EmployeeDefaultValueForMaxHardWorkMorsString = "30";

        /// <summary>
        /// The group counterpart, GroupDefaultValueForEZ_Type, is a plain Int32, so moving a value
        /// between the two needs an explicit cast to or from EzTypeEmployeeEnumeration.
        /// </summary>
        public const EzTypeEmployeeEnumeration EmployeeDefaultValueForEz_Type = EzTypeEmployeeEnumeration.Normal;

        public const String EmployeeDefaultValueForEz_TypeString = "1";

        /// <summary>
        /// Employee and group ranges for Mazad_Time differ (720 to 99900 here, 2200 to 30000 for
        /// the group), while the shared default 18200 lies inside both.
        /// </summary>
        public const Int32 EmployeeMinValueForMazad_Time = 720;

        public const Int32 EmployeeMaxValueForMazad_Time = 99900;

        public const Int32 EmployeeDefaultValueForMazad_Time = 18200;

        public const String EmployeeDefaultValueForMazad_TimeString = "18200";

        /// <summary>
        /// The employee upper bound is 2359 and the group bound for Mazad_TimeR is 1440. A value of
        /// 2000 therefore passes the employee check and fails the group one; the default 720 passes
        /// both.
        /// </summary>
        public const Int32 EmployeeMinValueForMazad_TimeR = 100;

        public const Int32 EmployeeMaxValueForMazad_TimeR = 2359;

        public const Int32 EmployeeDefaultValueForMazad_TimeR = 720;

        public const String EmployeeDefaultValueForMazad_TimeRString = "720";

        public const Int32 EmployeeMinValueForMazad_TimeRz = 100;

        public const Int32 EmployeeMaxValueForMazad_TimeRz = 2359;

        public const Int32 EmployeeDefaultValueForMazad_TimeRz = 720;

        public const String EmployeeDefaultValueForMazad_TimeRzString = "720";

        public const KasrEsthTypeEnumeration EmployeeDefaultValueForKasr_EsthType = KasrEsthTypeEnumeration.EqualToShiftDuration;

        public const String EmployeeDefaultValueForKasr_EsthTypeString = "1";

        /// <summary>
        /// The employee default 720 differs from the group default of 800 for Holiday_KasrEsth,
        /// although both ranges are 0 to 4800.
        /// </summary>
        public const Int32 EmployeeMinValueForHoliday_KasrEsth = 0;

        public const Int32 EmployeeMaxValueForHoliday_KasrEsth = 4800;

        public const Int32 EmployeeDefaultValueForHoliday_KasrEsth = 720;

        public const String EmployeeDefaultValueForHoliday_KasrEsthString = "720";

        public const Int32 EmployeeMinValueForHoliday_KasrBh = 0;

        public const Int32 EmployeeMaxValueForHoliday_KasrBh = 4800;

        public const Int32 EmployeeDefaultValueForHoliday_KasrBh = 720;

        public const String EmployeeDefaultValueForHoliday_KasrBhString = "720";

        public const Int32 EmployeeMinValueForKasr_Esth = 0;

        public const Int32 EmployeeMaxValueForKasr_Esth = 4800;

        public const Int32 EmployeeDefaultValueForKasr_Esth = 720;

        public const String EmployeeDefaultValueForKasr_EsthString = "720";

        public const Int32 EmployeeMinValueForHardWorkPercent = 0;

        public const Int32 EmployeeMaxValueForHardWorkPercent = 100;

        public const Int32 EmployeeDefaultValueForHardWorkPercent = 0;

        public const String EmployeeDefaultValueForHardWorkPercentString = "0";

        /// <summary>
        /// Only a default and its twin exist for this setting, with no minimum or maximum constant
        /// beside them.
        /// </summary>
        public const Int32 EmployeeDefaultValueForUnusualTurnShiftTime = 60;

        public const string EmployeeDefaultValueForUnusualTurnShiftTimeString = "60";

        public const Int32 EmployeeMinValueForMonthOfKhedmat = 0;

        /// <summary>
        /// Counted in months, the ceiling of 600 is 50 years.
        /// </summary>
        public const Int32 EmployeeMaxValueForMonthOfKhedmat = 600;

        public const Int32 EmployeeDefaultValueForMonthOfKhedmat = 0;

        public const String EmployeeDefaultValueForMonthOfKhedmatString = "0";

        public const JanbazEtEnumeration EmployeeDefaultValueForJanbaz_E_T = JanbazEtEnumeration.Fix;

        public const String EmployeeDefaultValueForJanbaz_E_TString = "1";

        public const Boolean EmployeeDefaultValueForIs_Janbaz = false;

        public const String EmployeeDefaultValueForIs_JanbazString = "false";

        public const Int32 EmployeeDefaultValueForEsteh_Save = 0;

        public const Int32 EmployeeDefaultValueForEsteh_Save_Main = 0;

        public const Boolean EmployeeDefaultValueForIsNaft = false;

        public const Int32 EmployeeDefaultValueForNaftIncKh = 0;

        public const String EmployeeDefaultValueForNaftIncKhString = "0";

        public const Int32 EmployeeDefaultValueForNaftKasrKh = 0;

        public const String EmployeeDefaultValueForNaftKasrKhString = "0";

        public const Boolean EmployeeDefaultValueForSys_Active = true;

        public const String EmployeeDefaultValueForSys_ActiveString = "true";

        public const Boolean EmployeeDefaultValueForIsCut = false;

        public const String EmployeeDefaultValueForIsCutString = "false";

        public const String EmployeeDefaultValueForCut_Reason = "";

        public const Double EmployeeDefaultValueForPeldavia_Prsnt = 0;

        public const String EmployeeDefaultValueForPeldavia_PrsntString = "0";

        public const Int16 EmployeeDefaultValueForPrivilage = 0;

        public const Boolean EmployeeDefaultValueForEnabled = true;

        public const String EmployeeDefaultValueForPassword = "";

        public const Int32 EmployeeDefaultValueForUserCardId = 0;

        public const Int32 EmployeeDefaultValueForUserDeviceAuth = 1;

        public const IsUniqueEnumeration EmployeeDefaultValueForIs_Uniq = IsUniqueEnumeration.WithGroup;

        public const String EmployeeDefaultValueForIs_UniqString = "1";

        public const FixKarEnumeration EmployeeDefaultValueForFix_Kar = FixKarEnumeration.AsTraffic;

        public const String EmployeeDefaultValueForFix_KarString = "1";

        public const InformWayEnumeration EmployeeDefaultValueForInformWay = InformWayEnumeration.None;

        /// <summary>
        /// 50 × 1024 = 51200 bytes, so an image of 51201 bytes exceeds it.
        /// </summary>
        public const Int32 EmployeeMaxImageSizeInByte = 50 * 1024;

        /// <summary>
        /// The thumbnail is square, 44 by 44, the same size as ProductImageThumbnailWidth and
        /// ProductImageThumbnailheight.
        /// </summary>
        public const Int32 EmployeeImageThumbnailWidth = 44;

        public const Int32 EmployeeImageThumbnailheight = 44;

        /// <summary>
        /// Dates stored as integers in year, month, day order compare correctly as numbers:
        /// 13000102 is greater than 13000101, because each field outweighs the one after it.
        /// </summary>
        public const Int32 EmployeeMinValueForEmp_Date = 13000101;

        public const Int32 EmployeeMinValueForEnd_Date = 13000101;

        public const Boolean EmployeeDefaultValueForMilkTimeEz = true;

        #endregion EmployeeValidator

        #endregion (Static) Employee

        #region (Static)  Shift

        #region ShiftValidator

        /// <summary>
        /// Shift delay and hurry have only lower bounds here, with no matching maximums.
        /// </summary>
        public const Int32 ShiftMinValueForDelayTime = 0;

        public const Int32 ShiftMinValueForHurryTime = 0;

        public const int ShiftMinValueForMaxShiftOver = 0;

        public const int ShiftMaxValueForMaxShiftOver = 9959;

        /// <summary>
        /// Each shift time comes in four variants (plain, 5, Rz and 5Rz) with identical bounds, so
        /// editing only one of the four makes their ranges differ.
        /// </summary>
        public const Int32 ShiftMinValueForStart_Time = 1;

        public const Int32 ShiftMaxValueForStart_Time = 2400;

        public const Int32 ShiftMinValueForStart_Time5 = 1;

        public const Int32 ShiftMaxValueForStart_Time5 = 2400;

        public const Int32 ShiftMinValueForStart_TimeRz = 1;

        public const Int32 ShiftMaxValueForStart_TimeRz = 2400;

        public const Int32 ShiftMinValueForStart_Time5Rz = 1;

        public const Int32 ShiftMaxValueForStart_Time5Rz = 2400;

        public const Int32 ShiftMinValueForEnd_Time = 1;

        public const Int32 ShiftMaxValueForEnd_Time = 2400;

        public const Int32 ShiftMinValueForEnd_Time5 = 1;

        public const Int32 ShiftMaxValueForEnd_Time5 = 2400;

        public const Int32 ShiftMinValueForEnd_Time5Rz = 1;

        public const Int32 ShiftMaxValueForEnd_Time5Rz = 2400;

        public const Int32 ShiftMinValueForEnd_TimeRz = 1;

        public const Int32 ShiftMaxValueForEnd_TimeRz = 2400;

        /// <summary>
        /// Lengths and times start at 1, so a zero value fails. They reach 99959, far beyond the
        /// 2400 of a single start or end time.
        /// </summary>
        public const Int32 ShiftMinValueForShift_Length = 1;

        public const Int32 ShiftMaxValueForShift_Length = 99959;

        public const Int32 ShiftMinValueForShift_Length5 = 1;

        public const Int32 ShiftMaxValueForShift_Length5 = 99959;

        public const Int32 ShiftMinValueForShift_LengthRz = 1;

        public const Int32 ShiftMaxValueForShift_LengthRz = 99959;

        public const Int32 ShiftMinValueForShift_Length5Rz = 1;

        public const Int32 ShiftMaxValueForShift_Length5Rz = 99959;

        public const Int32 ShiftMinValueForShift_Time = 1;

        public const Int32 ShiftMaxValueForShift_Time = 99959;

        public const Int32 ShiftMinValueForShift_Time5 = 1;

        public const Int32 ShiftMaxValueForShift_Time5 = 99959;

        public const Int32 ShiftMinValueForShift_TimeRz = 1;

        public const Int32 ShiftMaxValueForShift_TimeRz = 99959;

        public const Int32 ShiftMinValueForShift_Time5Rz = 1;

        public const Int32 ShiftMaxValueForShift_Time5Rz = 99959;

        /// <summary>
        /// Only 0 and 1 pass the AddedDay bounds. The overtime shift and over-time sections below
        /// use the same pair.
        /// </summary>
        public const Int32 ShiftMinValueForAddedDay = 0;

        public const Int32 ShiftMaxValueForAddedDay = 1;

        public const Int32 ShiftMinValueForAddedDay5 = 0;

        public const Int32 ShiftMaxValueForAddedDay5 = 1;

        public const Int32 ShiftMinValueForAddedDay5Rz = 0;

        public const Int32 ShiftMaxValueForAddedDay5Rz = 1;

        public const Int32 ShiftMinValueForAddedDayRz = 0;

        public const Int32 ShiftMaxValueForAddedDayRz = 1;
        
        /// <summary>
        /// Each Kasr value for Gh, Bh and Bim, in all four variants, runs from 0 to 9959.
        /// </summary>
        public const Int32 ShiftMinValueForKasr_Gh = 0;

        public const Int32 ShiftMaxValueForKasr_Gh = 9959;

        public const Int32 ShiftMinValueForKasr_Gh5 = 0;

        public const Int32 ShiftMaxValueForKasr_Gh5 = 9959;

        public const Int32 ShiftMinValueForKasr_Gh5Rz = 0;

        public const Int32 ShiftMaxValueForKasr_Gh5Rz = 9959;

        public const Int32 ShiftMinValueForKasr_GhRz = 0;

        public const Int32 ShiftMaxValueForKasr_GhRz = 9959;

        public const Int32 ShiftMinValueForKasr_Bh = 0;

        public const Int32 ShiftMaxValueForKasr_Bh = 9959;

        public const Int32 ShiftMinValueForKasr_Bh5 = 0;

        public const Int32 ShiftMaxValueForKasr_Bh5 = 9959;

        public const Int32 ShiftMinValueForKasr_Bh5Rz = 0;

        public const Int32 ShiftMaxValueForKasr_Bh5Rz = 9959;

        public const Int32 ShiftMinValueForKasr_BhRz = 0;

        public const Int32 ShiftMaxValueForKasr_BhRz = 9959;

        public const Int32 ShiftMinValueForKasr_Bim = 0;

        public const Int32 ShiftMaxValueForKasr_Bim = 9959;

        public const Int32 ShiftMinValueForKasr_Bim5 = 0;

        public const Int32 ShiftMaxValueForKasr_Bim5 = 9959;

        public const Int32 ShiftMinValueForKasr_Bim5Rz = 0;

        public const Int32 ShiftMaxValueForKasr_Bim5Rz = 9959;

        public const Int32 ShiftMinValueForKasr_BimRz = 0;

        public const Int32 ShiftMaxValueForKasr_BimRz = 9959;

        public const Int32 ShiftMinValueForMaxPrevOver = 0;

        public const Int32 ShiftMaxValueForMaxPrevOver = 9959;

        public const Int32 ShiftMinValueForMaxBainOver = 0;

        public const Int32 ShiftMaxValueForMaxBainOver = 9959;

        public const Int32 ShiftMinValueForMaxAfterOver = 0;

        public const Int32 ShiftMaxValueForMaxAfterOver = 9959;

        public const Int32 ShiftMinValueForMinPrevOver = 0;

        public const Int32 ShiftMaxValueForMinPrevOver = 9959;

        public const Int32 ShiftMinValueForMinBainOver = 0;

        public const Int32 ShiftMaxValueForMinBainOver = 9959;

        public const Int32 ShiftMinValueForMinAfterOver = 0;

        public const Int32 ShiftMaxValueForMinAfterOver = 9959;

        /// <summary>
        /// These two start at 200 rather than 0, so 0 and 150 both fail while 200 passes.
        /// </summary>
        public const Int32 ShiftMinValueForMaxAbsS = 200;

        public const Int32 ShiftMaxValueForMaxAbsS = 9959;

        public const Int32 ShiftMinValueForMaxMorS = 200;

        public const Int32 ShiftMaxValueForMaxMorS = 9959;

        /// <summary>
        /// Four characters is the limit, so an identifier like 1234 passes and 12345 fails.
        /// </summary>
        public const Int32 ShiftMaxLenghtOfShiftId = 4;

        /// <summary>
        /// The shift BNOver bounds match the employee ones, 0 to 4800 with default 0, but are
        /// written as separate literals.
        /// </summary>
        public const Int32 ShiftMinValueForPrev_BNOver = 0;

        public const Int32 ShiftMaxValueForPrev_BNOver = 4800;

        public const Int32 ShiftDefaultValueForPrev_BNOver = 0;

        public const Int32 ShiftMinValueForAfter_BNOver = 0;

        public const Int32 ShiftMaxValueForAfter_BNOver = 4800;

        public const Int32 ShiftDefaultValueForAfter_BNOver = 0;

        public const Int32 ShiftMinValueForBain_BNOver = 0;

        public const Int32 ShiftMaxValueForBain_BNOver = 4800;

        public const Int32 ShiftDefaultValueForBain_BNOver = 0;
        #endregion ShiftValidator

        #region (OverTimeShift)

        /// <summary>
        /// The same 0-to-1 pair as the shift AddedDay bounds, kept as its own constants.
        /// </summary>
        public const Int32 ShiftOverTimeMinValueForAddedDay = 0;

        public const Int32 ShiftOverTimeMaxValueForAddedDay = 1;
        #endregion (OverTimeShift)

        #region ShiftPart
        /// <summary>
        /// There are four Persian day-status titles. DayStatusCalenTatilTitle is a prefix of the
        /// other three, so a StartsWith test against it matches all four; telling them apart needs
        /// whole-string comparison.
        /// </summary>
        public const String DayStatusCalenTatilRasmiTitle = "تعطیل رسمی";

        public const String DayStatusCalenTatilTitle = "تعطیل";

        public const String DayStatusCalenTatilKhasTitle = "تعطیل خاص";

        public const String DayStatusCalenTatilShiftTitle = "تعطیل شیفت";

        public const Int32 ShiftPartMinValueForStart_Time = 1;

        public const Int32 ShiftPartMaxValueForStart_Time = 2400;

        public const Int32 ShiftPartMinValueForEnd_Time = 1;

        public const Int32 ShiftPartMaxValueForEnd_Time = 2400;

        /// <summary>
        /// A shift divided into parts must span at least 300 and may hold at most two parts.
        /// </summary>
        public const Int32 ShiftPartMinValueForShiftDurationIfShiftHasPart = 300;

        public const Int32 ShiftPartMaxValueForShiftPartCount = 2;

        public const Int32 ShiftRestPartMinValueForStart_Time = 1;

        public const Int32 ShiftRestPartMaxValueForStart_Time = 2400;

        public const Int32 ShiftRestPartMinValueForEnd_Time = 1;

        public const Int32 ShiftRestPartMaxValueForEnd_Time = 2400;

        /// <summary>
        /// Rest parts are limited to two as well, matching ShiftPartMaxValueForShiftPartCount.
        /// </summary>
        public const Int32 ShiftPartForMaxValueForShiftRestPartCount = 2;
        
        /// <summary>
        /// Rest durations run from 1 to 90, so a rest of 0 is rejected.
        /// </summary>
        public const Int32 ShiftRestPartMinValueForDuration = 1;

        public const Int32 ShiftRestPartMaxValueForDuration = 90;
        #endregion


        #endregion (Static) Shift

        #region (Static) Group

        /// <summary>
        /// پیشوند پرنابرهای شیفتهای گروه کاری
        /// </summary>
        public const String GroupShiftPropertiesPrefix = "Sh";

        #region GroupValidator

        /// <summary>
        /// The group floating bounds repeat the employee ones (0 to 2400 for delay, hurry and exit,
        /// 0 to 99900 for time and 0 to 99 for count) as separate literals rather than references.
        /// </summary>
        public const Int32 GroupMinValueForDelayFloatingTime = 0;

        public const Int32 GroupMaxValueForDelayFloatingTime = 2400;

        public const Int32 GroupMinValueForHurryFloatingTime = 0;

        public const Int32 GroupMaxValueForHurryFloatingTime = 2400;

        public const Int32 GroupMinValueForExitFloatingTime = 0;

        public const Int32 GroupMaxValueForExitFloatingTime = 2400;

        public const Int32 GroupMinValueForMaxFloatingTime = 0;

        public const Int32 GroupMaxValueForMaxFloatingTime = 99900;

        public const Int32 GroupMinValueForMaxFloatingCount = 0;

        public const Int32 GroupMaxValueForMaxFloatingCount = 99;

        /// <summary>
        /// The group allows up to 9959 for MinHolidOver, while the employee bound of the same name
        /// stops at 2400.
        /// </summary>
        public const Int32 GroupMinValueForMinHolidOver = 0;

        public const Int32 GroupMaxValueForMinHolidOver = 9959;

        public const Int32 GroupDefaultValueForMinHolidOver = 0;

        public const String GroupDefaultValueForMinHolidOverString = "0";

        public const Int32 GroupMinValueForMaxHolidOver = 0;

        public const Int32 GroupMaxValueForMaxHolidOver = 9959;

        /// <summary>
        /// The group default of 2400 lies well below the group maximum of 9959.
        /// </summary>
        public const Int32 GroupDefaultValueForMaxHolidOver = 2400;

        public const String GroupDefaultValueForMaxHolidOverString = "2400";

        public const Int32 GroupMinValueForMaxHolidayW = 0;

        public const Int32 GroupMaxValueForMaxHolidayW = 9959;

        /// <summary>
        /// The default 4800 is below the group maximum of 9959, but it equals both the maximum and
        /// the default of ParamFile MaxHolidayW.
        /// </summary>
        public const Int32 GroupDefaultValueForMaxHolidayW = 4800;

        public const String GroupDefaultValueForMaxHolidayWString = "4800";

        /// <summary>
        /// The start defaults to the lowest bound, 1, and the end to the highest, 2400, so by
        /// default the H_S to H_E window spans the whole accepted range; the Rz pair follows the
        /// same pattern.
        /// </summary>
        public const Int32 GroupMinValueForH_S_Time = 1;

        public const Int32 GroupMaxValueForH_S_Time = 2400;

        public const Int32 GroupDefaultValueForH_S_Time = 1;

        public const String GroupDefaultValueForH_S_TimeString = "1";

        public const Int32 GroupMinValueForH_E_Time = 1;

        public const Int32 GroupMaxValueForH_E_Time = 2400;

        public const Int32 GroupDefaultValueForH_E_Time = 2400;

        public const String GroupDefaultValueForH_E_TimeString = "2400";

        public const Int32 GroupMinValueForH_S_TimeRz = 1;

        public const Int32 GroupMaxValueForH_S_TimeRz = 2400;

        public const Int32 GroupDefaultValueForH_S_TimeRz = 1;

        public const String GroupDefaultValueForH_S_TimeRzString = "1";

        public const Int32 GroupMinValueForH_E_TimeRz = 1;

        public const Int32 GroupMaxValueForH_E_TimeRz = 2400;

        public const Int32 GroupDefaultValueForH_E_TimeRz = 2400;

        public const String GroupDefaultValueForH_E_TimeRzString = "2400";

        /// <summary>
        /// The group's enum-typed Kasr_EsthType default uses the same member as the employee one.
        /// </summary>
        public const KasrEsthTypeEnumeration GroupDefaultValueForKasr_EsthType = KasrEsthTypeEnumeration.EqualToShiftDuration;

        public const String GroupDefaultValueForKasr_EsthTypeString = "1";

        public const Int32 GroupMinValueForHoliday_KasrEsth = 0;

        public const Int32 GroupMaxValueForHoliday_KasrEsth = 4800;

        public const Int32 GroupDefaultValueForHoliday_KasrEsth = 800;

        public const String GroupDefaultValueForHoliday_KasrEsthString = "800";

        /// <summary>
        /// This is a plain Int32 sitting beside the enum-typed GroupDefaultValueForKasr_EsthType.
        /// The two are separate literals, so nothing ties the number to that enum member.
        /// </summary>
        public const Int32 GroupDefaultValueForKasrEsthType = 1;

        public const Int32 GroupMinValueForHoliday_KasrBh = 0;

        public const Int32 GroupMaxValueForHoliday_KasrBh = 4800;

        public const Int32 GroupDefaultValueForHoliday_KasrBh = 720;

        public const String GroupDefaultValueForHoliday_KasrBhString = "720";

        public const Int32 GroupMinValueForKasr_Esth = 0;

        public const Int32 GroupMaxValueForKasr_Esth = 4800;

        /// <summary>
        /// Unlike most group defaults, this Kasr_Esth default of 800 has no string twin.
        /// </summary>
        public const Int32 GroupDefaultValueForKasr_Esth = 800;

        public const Int32 GroupMinValueForHolidayMissionOvertime = 0;

        public const Int32 GroupMaxValueForHolidayMissionOvertime = 4800;

        public const Int32 GroupDefaultValueForHolidayMissionOvertime = 0;

        public const String GroupDefaultValueForHolidayMissionOvertimeString = "0";

        public const Int32 GroupMinValueForRasmiMissionOvertime = 0;

        public const Int32 GroupMaxValueForRasmiMissionOvertime = 4800;

        public const Int32 GroupDefaultValueForRasmiMissionOvertime = 0;

        public const String GroupDefaultValueForRasmiMissionOvertimeString = "0";

        public const Double GroupDefaultValueForPeldavia_Prsnt = 0;

        public const String GroupDefaultValueForPeldavia_PrsntString = "0";

        public const Int32 GroupMinValueForHolidayMissionTime = 0;

        public const Int32 GroupMaxValueForHolidayMissionTime = 4800;

        public const Int32 GroupDefaultValueForHolidayMissionTime = 0;

        public const String GroupDefaultValueForHolidayMissionTimeString = "0";

        public const Int32 GroupMinValueForHolidayOffOvertime = 0;

        public const Int32 GroupMaxValueForHolidayOffOvertime = 4800;

        public const Int32 GroupDefaultValueForHolidayOffOvertime = 0;

        public const String GroupDefaultValueForHolidayOffOvertimeString = "0";

        public const Int32 GroupMinValueForHolidayOtherMorTime = 0;

        public const Int32 GroupMaxValueForHolidayOtherMorTime = 4800;

        public const Int32 GroupDefaultValueForHolidayOtherMorTime = 0;

        public const String GroupDefaultValueForHolidayOtherMorTimeString = "0";

        public const Int32 GroupMinValueForMazad_Time = 2200;

        public const Int32 GroupMaxValueForMazad_Time = 30000;

        public const Int32 GroupDefaultValueForMazad_Time = 18200;

        public const String GroupDefaultValueForMazad_TimeString = "18200";

        public const Int32 GroupMinValueForMazad_TimeR = 100;

        public const Int32 GroupMaxValueForMazad_TimeR = 1440;

        public const Int32 GroupDefaultValueForMazad_TimeR = 720;

        public const String GroupDefaultValueForMazad_TimeRString = "720";

        public const Int32 GroupMinValueForMazad_TimeRz = 100;

        public const Int32 GroupMaxValueForMazad_TimeRz = 1440;

        public const Int32 GroupDefaultValueForMazad_TimeRz = 720;

        public const String GroupDefaultValueForMazad_TimeRzString = "720";        

        /// <summary>
        /// The default of 7 has the same value as GeneralWeekDayCount but is written as its own
        /// literal.
        /// </summary>
        public const Int32 GroupMinValueForP_Days = 1;

        public const Int32 GroupMaxValueForP_Days = 40;

        public const Int32 GroupDefaultValueForP_Days = 7;

        /// <summary>
        /// Every Boolean group default in this run, from Fard_Absnt to HasNowbat, is true.
        /// </summary>
        public const Boolean GroupDefaultValueForFard_Absnt = true;
        
        public const Boolean GroupDefaultValueForFard_Abs_T = true;

        public const Boolean GroupDefaultValueForPeldavia_Dif = true;

        public const Boolean GroupDefaultValueForPeldavia_Shabka = true;

        public const Boolean GroupDefaultValueForBain_Esteh = true;

        public const Boolean GroupDefaultValueForBain_Bim = true;

        public const Boolean GroupDefaultValueForBain_Bh = true;

        public const Boolean GroupDefaultValueForBain_Gh = true;

        public const Boolean GroupDefaultValueForAfterGhHoliday = true;

        public const Boolean GroupDefaultValueForHasNowbat = true;

        public const Int32 GroupDefaultValueForEZ_Type = 1;

        public const String GroupDefaultValueForEz_TypeString = "1";

        /// <summary>
        /// These General-prefixed defaults sit among the group constants.
        /// GeneralDefaultValueForHolidayMissionOvertime and
        /// GeneralDefaultValueForHolidayOffOvertime are 1, while the group defaults for the same
        /// settings are 0.
        /// </summary>
        public const Int32 GeneralDefaultValueForH_S_TimeRz = 1;

        public const Int32 GeneralDefaultValueForHolidayMissionOvertime = 1;

        /// <summary>
        /// This one is Int16, while the employee and group Peldavia_Prsnt defaults are Double. A
        /// short converts to double implicitly, but not the other way.
        /// </summary>
        public const Int16 GeneralDefaultValueForPeldavia_Prsnt = 0;

        public const String GeneralDefaultValueForPeldavia_PrsntString = "0";

        public const Int32 GeneralDefaultValueForHolidayOffOvertime = 1;

        #endregion GroupValidator

        #endregion (Static) Group

        #region (Static) Cards

        /// <summary>
        /// The one-title length limit is 2 and the subtitle limit is 12.
        /// </summary>
        public const Int32 CardsMaxLenghtOneTitle = 2;

        public const Int32 CardsMaxLenghtSubtitle = 12;

        /// <summary>
        /// Request valid days and limit count share the range 0 to 999.
        /// </summary>
        public const Int32 WorkflowCardTypeMinValueForRequestValidDays = 0;

        public const Int32 WorkflowCardTypeMaxValueForRequestValidDays = 999;

        public const Int32 WorkflowCardTypeMinValueForLimitCount = 0;

        public const Int32 WorkflowCardTypeMaxValueForLimitCount = 999;
        #endregion (Static) Cards

        #region (Static) UserWorkflowCardType

        #region UserWorkflowCardTypeValidator

        /// <summary>
        /// Start and end tolerances share the range 0 to 400.
        /// </summary>
        public const Int32 UserMinValueForShiftMStartTolerance = 0;

        public const Int32 UserMaxValueForShiftStartTolerance = 400;

        public const Int32 UserMinValueForShiftEndTolerance = 0;

        public const Int32 UserMaxValueForShiftEndTolerance = 400;

        /// <summary>
        /// Free start and end times accept 0, unlike shift and over times, whose lowest value is 1.
        /// </summary>
        public const Int32 UserMinValueForFreeStartTime = 0;

        public const Int32 UserMaxValueForFreeStartTime = 2400;

        public const Int32 UserMinValueForFreeEndTime = 0;

        public const Int32 UserMaxValueForFreeEndTime = 2400;

        /// <summary>
        /// The default of 999 equals the maximum.
        /// </summary>
        public const Int32 UserMinValueForPastDataAccessMounth = 0;

        public const Int32 UserMaxValueForPastDataAccessMounth = 999;

        public const Int32 UserDefaultValueForPastDataAccessMounth = 999;

        /// <summary>
        /// With an hour number appended, this prefix gives names such as T8.
        /// </summary>
        public const string UserAccessGroupWeekTimeHourPrifix = "T";

        public const string UserAdminUserId = "80b10bbe-603d-4ffb-ab68-2b6720ae0a6e";

        public const string UserAdminUsername = "Admin";
        #endregion UserWorkflowCardTypeValidator

        #endregion (Static) UserWorkflowCardType

        #region (Static) HospitalProductivity

        #region HospitalProductivityValidator

        /// <summary>
        /// GTime must lie between 400 and 900, so neither 0 nor 2400 passes.
        /// </summary>
        public const Int32 HospitalProductivityMinValueForGTime = 400;

        public const Int32 HospitalProductivityMaxValueForGTime = 900;
        #endregion HospitalProductivityValidator

        #endregion (Static) HospitalProductivity

        #region (Static) Over

        #region OverValidator

        /// <summary>
        /// Over-time values may be changed within an interval of up to 60 days.
        /// </summary>
        public const Int32 OverMaxCountOfDaysForChangeOverInInterval = 60;

        /// <summary>
        /// Over, prev, bain and after times each run 0 to 2400, while the interval limit below is
        /// 400.
        /// </summary>
        public const Int32 OverMinValueForOverTime = 0;

        public const Int32 OverMaxValueForOverTime = 2400;

        public const Int32 OverMinValueForPrevTime = 0;

        public const Int32 OverMaxValueForPrevTime = 2400;

        public const Int32 OverMinValueForBainTime = 0;

        public const Int32 OverMaxValueForBainTime = 2400;

        public const Int32 OverMinValueForAfterTime = 0;

        public const Int32 OverMaxValueForAfterTime = 2400;

        public const Int32 OverMaxValueForForInterval = 400;

        /// <summary>
        /// This default is the const 0, unlike the DataFile new-and-delete defaults further down,
        /// which start as null.
        /// </summary>
        public const Int32 OverFileDefaultValueForNewAndDelete = 0;

        public const Int32 OverMinValueForOutOfWork = Constants.GeneralZero;

        public const Int32 OverMaxValueForOutOfWork = 9959;

        /// <summary>
        /// حذف تعداد میل در بازه ها در کدام روزهای مانده از ماه انجام می شود
        /// </summary>
        public const Int32 OverDeleteInIntervalDaysCount = 31;

        /// <summary>
        /// Start and end run 1 to 2400 and the added day 0 to 1, the same bounds as the shift
        /// equivalents.
        /// </summary>
        public const Int32 OverTimeMinValueForStartTime = 1;

        public const Int32 OverTimeMaxValueForStartTime = 2400;

        public const Int32 OverTimeMinValueForEndTime = 1;

        public const Int32 OverTimeMaxValueForEndTime = 2400;

        public const Int32 OverTimeMinValueForAddedDay = 0;

        public const Int32 OverTimeMaxValueForAddedDay = 1;

        #endregion OverValidator

        #endregion (Static) Over

        #region (Static) DataFiles
        #region DataFilesValidator

        /// <summary>
        /// Data-file times run 1 to 2400, while durations may be 0 and reach 4800.
        /// </summary>
        public const Int32 DataFileMinValueForDataFileTime = 1;

        public const Int32 DataFileMaxValueForDataFileTime = 2400;

        public const Int32 DataFileMinValueForDuration = 0;

        public const Int32 DataFileMaxValueForDuration = 4800;

        /// <summary>
        /// A const can't hold a Nullable&lt;T&gt; value, so these defaults are static fields that
        /// start as null. Because they are neither const nor readonly, any code can assign them,
        /// and later reads anywhere in the process see the new value.
        /// </summary>
        public static Int32? DataFileDefaultValueForNewAndDeleteTime = null;

        public static Int32? DataFileDefaultValueForNewAndDeleteDuration = null;

        public static Int16? DataFileDefaultValueForNewAndDeleteStatus = null;

        public static bool? DataFileDefaultValueForNewAndDeletePrevDay = null;

        public static Int16? DataFileDefaultValueForNewAndDeleteVT = null;

        public static bool? DataFileDefaultValueForNewAndDeleteAC = null;

        /// <summary>
        /// Direction defaults to the const 0, while the device number default below is a nullable
        /// static field starting as null.
        /// </summary>
        public const Int32 DataFileDefaultValueForDirection = 0;

        public static Int32? DataFileDefaultValueForDeviceNumber = null;

        /// <summary>
        /// This default is a Byte, which holds only 0 to 255, while the duration bounds above are
        /// Int32 and reach 4800.
        /// </summary>
        public const Byte DataFileDefaultValueForDuration = 0;

        public const bool DataFileDefaultValueForPrevDay = false;

        public const Int16 DataFileDefaultValueForStatus = 0;

        /// <summary>
        /// 10000 fits in an Int16, whose largest value is 32767.
        /// </summary>
        public const Int16 DataFileMonitoringSelectMaxCount = 10000;
        #endregion DataFilesValidator
        #endregion (Static) DataFiles

        #region (Static) MonthSpecifications
        #region MonthSpecificationsValidator
        /// <summary>
        /// سقف اضافه کاری ماهیانه
        /// </summary>
        public const Int32 MonthSpecCode1MinValue = 0;

        /// <summary>
        /// سقف اضافه کاری ماهیانه
        /// </summary>
        public const Int32 MonthSpecCode1MaxValue = 99959;

        /// <summary>
        /// سقف اضافه کاری ماهیانه
        /// </summary>
        public const String MonthSpecCode1MaxValueString = "999:59";

        /// <summary>
        /// سقف اضافه کاری ماهیانه
        /// </summary>
        public const Int32 MonthSpecCode1DefaultValue = 99959;

        /// <summary>
        /// سقف اضافه کاری ماهیانه
        /// </summary>
        public const String MonthSpecCode1DefaultValueString = "999:59";

        /// <summary>
        /// کد ویژگی برای سقف اضافه کاری ماهیانه
        /// </summary>
        public const Int32 MonthSpecCode1SpecCode = 1;

        /// <summary>
        /// سقف اضافه کاری ماهیانه
        /// </summary>
        public const String MonthSpecCode1SpecTitle = "سقف اضافه کار ماهیانه";

        /// <summary>
        /// سقف اضافه کاری ماهیانه
        /// </summary>
        public const String MonthSpecCode1SpecName = "MonthSpec1";

        /// <summary>
        /// سقف اضافه کاری ماهیانه
        /// </summary>
        public const Boolean MonthSpecCode1SpecType = true;

        /// <summary>
        /// میزان جابجایی از اضافه کاری داخل کارت به خارج کارت
        /// </summary>
        public const Int32 MonthSpecCode2MinValue = -99959;

        /// <summary>
        /// میزان جابجایی از اضافه کاری داخل کارت به خارج کارت
        /// </summary>
        public const Int32 MonthSpecCode2MaxValue = 99959;

        /// <summary>
        /// میزان جابجایی از اضافه کاری داخل کارت به خارج کارت
        /// </summary>
        public const String MonthSpecCode2MaxValueString = "999:59";

        /// <summary>
        /// اضافه کاری داخل کارت به خارج کارت
        /// </summary>
        public const Int32 MonthSpecCode2DefaultValue = 0;

        /// <summary>
        /// کد ویژگی برای جابجایی از اضافه کاری داخل کارت به خارج کارت
        /// </summary>
        public const Int32 MonthSpecCode2SpecCode = 2;

        /// <summary>
        /// میزان جابجایی از اضافه کاری داخل کارت به خارج کارت
        /// </summary>
        public const String MonthSpecCode2SpecTitle = "اضافه کار خارج از کارت";

        /// <summary>
        /// میزان جابجایی از اضافه کاری داخل کارت به خارج کارت
        /// </summary>
        public const String MonthSpecCode2SpecName = "MonthSpec2";

        /// <summary>
        /// میزان جابجایی از اضافه کاری داخل کارت به خارج کارت
        /// </summary>
        public const Boolean MonthSpecCode2SpecType = true;

        #endregion MonthSpecificationsValidator
        #endregion (Static) MonthSpecifications

        #region (Static) ParamFile
        /// <summary>
        /// برای مواقعی که تنظیمات پدر برای گروه تنظیم می شود و گروه به پدر وابسته بوده این مقدار در فیلد پدر قرار میگیرد
        /// </summary>
        public const Int32 ParamFileNotExitParamFileId = -1;
        #region ParamFileValidator
        /// <summary>
        /// Start day tops out at 29 rather than 31.
        /// </summary>
        public const Int32 ParamFileMinValueForStart_Day = 1;

        public const Int32 ParamFileMaxValueForStart_Day = 29;

        /// <summary>
        /// The defaults 700, 1400 and 2000 rise in order within 1 to 2400, so the morning start
        /// comes before the afternoon start and the afternoon start before the night start.
        /// </summary>
        public const Int32 ParamFileMinValueForMorning_S = 1;

        public const Int32 ParamFileMaxValueForMorning_S = 2400;

        public const Int32 ParamFileDefaultValueForMorning_S = 700;

        public const Int32 ParamFileMinValueForAfternon_S = 1;

        public const Int32 ParamFileMaxValueForAfternon_S = 2400;

        public const Int32 ParamFileDefaultValueForAfternon_S = 1400;

        public const Int32 ParamFileMinValueForNight_S = 1;

        public const Int32 ParamFileMaxValueForNight_S = 2400;

        public const Int32 ParamFileDefaultValueForNight_S = 2000;

        /// <summary>
        /// Both Min_Abs2R and Min_Mor2R default to their maximum of 2400.
        /// </summary>
        public const Int32 ParamFileMinValueForMin_Abs2R = 1;

        public const Int32 ParamFileMaxValueForMin_Abs2R = 2400;

        public const Int32 ParamFileDefaultValueForMin_Abs2R = 2400;

        public const Int32 ParamFileMinValueForMin_Mor2R = 1;

        public const Int32 ParamFileMaxValueForMin_Mor2R = 2400;

        public const Int32 ParamFileDefaultValueForMin_Mor2R = 2400;

        /// <summary>
        /// The yearly default of 9 is three times the monthly default of 3; the two ranges are 0 to
        /// 31 and 0 to 366.
        /// </summary>
        public const Int32 ParamFileMinValueForMaxMonthlyEste = 0;

        public const Int32 ParamFileMaxValueForMaxMonthlyEste = 31;

        public const Int32 ParamFileDefaultValueForMaxMonthlyEste = 3;

        public const Int32 ParamFileMinValueForMaxYearlyEste = 0;

        public const Int32 ParamFileMaxValueForMaxYearlyEste = 366;

        public const Int32 ParamFileDefaultValueForMaxYearlyEste = 9;

        /// <summary>
        /// Lunch, dinner and breakfast durations all default to 30 within 0 to 2400.
        /// </summary>
        public const Int32 ParamFileMinValueForLunch_Time = 0;

        public const Int32 ParamFileMaxValueForLunch_Time = 2400;

        public const Int32 ParamFileDefaultValueForLunch_Time = 30;

        public const Int32 ParamFileMinValueForDiner_Time = 0;

        public const Int32 ParamFileMaxValueForDiner_Time = 2400;

        public const Int32 ParamFileDefaultValueForDiner_Time = 30;

        public const Int32 ParamFileMinValueForBreakFast_Time = 0;

        public const Int32 ParamFileMaxValueForBreakFast_Time = 2400;

        public const Int32 ParamFileDefaultValueForBreakFast_Time = 30;

        public const Int32 ParamFileMinValueForMinShabkar = 0;

        public const Int32 ParamFileMaxValueForMinShabkar = 2400;

        public const Int32 ParamFileDefaultValueForMinShabkar = 0;

        public const Int32 ParamFileMinValueForMaxShabkar = 0;

        public const Int32 ParamFileMaxValueForMaxShabkar = 2400;

        public const Int32 ParamFileDefaultValueForMaxShabkar = 0;

        public const Int32 ParamFileMinValueForTime_Service = 0;

        public const Int32 ParamFileMaxValueForTime_Service = 4800;

        public const Int32 ParamFileDefaultValueForTime_Service = 0;

        public const Int32 ParamFileMinValueForDailyDelayJobran = 0;

        public const Int32 ParamFileMaxValueForDailyDelayJobran = 2400;

        public const Int32 ParamFileDefaultValueForDailyDelayJobran = 0;

        /// <summary>
        /// The meal window defaults are breakfast 700 to 800, lunch 1200 to 1400 and dinner 2100 to
        /// 2230. In each pair the start default is below the end default.
        /// </summary>
        public const Int32 ParamFileMinValueForBreakfast_S = 1;

        public const Int32 ParamFileMaxValueForBreakfast_S = 2400;

        public const Int32 ParamFileDefaultValueForBreakfast_S = 700;

        public const Int32 ParamFileMinValueForBreakfast_E = 1;

        public const Int32 ParamFileMaxValueForBreakfast_E = 2400;

        public const Int32 ParamFileDefaultValueForBreakfast_E = 800;

        public const Int32 ParamFileMinValueForLunch_S = 1;

        public const Int32 ParamFileMaxValueForLunch_S = 2400;

        public const Int32 ParamFileDefaultValueForLunch_S = 1200;

        public const Int32 ParamFileMinValueForLunch_E = 1;

        public const Int32 ParamFileMaxValueForLunch_E = 2400;

        public const Int32 ParamFileDefaultValueForLunch_E = 1400;

        public const Int32 ParamFileMinValueForDiner_S = 1;

        public const Int32 ParamFileMaxValueForDiner_S = 2400;

        public const Int32 ParamFileDefaultValueForDiner_S = 2100;

        public const Int32 ParamFileMinValueForDiner_E = 1;

        public const Int32 ParamFileMaxValueForDiner_E = 2400;

        public const Int32 ParamFileDefaultValueForDiner_E = 2230;

        public const Int32 ParamFileMinValueForMaxHolidayW = 0;

        public const Int32 ParamFileMaxValueForMaxHolidayW = 4800;

        public const Int32 ParamFileDefaultValueForMaxHolidayW = 4800;

        /// <summary>
        /// The Max_Ezafe1 default equals its ceiling of 999, while Min_Ezafe1 allows up to 99900.
        /// </summary>
        public const Int32 ParamFileMinValueForMax_Ezafe1 = 0;

        public const Int32 ParamFileMaxValueForMax_Ezafe1 = 999;

        public const Int32 ParamFileDefaultValueForMax_Ezafe1 = 999;

        public const Int32 ParamFileMinValueForMin_Ezafe1 = 0;

        public const Int32 ParamFileMaxValueForMin_Ezafe1 = 99900;

        public const Int32 ParamFileDefaultValueForMin_Ezafe1 = 0;

        /// <summary>
        /// The default equals the maximum, 99900.
        /// </summary>
        public const Int32 ParamFileMinValueForMax_Mo_Sha = 0;

        public const Int32 ParamFileMaxValueForMax_Mo_Sha = 99900;

        public const Int32 ParamFileDefaultValueForMax_Mo_Sha = 99900;

        public const Int32 ParamFileMinValueForPrev_Min_Ez = 0;

        public const Int32 ParamFileMaxValueForPrev_Min_Ez = 2400;

        public const Int32 ParamFileDefaultValueForPrev_Min_Ez = 0;

        public const Int32 ParamFileMinValueForMinHolidOver = 0;

        public const Int32 ParamFileMaxValueForMinHolidOver = 2400;

        public const Int32 ParamFileDefaultValueForMinHolidOver = 0;

        /// <summary>
        /// These match the group MaxHolidOver bounds and default exactly: 0 to 9959, default 2400.
        /// </summary>
        public const Int32 ParamFileMinValueForMaxHolidOver = 0;

        public const Int32 ParamFileMaxValueForMaxHolidOver = 9959;

        public const Int32 ParamFileDefaultValueForMaxHolidOver = 2400;

        /// <summary>
        /// The H_S_Time and H_E_Time bounds and defaults, with their Rz forms, are the same as the
        /// group's.
        /// </summary>
        public const Int32 ParamFileMinValueForH_S_Time = 1;

        public const Int32 ParamFileMaxValueForH_S_Time = 2400;

        public const Int32 ParamFileDefaultValueForH_S_Time = 1;

        public const Int32 ParamFileMinValueForH_E_Time = 1;

        public const Int32 ParamFileMaxValueForH_E_Time = 2400;

        public const Int32 ParamFileDefaultValueForH_E_Time = 2400;

        public const Int32 ParamFileMinValueForH_S_TimeRz = 1;

        public const Int32 ParamFileMaxValueForH_S_TimeRz = 2400;

        public const Int32 ParamFileDefaultValueForH_S_TimeRz = 1;

        public const Int32 ParamFileMinValueForH_E_TimeRz = 1;

        public const Int32 ParamFileMaxValueForH_E_TimeRz = 2400;

        public const Int32 ParamFileDefaultValueForH_E_TimeRz = 2400;

        public const Int32 ParamFileMinValueForEstehDayTime = 1;

        public const Int32 ParamFileMaxValueForEstehDayTime = 2400;

        /// <summary>
        /// These param-file bounds for EstehDayTime (1 to 2400, default 800) are kept apart from
        /// the DalnoroConfig bounds further down (300 to 9900, default 720).
        /// </summary>
        public const Int32 ParamFileDefaultValueForEstehDayTime = 800;

        /// <summary>
        /// The param-file default of 800 differs from the group default of 0 for
        /// HolidayOffOvertime; HolidayMissionOvertime shows the same split.
        /// </summary>
        public const Int32 ParamFileMinValueForHolidayOffOvertime = 0;

        public const Int32 ParamFileMaxValueForHolidayOffOvertime = 4800;

        public const Int32 ParamFileDefaultValueForHolidayOffOvertime = 800;

        public const Int32 ParamFileMinValueForHolidayMissionOvertime = 0;

        public const Int32 ParamFileMaxValueForHolidayMissionOvertime = 4800;

        public const Int32 ParamFileDefaultValueForHolidayMissionOvertime = 800;

        /// <summary>
        /// Only bounds are defined for RasmiMissionOvertime at param-file level; the group level
        /// also has a default of 0.
        /// </summary>
        public const Int32 ParamFileMinValueForRasmiMissionOvertime = 0;

        public const Int32 ParamFileMaxValueForRasmiMissionOvertime = 4800;

        /// <summary>
        /// The MorKasrViaAbs ceiling is 800, much lower than the 4800 of the overtime bounds around
        /// it.
        /// </summary>
        public const Int32 ParamFileMinValueForMorKasrViaAbs = 0;

        public const Int32 ParamFileMaxValueForMorKasrViaAbs = 800;

        /// <summary>
        /// Gates need at least one, and no maximum constant is given.
        /// </summary>
        public const Int32 ParamFileMinValueForNofGates = 1;

        /// <summary>
        /// Each delimiter may be at most one character, so ";" passes and ";;" fails.
        /// </summary>
        public const Int32 ParamFileMaxValueForPayFieldDelimeterLength = 1;

        public const Int32 ParamFileMaxValueForPayTimeDelimeterLength = 1;

        /// <summary>
        /// Previous-month access runs from 1 to 12 months, so 0 is rejected.
        /// </summary>
        public const Int32 ParamFileMaxValueForEmpPrevMonthAccess = 12;

        public const Int32 ParamFileMinValueForEmpPrevMonthAccess = 1;

        /// <summary>
        /// Mor_Debt runs from 0 to 99.
        /// </summary>
        public const Int32 ParamFileMaxValueForMor_Debt = 99;

        public const Int32 ParamFileMinValueForMor_Debt = 0;

        /// <summary>
        /// 25 is the standard SMTP port.
        /// </summary>
        public const Int32 ParamDefaultValueForSmtpPort = 25;

        #region (DalnoroConfigValidator)
        /// <summary>
        /// Page sizes run from 200 to 1000, so 150 and 1200 both fail.
        /// </summary>
        public const Int32 DalnoroConfigMaxValueForCalculationItemPerPage = 1000;

        public const Int32 DalnoroConfigMinValueForCalculationItemPerPage = 200;

        /// <summary>
        /// The before-shift tolerance runs from 0 to 60.
        /// </summary>
        public const Int32 DalnoroConfigMaxValueForCalculationBeforeShiftTelorance = 60;

        public const Int32 DalnoroConfigMinValueForCalculationBeforeShiftTelorance = 0;

        /// <summary>
        /// The device connect timeout must lie between 5 and 200.
        /// </summary>
        public const Int32 DalnoroConfigMaxValueForTimeoutForDeviceConnect = 200;

        public const Int32 DalnoroConfigMinValueForTimeoutForDeviceConnect = 5;

        /// <summary>
        /// The default equals the minimum of 5. The maximum, 1440, matches
        /// GeneralDayDurationInMinute.
        /// </summary>
        public const Int32 DalnoroConfigMinValueForDalnoroViewDuration = 5;

        public const Int32 DalnoroConfigMaxValueForDalnoroViewDuration = 1440;

        public const Int32 DalnoroConfigDefaultValueForDalnoroViewDuration = 5;

        /// <summary>
        /// The default of 10 lies inside the 2 to 100 range.
        /// </summary>
        public const Int32 DalnoroConfigMinValueForDalnoroViewPreMonth = 2;

        public const Int32 DalnoroConfigMaxValueForDalnoroViewPreMonth = 100;

        public const Int32 DalnoroConfigDefaultValueForDalnoroViewPreMonth = 10;
        #endregion (DalnoroConfigValidator)

        #endregion ParamFileValidator
        #endregion ParamFile

        #region (Static)  SampleShift
        #region SampleShiftValidator
        #region SampleShiftValidator

        /// <summary>
        /// The default 720 fits both this range and the param-file range of 1 to 2400.
        /// </summary>
        public const Int32 DalnoroConfigMinValueForEstehDayTime = 300;

        public const Int32 DalnoroConfigMaxValueForEstehDayTime = 9900;

        public const Int32 DalnoroConfigDefaultValueForEstehDayTime = 720;
        #endregion SampleShiftValidator

        #endregion SampleShiftValidator

        /// <summary>
        /// پیشوند پرنابرهای شیفتهای پیش فرض
        /// </summary>
        public const String SampleShiftPropertiesPrefix = "Sh";

        #region SampleShiftValidator
        /// <summary>
        /// A sample shift count runs from 1 to 28.
        /// </summary>
        public const Int32 SampleShiftMinValueForShifts = 1;

        public const Int32 SampleShiftMaxValueForShifts = 28;
        #endregion SampleShiftValidator
        #endregion (Static)  SampleShift

        #region (Static)  PartTime
        #region PartTimeValidator
        /// <summary>
        /// محاسبات روزانه کارکرد مثبت در قالب حداقل و حداکثر مجاز محاسبات
        /// </summary>
        public const Int32 PartTimeMinValueForKarkard = 0;

        /// <summary>
        /// محاسبات روزانه کارکرد مثبت در قالب حداقل و حداکثر مجاز محاسبات
        /// </summary>
        public const Int32 PartTimeMaxValueForKarkard = 99959;

        /// <summary>
        /// تبدیل به زمان سقف اضافه کار مثبت روزانه در غیر از روزهای تعطیل
        /// </summary>
        public const Int32 PartTimeMinValueForR2T_Mam = 0;

        /// <summary>
        /// تبدیل به زمان سقف اضافه کار مثبت روزانه در غیر از روزهای تعطیل
        /// </summary>
        public const Int32 PartTimeMaxValueForR2T_Mam = 99959;

        /// <summary>
        /// تبدیل به زمان اضافه کار مثبت روزانه در روزهای تعطیل
        /// </summary>
        public const Int32 PartTimeMinValueForR2T_Mor = 0;

        /// <summary>
        /// تبدیل به زمان اضافه کار مثبت روزانه در روزهای تعطیل
        /// </summary>
        public const Int32 PartTimeMaxValueForR2T_Mor = 99959;

        /// <summary>
        /// میزان اضافه کاری باقی مانده در صفرهای طول زمان
        /// </summary>
        public const Int32 PartTimeMinValueForEzafe_T = 0;

        /// <summary>
        /// میزان اضافه کاری باقی مانده در صفرهای طول زمان
        /// </summary>
        public const Int32 PartTimeMaxValueForEzafe_T = 99959;

        /// <summary>
        /// Hozoor shares the 99959 ceiling of Karkard, R2T_Mam, R2T_Mor and Ezafe_T.
        /// </summary>
        public const Int32 PartTimeMinValueForHozoor = 0;

        public const Int32 PartTimeMaxValueForHozoor = 99959;

        /// <summary>
        /// زمان موظفی جایگزین شده
        /// </summary>
        public const Int32 PartTimeMinValueForMovazaf = 0;

        /// <summary>
        /// زمان موظفی جایگزین شده
        /// </summary>
        public const Int32 PartTimeMaxValueForMovazaf = 99900;

        /// <summary>
        /// The part-time Kasr_Esth range, 0 to 4800, is the same as the employee one.
        /// </summary>
        public const Int32 PartTimeMinValueForKasr_Esth = 0;

        public const Int32 PartTimeMaxValueForKasr_Esth = 4800;

        public const Int32 PartTimeMinValueForSabet = 0;

        public const Int32 PartTimeMaxValueForSabet = 99900;

        /// <summary>
        /// These part-time ceilings are 999, while the param-file meal duration bounds reach 2400.
        /// </summary>
        public const Int32 PartTimeMinValueForR_Mam = 0;

        public const Int32 PartTimeMaxValueForR_Mam = 999;

        public const Int32 PartTimeMinValueForR_Mor = 0;

        public const Int32 PartTimeMaxValueForR_Mor = 999;

        public const Int32 PartTimeMinValueForLunch = 0;

        public const Int32 PartTimeMaxValueForLunch = 999;

        public const Int32 PartTimeMinValueForDiner = 0;

        public const Int32 PartTimeMaxValueForDiner = 999;

        public const Int32 PartTimeMinValueForBreakfast = 0;

        public const Int32 PartTimeMaxValueForBreakfast = 999;
        #endregion PartTimeValidator
        #endregion (Static)  PartTime

        #region (Static)  KarkerdSummary
        /// <summary>
        /// نام گروه گذاری
        /// </summary>
        public const String KarkerdSummaryGroupingFieldName = "FieldNumber";

        /// <summary>
        /// برای تعریف نام فیلد در حین select نوشته می شود
        /// </summary>
        public const String KarkardConrtolReportFielnNameSelect = "{0} AS {1}";
        #endregion (Static)  KarkerdSummary

        #region (Static) Calculation

        /// <summary>
        /// Day status codes are plain integers (0 normal, 1 incomplete traffic, 2 absent), so a
        /// stored value outside these has no named constant.
        /// </summary>
        public const Int32 CalculationDayStatusNormal = 0;

        public const Int32 CalculationDayStatusIncompleteTraffic = 1;

        public const Int32 CalculationDayStatusAbsent = 2;

        /// <summary>
        /// These are plain column-name strings. The card field names below add a {0} slot for an
        /// index.
        /// </summary>
        public const String CalculationErrorFieldName = "Errors";

        public const String CalculationFlagFieldName = "Flags";

        public const String CalculationDateFieldName = "Date";

        public const String CalculationShiftNumberFieldName = "Shift_No";

        public const String CalculationMorMamCodeFieldName = "MorMam";

        public const String CalculationDayStateFieldName = "DayState";

        public const String CalculationIsRamezanFieldName = "IsRamezan";

        /// <summary>
        /// Concatenated at compile time into "Date{0}", so string.Format with 3 gives "Date3".
        /// Editing CalculationDateFieldName changes this too, but callers see it only after they
        /// are rebuilt.
        /// </summary>
        public const String CalculationCardDateFieldName = CalculationDateFieldName + "{0}";

        /// <summary>
        /// With index 3, the Time, Status and Modify patterns give Time3, Status3 and Modify3.
        /// </summary>
        public const String CalculationCardTimeFieldName = "Time{0}";

        public const String CalculationCardStatusFieldName = "Status{0}";

        public const String CalculationCardModifyFieldName = "Modify{0}";

        public const Int32 CalculationDailyWorkIncompleteTraffic = 19;

        public const Int32 CalculationDailyWorkCardCount = 24;

        /// <summary>
        /// The table and data-set names are plain strings with no format slots.
        /// </summary>
        public const String CalculationKarkerdTableName = "Karkerd";

        public const String CalculationDailyWorkTableName = "DailyWork";

        public const String CalculationDailyWorkDataSetName = "DailyWorkDataSet";

        /// <summary>
        /// These are Karkerd column names, used without any index.
        /// </summary>
        public const String CalculationKarkerdCalenNormalDaysCount = "CalenNormalDaysCount";

        public const String CalculationKarkerdCalenRamezanDaysCount = "CalenRamezanDaysCount";

        public const String CalculationKarkerdJobran = "EzafeJobran";

        public const String CalculationKarkerdMor2Bh = "Mor2Bh";

        public const String CalculationKarkerdEstehDayTime = "EstehDayTime";

        public const String CalculationKarkerdKasrMazad = "KasrMazad";

        /// <summary>
        /// Formatting with 12 and "A" gives "(12%A)". Two such entries joined with the ":"
        /// separator below read "(12%A):(13%B)".
        /// </summary>
        public const String CalculationDayRelatedErrorFormat = "({0}%{1})";

        public const String CalculationDayRelatedErrorSeprator = ":";
        #endregion (Static) Calculation

        #region (Static) Product

        #region ProductValidator
        /// <summary>
        /// The product thumbnail matches the employee thumbnail, 44 by 44.
        /// </summary>
        public const Int32 ProductImageThumbnailWidth = 44;

        public const Int32 ProductImageThumbnailheight = 44;
        #endregion ProductValidator

        #endregion (Static) Product

        #region (Static) Device

        public const Int32 DevicePw1600DeviceNumber = 23;

        #region DeviceValidator
        public const String DeviceDefaultValueForPw1600CommunicationPassword = "@ABCDEFGHIJKLMNO";

        public const String DeviceDefaultValueForModemId = "";

        public const Boolean DeviceDefaultValueForBaudAdjust = false;

        /// <summary>
        /// The default rate is the 115200 member; the COM port defaults to 1, inside
        /// DeviceMinValueForComPort to DeviceMaxValueForComPort (0 to 99).
        /// </summary>
        public const BaudRateEnumeration DeviceDefaultValueForBaudRate = BaudRateEnumeration.BaudRate115200;

        public const Int32 DeviceDefaultValueForComPort = 1;

        public const Int32 DeviceDefaultValueForBlockLen = 4000;

        /// <summary>
        /// A string const may be null, so code reading this default, or
        /// DeviceDefaultValueForCoolDiskFileName, gets null rather than an empty string.
        /// </summary>
        public const String DeviceDefaultValueForDeviceIp = null;

        public const DeviceTypeEnumeration DeviceDefaultValueForDeviceType = DeviceTypeEnumeration.TimeAttendance;

        /// <summary>
        /// The timeout defaults to 2000; the retry default of 5 lies inside its 0-to-100 range.
        /// </summary>
        public const Int32 DeviceDefaultValueForTimeOut = 2000;

        public const Boolean DeviceDefaultValueForBeepInTest = true;

        public const Boolean DeviceDefaultValueForClearData = false;

        public const Boolean DeviceDefaultValueForAppendIOs = true;

        public const Boolean DeviceDefaultValueForTextFormat = true;

        public const Boolean DeviceDefaultValueForSaveInStructEnabled = false;

        public const String DeviceDefaultValueForCoolDiskFileName = null;

        public const Int32 DeviceMinValueForRetry = 0;

        public const Int32 DeviceMaxValueForRetry = 100;

        public const Int32 DeviceDefaultValueForRetry = 5;

        public const Int32 DeviceMinValueForTcpPort = 0;

        public const Int32 DeviceMaxValueForTcpPort = 65535;

        /// <summary>
        /// COM port numbers run 0 to 99.
        /// </summary>
        public const Int32 DeviceMinValueForComPort = 0;

        public const Int32 DeviceMaxValueForComPort = 99;

        public const Int32 DeviceFingerPrintTemplateLength = 384;

        public const Int32 DeviceSleepTimeForPwCommunication = 1000;

        public const String IpValidator = @"\b(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\b";
        #endregion DeviceValidator
        #region DeviceDeactiveTimeValidator

        /// <summary>
        /// Deactive start and end times run 1 to 2400, like the other packed time bounds.
        /// </summary>
        public const Int32 DeviceDeactiveTimeMinValueForStartTime = 1;

        public const Int32 DeviceDeactiveTimeMaxValueForStartTime = 2400;

        public const Int32 DeviceDeactiveTimeMinValueForEndTime = 1;

        public const Int32 DeviceDeactiveTimeMaxValueForEndTime = 2400;

        #endregion DeviceDeactiveTimeValidator

        #region DeviceSpecialCardValidator

        public const String DeviceSpecialCardDefaultValueForPassword = "";

        /// <summary>
        /// All four Boolean special-card defaults are false.
        /// </summary>
        public const Boolean DeviceSpecialCardDefaultValueForWithoutFP = false;

        public const Boolean DeviceSpecialCardDefaultValueForUnauthorized = false;

        public const Boolean DeviceSpecialCardDefaultValueForFingerPrint = false;

        public const Boolean DeviceSpecialCardDefaultValueForFace = false;
        #endregion DeviceSpecialCardValidator

        #endregion (Static) Device

        #region (Static) Handwork

        /// <summary>
        /// These month bounds equal GeneralMinValueForMonth and GeneralMaxValueForMonth but are
        /// separate literals.
        /// </summary>
        public const Int32 HandworkMinValueForMonth = 1;

        public const Int32 HandworkMaxValueForMonth = 12;

        /// <summary>
        /// Every handwork minimum is defined from GeneralZero, so they all move together if it
        /// changes.
        /// </summary>
        public const Int32 HandworkMinValueForAdi = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForAdi = 22720;

        public const Int32 HandworkMinValueForKasr_Abs = Constants.GeneralZero;

        /// <summary>
        /// The Kasr handwork bounds stop at 3600, while the other handwork totals stop at 22720.
        /// </summary>
        public const Int32 HandworkMaxValueForKasr_Abs = 3600;

        public const Int32 HandworkMinValueForKasr_Bh = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForKasr_Bh = 3600;

        public const Int32 HandworkMinValueForKasr_Bim = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForKasr_Bim = 3600;

        public const Int32 HandworkMinValueForKasr_Esth = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForKasr_Esth = 3600;

        public const Int32 HandworkMinValueForS_Abs = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForS_Abs = 22720;

        public const Int32 HandworkMinValueForS_Bh = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForS_Bh = 22720;

        public const Int32 HandworkMinValueForS_Esth = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForS_Esth = 22720;

        public const Int32 HandworkMinValueForNowbat = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForNowbat = 22720;

        public const Int32 HandworkMinValueForShabkari = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForShabkari = 22720;

        public const Int32 HandworkMinValueForEzafe1 = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForEzafe1 = 22720;

        public const Int32 HandworkMinValueForHoliday_W = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForHoliday_W = 22720;

        public const Int32 HandworkMinValueForEz_Janbaz = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForEz_Janbaz = 22720;

        public const Int32 HandworkMinValueForSumOfHourly = Constants.GeneralZero;

        public const Int32 HandworkMaxValueForSumOfHourly = 22720;

        #endregion (Static) Handwork

        #region (Static) Import

        public const Int32 WaitPerRequest = 50;

        #endregion (Static) Import

        #region (Static) Payroll

        /// <summary>
        /// Payroll lengths run 0 to 4000.
        /// </summary>
        public const Int32 PayrollMinValueForLength = 0;

        public const Int32 PayrollMaxValueForLength = 4000;

        #endregion (Static) Payroll

        #region (Static) API

        /// <summary>
        /// "Authorization" is the standard HTTP request header name.
        /// </summary>
        public const string ApiAuthorizationHeader = "Authorization";

        public const string ApiEncryptionKey = "API_ENCRYPTION_KEY_PLACEHOLDER";

        public static byte[] ApiEncryptionVi = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// This is the fixed name under which shared parameters are sent or looked up.
        /// </summary>
        public const string ApiSharedParamName = "SharedParameters";

        /// <summary>
        /// Formatting with 7 and "x" gives "Error Code=7, Error Message =x", keeping the space
        /// before the second equals sign.
        /// </summary>
        public const string ErrorFormat = "Error Code={0}, Error Message ={1}";

        #endregion (Static) API

        #region (Static) Point
        /// <summary>
        /// Points run from 0 to 100 inclusive.
        /// </summary>
        public const Int32 MinValueForPoint = 0;

        public const Int32 MaxValueForPoint = 100;
        #endregion (Static) Point

        #region (Static) ShiftTerm
        /// <summary>
        /// Bounds of the shift-term setting ("SST") of DalnoroSettingAndConfigurationManager: the
        /// shift terms of SelfConstants, one to eight; a setting below one takes the first term.
        /// </summary>
        public const Int32 MinShiftTermTolerance = SelfConstants.SelfMinShiftTermValue;

        /// <summary>
        /// Taken from SelfConstants, like the minimum above. A const's value is copied at compile
        /// time, so a change in SelfConstants reaches readers of this constant only once both this
        /// assembly and those readers are rebuilt.
        /// </summary>
        public const Int32 MaxValidShiftTermTolerance = SelfConstants.SelfMaxShiftTermValue;

        /// <summary>
        /// The default equals the minimum, SelfConstants.SelfMinShiftTermValue.
        /// </summary>
        public const Int32 DefaultShiftTermTolerance = SelfConstants.SelfMinShiftTermValue;
        #endregion (Static) ShiftTerm
    }
}
