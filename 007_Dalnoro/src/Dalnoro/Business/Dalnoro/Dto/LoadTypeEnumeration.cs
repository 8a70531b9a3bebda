namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// نوع بار گذاری برای دیتا اورگانایزرها
    /// </summary>
    public enum LoadTypeEnumeration : int
    {
        /// <summary>
        /// بار گذاری بر اساس وضعیت جاری
        /// </summary>
        BaseOnCurrentState = 0,

        /// <summary>
        /// بار گذاری بر اساس زمان نهایی ماه
        /// </summary>
        BaseOnEndDateOfMonth = 1
    }
}
