using System;
using WorkFlows.Model;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    /// <summary>
    /// One employee's work record for a single day, with card counts and that day's attendance
    /// entries.
    /// </summary>
    public class DtoMobileEmployeeWork : BaseCls
    {
        public DtoMobileEmployeeWork()
        { }




        /// <summary>
        /// شماره پرسنل می باشد
        /// </summary>
        public int Emp_No { get; set; }

        /// <summary>
        /// تاریخ می باشد
        /// </summary>
        public int Date { get; set; }
        /// <summary>
        /// نمره کارت روزانه می باشد
        /// </summary>
        public Nullable<short> DailyCardNo { get; set; }
        /// <summary>
        /// نمره کارت درخواستها روزانه می باشد
        /// </summary>
        public Nullable<short> DailyRequestCardNo { get; set; }
        /// <summary>
        /// اطلاعات فایل حضور غیاب می باشد
        /// </summary>
        public List<DtoMobileDataFile> DataFiles { get; set; }
    }
}
