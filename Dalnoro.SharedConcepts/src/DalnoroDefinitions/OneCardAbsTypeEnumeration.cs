/*
 * Two serializable choices as short 1 and 2. The second's WebExpositor resource id differs from
 * its member name only in the case of one letter.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum OneCardAbsTypeEnumeration : short
    {
        [EnumMember]
        ConvertToAbsence = 1,

        [EnumMember]
        [WebExpositor(ResourceId = "KasrkarAccordingToShift")]
        KasrKarAccordingToShift = 2
    
    }
}
