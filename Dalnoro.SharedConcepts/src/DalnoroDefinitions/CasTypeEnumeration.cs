using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Under Flags, Evvabex (3) equals GarnoTix|LandaDex and SAML (5) equals GarnoTix|Dalvotec; SAML
    /// has no EnumMember, so it is not part of the data contract.
    /// </summary>
    [DataContract]
    [Flags]
    public enum CasTypeEnumeration : short
    {
        [EnumMember]
        GarnoTix = 1,

        [EnumMember]
        LandaDex = 2,
        
        [EnumMember]
        Evvabex = 3,
        
        [EnumMember]
        Dalvotec = 4,

        SAML=5
    }
}
