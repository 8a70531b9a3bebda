namespace Dalnoro.Data.Repositories
{
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts.FilterDefinition;

    internal static class CardFilterExtensions
    {
        /// <summary>
        /// True when the filter sets a card-type condition (codes, code pattern or title): those
        /// conditions name the ct alias, so the search must run with the card types join.
        /// </summary>
        internal static bool IsCardTypesNonEmpty(this CardTypeFilter filter)
        {
            return filter != null && (CollectionHelper.IsCollectionNotNullOrEmpty(filter.CardTypeCodes)
                                      || filter.CardTypeCodeLike.HasValue
                                      || !string.IsNullOrWhiteSpace(filter.CardTypeTitle));
        }
    }
}
