/*
 * Three options numbered 1 to 3, each with a WebExpositor resource id unlike its name; for
 * example, Reparative uses CompensateWithKasrkar.
 */
using System.Runtime.Serialization;

using Dalnoro.Common;
using Dalnoro.SharedConcepts.Resources;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum JanbazEtEnumeration : short
    {
        [EnumMember]
        [WebExpositor(ResourceId = "OverWork2")]
        Fix = 1,

        [EnumMember]
        [WebExpositor(ResourceId = "CompensateWithKasrkar")]
        Reparative = 2,

        [EnumMember]
        [WebExpositor(ResourceId = "IncreaseVacation")]
        KaradexIncreament = 3
    }
}
