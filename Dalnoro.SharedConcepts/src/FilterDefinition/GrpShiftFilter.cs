using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Filter shifts by group numbers within an optional date range.
    /// </summary>
    [DataContract]
    public class GrpShiftFilter
    {
        [DataMember]
        public List<short> GroupNumbers { get; set; }

        /// <summary>
        /// DateFrom and DateTo are serialized, so a client's values
        /// arrive at the service as set.
        /// </summary>
        [DataMember]
        public DateTime? DateFrom { get; set; }

        [DataMember]
        public DateTime? DateTo { get; set; }
    }
}
