/*
 * Data contract with two serialized members: a list of integer Ids and a ShiftId held as a string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class HpShiftFilter
    {
        [DataMember]
        public List<Int32> Ids { get; set; }
        [DataMember]
        public String ShiftId { get; set; }
    }
}
