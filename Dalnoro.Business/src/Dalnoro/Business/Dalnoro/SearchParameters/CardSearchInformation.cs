/*
 * Holds paged filter and sort data for a card search plus two boolean switches, GetCardType and
 * GetWorkflowCardType.
 */
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Business.Dalnoro.SearchParameters
{
    public class CardSearchInformation
    {
        public PagingData<CardFilter, CardSortEnumeration> SearchInfo { get; set; }
        public bool GetCardType { get; set; }
        public bool GetWorkflowCardType { get; set; }
    }
}
