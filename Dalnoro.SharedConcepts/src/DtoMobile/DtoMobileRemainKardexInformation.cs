/*
 * Holds remaining-kardex figures for one Emp_No and BranchCode as a plain data record with no
 * logic. The balance appears as a raw value, a day count, an hours-and-minutes array and formatted
 * strings, next to an embedded employee summary and optional yearly leave sums and counts.
 */
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileRemainKardexInformation
    {
        public int Emp_No { get; set; }
        public int BranchCode { get; set; }
        public int RemainCardexValue { get; set; }
        public bool IsMoreDay { get; set; }
        public int M_M_Date { get; set; }
        public int EstehDayTime { get; set; }
        public int RemainCardexInDays { get; set; }
        public string RemainCardexInDaysString { get; set; }
        /// <summary>
        /// Nothing here fixes the array's length or its element order.
        /// </summary>
        public int[] RemainCardexInHoursMinutes { get; set; }
        public bool IsKardexNegative { get; set; }
        public string RemainCardexValueFormatted { get; set; }
        public string RemainCardexTimeValueFormatted { get; set; }
        public DtoEmployeeSummaryInformation EmployeeSummaryInformation { get; set; }
        /// <summary>
        /// These are nullable, so a missing total stays separate from a real zero.
        /// </summary>
        public int? SumTimeLeaveInYear { get; set; }
        public int? CountTimeLeaveInYear { get; set; }
        public int? SumOtherLeaveInYear { get; set; }
        public int? CountOtherLeaveInYear { get; set; }

    }

}
