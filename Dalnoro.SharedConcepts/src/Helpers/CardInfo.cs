/*
 * Pairs a card enumeration value with its metadata attribute in one settable holder that has no
 * logic of its own.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.Helpers
{
    public class CardInfo
    {
        public CardInfo()
        {
        }

        public CardNumberEnumeration CardEnum { get; set; }
        public CardMetadataAttribute CardMetadata { get; set; }
    }
}
