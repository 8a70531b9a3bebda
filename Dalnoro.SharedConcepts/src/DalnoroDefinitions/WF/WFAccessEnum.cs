namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    ///     حالت چک دسترسی گردش کار
    /// </summary>
    public enum WFAccessEnum
    {
        /// <summary>
        ///     گردش کار ادمین
        /// </summary>
        AdminWorkFlow = 1,

        /// <summary>
        ///     دسترسی به قسمت کارتابل
        /// </summary>
        AccessToKartable = 2,

        /// <summary>
        ///     گردش کار کارشناس
        /// </summary>
        ClericalWorkFlow = 3,

        /// <summary>
        ///     گردش کار تاییدیه
        /// </summary>
        ConfermentWorkFlow = 4,

        /// <summary>
        ///     گردش کار کارتابل ویژه
        /// </summary>
        SpecialKrtablWorkFlow = 5,

        /// <summary>
        ///     گردش تاییدیه
        /// </summary>
        WardenWorkFlow = 6,

        /// <summary>
        /// گردش کار تعیین جایگزین
        /// </summary>
        SubstituteWorkFlow = 7,

        /// <summary>
        /// گردش کار کارتابل موازی
        /// </summary>
        ParallelKartablWorkFlow = 8,

        /// <summary>
        /// گردش کار کارتابل قسمت موازی
        /// </summary>
        ParallelSectionKartablWorkFlow = 9,

        /// <summary>
        /// گردش کار چاپ حکم
        /// </summary>
        SentencePrinterWorkFlow = 10
    }
}
