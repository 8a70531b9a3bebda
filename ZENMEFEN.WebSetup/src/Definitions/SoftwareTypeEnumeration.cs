namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// Software based on 
    /// </summary>
    public enum SoftwareTypeEnumeration : int
    {
        /// <summary>
        /// نسخه پایه
        /// </summary>
        Base = 0,

        /// <summary>
        /// نسخه کارگاهی
        /// </summary>
        Factory = 1,

        /// <summary>
        /// نسخه بیمارستانی
        /// </summary>
        Hospital = 2,

        /// <summary>
        /// نسخه بیمارستانی بهره ور
        /// </summary>
        HospitalProductivity = 3,
    }
}
