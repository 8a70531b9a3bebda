/*
 * Pairs an Emp_No and a WF_CardType with a Count, and DataMember on every property puts all three
 * in serialization.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoRequestCountByWorkflowCardType
    {
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public int WF_CardType { get; set; }
        [DataMember]
        public int Count { get; set; }
    }
}
