namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF.Self
{
    /// <summary>
    /// در خصوصص وضعیت ناهار
    /// </summary>
    public enum LunchPEnum : int
    {
        /// <summary>
        /// به پرسنل تعلق میگیرد
        /// </summary>
        Employee = 1,
        /// <summary>
        /// رایگان
        /// </summary>
        Free,
        /// <summary>
        /// یارانه
        /// </summary>
        Subsidy,
        /// <summary>
        /// قیمت ثابت
        /// </summary>
        Constant,
    }
}
