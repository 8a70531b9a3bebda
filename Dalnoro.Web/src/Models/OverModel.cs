/*
 * Serializable model of one over entry for one employee. Each date and time is held as an int with
 * a formatted string beside it, and the string's validation attribute names that int as its
 * source.
 */
using System;
using System.Web;
using Support;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class OverModel
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }

        [ColumnName("Date")]
        [PersianDateValidation(SourcePropertyName = nameof(OverDate))]
        public string OverDateFormatted { get; set; }
        public int OverDate { get; set; }

        [ColumnName("Period")]
        [TimeValidation(SourcePropertyName = nameof(OverTime))]
        public string OverTimeFormatted { get; set; }
        public int OverTime { get; set; }

        [ColumnName("BeforeTime")]
        [TimeValidation(SourcePropertyName = nameof(PrevTime))]
        public string PrevTimeFormatted { get; set; }
        public int PrevTime { get; set; }

        /// <summary>
        /// BainTimeFormatted has no ColumnName attribute, unlike its PrevTime and AfterTime
        /// neighbours.
        /// </summary>
        [TimeValidation(SourcePropertyName = nameof(BainTime))]
        public string BainTimeFormatted { get; set; }
        public int BainTime { get; set; }

        [ColumnName("AfterTime")]
        [TimeValidation(SourcePropertyName = nameof(AfterTime))]
        public string AfterTimeFormatted { get; set; }
        public int AfterTime { get; set; }

        [ColumnName("IssueDate")]
        [PersianDateValidation(SourcePropertyName = nameof(IssueDate))]
        public string IssueDateFormatted { get; set; }
        public int IssueDate { get; set; }
        /// <summary>
        /// UserId is a Guid here, unlike the int UserId of the log models, and LastModifyDate has
        /// its own Persian-date string.
        /// </summary>
        public Guid UserId { get; set; }

        [PersianDateValidation(SourcePropertyName = nameof(LastModifyDate))]
        public string LastModifyDateFormatted { get; set; }
        public DateTime LastModifyDate { get; set; }

        public EmployeeModel ViewEmployee { get; set; }
    }
}
