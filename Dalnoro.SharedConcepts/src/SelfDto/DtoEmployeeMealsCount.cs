using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.SelfDto
{
    /// <summary>
    /// Meal counts are shorts, so each value ranges from -32768 to 32767 and no check ties the
    /// three served counts to MaxMeals.
    /// </summary>
    [DataContract]
    public class DtoEmployeeMealsCount : DtoSelfEmployeeSummaryInformation
    {
        public DtoEmployeeMealsCount()
        {
        }

        /// <summary>
        ///     تعداد غذای مجاز
        /// </summary>
        [DataMember]
        public short MaxMeals { get; set; }

        /// <summary>
        ///     تعداد غذای صبحانه
        /// </summary>
        [DataMember]
        public short FirstMeals { get; set; }

        /// <summary>
        ///     تعداد غذای ناهار
        /// </summary>
        [DataMember]
        public short SecondMeals { get; set; }

        /// <summary>
        ///     تعداد غذای شام
        /// </summary>
        [DataMember]
        public short ThirdMeals { get; set; }
    }

}
