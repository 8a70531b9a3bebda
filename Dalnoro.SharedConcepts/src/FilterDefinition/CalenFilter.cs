using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Every property is a [DataMember], so the date range and branch codes are serialized too.
    /// </summary>
    [DataContract]
    public class CalenFilter
    {
        [DataMember]
        public List<Int32> Ids { get; set; }
        [DataMember]
        public DateTime? DateFrom { get; set; }
        [DataMember]
        public DateTime? DateTo { get; set; }
        [DataMember]
        public List<Int32> BranchCodes { get; set; }
    }
}
