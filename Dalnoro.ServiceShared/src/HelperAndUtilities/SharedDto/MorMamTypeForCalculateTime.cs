using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    /// <summary>
    /// Implicit values 0 to 4 follow declaration order. Adding a member anywhere but the end shifts
    /// the numbers of those after it.
    /// </summary>
    [DataContract(Name = "MorMamTypeForCalculateTime")]
    public enum MorMamTypeForCalculateTime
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
        // Names the other parts use that this enumeration lacked; their numbers are new.
        BusinessTrip = 5,
        ComputationalDayHour = 6,
        Daily = 7
    }
}
