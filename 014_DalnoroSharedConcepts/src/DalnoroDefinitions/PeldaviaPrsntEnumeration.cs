using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Negative members come before Zero; code testing for a positive rate must exclude AsGroup and
    /// AsTraffic, not just Zero.
    /// </summary>
    [DataContract]
    public enum PeldaviaPrsntEnumeration : short
    {
        [EnumMember]
        AsGroup = -2,

        [EnumMember]
        AsTraffic = -1,

        [EnumMember]
        [WebExpositor(ResourceId = "None")]
        Zero = 0,

        [WebExpositor(ResourceId = "TenPercent")]
        [EnumMember]
        TenPercent = 1,

        [EnumMember]
        [WebExpositor(ResourceId = "FifteenPercent")]
        Fifteen = 2,

        [EnumMember]
        [WebExpositor(ResourceId = "TwetytowAndHalfPercent")]
        TwetytowAndHalf = 3
    }
}
