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
        ForceSaveAccordingToVaribales=3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Absolute = 4,
        All = 5,
        AlwaysDelete = 6,
        Append = 7,
        Attendance = 8,
        Background = 9,
        Calculation = 10,
        CalculationAndSave = 11,
        CalculationOnly = 12,
        DeleteOldWork = 13,
        FromCalculationEngine = 14,
        FromView = 15,
        HozourInformation = 16,
        JustCalculateProcess = 17,
        Karkerd = 18,
        NoSave = 19,
        NonChangingProcess = 20,
        None = 21,
        NotSaveToDatabase = 22,
        NullForThisInterval = 23,
        OldDataRemoved = 24,
        OnSave = 25,
        OnView = 26,
        OneEmployeeForTheTroubleshootingOfCalculations = 27,
        OnlyDataFile = 28,
        OverwriteAll = 29,
        PartTime = 30,
        Project = 31,
        SaveAllDatas = 32,
        SaveAlways = 33,
        SaveByConfiguration = 34,
        SaveInExtensionHavingTrack = 35,
        SaveInKarkardExtensionWithinTheMonthHavingTrack = 36,
        SaveInKarkardHavingTrack = 37,
        SaveNothing = 38,
        SaveOnCompletePeriod = 39,
        SaveOnly = 40,
        SaveWithTransaction = 41,
        StartSaveProcessBefore = 42,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        KradexSaveProcess = 43
    }
}
