/*
 * Describes a card type's flags and limits as a data contract. It is sent either nested inside
 * DtoWorkflowCard.WorkFlowCardType or on its own.
 */
namespace Dalnoro.SharedConcepts.WorkflowDto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Only members marked DataMember are serialized, and their property names are the wire names,
    /// so renaming one breaks peers that still use the old name.
    /// </summary>
    [DataContract]
    public class DtoWorkflowCardType
    {
        [DataMember]
        public short CardTypeCode { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public bool IsPermission { get; set; }

        [DataMember]
        public int RequestValidDays { get; set; }

        [DataMember]
        public int LimitCount { get; set; }

        [DataMember]
        public bool PrintAccess { get; set; }

        [DataMember]
        public bool SendEmail { get; set; }

        [DataMember]
        public bool NeedTaker { get; set; }

        [DataMember]
        public bool NeedDesc { get; set; }

        [DataMember]
        public bool SE2M { get; set; }

        [DataMember]
        public bool ChangeByMgr { get; set; }

        [DataMember]
        public bool IsAttach { get; set; }

        [DataMember]
        public bool SenSMS { get; set; }
    }
}
