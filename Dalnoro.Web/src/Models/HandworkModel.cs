/*
 * Holds one employee's monthly record as a flat set of integer and string properties. The record
 * is keyed by Emp_No, Year and Month and stamped with a user, an application id and a modification
 * date. Many integers have a string twin whose validation attribute names that integer through
 * SourcePropertyName, so each pair is meant to be kept together. The numbered R_Mam, Timer and
 * Counter slots each add a title string and an active flag, giving six, nine and nine such slots.
 * Attributes from Support attach column names and required, integer and time checks, while the TR_
 * fields carry none.
 */
using System;
using Support;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Serializable requires every field to be serializable too; all members here are primitives,
    /// strings, Guid or DateTime, and any added property must keep that true.
    /// </summary>
    [Serializable]
    public class HandworkModel
    {
        /// <summary>
        /// Id carries no attributes, so this class gives it no column name and no required or
        /// integer check.
        /// </summary>
        public int Id { get; set; }

        [ColumnName("Emp_No")]
        [RequiredValidation("")]
        public int Emp_No { get; set; }

        [ColumnName("Year")]
        [RequiredValidation("")]
        public int Year { get; set; }

        [RequiredValidation("")]
        [ColumnName("Month")]
        public int Month { get; set; }
        /// <summary>
        /// UserId, ApplicationId and LastModifyDate likewise have no attributes, so no
        /// attribute-based check applies to them.
        /// </summary>
        public Guid UserId { get; set; }
        public short ApplicationId { get; set; }
        public DateTime LastModifyDate { get; set; }

        /// <summary>
        /// Nakhles has no attributes and no string twin, unlike most integers around it.
        /// </summary>
        public int Nakhles { get; set; }

        /// <summary>
        /// The column name sits on the string property rather than on Adi, so the text form is the
        /// one labelled. SourcePropertyName is a plain string, and the compiler will not flag it if
        /// Adi is renamed.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Adi", DigitNumber = 3)]
        [ColumnName("Movazafi")]
        public string AdiTimeFormatted { get; set; }

        public int Adi { get; set; }

        /// <summary>
        /// Abs_Days, R_Bim, R_Bh and R_Esth are plain integers with no string twin; each is
        /// required, marked ClientInteger and given a column name.
        /// </summary>
        [ClientInteger]
        [RequiredValidation("")]
        [ColumnName("Absence")]
        public int Abs_Days { get; set; }

        [ColumnName("Illness")]
        [RequiredValidation("")]
        [ClientInteger]
        public int R_Bim { get; set; }

        [RequiredValidation("")]
        [ColumnName("WithoutWage1")]
        [ClientInteger]
        public int R_Bh { get; set; }

        [ClientInteger]
        [ColumnName("WithoutWage1")]
        [RequiredValidation("")]
        public int R_Esth { get; set; }

        /// <summary>
        /// R_Mam1 to R_Mam6 follow one pattern: the value, then RMamNTitle and IsRMamNActive, so
        /// changing a slot means changing all three members together.
        /// </summary>
        [RequiredValidation("")]
        [ClientInteger]
        public int R_Mam1 { get; set; }

        public string RMam1Title { get; set; }
        public bool IsRMam1Active { get; set; }

        [ClientInteger]
        [RequiredValidation("")]
        public int R_Mam2 { get; set; }

        public string RMam2Title { get; set; }
        public bool IsRMam2Active { get; set; }

        [ClientInteger]
        [RequiredValidation("")]
        public int R_Mam3 { get; set; }

        public string RMam3Title { get; set; }
        public bool IsRMam3Active { get; set; }

        [ClientInteger]
        [RequiredValidation("")]
        public int R_Mam4 { get; set; }

        public string RMam4Title { get; set; }
        public bool IsRMam4Active { get; set; }

        [ClientInteger]
        [RequiredValidation("")]
        public int R_Mam5 { get; set; }

        public string RMam5Title { get; set; }
        public bool IsRMam5Active { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int R_Mam6 { get; set; }

        public string RMam6Title { get; set; }
        public bool IsRMam6Active { get; set; }

        /// <summary>
        /// The four Kasr_ values use TimeValidation without DigitNumber, while the S_ values,
        /// Nowbat, Shabkari, Ezafe1, Holiday_W, Ez_Janbaz and the timers use TimeSpanValidation
        /// with DigitNumber = 3, so the two groups are checked by different attributes.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Kasr_Abs")]
        public string KasrAbsTimeFormatted { get; set; }
        public int Kasr_Abs { get; set; }

        [TimeValidation(SourcePropertyName = "Kasr_Bh")]
        public string KasrBhTimeFormatted { get; set; }
        public int Kasr_Bh { get; set; }

        [TimeValidation(SourcePropertyName = "Kasr_Bim")]
        public string KasrBimTimeFormatted { get; set; }
        public int Kasr_Bim { get; set; }

        [TimeValidation(SourcePropertyName = "Kasr_Esth")]
        public string KasrEsthTimeFormatted { get; set; }
        public int Kasr_Esth { get; set; }

        /// <summary>
        /// Each S_ string names the integer declared right after it, and that integer's name must
        /// match the SourcePropertyName text exactly.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "S_Abs", DigitNumber = 3)]
        public string SAbsTimeFormatted { get; set; }
        public int S_Abs { get; set; }

        [TimeSpanValidation(SourcePropertyName = "S_Bh", DigitNumber = 3)]
        public string SBhTimeFormatted { get; set; }
        public int S_Bh { get; set; }

        [TimeSpanValidation(SourcePropertyName = "S_Esth", DigitNumber = 3)]
        public string SEsthTimeFormatted { get; set; }
        public int S_Esth { get; set; }

        /// <summary>
        /// Peldavia_Prsnt is the only double in the class and, unlike the time values, has no
        /// string twin.
        /// </summary>
        [ColumnName("NowbatWorkPercent")]
        [RequiredValidation("")]
        public double Peldavia_Prsnt { get; set; }

        /// <summary>
        /// Label is Peldavia_Prsnt, the name of the percentage property, while the percentage itself
        /// uses NowbatWorkPercent.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Nowbat", DigitNumber = 3)]
        [ColumnName("Peldavia_Prsnt")]
        public string NowbatTimeFormatted { get; set; }

        /// <summary>
        /// Nowbat is the integer named by SourcePropertyName above, so its name must match that
        /// string exactly.
        /// </summary>
        public int Nowbat { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Shabkari", DigitNumber = 3)]
        public string ShabkariTimeFormatted { get; set; }
        public int Shabkari { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Ezafe1", DigitNumber = 3)]
        public string Ezafe1TimeFormatted { get; set; }
        public int Ezafe1 { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Holiday_W", DigitNumber = 3)]
        public string HolidayWTimeFormatted { get; set; }
        public int Holiday_W { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Ez_Janbaz", DigitNumber = 3)]
        public string EzJanbazTimeFormatted { get; set; }
        public int Ez_Janbaz { get; set; }

        /// <summary>
        /// Breakfast, Lunch, Dinner and Service are required integers with no string twin and no
        /// column name.
        /// </summary>
        [RequiredValidation("")]
        [ClientInteger]
        public int Breakfast { get; set; }

        [ClientInteger]
        [RequiredValidation("")]
        public int Lunch { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Dinner { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Service { get; set; }

        /// <summary>
        /// Timer1 to Timer9 share one shape: a string validated against the TimerN integer named in
        /// SourcePropertyName, the integer itself, a title and an active flag.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Timer1", DigitNumber = 3)]
        public string Timer1Formatted { get; set; }
        public int Timer1 { get; set; }
        /// <summary>
        /// Timer titles and active flags carry no attributes, so no attribute-based check applies
        /// to them.
        /// </summary>
        public string Timer1Title { get; set; }
        public bool IsTimer1Active { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Timer2", DigitNumber = 3)]
        public string Timer2Formatted { get; set; }
        public int Timer2 { get; set; }
        public string Timer2Title { get; set; }
        public bool IsTimer2Active { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Timer3", DigitNumber = 3)]
        public string Timer3Formatted { get; set; }
        public int Timer3 { get; set; }
        public string Timer3Title { get; set; }
        public bool IsTimer3Active { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Timer4", DigitNumber = 3)]
        public string Timer4Formatted { get; set; }
        public int Timer4 { get; set; }
        public string Timer4Title { get; set; }
        public bool IsTimer4Active { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Timer5", DigitNumber = 3)]
        public string Timer5Formatted { get; set; }
        public int Timer5 { get; set; }
        public string Timer5Title { get; set; }
        public bool IsTimer5Active { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Timer6", DigitNumber = 3)]
        public string Timer6Formatted { get; set; }
        public int Timer6 { get; set; }
        public string Timer6Title { get; set; }
        public bool IsTimer6Active { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Timer7", DigitNumber = 3)]
        public string Timer7Formatted { get; set; }
        public int Timer7 { get; set; }
        public string Timer7Title { get; set; }
        public bool IsTimer7Active { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Timer8", DigitNumber = 3)]
        public string Timer8Formatted { get; set; }
        public int Timer8 { get; set; }
        public string Timer8Title { get; set; }
        public bool IsTimer8Active { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Timer9", DigitNumber = 3)]
        public string Timer9Formatted { get; set; }
        public int Timer9 { get; set; }
        public string Timer9Title { get; set; }
        public bool IsTimer9Active { get; set; }

        /// <summary>
        /// Counter1 to Counter9 follow the timers' layout without a string twin: a required
        /// ClientInteger value followed by its title and active flag.
        /// </summary>
        [ClientInteger]
        [RequiredValidation("")]
        public int Counter1 { get; set; }
        public string Counter1Title { get; set; }
        public bool IsCounter1Active { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Counter2 { get; set; }
        public string Counter2Title { get; set; }
        public bool IsCounter2Active { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Counter3 { get; set; }
        public string Counter3Title { get; set; }
        public bool IsCounter3Active { get; set; }

        [ClientInteger]
        [RequiredValidation("")]
        public int Counter4 { get; set; }
        public string Counter4Title { get; set; }
        public bool IsCounter4Active { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Counter5 { get; set; }
        public string Counter5Title { get; set; }
        public bool IsCounter5Active { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Counter6 { get; set; }
        public string Counter6Title { get; set; }
        public bool IsCounter6Active { get; set; }

        [ClientInteger]
        [RequiredValidation("")]
        public int Counter7 { get; set; }
        public string Counter7Title { get; set; }
        public bool IsCounter7Active { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Counter8 { get; set; }
        public string Counter8Title { get; set; }
        public bool IsCounter8Active { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Counter9 { get; set; }
        public string Counter9Title { get; set; }
        public bool IsCounter9Active { get; set; }

        /// <summary>
        /// The TR_ integers have no attributes or string twins. Nine of them line up by suffix with
        /// R_Bim, R_Bh, R_Esth and R_Mam1 to R_Mam6, while TR_Mor has no R_Mor counterpart in this
        /// class.
        /// </summary>
        public int TR_Bim { get; set; }
        public int TR_Bh { get; set; }
        public int TR_Esth { get; set; }
        public int TR_Mor { get; set; }
        public int TR_Mam1 { get; set; }
        public int TR_Mam2 { get; set; }
        public int TR_Mam3 { get; set; }
        public int TR_Mam4 { get; set; }
        public int TR_Mam5 { get; set; }
        public int TR_Mam6 { get; set; }
    }
}
