using Support;

namespace Dalnoro.Web.Models

{
    /// <summary>
    /// کلاس مربوط به مدل لیست کارت‌های باطل شده
    /// </summary>
    public class InvalidCardsManagementModel
    {
        #region *** Constructors ***

        /// <summary>
        /// Constructor without parameters
        /// </summary>
        public InvalidCardsManagementModel()
        {
        }
        #endregion

        #region *** Properties ***

        /// <summary>
        /// تغییرات داده‌ها به فرمت جیسون
        /// </summary>
        public string ChangedDataInJsonFormat { get; set; }

        /// <summary>
        /// شماره دستگاه حند برای مجوز
        /// </summary>
        [RequiredValidation("")]
        [ColumnName("DeviceNumber")]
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
        /// آیا تنها پرسنلی که به حند ارسال شده‌اند مجاز می‌باشند
        /// </summary>
        [ColumnName("OnlySentPersonnelAreAllowed")]
        [RequiredValidation("")]
        public bool OnlySentPersonnelAreAllowed { get; set; }

        /// <summary>
        /// گرید لیست حندهای ارسالی کارت های باطل شده
        /// </summary>
        public MdsKnockoutGridViewModel DevicesGridViewModel { get; set; }

        /// <summary>
        /// گرید لیست پرسنل کارت های باطل شده
        /// </summary>
        public MdsKnockoutGridViewModel EmployeesGridViewModel { get; set; }
        #endregion
    }

    /// <summary>
    /// کلاس مربوط به مدل لیست پرسنل کارت های باطل شده
    /// </summary>
    public class InvalidCardsModel
    {
        #region *** Constructors ***

        /// <summary>
        /// Constructor without parameters
        /// </summary>
        public InvalidCardsModel()
        {
        }
        #endregion

        #region *** Properties ***

        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public int EmpNo { get; set; }

        /// <summary>
        /// آیا اسکن کارت غیر مجاز است
        /// </summary>
        public bool Unauthorized { get; set; }
        #endregion
    }
}
