using System.Runtime.Serialization;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Resources;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Only FixedValue has a resource key.
    /// </summary>
    [DataContract]
    public enum KasrEsthTypeEnumeration : short
    {
        [EnumMember]
        EqualToShiftDuration = 1,

        [EnumMember]
        EqualToAbsent = 2,

        [EnumMember]
        EqualToDailyOverplus = 3,

        [EnumMember]
        [WebExpositor(ResourceId="Const")]
        FixedValue = 4        
    }
}
