/*
 * Carries a long id, a short duration and a card-number status value as plain data.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDataFileAndStatus
    {
        public long Id { get; set; }
        public short Duration { get; set; }
        public CardNumberEnumeration StatusEnum { get; set; }
    }
}
