namespace Dalnoro.SharedConcepts.Resources {
    public partial class OperationResultStatusResource {
        
        public static string EmployeeStatusPers_NoIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusPers_NoIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusPos_NoIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusPos_NoIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusPrev_BNOverIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusPrev_BNOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusProducerIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusProducerIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusRJobranIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusRJobranIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusSabet_EzIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusSabet_EzIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusSec_NoIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusSec_NoIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusServiceNumberIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusServiceNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusSpecialGroupCodeIsNotActive {
            get {
                return ResourceManager.GetString("EmployeeStatusSpecialGroupCodeIsNotActive", resourceCulture);
            }
        }
        
        public static string EmployeeStatusThereIsNoFieldForUpdate {
            get {
                return ResourceManager.GetString("EmployeeStatusThereIsNoFieldForUpdate", resourceCulture);
            }
        }
        
        public static string EmployeeStatusThereIsNoValidFieldForBulkUpdate {
            get {
                return ResourceManager.GetString("EmployeeStatusThereIsNoValidFieldForBulkUpdate", resourceCulture);
            }
        }
        
        public static string EmployeeStatusThereIsNoWorkDataForEmployee {
            get {
                return ResourceManager.GetString("EmployeeStatusThereIsNoWorkDataForEmployee", resourceCulture);
            }
        }
        
        public static string EmployeeStatusThereIsNoWorkDataForEmployeeOperationNotSupportedForHourlyContract {
            get {
                return ResourceManager.GetString("EmployeeStatusThereIsNoWorkDataForEmployeeOperationNotSupportedForHourlyContract" +
                        "", resourceCulture);
            }
        }
        
        public static string EmployeeStatusUnusualTurnShiftTimeIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusUnusualTurnShiftTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusUserDevicePrivilageIsNotValid {
            get {
                return ResourceManager.GetString("EmployeeStatusUserDevicePrivilageIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpShiftProgramIsNotDefinedForEmployeeAtspecificDate {
            get {
                return ResourceManager.GetString("EmpShiftProgramIsNotDefinedForEmployeeAtspecificDate", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusAllDaysInPatternMustHaveValue {
            get {
                return ResourceManager.GetString("EmpShiftStatusAllDaysInPatternMustHaveValue", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusAllDaysOfYearMustHaveValue {
            get {
                return ResourceManager.GetString("EmpShiftStatusAllDaysOfYearMustHaveValue", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusCalendarIsNotDefinedForFirstPersonInSelectedInterval {
            get {
                return ResourceManager.GetString("EmpShiftStatusCalendarIsNotDefinedForFirstPersonInSelectedInterval", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusCalendarIsNotDefinedForSecondPersonInSelectedInterval {
            get {
                return ResourceManager.GetString("EmpShiftStatusCalendarIsNotDefinedForSecondPersonInSelectedInterval", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusDaysIsNotValid {
            get {
                return ResourceManager.GetString("EmpShiftStatusDaysIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusEmp_NoIsNotValid {
            get {
                return ResourceManager.GetString("EmpShiftStatusEmp_NoIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusEmpShiftNotFoundInDatabase {
            get {
                return ResourceManager.GetString("EmpShiftStatusEmpShiftNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusEmpShiftOnlyMustSetForUniqueAndProductivityEmployees {
            get {
                return ResourceManager.GetString("EmpShiftStatusEmpShiftOnlyMustSetForUniqueAndProductivityEmployees", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusMonthIsNotValid {
            get {
                return ResourceManager.GetString("EmpShiftStatusMonthIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusSomeEmpShiftRecordsChangedManually {
            get {
                return ResourceManager.GetString("EmpShiftStatusSomeEmpShiftRecordsChangedManually", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusThereAreRecordsInDatabaseAndCanNotAddNewOne {
            get {
                return ResourceManager.GetString("EmpShiftStatusThereAreRecordsInDatabaseAndCanNotAddNewOne", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusValueOfEmpShiftIsNotValid {
            get {
                return ResourceManager.GetString("EmpShiftStatusValueOfEmpShiftIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpShiftStatusYearIsNotValid {
            get {
                return ResourceManager.GetString("EmpShiftStatusYearIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusAutoIncPerDayTimeIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusAutoIncPerDayTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusAutoIncPerMonthDayIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusAutoIncPerMonthDayIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusAutoIncPerMonthTimeIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusAutoIncPerMonthTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusAutoIncPerYearDayIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusAutoIncPerYearDayIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusAutoIncPerYearTimeIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusAutoIncPerYearTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusCanNotAddOrRemoveSystemFixedEmpType {
            get {
                return ResourceManager.GetString("EmpTypeStatusCanNotAddOrRemoveSystemFixedEmpType", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusCardexAutoIncTypeIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusCardexAutoIncTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusDecCardexIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusDecCardexIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusDecCardexSecIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusDecCardexSecIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusEmpType_NoAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("EmpTypeStatusEmpType_NoAlreadyExistInDatabase", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusEmpTypeMustHaveTitle {
            get {
                return ResourceManager.GetString("EmpTypeStatusEmpTypeMustHaveTitle", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusEmpTypeNotFoundInDatabase {
            get {
                return ResourceManager.GetString("EmpTypeStatusEmpTypeNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusEmpTypeNumberIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusEmpTypeNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusSavedMorIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusSavedMorIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpTypeStatusSavedMorTypeIsNotValid {
            get {
                return ResourceManager.GetString("EmpTypeStatusSavedMorTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpYearSpecOnlyCurrentNextAndPreviousMonthCanBeUpdated {
            get {
                return ResourceManager.GetString("EmpYearSpecOnlyCurrentNextAndPreviousMonthCanBeUpdated", resourceCulture);
            }
        }
        
        public static string EmpYearSpecStatusCannotEditThisYear {
            get {
                return ResourceManager.GetString("EmpYearSpecStatusCannotEditThisYear", resourceCulture);
            }
        }
        
        public static string EmpYearSpecStatusEmployeeNumberIsNotvalid {
            get {
                return ResourceManager.GetString("EmpYearSpecStatusEmployeeNumberIsNotvalid", resourceCulture);
            }
        }
        
        public static string EmpYearSpecStatusMonthIsNotvalid {
            get {
                return ResourceManager.GetString("EmpYearSpecStatusMonthIsNotvalid", resourceCulture);
            }
        }
        
        public static string EmpYearSpecStatusMonthSpecCodeIsNotvalid {
            get {
                return ResourceManager.GetString("EmpYearSpecStatusMonthSpecCodeIsNotvalid", resourceCulture);
            }
        }
        
        public static string EmpYearSpecStatusValueOfYearSpecIsNotValid {
            get {
                return ResourceManager.GetString("EmpYearSpecStatusValueOfYearSpecIsNotValid", resourceCulture);
            }
        }
        
        public static string EmpYearSpecStatusYearIsNotvalid {
            get {
                return ResourceManager.GetString("EmpYearSpecStatusYearIsNotvalid", resourceCulture);
            }
        }
        
        public static string ExternalServicesDataFileNotFound {
            get {
                return ResourceManager.GetString("ExternalServicesDataFileNotFound", resourceCulture);
            }
        }
        
        public static string ExternalServicesNoKardexInformationFound {
            get {
                return ResourceManager.GetString("ExternalServicesNoKardexInformationFound", resourceCulture);
            }
        }
        
        public static string EzReasonStatusEzReasoCodeAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("EzReasonStatusEzReasoCodeAlreadyExistInDatabase", resourceCulture);
            }
        }
        
        public static string EzReasonStatusEzReasonMustHaveTitle {
            get {
                return ResourceManager.GetString("EzReasonStatusEzReasonMustHaveTitle", resourceCulture);
            }
        }
        
        public static string EzReasonStatusEzReasonNotFoundInDatabase {
            get {
                return ResourceManager.GetString("EzReasonStatusEzReasonNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string EzReasonStatusReasonCodeIsNotValid {
            get {
                return ResourceManager.GetString("EzReasonStatusReasonCodeIsNotValid", resourceCulture);
            }
        }
        
        public static string GateStatusAtLeastOneGateMustBeExists {
            get {
                return ResourceManager.GetString("GateStatusAtLeastOneGateMustBeExists", resourceCulture);
            }
        }
        
        public static string GateStatusGateBranchNumberIsNotValid {
            get {
                return ResourceManager.GetString("GateStatusGateBranchNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string GateStatusGateGateIdIsNotValid {
            get {
                return ResourceManager.GetString("GateStatusGateGateIdIsNotValid", resourceCulture);
            }
        }
        
        public static string GateStatusGateIdAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("GateStatusGateIdAlreadyExistInDatabase", resourceCulture);
            }
        }
        
        public static string GateStatusGateMustHaveTitle {
            get {
                return ResourceManager.GetString("GateStatusGateMustHaveTitle", resourceCulture);
            }
        }
        
        public static string GateStatusGateNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt {
            get {
                return ResourceManager.GetString("GateStatusGateNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        
        public static string GeneralAccessDenied {
            get {
                return ResourceManager.GetString("GeneralAccessDenied", resourceCulture);
            }
        }
        
        public static string GeneralApplicationInformationIsRequired {
            get {
                return ResourceManager.GetString("GeneralApplicationInformationIsRequired", resourceCulture);
            }
        }
        
        public static string GeneralApplicationIsNotValid {
            get {
                return ResourceManager.GetString("GeneralApplicationIsNotValid", resourceCulture);
            }
        }
        
        public static string GeneralApplicationSharedParameterIsRequired {
            get {
                return ResourceManager.GetString("GeneralApplicationSharedParameterIsRequired", resourceCulture);
            }
        }
        
        public static string GeneralCanNotValidateUnknownProperty {
            get {
                return ResourceManager.GetString("GeneralCanNotValidateUnknownProperty", resourceCulture);
            }
        }
        
        public static string GeneralCloudIdIsNotValid {
            get {
                return ResourceManager.GetString("GeneralCloudIdIsNotValid", resourceCulture);
            }
        }
    }
}
