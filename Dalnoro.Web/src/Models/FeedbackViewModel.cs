using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class FeedbackViewModel
    {
        /// <summary>
        /// نام کاربر
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// شماره تماس
        /// </summary>
        public string PhoneNo { get; set; }

        /// <summary>
        /// شماره موبایل
        /// </summary>
        public string MobileNo { get; set; }

        /// <summary>
        /// ایمیل
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// نحوه بازخورد
        ///1:سیستمی
        ///2:سایر
        /// </summary>
        public int FeedbackPriority { get; set; }

        /// <summary>
        /// نوع بازخورد
        /// 1:گزارش خطا
        /// 2:پیشنهاد ارتقا
        /// 3:پیشنهاد جدید
        /// 4:سایر نظرات
        /// </summary>
        public int FeedbackType { get; set; }

        /// <summary>
        /// شرح حادثه
        /// </summary>
        public string FeedbackDescription { get; set; }

        /// <summary>
        /// فایل ضمیمه
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// درصد رضایت
        /// </summary>

        public int SatisfactionOfApp { get; set; }
    }
}
