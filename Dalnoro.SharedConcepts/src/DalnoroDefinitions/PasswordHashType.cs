namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    ///     شیوه رمزنگاری کلمه عبور کاربر در صورت وجود
    /// </summary>
    public enum PasswordHashType : short
    {
        /// <summary>
        ///     بدون رمزنگاری
        /// </summary>
        None = 0,

        /// <summary>
        ///     الگوریتم 512 بیتی
        /// </summary>
        SHA512 = 1,

        /// <summary>
        ///     الگوریتم 256 بیتی
        /// </summary>
        SHA256 = 2,

        /// <summary>
        ///     الگوریتم 128بیتی
        /// </summary>
        SHA128 = 3
    }
}
