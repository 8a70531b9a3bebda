using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Values are explicit and 0 is SaveIsNotActive, so a default or uninitialized field means no
    /// save.
    /// </summary>
    [DataContract(Name = "CalculationSaveProcessEumeration")]
    public enum CalculationSaveProcessEumeration
    {
        
        /// <summary>
        /// Zero is the default for an unset member, so new members must never reuse it.
        /// </summary>
        [EnumMember(Value = "SaveIsNotActive")]
        SaveIsNotActive=0,
        
        //
        // Summary:
        //     Save Together with summary status logic For Mors
        [EnumMember(Value = "ForceSaveAccordingSummaryStatusLogic")]
        ForceSaveAccordingSummaryStatusLogic=1,
        
        //
        // Summary:
        //     Force process base on logic on MorMam with value 0 = CalendarCalculationStatus.OrganizationHaveNoDailyWork
        [EnumMember(Value = "ForceSaveAccordingDailyWorkLogic")]
        ForceSaveAccordingDailyWorkLogic=2,
        
        //
        // Summary:
        //     Force save base on Variable at the clieant
        [EnumMember(Value = "ForceSaveAccordingToVaribales")]
        ForceSaveAccordingToVaribales=3
               
    }
}
