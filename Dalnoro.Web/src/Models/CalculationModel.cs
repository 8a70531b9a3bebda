/*
 * Two serializable models carry integer date, time and duration values. Many of these integers
 * have a string companion whose validation attribute points back to the integer through
 * SourcePropertyName. CalculationOneEmployeeKarkardModel also holds arrays of per-day, per-item
 * and grouped-item models, plus an errors-and-flags DTO. Neither class converts or checks anything
 * itself; both only hold values that other code sets.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Flat record of an integer Date, Time and Duration, each shadowed by a string form, plus
    /// status and device fields.
    /// </summary>
    [Serializable]
    public class CalculationDataFileModel
    {
        /// <summary>
        /// SourcePropertyName is a plain string, not nameof. Renaming Date would leave this
        /// argument naming a property that no longer exists, and the same holds for every pair
        /// below.
        /// </summary>
        [PersianDateValidation(SourcePropertyName = "Date")]
        public string DateFormatted { get; set; }
        public int Date { get; set; }

        /// <summary>
        /// Time and Duration use TimeValidation with the same two flags, while the one-employee
        /// model below uses TimeSpanValidation.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Time", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string TimeFormatted { get; set; }
        public int Time { get; set; }

        [TimeValidation(SourcePropertyName = "Duration", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string DurationTimeFormatted { get; set; }
        public int Duration { get; set; }
        public bool PrevDay { get; set; }
        public short Status { get; set; }
        /// <summary>
        /// No attribute ties StatusTitle to Status, so nothing here keeps the two in step.
        /// </summary>
        public string StatusTitle { get; set; }
        public int TimeP { get; set; }
        /// <summary>
        /// Nullable, so a missing device number stays distinct from device 0.
        /// </summary>
        public int? DeviceNumber { get; set; }
    }


    /// <summary>
    /// Aggregate for one employee: nested arrays, an errors-and-flags DTO and a set of int totals,
    /// each total paired with a formatted string.
    /// </summary>
    [Serializable]
    public class CalculationOneEmployeeKarkardModel
    {
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }
        /// <summary>
        /// These arrays have no initializer, so they stay null until assigned rather than empty.
        /// </summary>
        public CalculationOneEmployeeKarkardDayInfoModel[] DayInfo { get; set; }
        public CalculationOneEmployeeKarkardItemModel[] KarkardworkItems { get; set; }
        public GroupedCalculationOneEmployeeKarkardItemModel[] GroupedKarkardworkItems { get; set; }
        public short Ez_Type { get; set; }


        /// <summary>
        /// Every formatted total in this class uses TimeSpanValidation with DigitNumber = 4 and the
        /// same two flags. New pairs should follow the same pattern.
        /// </summary>
        [Support.TimeSpanValidation(SourcePropertyName = "Mazad_Time", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string MazadTimeFormatted { get; set; }
        public int Mazad_Time { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Mazad_TimeR", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string MazadTimeRFormatted { get; set; }
        public int Mazad_TimeR { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Mazad_TimeRz", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string MazadTimeRzFormatted { get; set; }
        public int Mazad_TimeRz { get; set; }

        /// <summary>
        /// Plain counts and ready-made strings with no validation attribute; nothing here derives
        /// them from the other values.
        /// </summary>
        public int CalenNormalDaysCount { get; set; }
        public int CalenRamezanDaysCount { get; set; }
        public string ReportCalculationTypeString { get; set; }
        public string RemainKardexString { get; set; }


        [Support.TimeSpanValidation(SourcePropertyName = "EzafeJobran", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string EzafeJobranTimeFormatted { get; set; }
        public int EzafeJobran { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Abs_2_Mor", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string Abs2MorTimeFormatted { get; set; }
        public int Abs_2_Mor { get; set; }


        [Support.TimeSpanValidation(SourcePropertyName = "Abs2Null", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string Abs2NullTimeFormatted { get; set; }
        public int Abs2Null { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Mor2Bh", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string Mor2BhTimeFormatted { get; set; }
        public int Mor2Bh { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Karkard", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string KarkardTimeFormatted { get; set; }
        public int Karkard { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Movazaf", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string MovazafTimeFormatted { get; set; }
        public int Movazaf { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Hozoor", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string HozoorTimeFormatted { get; set; }
        public int Hozoor { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Sabet", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string SabetTimeFormatted { get; set; }
        public int Sabet { get; set; }

        [Support.TimeSpanValidation(SourcePropertyName = "Ezafe_T", RemoveLeftZeroes = true,
            ConvertToCurrentCulture = true, DigitNumber = 4)]
        public string EzafeTimeFormatted { get; set; }
        public int Ezafe_T { get; set; }
        /// <summary>
        /// Unlike the time totals above it, EstehDayTime has no formatted companion.
        /// </summary>
        public int EstehDayTime { get; set; }
    }
}
