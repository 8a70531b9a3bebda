/*
 * Bundles a branch-card filter, a list of sort entries typed by BranchCardSortEnumeration,
 * current-page info, and two booleans named for card type and workflow card type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class BranchCardSearchParams
    {
        [DataMember]
        public BranchCardFilter Filter { get; set; }

        [DataMember]
        public List<SortInfo<BranchCardSortEnumeration>> Sorts { get; set; }

        [DataMember]
        public CurrentPageInfo CurrentPage { get; set; }

        [DataMember]
        public bool GetCardType { get; set; }

        [DataMember]
        public bool GetWorkflowCardType { get; set; }
    }
}
