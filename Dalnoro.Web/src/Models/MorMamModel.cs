/*
 * Serializable model of one MorMam request for display and editing. Dates and the requested
 * duration come in pairs: a formatted string, validated against an int source property named in
 * its attribute. EquivalentStandardRequestedTimeFormatted builds a localized summary from
 * StandardRequested and StandardRequestedInDays. Card and ViewEmployee hold related models.
 */
using System;
using System.Web;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Properties;
using Support;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class MorMamModel
    {
        public long RefNumber { get; set; }
        public string SerialNumber { get; set; }
        public string Title { get; set; }
        [RequiredValidation("")]
        [ColumnName("Pers_No")]
        public int Emp_No { get; set; }

        [ColumnName("From")]
        [PersianDateValidation(SourcePropertyName = nameof(S_Date))]
        public string StartDateFormatted { get; set; }
        /// <summary>
        /// StartDateFormattedFirstState and EndDateFormattedFirstState return the current formatted
        /// value on each read and store nothing of their own.
        /// </summary>
        public string StartDateFormattedFirstState { get { return this.StartDateFormatted; } }
        public int S_Date { get; set; }

        [ColumnName("To1")]
        [PersianDateValidation(SourcePropertyName = nameof(E_Date))]
        public string EndDateFormatted { get; set; }
        public string EndDateFormattedFirstState { get { return this.EndDateFormatted; } }
        /// <summary>
        /// E_Date is nullable while S_Date is not, so an entry can have a start with no end.
        /// </summary>
        public int? E_Date { get; set; }

        [ColumnName("IssueDate")]
        [PersianDateValidation(SourcePropertyName = nameof(Issue_Date))]
        public string IssueDateFormatted { get; set; }
        public int Issue_Date { get; set; }

        [ColumnName(nameof(Type))]
        public int Type { get; set; }

        [ColumnName(nameof(Babat))]
        public string Babat { get; set; }

        public Int16? Inc_Type { get; set; }

        [ColumnName("ToDuration")]
        [TimeSpanValidation(SourcePropertyName = nameof(Requested), NegativeAbility = true, DigitNumber = 4)]
        public string RequestedTimeFormatted { get; set; }
        public int Requested { get; set; }
        public int StandardRequested { get; set; }

        public string EquivalentStandardRequestedTimeFormatted
        {
            get
            {
                // The sign is dropped first, so -90 and 90 give the same text; Type 24 returns an
                // empty string before any formatting.
                int absStandardRequested = Math.Abs(this.StandardRequested);

                if (this.Type == 24)
                    return "";
                else if (absStandardRequested == 1440)
                {
                    return ExtensionMethods.ToCurrentCultureNumber($"{StandardRequestedInDays} {Resources.Day} {Resources.Equivalent} {Resources.Zero}");
                }
                else
                {
                    // Other values go from minutes to a duration to a string, then leading zeroes
                    // are stripped; the days count is prefixed and the digits are turned into
                    // current-culture numerals.
                    string converted = StringMethods.RemoveRedundantLeftZeroes(DalnoroDateAndTimeMethods.ConvertTimeDurationToString(DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(absStandardRequested)));

                    return ExtensionMethods.ToCurrentCultureNumber($"{StandardRequestedInDays} {Resources.Day} {Resources.Equivalent} {converted}");
                }
            }
        }

        [ColumnName("ToDuration")]
        public int StandardRequestedInDays { get; set; }
        public Guid UserId { get; set; }
        [PersianDateValidation(SourcePropertyName = nameof(LastModifyDate))]
        public string LastModifyDateFormatted { get; set; }
        public DateTime LastModifyDate { get; set; }
        public CardModel Card { get; set; }

        public EmployeeModel ViewEmployee { get; set; }
    }
}
