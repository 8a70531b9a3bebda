/*
 * Same member shape as BranchCardSearchParams, but it uses CardFilter and sort entries typed by
 * CardSortEnumeration, along with page info and the two card-type booleans.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class CardSearchParams
    {
        [DataMember]
        public CardFilter Filter { get; set; }

        [DataMember]
        public List<SortInfo<CardSortEnumeration>> Sorts { get; set; }

        [DataMember]
        public CurrentPageInfo CurrentPage { get; set; }

        [DataMember]
        public bool GetCardType { get; set; }

        [DataMember]
        public bool GetWorkflowCardType { get; set; }
    }
}
