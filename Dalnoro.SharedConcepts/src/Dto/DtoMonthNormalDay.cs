using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// تعداد روز های نرمال ماه
    /// </summary>
    [DataContract]
    public class DtoMonthNormalDay
    {
        /// <summary>
        /// ماه
        /// </summary>
        [DataMember]
        public int Month { get; set; }
        /// <summary>
        /// تعداد روزهای نرمال مشروط به تسویه
        /// </summary>
        [DataMember]
        public int NormalDaysCount { get; set; }
    }
}
