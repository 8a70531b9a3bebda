/*
 * Two serializable place values stored as short; a default 0 matches neither.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum NaftKhPlaceEnumeration : short
    {
        [EnumMember]
        Tropical = 1,
        [EnumMember]
        North = 2
    }
}
