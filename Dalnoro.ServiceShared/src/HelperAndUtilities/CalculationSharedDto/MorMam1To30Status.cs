using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// This type has no DataContract attribute, unlike its mirror NewMorMam1To30Status. Its
    /// implicit values 0 and 1 feed that mirror by cast.
    /// </summary>
    public enum MorMam1To30Status
    {
        //
        // Summary:
        //     MorMam Is Zero OR Equal To one of Main Values
        [EnumMember(Value = "EqualToMainValues")]
        EqualToMainValues,
        
        //
        // Summary:
        //     MorMam Is Grater One Of Main Type And Must Be Counted
        [EnumMember(Value = "MustBeCounted")]
        MustBeCounted,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Calculated_Maarefi_Maam = 2,
        Calculated_Maarefi_Mor = 3,
        Disable = 4,
        DontCalculate_MaarefiShodan_Nadarad_Geshte = 5,
        FirstInitial_1To30MaarefiShodeh_Maam = 6,
        FirstInitial_1To30MaarefiShodeh_Mor = 7,
        FromMemory = 8,
        MemoryAreOff = 9,
        NotFromMemory = 10,
        ShiftAreNotChoseThisDay = 11,
        Unknown = 12
    }
}
