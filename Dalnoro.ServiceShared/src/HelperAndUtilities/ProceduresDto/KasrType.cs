/*
 * Three serializable categories with explicit values 0 to 2, so both stored integers and
 * EnumMember strings survive reordering.
 */
using Dalnoro.ServiceShared.FilterDefinition;
using System.Runtime.Serialization;
using Dalnoro.ServiceShared.Definition.Dalnoro;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    [DataContract(Name = "KasrType")]
    public enum KasrType
    {
        [EnumMember(Value = "Delay")]
        Delay = 0,

        [EnumMember(Value = "Hurry")]
        Hurry = 1,

        [EnumMember(Value = "Absence")]
        Absence = 2,
    }
}
