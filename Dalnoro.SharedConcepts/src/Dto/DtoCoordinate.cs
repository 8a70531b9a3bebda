/*
 * Carries one latitude and longitude pair, held as decimals, through data-contract serialization.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoCoordinate
    {

        [DataMember]
        public decimal Latitude { get; set; }
        [DataMember]
        public decimal Longitude { get; set; }
    }
}
