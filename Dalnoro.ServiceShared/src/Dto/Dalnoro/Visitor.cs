/*
 * Holds one visit record with an issue date and a visit card number, both non-nullable, as is Id.
 * Every other field is nullable, so each may be absent. TermNo, NofFish and MealCode each appear
 * twice, with the second copy suffixed 2.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class Visitor
    {
        public int Id { get; set; }
        public DateTime IssueDate { get; set; }
        public long Visit_Card_No { get; set; }
        /// <summary>
        /// Nullable, unlike Visit_Card_No, so a record can exist without an employee.
        /// </summary>
        public long? Emp_No { get; set; }
        public int? Sec_No { get; set; }
        public long? Mehman_Card_No { get; set; }
        public DateTime? VisitDate { get; set; }
        public string Title { get; set; }
        public int? Attendant { get; set; }
        public int? VisitDuration { get; set; }
        public bool? ShowToManager { get; set; }
        public int? MealCode { get; set; }
        public int? RestCode { get; set; }
        public int? TermNo { get; set; }
        public int? NofFish { get; set; }
        public int? TermNo2 { get; set; }
        public int? NofFish2 { get; set; }
        public int? MealCode2 { get; set; }
        public int? Delivered { get; set; }
        public string Comment { get; set; }
    }
}
