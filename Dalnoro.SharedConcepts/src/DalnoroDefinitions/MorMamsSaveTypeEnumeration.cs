using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Underlying type is short; serialized numbers must stay stable across services.
    /// </summary>
    [DataContract]
    public enum MorMamsSaveTypeEnumeration : short
    {
        [EnumMember]
        Replaced = 1,
        [EnumMember]
        Add = 2,
        [EnumMember]
        [WebExpositor(ResourceId = "DoesNotChange")]
        NotChanged = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        PreviousMorMamOverriden = 4,
        [EnumMember]
        PreviousMorMamPreserved = 5,
        [EnumMember]
        SumOfPreviousRequestAndNewRequest = 6
    }
}
