/*
 * Serializable group criteria: a list of group numbers, a title string and a list of branch codes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class GroupFilter
    {
        [DataMember]
        public List<short> GroupNumbers { get; set; }

        /// <summary>
        /// Nullable, so this single number can be left unset.
        /// </summary>
        [DataMember]
        public short? GroupNumberLike { get; set; }

        [DataMember]
        public string GroupTitle { get; set; }

        [DataMember]
        public List<int> BranchCodes { get; set; }
    }
}
