/*
 * Data contract of text pattern criteria plus a card number and a flag for access-card employee
 * queries.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class QualifiedOrDisqualifiedAccessCardEmployeeFilter
    {


        [DataMember]
        public string EmpNoLike { get; set; }


        [DataMember]
        public string NameLike { get; set; }


        [DataMember]
        public string FamilyLike { get; set; }


        [DataMember]
        public string SectionTitleLike { get; set; }


        /// <summary>
        /// Non-nullable, so an unset card number arrives as 0, the same as an explicit 0.
        /// </summary>
        [DataMember]
        public int CardNo { get; set; }


        [DataMember]
        public bool Disqualified { get; set; }
    }
}
