/*
 * Short-backed; only Rahyab is set explicitly to 1, and the next four members take 2 through 5 by
 * position.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public enum ShortMessageProviderEnumeration : short
    {
        [EnumMember]
        Rahyab = 1,

        [EnumMember]
        VeldeRix,

        [EnumMember]
        FarazSMS,

        [EnumMember]
        Ghasedak,

        [EnumMember]
        PayamResan
    }
}
