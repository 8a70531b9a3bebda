/*
 * Describes one visitor record for data-contract serialization. Id, IssueDate and Visit_Card_No
 * are non-nullable and always carry a value. Every other field is nullable or a string, so null
 * can mark a value that was not given. Several fields come in numbered pairs.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoVisitor
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// Being a non-nullable long, an unset card number reads as 0 rather than null.
        /// </summary>
        [DataMember]
        public long Visit_Card_No { get; set; }

        [DataMember]
        public long? Emp_No { get; set; }

        [DataMember]
        public int? Sec_No { get; set; }

        [DataMember]
        public long? Mehman_Card_No { get; set; }

        [DataMember]
        public DateTime? VisitDate { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int? Attendant { get; set; }

        [DataMember]
        public int? VisitDuration { get; set; }

        [DataMember]
        public bool? ShowToManager { get; set; }

        [DataMember]
        public int? MealCode { get; set; }

        [DataMember]
        public int? RestCode { get; set; }

        [DataMember]
        public int? TermNo { get; set; }

        [DataMember]
        public int? NofFish { get; set; }

        /// <summary>
        /// TermNo2, NofFish2 and MealCode2 form a second set beside TermNo, NofFish and MealCode,
        /// and this type links none of them.
        /// </summary>
        [DataMember]
        public int? TermNo2 { get; set; }

        [DataMember]
        public int? NofFish2 { get; set; }

        [DataMember]
        public int? MealCode2 { get; set; }

        [DataMember]
        public int? Delivered { get; set; }

        [DataMember]
        public string Comment { get; set; }
    }
}
