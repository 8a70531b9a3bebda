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
    }
}
