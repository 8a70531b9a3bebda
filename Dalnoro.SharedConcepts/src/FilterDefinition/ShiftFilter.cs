/*
 * Data contract of shift filter values. Int16 shift numbers sit beside Int32 branch codes, and all
 * four members carry [DataMember], so each is serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class ShiftFilter
    {
        [DataMember]
        public List<Int16> ShiftNumbers { get; set; }
        [DataMember]
        public Int16? ShiftNumberLike { get; set; }
        [DataMember]
        public String ShiftTitle { get; set; }
        [DataMember]
        public List<Int32> BranchCodes { get; set; }
    }
}
