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
        BaseOnEndDateOfMonth = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Custom = 2,
        EmployeeFirstLoad = 3,
        NormalData = 4,
        OrganizeCaModel = 5,
        OrganizeCaModelAndDecisionModel = 6,
        OrganizeDecisionModel = 7,
        SyntheticData = 8,
        WithoutOversAndEmpYearSpec = 9
    }
}
