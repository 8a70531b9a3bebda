/*
 * A byte-based status with Normal (1) and Janbaz (2). The default 0 has no member.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;



namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]   
    public enum JobStatusEnumeration : byte
    {
        [EnumMember]   
        Normal = 1,
        
        [EnumMember]
        Janbaz = 2
    }
}
