/*
 * Holds one record keyed by Id and Emp_No and inherits DtoBase. The date appears twice, as an int
 * in OverDate and as a DateTime in OverDateStandard, and nothing here keeps the two consistent.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoOverTime:DtoBase
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int OverDate { get; set; }
        public System.DateTime OverDateStandard { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public int AddedDay { get; set; }
        public bool Mojaz { get; set; }
        public int? EzReasonId { get; set; }
        public DateTime IssueDate { get; set; }
        public Guid UserId { get; set; }
        public DateTime LastModifyDate { get; set; }
        public string Description { get; set; }
    }
}
