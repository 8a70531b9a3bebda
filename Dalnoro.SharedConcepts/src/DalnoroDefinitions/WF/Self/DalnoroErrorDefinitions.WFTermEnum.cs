namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF.Self
{
    /// <summary>
    /// در خصوص استفاده از ورود و خروج دلخواه در چه بازه ای از زمان دلخواه نیار است مد نظر قرار گیرد
    /// </summary>
    public enum TermEnum : int
    {
        /// <summary>
        /// با احتساب شیفت اول
        /// </summary>
        Term1 = 1,
        /// <summary>
        /// با احتساب شیفت دوم
        /// </summary>
        Term2,
        /// <summary>
        /// با احتساب شیفت سوم
        /// </summary>
        Term3,
        /// <summary>
        /// با احتساب شیفت چهارم
        /// </summary>
        Term4

    }
}
