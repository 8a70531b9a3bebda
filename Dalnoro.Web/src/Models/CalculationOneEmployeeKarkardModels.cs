/*
 * Models one employee's calculated results for display: a row per day with times and state, a row
 * per card item, and a grouping of item rows by CardType. Each time figure is an int paired with a
 * string, and the SourcePropertyName on the string's validation attribute links the two.
 * StateTitle and CalendarDayStatusTitle turn enum values into resource text on every read, so they
 * always follow State and CalendarDayStatusEnum without being stored.
 */
using Support;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Properties;
using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Serializable lets the runtime serialize instances, but that only works if every field type
    /// here is serializable as well, CalculationDataFileModel included.
    /// </summary>
    [Serializable]
    public class CalculationOneEmployeeKarkardDayInfoModel
    {
        /// <summary>
        /// Does nothing, so strings and DataFiles start null and numbers start at zero.
        /// </summary>
        public CalculationOneEmployeeKarkardDayInfoModel()
        {
        }

        /// <summary>
        /// String form of Date; SourcePropertyName ties the attribute to the int Date property.
        /// </summary>
        [PersianDateValidation(SourcePropertyName = "Date")]
        public string DateFormatted { get; set; }

        public int Date { set; get; }

        public bool IsRamadan { set; get; }

        public CalculationDayState State { get; set; }

        /// <summary>
        /// Read-only label computed from State on every get. Each listed state maps to one resource
        /// string. Normal and any unlisted value both yield an empty string, so a blank title means
        /// no special state. IsAbsentDueToNoTrafficInWorkDay maps to the generic Resources.Absence
        /// rather than to a resource with its own name.
        /// </summary>
        public string StateTitle
        {
            get
            {
                switch (State)
                {
                    case CalculationDayState.Normal:
                        {
                            return "";
                        }
                    case CalculationDayState.IsAbsentDueToNoTrafficInWorkDay:
                        {
                            return Resources.Absence;
                        }
                    case CalculationDayState.IsAbsentDueToOneCardInWorkDay:
                        {
                            return Resources.IsAbsentDueToOneCardInWorkDay;
                        }
                    case CalculationDayState.IsAbsentDueToExtraAbsentInWorkDay:
                        {
                            return Resources.IsAbsentDueToExtraAbsentInWorkDay;
                        }
                    case CalculationDayState.IsAbsentDueToExtraMorInWorkDay:
                        {
                            return Resources.IsAbsentDueToExtraMorInWorkDay;
                        }
                    case CalculationDayState.IsAbsentDueToAfterGhHoliday:
                        {
                            return Resources.IsAbsentDueToAfterGhHoliday;
                        }
                    case CalculationDayState.IsAbsentDueToBainGhHoliday:
                        {
                            return Resources.IsAbsentDueToBainGhHoliday;
                        }
                    case CalculationDayState.Incomplete:
                        {
                            return Resources.IncompleteMovement;
                        }
                    case CalculationDayState.NotEmployee:
                        {
                            return Resources.NotEmployee;
                        }
                    default:
                        {
                            return "";
                        }
                }
            }
        }

        /// <summary>
        /// Display form of Hozoor; ConvertToCurrentCulture and RemoveLeftZeroes are set the same
        /// way on every time pair in this class.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Hozoor", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string HozoorTimeFormatted { get; set; }

        public int Hozoor { get; set; }

        [TimeValidation(SourcePropertyName = "Kasr", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string KasrTimeFormatted { get; set; }

        public int Kasr { set; get; }

        [TimeValidation(SourcePropertyName = "Delay", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string DelayTimeFormatted { get; set; }

        public int Delay { set; get; }

        [TimeValidation(SourcePropertyName = "Ezafe1", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string Ezafe1TimeFormatted { get; set; }

        public int Ezafe1 { set; get; }

        [TimeValidation(SourcePropertyName = "Ezafe2", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string Ezafe2TimeFormatted { get; set; }

        public int Ezafe2 { set; get; }

        [TimeValidation(SourcePropertyName = "HolidayWork", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string HolidayWorkTimeFormatted { get; set; }

        public int HolidayWork { get; set; }

        [TimeValidation(SourcePropertyName = "NightWork", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string NightWorkTimeFormatted { get; set; }

        public int NightWork { get; set; }

        /// <summary>
        /// Nullable, so null marks a day without a code, which is different from a code of zero.
        /// </summary>
        public int? MorMamCode { set; get; }

        public string MorMamTitle { set; get; }

        [TimeValidation(SourcePropertyName = "SumOfMors", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string SumOfMorsTimeFormatted { get; set; }

        public int SumOfMors { get; set; }

        [TimeValidation(SourcePropertyName = "SumOfBhMors", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string SumOfBhMorsTimeFormatted { get; set; }

        public int SumOfBhMors { get; set; }

        [TimeValidation(SourcePropertyName = "SumOfMams", ConvertToCurrentCulture = true, RemoveLeftZeroes = true)]
        public string SumOfMamsTimeFormatted { get; set; }

        public int SumOfMams { get; set; }

        public short Shift_No { set; get; }

        public string ShiftNumber { set; get; }

        public string ShiftTitle { set; get; }

        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }

        /// <summary>
        /// Unlike CalendarDayStatusEnum, this one is nullable and may be left unset.
        /// </summary>
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

        /// <summary>
        /// Only Rasmi, Tatil and Khas produce a title; every other calendar status yields an empty
        /// string. Like StateTitle, it is recomputed on each read.
        /// </summary>
        public string CalendarDayStatusTitle
        {
            get
            {
                var result = "";

                switch (CalendarDayStatusEnum)
                {
                    case DayStatusCalenEnumeration.Rasmi:
                        {
                            result = Resources.OfficialHoliday;
                            break;
                        }

                    case DayStatusCalenEnumeration.Tatil:
                        {
                            result = Resources.DayOff;
                            break;
                        }
                    case DayStatusCalenEnumeration.Khas:
                        {
                            result = Resources.SpecialHoliday;
                            break;
                        }
                    default:
                        {
                            result = "";
                            break;
                        }
                }

                return result;

            }
        }

        /// <summary>
        /// Numeric form of CalendarDayStatusEnum, produced by an explicit cast to short; it is
        /// read-only and always in step with the enum.
        /// </summary>
        public short CalendarDayStatus
        {
            get
            {
                return (short)CalendarDayStatusEnum;
            }
        }

        /// <summary>
        /// Stays null until assigned, because the constructor leaves it at its default.
        /// </summary>
        public CalculationDataFileModel[] DataFiles { get; set; }
    }

    /// <summary>
    /// One card line of the result, serializable under the same rule as the day model.
    /// </summary>
    [Serializable]
    public class CalculationOneEmployeeKarkardItemModel
    {
        public CalculationOneEmployeeKarkardItemModel()
        {
        }

        public short Card_No { get; set; }

        public short CardType { set; get; }

        public int ReportOrder { get; set; }

        public string CardTitle { get; set; }

        public short CardViewType { set; get; }


        /// <summary>
        /// Paired with Value1 through SourcePropertyName. Unlike the day model's attributes, it
        /// sets NegativeAbility and DigitNumber 4, and Value2's attribute sets them the same way.
        /// </summary>
        [TimeSpanValidation(ConvertToCurrentCulture = true, RemoveLeftZeroes = true, NegativeAbility = true, SourcePropertyName = "Value1", DigitNumber = 4)]
        public string Value1TimeFormatted { get; set; }

        public int Value1 { get; set; }

        [TimeSpanValidation(ConvertToCurrentCulture = true, RemoveLeftZeroes = true, NegativeAbility = true, SourcePropertyName = "Value2", DigitNumber = 4)]
        public string Value2TimeFormatted { get; set; }

        public int Value2 { get; set; }

        /// <summary>
        /// Value3 and FinalValue are plain strings with no paired int and no validation attribute.
        /// </summary>
        public string Value3 { get; set; }

        public string FinalValue { get; set; }
    }

    /// <summary>
    /// Groups item rows under one CardType with its title; the class itself does not check that
    /// each item's CardType matches.
    /// </summary>
    [Serializable]
    public class GroupedCalculationOneEmployeeKarkardItemModel
    {
        public GroupedCalculationOneEmployeeKarkardItemModel()
        {
        }

        public short CardType { set; get; }

        public string CardTypeTitle { set; get; }

        /// <summary>
        /// Null by default, because the constructor assigns nothing.
        /// </summary>
        public CalculationOneEmployeeKarkardItemModel[] Items { get; set; }
    }
}
