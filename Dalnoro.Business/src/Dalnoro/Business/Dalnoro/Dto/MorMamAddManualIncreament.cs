using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// دریافت اطلاعات لازم برای درج دستی افزایشها در کسورات قانونی
    /// </summary>
    public class MorMamAddManualIncreament
    {
        /// <summary>
        /// سال انجام عملیات
        /// </summary>
        public byte Year { get; set; }

        /// <summary>
        /// نوع افزایش را مشخص می کند
        /// </summary>
        public AddManualIncreamentEnumeration Type { get; set; }

        /// <summary>
        /// مدت افزایش
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// بابت
        /// </summary>
        public string Babat { get; set; }
    }
}
