namespace Dalnoro.Business.Dalnoro.Dto
{
    public class RemainKardexDisplyParamaters
    {
        public int Emp_No { get; set; }
        public int EstehDayTimeStandardValue { get; set; }
        /// <summary>
        /// در صورت روز اضافه کاری بیشتر از فرجه استحقاق باشد مثبت
        /// </summary>
        public bool IsMoreDay { get; set; }
        /// <summary>
        /// The class sets no default or range for this date value.
        /// </summary>
        public int M_M_Date { get; set; }
    }
}
