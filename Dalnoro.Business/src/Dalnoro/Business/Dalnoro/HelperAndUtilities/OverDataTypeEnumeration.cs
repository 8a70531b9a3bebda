namespace Dalnoro.Business.Dalnoro.HelperAndUtilities
{
    /// <summary>
    /// نوع داده اضافه کاری
    /// </summary>
    public enum OverDataTypeEnumeration : int
    {
        /// <summary>
        /// اضافه کاری معمولی
        /// </summary>
        Over = 0,

        /// <summary>
        /// اضافه کاری خارج از سازمان
        /// </summary>
        OutOfWork = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        DailyOver = 2,
        Data = 3,
        GeneralDeficit = 4,
        Gov = 5,
        HourlyOver = 6,
        JustSelected = 7,
        ShiftDeficit = 8,
        Uncheck = 9,
        VerticalOver = 10
    }
}
