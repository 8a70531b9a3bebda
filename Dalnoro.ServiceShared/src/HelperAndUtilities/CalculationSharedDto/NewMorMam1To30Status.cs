using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Values are cast from MorMam1To30Status so both types map 0 and 1 the same way. Reordering
    /// the source enum changes these values as well.
    /// </summary>
    [DataContract(Name = "NewMorMam1To30Status")]
    public enum NewMorMam1To30Status
    {
        //
        // Summary:
        //     MorMam Is Zero OR Equal To one of Main Values
        [EnumMember(Value = "EqualToMainValues")]
        EqualToMainValues = (int)MorMam1To30Status.EqualToMainValues,

        //
        // Summary:
        //     MorMam Is Grater One Of Main Type And Must Be Counted
        [EnumMember(Value = "MustBeCounted")]
        MustBeCounted = (int)MorMam1To30Status.MustBeCounted,
    }
}
