using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    public partial class ConfermentFilter
    {
        /// <summary>
        /// True: StartDateFrom and EndDateTo are read as a period, and the search keeps the conferments
        /// that overlap it (WorkflowConfermentBusinessObject) instead of using them as plain bounds.
        /// </summary>
        [DataMember]
        public bool? IsOverlap { get; set; }
    }
}
