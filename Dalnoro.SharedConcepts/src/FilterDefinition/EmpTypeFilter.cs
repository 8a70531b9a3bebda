/*
 * Standalone data contract of filter values. All four members carry [DataMember], so each one is
 * serialized, including the nullable number when it is left unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class EmpTypeFilter
    {
        [DataMember]
        public List<Int32> EmpTypeNumbers { get; set; }
        [DataMember]
        public Int32? EmpTypeNumberLike { get; set; }
        [DataMember]
        public String Title { get; set; }
        [DataMember]
        public List<Int16> SavedMorTypes { get; set; }
    }
}
