/*
 * Data contract of position filter values. Its three members carry [DataMember] and serialize, and
 * the nullable number may be left unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class PositionFilter
    {
        [DataMember]
        public List<Int32> PositionNumbers { get; set; }
        [DataMember]
        public Int32? PositionNumberLike { get; set; }
        [DataMember]
        public String Title { get; set; }
    }
}
