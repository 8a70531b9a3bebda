/*
 * Carries optional service criteria as a data contract. It holds a number list, a single number, a
 * title and branch codes, and every member defaults to null.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class ServiceFilter
    {
        [DataMember]
        public List<int> ServiceNumbers { get; set; } = null;

        [DataMember]
        public int? ServiceNumberLike { get; set; } = null;

        [DataMember]
        public string Title { get; set; } = null;

        [DataMember]
        public List<int> BranchCodes { get; set; } = null;
    }
}
