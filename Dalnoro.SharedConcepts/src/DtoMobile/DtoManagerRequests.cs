using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoManagerRequests
    {
        public int RequestCount { get; set; }                   /* تعداد کل درخواست */
        public int DailyRequestCount { get; set; }              /* تعداد درخواست موجود در تاریخ فعلی */
        public int HourlyRequestCount { get; set; }             /* تعداد درخواست موجود در ساعت فعلی */
        /// <summary>
        /// Non-nullable, so an unset start date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Stays null until a list is assigned, so check before iterating.
        /// </summary>
        public List<DtoMobileRequestResponse> Requests { get; set; }
    }

    public class RequestExistCountRow
    {
        public int NullCount { get; set; }
        public int TrueCount { get; set; }
        public int FalseCount { get; set; }
        public int NullTrueCount { get; set; }
    }
}
