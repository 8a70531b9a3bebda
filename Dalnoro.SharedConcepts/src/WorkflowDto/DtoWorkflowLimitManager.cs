/*
 * Workflow limit record, serialized as a data contract, holding Sec_No, WF_CardType, an optional
 * ManagerEmp_No and duration limits; its two duration strings lack [DataMember], so they are not
 * serialized.
 */
using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoWorkflowLimitManager
    {
        /// <summary>The limit row's key; 0 for a row not stored yet.</summary>
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int Sec_No { get; set; }
        [DataMember]
        public int LimitDuration { get; set; }
        /// <summary>
        /// LimitDurationFormatted is built from this string, not from the LimitDuration integer.
        /// </summary>
        public string LimitDurationString { get; set; }
        public string LimitDurationFormatted
        {
            // Recomputed on every read through DurationHelper; there is no setter or stored value.
            get { return DurationHelper.ConvertSecondsToString(LimitDurationString); }
        }

        [DataMember]
        public int LimitDurationPerMonth { get; set; }
        [DataMember]
        public short WF_CardType { get; set; }
        [DataMember]
        public int? ManagerEmp_No { get; set; }
        [DataMember]
        public string Title { get; set; }

    }
}
