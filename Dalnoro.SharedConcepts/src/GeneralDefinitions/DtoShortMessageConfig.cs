/*
 * Holds the settings for reaching a short-message service: client password, account credentials,
 * customer name, service address, gateway number and provider type.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public class DtoShortMessageConfig
    {
        ///  <summary>
        /// رمز عبور برای ارتباط با مديريت پيامک
        /// </summary>
        [DataMember]
        public string ShortMessageClientPassword { get; set; }
        /// <summary>
        /// No property from here down has [DataMember], so DataContractSerializer writes only the
        /// client password, and these keep their defaults after a round trip.
        /// </summary>
        public string ShortMessageUserName { get; set; }
        public string ShortMessagePassword { get; set; }
        public string ShortMessageCustomerName { get; set; }
        public string ShortMessageServiceAddress { get; set; }
        public string ShortMessageGatewayNumber { get; set; }
        public short ShortMessageProviderType { get; set; }
    }
}
