using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Implicit values, so BaseOnCurrentState is 0 and is what an unset field holds.
    /// </summary>
    [DataContract(Name = "CalculationLoadTypeEumeration")]
    public enum CalculationLoadTypeEumeration
    {

        [EnumMember(Value = "BaseOnCurrentState")]
        BaseOnCurrentState,

        [EnumMember(Value = "BaseOnEndDateOfMonth")]
        BaseOnEndDateOfMonth

    }
}
