/*
 * Serializable data contract holding one list of integer branch codes, which stays null until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class BranchConfigFilter
    {
        [DataMember]
        public List<int> BranchCodes { get; set; }
    }
}
