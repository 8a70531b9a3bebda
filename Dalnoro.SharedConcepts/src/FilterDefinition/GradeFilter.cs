/*
 * Data contract of grade filter values. All three members carry [DataMember] and serialize, and
 * the nullable number may stay unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class GradeFilter
    {
        [DataMember]
        public List<Int32> GradeNumbers { get; set; }
        [DataMember]
        public Int32? GradeNumberLike { get; set; }
        [DataMember]
        public String Title { get; set; }
    }
}
