/*
 * Three ordered display levels for a daily value: not shown (0), view only (1), and view and edit
 * (2), each matching the resource id its member carries.
 */
using System.Runtime.Serialization;

using Dalnoro.Common;
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContractAttribute]
    public enum DailyOverShowTypeEnumeration : short
    {
        [EnumMember]
        [WebExpositor(ResourceId = "None")]
        NotShow = 0,

        [EnumMember]
        [WebExpositor(ResourceId = "OnlyView")]
        JustShow = 1,

        [EnumMember]
        [WebExpositor(ResourceId = "ViewAndEdit")]
        Editable = 2
    }
}
