using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    /// <summary>
    /// One active card with its latest parallel approval entry (WF_ParallelApprove); the parallel
    /// columns stay null for a card that has none.
    /// </summary>
    [DataContract]
    public class DtoParallelApprove
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public short Card_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public bool IsDay { get; set; }

        [DataMember]
        public int? Sec_No { get; set; }

        [DataMember]
        public int? Emp_No { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public int? MinDuration { get; set; }

        [DataMember]
        public bool? IsUseSection { get; set; }

        public short CardNo { get => Card_No; set => Card_No = value; }

        public int? SecNo { get => Sec_No; set => Sec_No = value; }

        public int? EmpNo { get => Emp_No; set => Emp_No = value; }
    }
}
