/*
 * Five serializable kinds with implicit values 0 to 4 in declaration order, matching the first
 * five names and numbers of MorMamTypeForCalculateTime; inserting a member shifts every later
 * value.
 */
using System.Runtime.Serialization;
using Dalnoro.ServiceShared.Definition.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto;
using Dalnoro.ServiceShared.FilterDefinition;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    [DataContract(Name = "NewMorMamTypeForCalculateTime")]
    public enum NewMorMamTypeForCalculateTime
    {
        [EnumMember(Value = "Estehghaghi")]
        Estehghaghi,

        [EnumMember(Value = "Bim")]
        Bim,

        [EnumMember(Value = "Bh")]
        Bh,

        [EnumMember(Value = "Mission")]
        Mission,

        [EnumMember(Value = "OtherMors")]
        OtherMors,
    }
}
