/*
 * Plain data holder with a parameterless constructor and settable properties. Most are nullable,
 * so they can stay unset.
 */
using System;

namespace Dalnoro.Web.Models
{
    public class ParallelApproveViewModel
    {

        public ParallelApproveViewModel()
        { }

        /// <summary>
        /// Id, Sec_No, Emp_No, StartDate, MinDuration and IsUseSection default to null, while
        /// Card_No defaults to 0 and IsDay to false.
        /// </summary>
        public int? Id { get; set; }
        public short Card_No { get; set; }
        public string Title { get; set; }
        public bool IsDay { get; set; }
        public int? Sec_No { get; set; }
        public int? Emp_No { get; set; }
        public string FullName { get; set; }
        public DateTime? StartDate { get; set; }
        public int? MinDuration { get; set; }
        public bool? IsUseSection { get; set; }

    }
}
