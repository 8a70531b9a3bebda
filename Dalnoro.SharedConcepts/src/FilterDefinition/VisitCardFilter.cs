/*
 * Carries visit-card criteria as a data contract: card and employee number lists, a visit-date
 * range, meal, rest and term code lists, a delivery flag and TitleLike text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class VisitCardFilter
    {
        [DataMember]
        public List<long> VisitCardNumbers { get; set; } = null;
		
        [DataMember]
        public List<long> EmployeeNumbers { get; set; } = null;
		
        [DataMember]
        public long? VisitCardNumberLike { get; set; } = null;
		
        /// <summary>
        /// Because this is nullable, null leaves the criterion unset, while true and false are
        /// separate values.
        /// </summary>
        [DataMember]
        public bool? VisitDateIsNull { get; set; } = null;
		
        [DataMember]
        public System.DateTime? VisitDateFrom { get; set; } = null;
		
        [DataMember]
        public System.DateTime? VisitDateTo { get; set; } = null;
		
        [DataMember]
        public List<int> MealCodes { get; set; } = null;
		
        [DataMember]
        public List<int> RestCodes { get; set; } = null;
		
        [DataMember]
        public List<int> TermCodes { get; set; } = null;
		
        [DataMember]
        public bool? IsDelivered { get; set; } = null;
		
        [DataMember]
        public string TitleLike { get; set; } = null;
        
        /// <summary>
        /// MehmanCard and BranchCode are non-nullable and have no initializer, so they start at 0
        /// and always carry a value, unlike the null-default members.
        /// </summary>
        [DataMember]
        public long MehmanCard { get; set; }
        
        [DataMember]
        public int BranchCode { get; set; }
    }
}
