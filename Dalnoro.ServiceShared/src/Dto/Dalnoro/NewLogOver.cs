/*
 * A data-only record of a change: the user, application, ChangeType and ChangeDate, plus the
 * OverId, Emp_No, time values and dates of the entry concerned.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewLogOver
    {
        public long Id { get; set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public string Username { get; set; }
        public short ChangeType { get; set; }
        public System.DateTime ChangeDate { get; set; }
        public int OverId { get; set; }
        public long Emp_No { get; set; }
        /// <summary>
        /// These time values are nullable, unlike the other ints, so any of them may be left unset
        /// on its own.
        /// </summary>
        public int? OverTime { get; set; }
        public int? PrevTime { get; set; }
        public int? BainTime { get; set; }
        public int? AfterTime { get; set; }
        /// <summary>
        /// This is an int here, whereas NewOverTime holds IssueDate as a DateTime.
        /// </summary>
        public int IssueDate { get; set; }
        public string AdditionalInformation { get; set; }
        public int OverDate { get; set; }
        public System.DateTime OverDateStandard { get; set; }
        public int OutOfWork { get; set; }
    }
}
