using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Only Ids is a [DataMember]; the date range and branch codes are not serialized.
    /// </summary>
    [DataContract]
    public class CalenFilter
    {
        [DataMember]
        public List<Int32> Ids { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public List<Int32> BranchCodes { get; set; }
    }
}
