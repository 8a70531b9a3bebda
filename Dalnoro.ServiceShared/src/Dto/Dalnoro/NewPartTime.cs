#region


#endregion

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One employee's monthly part-time totals, keyed by Id, personnel number, year and month.
    /// Every duration is a whole int, so no fractional values are stored. NewPartTimeKarkard
    /// derives from this class, so any field added or removed here changes that type too. The meal,
    /// mission, shift and holiday buckets are stored separately. Any total that combines them must
    /// add them up itself, because no field here holds such a sum.
    /// </summary>
    public class NewPartTime
    {
        /// <summary>
        /// شماره ردیف-برای جلوگیری از تداخل در برنامه های مولتی یوزر
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public long Emp_No { get; set; }

        /// <summary>
        /// سال عملیات-یک عدد چهار رقمی
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// ماه عملیات-یک عدد دو رقمی
        /// </summary>
        public int Month { get; set; }

        /// <summary>
        /// مجموع مدت زمان های مجاز برای این کد پرسنلی طبق الگوی شیفت
        /// </summary>
        public int Movazaf { get; set; }

        /// <summary>
        /// ساعت واقعی حضور
        /// </summary>
        public int Sabet { get; set; }

        /// <summary>
        /// ساعت کسر از حضور کارمند
        /// </summary>
        public int Hozoor { get; set; }

        /// <summary>
        /// مدت زمان ماموریت با مسیر مماس
        /// </summary>
        public int R_Mam { get; set; }

        /// <summary>
        /// مدت زمان ماموریت با مسیر مورب
        /// </summary>
        public int R_Mor { get; set; }

        /// <summary>
        /// مدت زمان ماموریت با مسیر بین شهری
        /// </summary>
        public int R_Bh { get; set; }

        /// <summary>
        /// مدت زمان شیفت با مسیر مماس
        /// </summary>
        public int S_Mam { get; set; }

        /// <summary>
        /// مدت زمان شیفت با مسیر مورب
        /// </summary>
        public int S_Mor { get; set; }

        /// <summary>
        /// مدت زمان شیفت با مسیر بین شهری
        /// </summary>
        public int S_Bh { get; set; }

        /// <summary>
        /// مدت زمان صبحانه
        /// </summary>
        public int Breakfast { get; set; }

        /// <summary>
        /// مدت زمان نهار
        /// </summary>
        public int Lunch { get; set; }

        /// <summary>
        /// مدت زمان شام
        /// </summary>
        public int Diner { get; set; }

        /// <summary>
        /// مدت زمان کارکرد کارمند بدون در نظر گرفتن وضعیت ماموریت بودن کارمند
        /// </summary>
        public int Karkard { get; set; }

        /// <summary>
        /// مدت زمان ماموریت توسط خود کارمند روز تعطیل با مسیر مماس
        /// </summary>
        public int R2T_Mam { get; set; }

        /// <summary>
        /// مدت زمان ماموریت توسط خود کارمند روز تعطیل با مسير مورب
        /// </summary>
        public int R2T_Mor { get; set; }

        /// <summary>
        /// مدت زمان اضافه کاری روز تعطیل
        /// </summary>
        public int Ezafe_T { get; set; }

        /// <summary>
        /// مدت زمان مازاد بر هر شیفت شامل مانده ماقبل و مازاد ضرب در اضافه کار
        /// </summary>
        public int Mazad { get; set; }
    }
}
