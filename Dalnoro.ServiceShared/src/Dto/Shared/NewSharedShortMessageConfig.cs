/*
 * Holds the settings for a short-message provider as plain properties. These are a username and
 * passwords, a customer name, a service address, a gateway number and a numeric provider type
 * code.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewSharedShortMessageConfig
    {
        public string ShortMessageUsername { get; set; }

        public string ShortMessagePassword { get; set; }

        public string ShortMessageCustomerName { get; set; }

        public string ShortMessageServiceAddress { get; set; }

        public string ShortMessageGatewayNumber { get; set; }

        public short ShortMessageProviderType { get; set; }

        public string ShortMessageClientPassword { get; set; }
    }
}
