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
    }
}
