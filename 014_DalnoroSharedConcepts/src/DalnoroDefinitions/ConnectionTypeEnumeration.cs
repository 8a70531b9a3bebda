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
        TrustonUniUbi = 8
    }
}
