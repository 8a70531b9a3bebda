/*
 * A data-only shape of one entry for an Emp_No: the date in int and DateTime form, int StartTime
 * and EndTime with added-day values, and user and modification fields.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewOverTime
    {
        public int Id { get; set; }
        public long Emp_No { get; set; }
        public int OverDate { get; set; }
        public System.DateTime OverDateStandard { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public int AddedDay { get; set; }
        public bool Mojaz { get; set; }
        /// <summary>
        /// Nullable, so an entry may carry no EzReasonId.
        /// </summary>
        public int? EzReasonId { get; set; }
        public DateTime IssueDate { get; set; }
        public Guid UserId { get; set; }
        public DateTime LastModifyDate { get; set; }
        public string Description { get; set; }
        public int EndAddedDay { get; set; }
    }
}
