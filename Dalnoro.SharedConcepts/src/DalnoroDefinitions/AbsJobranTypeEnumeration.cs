/*
 * Defines three short-backed, data-contract choices numbered 1 to 3; two members carry a
 * WebExpositor resource id different from their own names.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum AbsJobranTypeEnumeration : short
    {
        [EnumMember]
        [WebExpositor(ResourceId = "ConvertToVacation")]
        ReduceFromVacation = 1,

        [EnumMember]
        BeForgiven = 2,

        [EnumMember]
        [WebExpositor(ResourceId = "CompensationWithOverWork")]
        CompensationWithOvertime = 3
    }
}
