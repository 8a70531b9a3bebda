namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    ///     واژگان و کلیدو اژه های مربوط به فایل های پزسنلی و تردد
    /// </summary>
    public enum PTatEnumeration : short
    {
        /// <summary>
        /// Codes start at 1, so 0 means no option.
        /// </summary>
        CalenHolidayMustBeHoliday = 1,

        /// <summary>
        ///     مشخص کردن نقشه دوره هر آیتم
        /// </summary>
        LikeCycleProgram = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        P = 3,
        YES = 4
    }
}
