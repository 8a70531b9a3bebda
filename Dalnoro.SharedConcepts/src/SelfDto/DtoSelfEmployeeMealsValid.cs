/*
 * Extends the employee summary with eight independent boolean flags, Term1Allowed through
 * Term8Allowed, each serialized as its own data member.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeeMealsValid : DtoSelfEmployeeSummaryInformation
    {
        public DtoSelfEmployeeMealsValid()
        {
        }

        /// <summary>
        /// Each flag defaults to false when unset, so a freshly constructed instance allows none of
        /// the eight terms.
        /// </summary>
        [DataMember]
        public bool Term1Allowed { get; set; }
        [DataMember]
        public bool Term2Allowed { get; set; }
        [DataMember]
        public bool Term3Allowed { get; set; }
        [DataMember]
        public bool Term4Allowed { get; set; }
        [DataMember]
        public bool Term5Allowed { get; set; }
        [DataMember]
        public bool Term6Allowed { get; set; }
        [DataMember]
        public bool Term7Allowed { get; set; }
        [DataMember]
        public bool Term8Allowed { get; set; }
    }

}
