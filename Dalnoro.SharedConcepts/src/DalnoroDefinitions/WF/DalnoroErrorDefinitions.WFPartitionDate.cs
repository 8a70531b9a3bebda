namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    ///     زمان پارتیشن بندی 
    /// </summary>
    public enum PartitionDateEnum : short
    {
        /// <summary>
        ///     امروز
        /// </summary>
        Today = 1,
        /// <summary>
        ///     هفته جاری
        /// </summary>
        CurrentWeek = 2,
        /// <summary>
        ///     هفته قبل
        /// </summary>
        PreviousWeek = 3,
        /// <summary>
        ///     ماه جاری
        /// </summary>
        CurrentMonth = 4,
        /// <summary>
        ///     یک ماه قبل
        /// </summary>
        MonthAgo = 5,
        /// <summary>
        ///     دو ماه قبل
        /// </summary>
        TowMonthAgo = 6,
        /// <summary>
        ///     سه ماه قبل
        /// </summary>
        ThreeMonthAgo = 7,
        /// <summary>
        ///     چهار ماه قتل
        /// </summary>
        FourMonthAgo = 8,
        /// <summary>
        ///     پنج ماه قبل
        /// </summary>
        FiveMonthAgo = 9,
        /// <summary>
        ///     شش ماه قبل
        /// </summary>
        SixMonthAgo = 10,
        /// <summary>
        ///     هفت ماه قبل
        /// </summary>
        SevenMonthAgo = 11,
        /// <summary>
        ///     هشت ماه قبل
        /// </summary>
        EightMonthAgo = 12,
        /// <summary>
        ///     نه ماه قبل
        /// </summary>
        NineMonthAgo = 13,
        /// <summary>
        ///     ده ماه قبل
        /// </summary>
        TenMonthAgo = 15,
        /// <summary>
        ///     یازده ماه قبل
        /// </summary>
        ElevenMonthAgo = 16,
        /// <summary>
        ///     دوازده ماه قبل
        /// </summary>
        TwelveMonthAgo = 17
    }
}
