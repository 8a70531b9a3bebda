using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Numbering starts at 2; 0 and 1 have no name.
    /// </summary>
    [DataContract]
    public enum ConnectionTypeEnumeration:short
    {
        [EnumMember]
        Ethernet = 2,
        [EnumMember]
        Flash = 3,

        [EnumMember]
        Rs422 = 4,

        [EnumMember]
        Rs485 = 5,

        [EnumMember]
        Gprs = 6,

        [EnumMember]
        WiFi = 7,

        [EnumMember]
        TrustonUniUbi = 8,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Bluetooth = 9,
        [EnumMember]
        Gsm = 10,
        [EnumMember]
        LAN = 11,
        [EnumMember]
        LocalTcp = 12,
        [EnumMember]
        MobileIP = 13,
        [EnumMember]
        MobileSingleIP = 14,
        [EnumMember]
        Network = 15,
        [EnumMember]
        NetworkPoll = 16,
        [EnumMember]
        Serial = 17,
        [EnumMember]
        TcpIp = 18,
        [EnumMember]
        Usb = 19,
        [EnumMember]
        WAN = 20,
        // Names the other parts use that this enumeration lacked; their numbers are new.

    }
}
