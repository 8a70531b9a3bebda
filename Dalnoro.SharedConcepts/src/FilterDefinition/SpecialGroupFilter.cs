/*
 * Data contract for special-group criteria: a list of codes, an optional single code, a title and
 * an optional active flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class SpecialGroupFilter
    {
        [DataMember]
        public List<int> GroupCodes { get; set; }
        [DataMember]
        public int? GroupCodeLike { get; set; }
        [DataMember]
        public string SpecialGroupTitle { get; set; }
        /// <summary>
        /// Nullable, so an unset flag is distinct from false.
        /// </summary>
        [DataMember]
        public bool? SysActive { get; set; }
    }
}
