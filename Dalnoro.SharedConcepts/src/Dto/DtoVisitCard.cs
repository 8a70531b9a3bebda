/*
 * Carries one visit card record across a WCF data contract: card numbers, the related employee and
 * section, date, title, duration, meal, rest and term details, a comment and branch. Only
 * Visit_Card_No and BranchCode are non-nullable value types, so a value left out of a message
 * arrives as zero for those two and as null for the others.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoVisitCard : DtoBase
    {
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
        /// TermNo2, NofFish2 and MealCode2 mirror TermNo, NofFish and MealCode, giving a second
        /// independent set of the same three values.
        /// </summary>
        [DataMember]
        public int? TermNo2 { get; set; }

        [DataMember]
        public int? NofFish2 { get; set; }

        [DataMember]
        public int? MealCode2 { get; set; }

        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// Unlike Sec_No above, this is not nullable, so a record must still hold some branch
        /// value, zero if unset.
        /// </summary>
        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public long? SCN { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }
    }
}
