/*
 * Names the kind of lock, int-backed with members 1 to 7. Serial is 7, placed after Software, and
 * no member holds 0.
 */
using System.Runtime.Serialization;

using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The values 1 to 5 are hardware locks, and 6 is Software.
    /// </summary>
    [DataContract]
    public enum LockTypeEnumeration : int
    {
        [EnumMember]
        HardwareSafeNet = 1,
        
        [EnumMember]
        HardwareTinyHid = 2,
        
        [EnumMember]
        HardwareTinyPlusSingleUser = 3,
        
        [EnumMember]
        HardwareTinyPlusNetwork = 4,
        
        [EnumMember]
        HardwareTinyArm = 5,

        [EnumMember]
        Software = 6,

        /// <summary>
        /// Serial carries no Hardware prefix and sits outside 1 to 5, so a range test on 1 to 5 for
        /// hardware locks does not include it.
        /// </summary>
        [EnumMember]
        Serial = 7
    }
}
