/*
 * Holds location search criteria as a serializable data contract. Unlike the other filters here,
 * Title is a single string with no Equal or Like pair.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class LocationFilter
    {
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public bool? IsCircle { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
        [DataMember]
        public int? EmpNo { get; set; }
    }
}
