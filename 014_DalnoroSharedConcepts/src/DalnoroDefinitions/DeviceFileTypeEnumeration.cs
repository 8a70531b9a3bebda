using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Zk has a resource key equal to its name; Pw shows "ProcessingWorld".
    /// </summary>
    [DataContract]
    public enum DeviceFileTypeEnumeration:short
    {

        [EnumMember]
        [WebExpositor(ResourceId = "ProcessingWorld")]
        Pw = 1,
        [WebExpositor(ResourceId = "Zk")] 
        [EnumMember] Zk = 2,

        [WebExpositor(ResourceId = "StandardFile")]
        [EnumMember]
        StandardFile = 3,

        [EnumMember]
        [WebExpositor(ResourceId = "Pw1880")]
        Pw1880 = 4,

        [WebExpositor(ResourceId = "Pw1830")] 
        [EnumMember]
        Pw1830 = 5,

        [WebExpositor(ResourceId = "StandardExcel")]
        [EnumMember]
        StandardExcel = 6,

        [WebExpositor(ResourceId = "Pw18xx")]
        [EnumMember]
        Pw18xx = 7
    }
}
