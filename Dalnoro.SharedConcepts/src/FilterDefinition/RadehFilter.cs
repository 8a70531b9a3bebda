/*
 * Carries optional Radeh criteria as a data contract. Every member defaults to null, so a
 * criterion that was never set differs from an empty list.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class RadehFilter
    {
        [DataMember]
        public List<int> Ids { get; set; } = null;

        [DataMember]
        public List<int> RadehNumbers { get; set; } = null;

        /// <summary>
        /// This is a single nullable number, not a list like RadehNumbers.
        /// </summary>
        [DataMember]
        public int? RadehNumberLike { get; set; } = null;

        [DataMember]
        public string Title { get; set; } = null;

        [DataMember]
        public List<int> BranchCodes { get; set; } = null;
    }
}
