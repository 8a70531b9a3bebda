using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Only the first member is numbered; WithoutWage gets 2 and SubmitInKardex 3 implicitly, so
    /// inserting a member above them shifts their numbers.
    /// </summary>
    [DataContract]
    public enum NegativeMorkhasiEnumeration
    {
        [EnumMember]
        [WebExpositor(ResourceId = "DecreaseFromOverWork")]
        DecreaseFromOverTimeWork = 1,
        [EnumMember]
        WithoutWage,
        [EnumMember]
        SubmitInKardex,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        DoNothing = 4,
        [EnumMember]
        CalcDebtAfterXMinDelay = 5
    }
}
