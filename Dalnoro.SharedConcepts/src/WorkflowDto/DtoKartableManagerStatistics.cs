/*
 * Per-employee figures, serialized as a data contract: Emp_No, two integer counts, and a
 * FinalApproved value that may be null when absent.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoKartableManagerStatistics
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public int CountReview { get; set; }

        [DataMember]
        public int? FinalApproved { get; set; }
    }
}
