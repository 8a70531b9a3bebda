/*
 * Serializable short values: AsGroup and AsTraffic take -2 and -1, Zero is the default, and the
 * percentage names take 1 to 3.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum PeldaviaPrsntEnumeration : short
    {
        [EnumMember]
        AsGroup = -2,

        [EnumMember]
        AsTraffic = -1,

        /// <summary>
        /// Zero is still serialized under the name Zero, even though its resource id is None.
        /// </summary>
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
        TwetytowAndHalf = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Peldavia0 = 4,
        [EnumMember]
        Peldavia10 = 5,
        [EnumMember]
        Peldavia15 = 6,
        [EnumMember]
        Peldavia22_5 = 7,
        [EnumMember]
        Peldavia30 = 8,
        /// <summary>
        /// Virtual, at 9, is the highest value. Like Peldavia0 through Peldavia30 at 4 to 8, it
        /// carries no WebExpositor attribute.
        /// </summary>
        [EnumMember]
        Virtual = 9
    }
}
