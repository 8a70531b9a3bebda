namespace Dalnoro.SharedConcepts.DtoMobile
{
    /// <summary>
    /// Paged search over employees by code, name or department; PageNumber and ItemPerPage together
    /// select which slice of matches is returned.
    /// </summary>
    public class DtoMobileEmployeeFilter
    {


        /// <summary>
        /// کد پرسنلی می باشد
        /// </summary>
        public int EmpNo { get; set; }

        /// <summary>
        /// نام و نام خانوادگی می باشد
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// عتوان بخش می باشد
        /// </summary>
        public string SectionTitle { get; set; }

        
        /// <summary>
        /// شماره صفحه نمایش می باشد
        /// </summary>
        public int PageNumber { get; set; }


        /// <summary>
        /// تعداد صفحه می باشد
        /// </summary>
        public int ItemPerPage { get; set; }

        /// <summary>
        /// شماره تولید کننده می باشد
        /// </summary>
        public int ProducerNo { get; set; }
    }
}
