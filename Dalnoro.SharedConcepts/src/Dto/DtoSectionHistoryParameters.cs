/*
 * Pairs a list of employee numbers with one date; unlike the other DTOs here, it has no
 * DataContract attribute and no DtoBase base.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoSectionHistoryParameters
    {
        [System.Runtime.Serialization.DataMember]
        public System.Collections.Generic.List<int> EmployeeNumbers { get; set; }
        
        [System.Runtime.Serialization.DataMember]
        public System.DateTime Date { get; set; }
    }
}
