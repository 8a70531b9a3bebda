/*
 * Lists device keys, numbered by declaration position from 0 to 28 and serialized by name. Only
 * some members carry a WebExpositor resource id. A member's number is its position, not any digit
 * in its name.
 */
using System.Runtime.Serialization;

using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum DeviceKeyEnumeration : short
    {
        [EnumMember]
        [WebExpositor(ResourceId = "TimeTuning")]
        F1 = 0,
        
        [EnumMember]
        F2 = 1,
        
        [EnumMember]
        F3 = 2,
        
        [EnumMember]
        F4 = 3,
        
        [EnumMember]
        F5 = 4,
        
        [EnumMember]
        F6 = 5,
       
        [EnumMember]
        F7 = 6,
       
        [EnumMember]
        F8 = 7,
        
        [EnumMember]
        F9 = 8,
        
        /// <summary>
        /// Numbering continues from F9 (8), so K0 is 9 and K9 is 18. Each K value is its digit plus
        /// 9.
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = "ZeroButton")]
        K0 = 9,

        [EnumMember]
        [WebExpositor(ResourceId="Entrance")]
        K1 = 10,
        
        [EnumMember]
        [WebExpositor(ResourceId = "Exit")]
        K2 = 11,

        [EnumMember]
        [WebExpositor(ResourceId = "ServiceDelay")]
        K3 = 12,

        [EnumMember]
        [WebExpositor(ResourceId = "Mission")]
        K4 = 13,
        
        [EnumMember]
        [WebExpositor(ResourceId = "Vacation")]
        K5 = 14,
        
        [EnumMember]
        [WebExpositor(ResourceId = "Report")]
        K6 = 15,
        
        [EnumMember]
        K7 = 16,

        [EnumMember]
        [WebExpositor(ResourceId = "Conjunction")]
        K8 = 17,
       
        [EnumMember]
        [WebExpositor(ResourceId = "ShowTraffic")]
        K9 = 18,
        
        [EnumMember]
        [WebExpositor(ResourceId = "UpKey")]
        Up = 19,

        [EnumMember]
        [WebExpositor(ResourceId = "BottomKey")]
        Down = 20,
        
        [EnumMember]
        Left = 21,
        
        [EnumMember]
        Right = 22,
    
        [EnumMember]
        Ok = 23,
        
        [EnumMember]
        Esc = 24,

        [EnumMember]
        [WebExpositor(ResourceId = "Planning")]
        Planning = 25,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        F10 = 26,
        /// <summary>
        /// F10 to F12 take 26 to 28, after Planning (25) rather than after F9 (8). A range test
        /// such as value &lt;= F9 therefore excludes them.
        /// </summary>
        [EnumMember]
        F11 = 27,
        [EnumMember]
        F12 = 28
    }
}
