using Support;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Page model for allowing staff to clock in without a fingerprint on a chosen device. Grid
    /// edits and ticked employees arrive as JSON text, not as typed lists.
    /// </summary>
    public class WithoutFingerPrintManagementModel
    {
        /// <summary>
        /// Constructor without parameters
        /// </summary>
        public WithoutFingerPrintManagementModel() { }

        /// <summary>
        /// تغییرات داده‌ها به فرمت جیسون
        /// </summary>
        public string ChangedDataInJsonFormat { get; set; }

        /// <summary>
        /// شماره دستگاه حند برای مجوز
        /// </summary>
        [ColumnName("DeviceNumber")]
        [RequiredValidation("")]
        public int DeviceNumber { get; set; }

        /// <summary>
        /// نام پرسنلی که چند تیک خورده‌اند به فرمت جیسون
        /// </summary>
        public string SelectedEmployeesInJsonFormat { get; set; }

        /// <summary>
        /// آیا هنوز حداقل یک حند برای مجوز وجود دارد
        /// </summary>
        public bool HasAnyDevices { get; set; }

        /// <summary>
        /// گرید لیست حندهای بدون اثر انگشت
        /// </summary>
        public MdsKnockoutGridViewModel DevicesGridViewModel { get; set; }

        /// <summary>
        /// گرید لیست پرسنل بدون اثر انگشت
        /// </summary>
        public MdsKnockoutGridViewModel EmployeesGridViewModel { get; set; }
    }

    /// <summary>
    /// One row of the employees list for a device. WithoutFP grants every operation without a
    /// fingerprint, not just clock-in.
    /// </summary>
    public class WithoutFingerPrintModel
    {
        /// <summary>
        /// Constructor without parameters
        /// </summary>
        public WithoutFingerPrintModel() { }

        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public int EmpNo { get; set; }

        /// <summary>
        /// رمز عبور پرسنل
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// آیا این پرسنلی که اثر انگشت ندارد اجازه اینجام کلیه عملیات بدون اثر انگشت را دارد؟
        /// </summary>
        public bool WithoutFP { get; set; }
    }
}
