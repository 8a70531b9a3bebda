using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    /// <summary>
    /// One manager in a request's print-out: the managers it was moved up from (OrderId 0), the
    /// latest target (OrderId 1) and the pending parallel approvers.
    /// </summary>
    [DataContract]
    public class DtoMoveUpAndParallelForPrint
    {
        [DataMember]
        public int OrderId { get; set; }

        [DataMember]
        public int? Emp_No { get; set; }

        [DataMember]
        public long? Pers_No { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public DateTime? DateMoveUp { get; set; }

        [DataMember]
        public int? RoleEnumId { get; set; }

        [DataMember]
        public int State { get; set; }

        public int Order { get => OrderId; set => OrderId = value; }
    }
}
