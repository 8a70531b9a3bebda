/*
 * Data contract of value criteria: lists of ids and special-group codes plus a string value, all
 * null until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class SpecialGroupValueFilter
    {
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public List<int> SpecialGroupsCodes { get; set; }
        [DataMember]
        public string Value { get; set; }
    }
}
