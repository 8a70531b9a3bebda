namespace Dalnoro.Business.Shared.Dto
{
    /// <summary>
    /// نوع فایل داده های خام پردازش شده
    /// </summary>
    public enum SourceDataFileTypeEnumeration : int
    {
        /// <summary>
        /// نوع فایل های موجودر ویرایشگر گردش جدید
        /// </summary>
        NewCalculationEngine = 0,

        /// <summary>
        /// نوع فایل های موجودر ویرایشگر گردش قدیمی
        /// </summary>
        CalculationEngine = 1,

        /// <summary>
        /// فایل های ویرایشگر داده چرخشی قدیمی
        /// </summary>
        SelfDataOrganizer = 2
    }
}
