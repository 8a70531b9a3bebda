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
        /// Lacking [DataMember], DateFrom and DateTo are not serialized, so a client's values
        /// arrive at the service as null.
        /// </summary>
        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }
    }
}
