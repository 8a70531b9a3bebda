namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Visit record with its delivery details, as VisitCardRepository.SearchExtended selects it: the
    /// section of the guest card's employee and the name of the delivering employee. Every delivery
    /// field comes from an outer join, so each may be null.
    /// </summary>
    public class VisitCardExtended : VisitCard
    {
        public string DeliveredSectionTitle { get; set; }
        public int? DeliveredSectionNumber { get; set; }
        public string DeliveryName { get; set; }
        public string DeliveryFamily { get; set; }
    }
}
