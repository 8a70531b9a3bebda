/*
 * Carries optional reason criteria as a data contract. Every member defaults to null, so a
 * criterion that was never set stays distinct from an empty list.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class EzReasonFilter
    {
        [DataMember]
        public List<int> Ids { get; set; } = null;

        [DataMember]
        public List<int> ReasonCodes { get; set; } = null;

        [DataMember]
        public int? ReasonCodeLike { get; set; } = null;

        [DataMember]
        public string Title { get; set; } = null;
    }
}
