/*
 * Carries branch-card query values as a WCF data contract. Because it derives from CardFilter,
 * which derives from CardTypeFilter, a serialized instance also carries every card and card-type
 * member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class BranchCardFilter : CardFilter
    {
        [DataMember]
        public List<Int32> Ids { get; set; }
        [DataMember]
        public List<Int32> BranchCodes { get; set; }
        [DataMember]
        public String BranchCardTitle { get; set; }
        [DataMember]
        public String BranchCardSubTitle { get; set; }
        [DataMember]
        public String BranchCardOneTitle { get; set; }
        /// <summary>
        /// Nullable, so it can stay unset and stay distinct from false.
        /// </summary>
        [DataMember]
        public Boolean? RepActive { get; set; }
        [DataMember]
        public Boolean? SysActive { get; set; }
        [DataMember]
        public List<Int16> RsTypes { get; set; }
    }
}
