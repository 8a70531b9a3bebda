/*
 * Carries session search criteria as a data contract, and every property is a [DataMember], so all
 * of them serialize. Lists hold sets of ids, user names or section numbers, and strings hold
 * single text values. Unset ones stay null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class SessionFilter
    {
        [DataMember]
        public List<string> SessionIdsContain { get; set; }
        [DataMember]
        public List<string> UserNamesContain { get; set; }

        [DataMember]
        public string UserNameLike { get; set; }
        [DataMember]
        public string Emp_NoLike { get; set; }
        [DataMember]
        public string FullNameLike { get; set; }
        [DataMember]
        public string SectionTitleLike { get; set; }
        [DataMember]
        public List<int> SecNoContain { get; set; }
        [DataMember]
        public string IpLike { get; set; }
        /// <summary>
        /// A byte cannot be null, so this arrives as 0 when the sender leaves it unset.
        /// </summary>
        [DataMember]
        public byte UserWithMoreOneSession { get; set; }
    }
}
