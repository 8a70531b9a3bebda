/*
 * Error codes for the calculation process, held in two enums that share numbers.
 * CalculationProcessErrors holds the full list: 8001 to 8017 and 8500 under EnumMember names, then
 * 8501 to 8534 as plain values. NewCalculationProcessErrors repeats only the seventeen codes 8001
 * to 8017, each defined by casting the matching CalculationProcessErrors member to int, so an int
 * cast between the two maps a shared code to the member of the same name. The 8000 block does not
 * overlap the 7001 to 7012 codes of NewDataOrganizerProcessStatus.
 */
using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Every value is explicit, so codes stay fixed however members are ordered. No member is 0, so
    /// an uninitialized field of this type holds a value with no name, for which Enum.IsDefined
    /// returns false. A new member needs its own unused number, because C# lets two members share a
    /// value.
    /// </summary>
    [DataContract(Name = "CalculationProcessErrors")]
    public enum CalculationProcessErrors
    {
        /// <summary>
        /// The serialized text is the EnumMember Value, not the member name, so renaming a member
        /// while keeping Value leaves the wire form unchanged, while changing Value stops readers
        /// of the old text from matching it.
        /// </summary>
        [EnumMember(Value = "CalculationStatusUniqueEmployeeHasNoCalendarInDay")]
        CalculationStatusUniqueEmployeeHasNoCalendarInDay = 8001,

        [EnumMember(Value = "CalculationStatusAssignedShiftToEmployeeIsNotValid")]
        CalculationStatusAssignedShiftToEmployeeIsNotValid = 8002,

        [EnumMember(Value = "CalculationStatusAssignedShiftToGroupIsNotValidShiftIsNotValid")]
        CalculationStatusAssignedShiftToGroupIsNotValidShiftIsNotValid = 8003,

        [EnumMember(Value = "CalculationStatusGroupHasNoCalendarInDay")]
        CalculationStatusGroupHasNoCalendarInDay = 8004,

        [EnumMember(Value = "CalculationStatusWithEmployeeHasNoGroupInDay")]
        CalculationStatusWithEmployeeHasNoGroupInDay = 8005,

        [EnumMember(Value = "CalculationStatusPreviousShiftIsSoGreatThatCoverAlCalculationInterval")]
        CalculationStatusPreviousShiftIsSoGreatThatCoverAlCalculationInterval = 8006,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnLoadData")]
        CalculationStatusUnknownErrorOnLoadData = 8007,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnPreprocess")]
        CalculationStatusUnknownErrorOnPreprocess = 8008,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnCalculationProcess")]
        CalculationStatusUnknownErrorOnCalculationProcess = 8009,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnSaveDataProcess")]
        CalculationStatusUnknownErrorOnSaveDataProcess = 8010,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnDataTransformationProcess")]
        CalculationStatusUnknownErrorOnDataTransformationProcess = 8011,

        [EnumMember(Value = "CalculationStatusEmployeeIsHourlyContract")]
        CalculationStatusEmployeeIsHourlyContract = 8012,

        [EnumMember(Value = "CalculationStatusEmployeeIsNotHourlyContract")]
        CalculationStatusEmployeeIsNotHourlyContract = 8013,

        [EnumMember(Value = "CalculationStatusProductivityIsNotActiveInSystem")]
        CalculationStatusProductivityIsNotActiveInSystem = 8014,


        [EnumMember(Value = "CalculationStatusUniqueIsNotActiveForThisTypeOfSoftware")]
        CalculationStatusUniqueIsNotActiveForThisTypeOfSoftware = 8015,

        [EnumMember(Value = "CalculationStatusProductivityIsNotActiveForThisTypeOfSoftware")]
        CalculationStatusProductivityIsNotActiveForThisTypeOfSoftware = 8016,

        [EnumMember(Value = "CalculationStatusHandworkPersonelHasNoHandworkInfo")]
        CalculationStatusHandworkPersonelHasNoHandworkInfo = 8017,


               /// <summary>
               /// Numbering jumps from 8017 to 8500, leaving 8018 to 8499 free. This is the last
               /// member with an EnumMember name, so it is the highest code DataContractSerializer
               /// can write for this type.
               /// </summary>
               [EnumMember(Value = "CalculationDataOrganizerStatusAtLeastOneDayInIntervalHasNoCalendar")]
        CalculationDataOrganizerStatusAtLeastOneDayInIntervalHasNoCalendar = 8500,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        CalculationEngine_NO_Error = 8501,
        ConfigurationIsInvalidForCaptureShift = 8502,
        ConfigurationIsInvalidForEmployeeGroup = 8503,
        DataFilePairingProcessError = 8504,
        EmployeeInfoIsInvalid = 8505,
        EmployeeInformationIsNotValid = 8506,
        EmployeeIsNotActive = 8507,
        EmployeeIsNotValidForProcess = 8508,
        EmployeeShiftIsNotAssigned = 8509,
        EmployeeShiftNotFound = 8510,
        GeneralError = 8511,
        GroupNotAssigned = 8512,
        GroupShiftNotFound = 8513,
        HospitalProductivityNotDefined = 8514,
        InsertWorkDataProcessError = 8515,
        /// <summary>
        /// NoError, NoErrorInCalculationProcess, None and CalculationEngine_NO_Error have distinct
        /// values (8516, 8517, 8520, 8501), so an equality check against one does not match the
        /// others. The same holds for UnknownError, UNKNOWN_ERROR and UnknownException (8530, 8529,
        /// 8531).
        /// </summary>
        NoError = 8516,
        NoErrorInCalculationProcess = 8517,
        NoWorkTimeMenu = 8518,
        NonBusiness = 8519,
        None = 8520,
        PrePreprocess = 8521,
        ReadError = 8522,
        SaveDataError = 8523,
        SaveError = 8524,
        ShiftIsNotDefined = 8525,
        ShiftNotFound = 8526,
        SoftwareTypeMismatch = 8527,
        SoftwareTypeNotDefined = 8528,
        UNKNOWN_ERROR = 8529,
        UnknownError = 8530,
        UnknownException = 8531,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        CalculationEngineError = 8532,
        DataFileProcessFaild = 8533,
        ShiftExceedsInterval = 8534
    }

    /// <summary>
    /// Holds only the seventeen codes 8001 to 8017. Casting any other CalculationProcessErrors
    /// value, such as 8500, into this type still compiles and runs but gives an unnamed value:
    /// Enum.IsDefined returns false and ToString returns "8500".
    /// </summary>
    [DataContract(Name = "NewCalculationProcessErrors")]
    public enum NewCalculationProcessErrors
    {
        /// <summary>
        /// Each value is read from CalculationProcessErrors through an int cast, so renumbering a
        /// member there renumbers its counterpart here. For example,
        /// CalculationStatusEmployeeIsHourlyContract is 8012 in both, and
        /// (NewCalculationProcessErrors)(int)CalculationProcessErrors.CalculationStatusEmployeeIsHourlyContract
        /// yields the member of the same name.
        /// </summary>
        [EnumMember(Value = "CalculationStatusUniqueEmployeeHasNoCalendarInDay")]
        CalculationStatusUniqueEmployeeHasNoCalendarInDay = (int)CalculationProcessErrors.CalculationStatusUniqueEmployeeHasNoCalendarInDay,

        [EnumMember(Value = "CalculationStatusAssignedShiftToEmployeeIsNotValid")]
        CalculationStatusAssignedShiftToEmployeeIsNotValid = (int)CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid,

        [EnumMember(Value = "CalculationStatusAssignedShiftToGroupIsNotValidShiftIsNotValid")]
        CalculationStatusAssignedShiftToGroupIsNotValidShiftIsNotValid = (int)CalculationProcessErrors.CalculationStatusAssignedShiftToGroupIsNotValidShiftIsNotValid,

        [EnumMember(Value = "CalculationStatusGroupHasNoCalendarInDay")]
        CalculationStatusGroupHasNoCalendarInDay = (int)CalculationProcessErrors.CalculationStatusGroupHasNoCalendarInDay,

        [EnumMember(Value = "CalculationStatusWithEmployeeHasNoGroupInDay")]
        CalculationStatusWithEmployeeHasNoGroupInDay = (int)CalculationProcessErrors.CalculationStatusWithEmployeeHasNoGroupInDay,

        [EnumMember(Value = "CalculationStatusPreviousShiftIsSoGreatThatCoverAlCalculationInterval")]
        CalculationStatusPreviousShiftIsSoGreatThatCoverAlCalculationInterval = (int)CalculationProcessErrors.CalculationStatusPreviousShiftIsSoGreatThatCoverAlCalculationInterval,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnLoadData")]
        CalculationStatusUnknownErrorOnLoadData = (int)CalculationProcessErrors.CalculationStatusUnknownErrorOnLoadData,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnPreprocess")]
        CalculationStatusUnknownErrorOnPreprocess = (int)CalculationProcessErrors.CalculationStatusUnknownErrorOnPreprocess,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnCalculationProcess")]
        CalculationStatusUnknownErrorOnCalculationProcess = (int)CalculationProcessErrors.CalculationStatusUnknownErrorOnCalculationProcess,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnSaveDataProcess")]
        CalculationStatusUnknownErrorOnSaveDataProcess = (int)CalculationProcessErrors.CalculationStatusUnknownErrorOnSaveDataProcess,

        [EnumMember(Value = "CalculationStatusUnknownErrorOnDataTransformationProcess")]
        CalculationStatusUnknownErrorOnDataTransformationProcess = (int)CalculationProcessErrors.CalculationStatusUnknownErrorOnDataTransformationProcess,

        [EnumMember(Value = "CalculationStatusEmployeeIsHourlyContract")]
        CalculationStatusEmployeeIsHourlyContract = (int)CalculationProcessErrors.CalculationStatusEmployeeIsHourlyContract,

        [EnumMember(Value = "CalculationStatusEmployeeIsNotHourlyContract")]
        CalculationStatusEmployeeIsNotHourlyContract = (int)CalculationProcessErrors.CalculationStatusEmployeeIsNotHourlyContract,

        [EnumMember(Value = "CalculationStatusProductivityIsNotActiveInSystem")]
        CalculationStatusProductivityIsNotActiveInSystem = (int)CalculationProcessErrors.CalculationStatusProductivityIsNotActiveInSystem,

        [EnumMember(Value = "CalculationStatusUniqueIsNotActiveForThisTypeOfSoftware")]
        CalculationStatusUniqueIsNotActiveForThisTypeOfSoftware = (int)CalculationProcessErrors.CalculationStatusUniqueIsNotActiveForThisTypeOfSoftware,

        [EnumMember(Value = "CalculationStatusProductivityIsNotActiveForThisTypeOfSoftware")]
        CalculationStatusProductivityIsNotActiveForThisTypeOfSoftware = (int)CalculationProcessErrors.CalculationStatusProductivityIsNotActiveForThisTypeOfSoftware,


        /// <summary>
        /// The list ends at 8017. Adding a code to CalculationProcessErrors does not add it here,
        /// so each new shared code needs its own matching line.
        /// </summary>
        [EnumMember(Value = "CalculationStatusHandworkPersonelHasNoHandworkInfo")]
        CalculationStatusHandworkPersonelHasNoHandworkInfo = (int)CalculationProcessErrors.CalculationStatusHandworkPersonelHasNoHandworkInfo
    }
}
