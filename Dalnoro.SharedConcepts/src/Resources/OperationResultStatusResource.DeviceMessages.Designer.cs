namespace Dalnoro.SharedConcepts.Resources {
    /// <summary>
    /// Strongly-typed and parameterized string resources.
    /// </summary>
    public partial class OperationResultStatusResource {
        public static string DataOrganizerStatusWithEmployeeHasNoGroupInDay {
            get {
                return ResourceManager.GetString("DataOrganizerStatusWithEmployeeHasNoGroupInDay", resourceCulture);
            }
        }
        public static string DeviceDeactiveTimeStatusDeviceDeactiveTimeNotFoundInDatabase {
            get {
                return ResourceManager.GetString("DeviceDeactiveTimeStatusDeviceDeactiveTimeNotFoundInDatabase", resourceCulture);
            }
        }
        public static string DeviceStatuBaudRateIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatuBaudRateIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatuConnectionTypeIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatuConnectionTypeIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatuDeviceOldPasswordIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatuDeviceOldPasswordIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatuDevicePasswordIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatuDevicePasswordIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatuDeviceTypeIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatuDeviceTypeIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatuIsAutoCollectActiveIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatuIsAutoCollectActiveIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatuLastReadTimeToSaveDataBaseError {
            get {
                return ResourceManager.GetString("DeviceStatuLastReadTimeToSaveDataBaseError", resourceCulture);
            }
        }
        public static string DeviceStatuRetryIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatuRetryIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatusComPortIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatusComPortIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceDeactiveEndTimeMustBeGreaterThatOrEqualStartTime {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceDeactiveEndTimeMustBeGreaterThatOrEqualStartTime", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceDeactiveTimeEndTimeIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceDeactiveTimeEndTimeIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceDeactiveTimeStartTimeIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceDeactiveTimeStartTimeIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceDoesNotReadRFSerial {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceDoesNotReadRFSerial", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceIpIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceIpIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceIsInMonitoringStateAndCannotSetInAutoCollectState {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceIsInMonitoringStateAndCannotSetInAutoCollectState", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceNotFoundInCacheOrYouAreNotAuthorizedToAccessIt {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceNotFoundInCacheOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceNumberAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceNumberAlreadyExistInDatabase", resourceCulture);
            }
        }
        public static string DeviceStatusDeviceNumberIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatusDeviceNumberIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatusIpExistInSelfSystem {
            get {
                return ResourceManager.GetString("DeviceStatusIpExistInSelfSystem", resourceCulture);
            }
        }
        public static string DeviceStatusIpIsDuplicated {
            get {
                return ResourceManager.GetString("DeviceStatusIpIsDuplicated", resourceCulture);
            }
        }
        public static string DeviceStatusNoTemplateDefinedForThisEmployeeInDatabase {
            get {
                return ResourceManager.GetString("DeviceStatusNoTemplateDefinedForThisEmployeeInDatabase", resourceCulture);
            }
        }
        public static string DeviceStatusProductNotFoundInDatbase {
            get {
                return ResourceManager.GetString("DeviceStatusProductNotFoundInDatbase", resourceCulture);
            }
        }
        public static string DeviceStatusSourceDeviceAndDestionationDeviceAreNotSame {
            get {
                return ResourceManager.GetString("DeviceStatusSourceDeviceAndDestionationDeviceAreNotSame", resourceCulture);
            }
        }
        public static string DeviceStatusTitleIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatusTitleIsNotValid", resourceCulture);
            }
        }
        public static string DeviceStatusUserIsNotDefinedInDevice {
            get {
                return ResourceManager.GetString("DeviceStatusUserIsNotDefinedInDevice", resourceCulture);
            }
        }
        public static string DeviceStatuTcpPortIsNotValid {
            get {
                return ResourceManager.GetString("DeviceStatuTcpPortIsNotValid", resourceCulture);
            }
        }
        public static string EmpGrpStatusAllDaysInIntervalMustHaveValue {
            get {
                return ResourceManager.GetString("EmpGrpStatusAllDaysInIntervalMustHaveValue", resourceCulture);
            }
        }
        public static string EmpGrpStatusEmpGrpNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt {
            get {
                return ResourceManager.GetString("EmpGrpStatusEmpGrpNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        public static string EmpGrpStatusEmployeeNumberIsNotvalid {
            get {
                return ResourceManager.GetString("EmpGrpStatusEmployeeNumberIsNotvalid", resourceCulture);
            }
        }
        public static string EmpGrpStatusGroupNumberIsNotvalid {
            get {
                return ResourceManager.GetString("EmpGrpStatusGroupNumberIsNotvalid", resourceCulture);
            }
        }
        public static string EmpGrpStatusIntervalHasOverlapWithOtherRecords {
            get {
                return ResourceManager.GetString("EmpGrpStatusIntervalHasOverlapWithOtherRecords", resourceCulture);
            }
        }
        public static string EmpGrpStatusNoGroupIsDefinedforEmployeeAndCanNotChangeGroupfEmployee {
            get {
                return ResourceManager.GetString("EmpGrpStatusNoGroupIsDefinedforEmployeeAndCanNotChangeGroupfEmployee", resourceCulture);
            }
        }
        public static string EmpGrpStatusThereIsARecordAtSelectedDay {
            get {
                return ResourceManager.GetString("EmpGrpStatusThereIsARecordAtSelectedDay", resourceCulture);
            }
        }
        public static string EmpGrpStatusYearIsNotvalid {
            get {
                return ResourceManager.GetString("EmpGrpStatusYearIsNotvalid", resourceCulture);
            }
        }
        public static string EmployeeStatusAfter_BNOverIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusAfter_BNOverIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusBain_BNOverIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusBain_BNOverIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusBranchInfoNotFound {
            get {
                return ResourceManager.GetString("EmployeeStatusBranchInfoNotFound", resourceCulture);
            }
        }
        public static string EmployeeStatusCalendarTypeIsNotWithGroup {
            get {
                return ResourceManager.GetString("EmployeeStatusCalendarTypeIsNotWithGroup", resourceCulture);
            }
        }
        public static string EmployeeStatusCannotChangeEmployeeBranch {
            get {
                return ResourceManager.GetString("EmployeeStatusCannotChangeEmployeeBranch", resourceCulture);
            }
        }
        public static string EmployeeStatusCanNotChangeKardexDateToSoNearDate {
            get {
                return ResourceManager.GetString("EmployeeStatusCanNotChangeKardexDateToSoNearDate", resourceCulture);
            }
        }
        public static string EmployeeStatusCannotChangeShiftForEmployeesThatAreInSameGroup {
            get {
                return ResourceManager.GetString("EmployeeStatusCannotChangeShiftForEmployeesThatAreInSameGroup", resourceCulture);
            }
        }
        public static string EmployeeStatusChangeKardexDateYearIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusChangeKardexDateYearIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusCutEmployeeMustHaveEndDate {
            get {
                return ResourceManager.GetString("EmployeeStatusCutEmployeeMustHaveEndDate", resourceCulture);
            }
        }
        public static string EmployeeStatusDayCountIsNotValidForChangeShift {
            get {
                return ResourceManager.GetString("EmployeeStatusDayCountIsNotValidForChangeShift", resourceCulture);
            }
        }
        public static string EmployeeStatusDelayFloatingTimeIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusDelayFloatingTimeIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusDelayTimeIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusDelayTimeIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusEjbari_MorIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusEjbari_MorIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusEmailIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusEmailIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusEmailMustBeUnique {
            get {
                return ResourceManager.GetString("EmployeeStatusEmailMustBeUnique", resourceCulture);
            }
        }
        public static string EmployeeStatusEmp_NoAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("EmployeeStatusEmp_NoAlreadyExistInDatabase", resourceCulture);
            }
        }
        public static string EmployeeStatusEmp_NoIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusEmp_NoIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusEmp_NoMustBeEqualToPers_No {
            get {
                return ResourceManager.GetString("EmployeeStatusEmp_NoMustBeEqualToPers_No", resourceCulture);
            }
        }
        public static string EmployeeStatusEmp_NoRegisteredAsVisitCard {
            get {
                return ResourceManager.GetString("EmployeeStatusEmp_NoRegisteredAsVisitCard", resourceCulture);
            }
        }
        public static string EmployeeStatusEmp_TypeIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusEmp_TypeIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusEmpDateIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusEmpDateIsNotValid", resourceCulture);
            }
        }
        public static string EmployeeStatusEmpDateMustBeGreaterThanBirthday {
            get {
                return ResourceManager.GetString("EmployeeStatusEmpDateMustBeGreaterThanBirthday", resourceCulture);
            }
        }
        public static string EmployeeStatusEmpDateMustBeGreaterThanEndDate {
            get {
                return ResourceManager.GetString("EmployeeStatusEmpDateMustBeGreaterThanEndDate", resourceCulture);
            }
        }
        public static string EmployeeStatusEmpDateMustBeGreaterThanLastEndDate {
            get {
                return ResourceManager.GetString("EmployeeStatusEmpDateMustBeGreaterThanLastEndDate", resourceCulture);
            }
        }
        public static string EmployeeStatusEmployeeCannotBeHourly {
            get {
                return ResourceManager.GetString("EmployeeStatusEmployeeCannotBeHourly", resourceCulture);
            }
        }
        public static string EmployeeStatusEmployeeCannotBeIsCut {
            get {
                return ResourceManager.GetString("EmployeeStatusEmployeeCannotBeIsCut", resourceCulture);
            }
        }
        public static string EmployeeStatusEmployeeCannotBeIsMehman {
            get {
                return ResourceManager.GetString("EmployeeStatusEmployeeCannotBeIsMehman", resourceCulture);
            }
        }
        public static string EmployeeStatusEmployeeCannotBeNotSysActive {
            get {
                return ResourceManager.GetString("EmployeeStatusEmployeeCannotBeNotSysActive", resourceCulture);
            }
        }
        public static string EmployeeStatusEmployeeCountIsMoreThanRegalValue {
            get {
                return ResourceManager.GetString("EmployeeStatusEmployeeCountIsMoreThanRegalValue", resourceCulture);
            }
        }
        public static string EmployeeStatusEmployeeEndDateMustBeSameAsLogTable {
            get {
                return ResourceManager.GetString("EmployeeStatusEmployeeEndDateMustBeSameAsLogTable", resourceCulture);
            }
        }
        public static string EmployeeStatusEmployeeHasWorkflowRole {
            get {
                return ResourceManager.GetString("EmployeeStatusEmployeeHasWorkflowRole", resourceCulture);
            }
        }
    }
}
