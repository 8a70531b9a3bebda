/*
 * Plain data holder that ties a branch code and a date to a calendar day status.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Models
{
    public class CalendarStandardFormatModel
    {
        public int BranchCode { get; set; }

        public DateTime Date { get; set; }

        public DayStatusCalenEnumeration DayStatus { get; set; }
    }
}
