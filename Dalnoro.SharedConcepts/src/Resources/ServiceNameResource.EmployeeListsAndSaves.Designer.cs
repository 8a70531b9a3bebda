namespace Dalnoro.SharedConcepts.Resources {
    public partial class ServiceNameResource {
        public static string EmployeeGetList {
            get {
                return ResourceManager.GetString("EmployeeGetList", resourceCulture);
            }
        }
        
        public static string EmployeeGetListEmployeeNumberWithSummaryPredicate {
            get {
                return ResourceManager.GetString("EmployeeGetListEmployeeNumberWithSummaryPredicate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter {
            get {
                return ResourceManager.GetString("EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForDevice {
            get {
                return ResourceManager.GetString("EmployeeGetListForDevice", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForDeviceForTemplate {
            get {
                return ResourceManager.GetString("EmployeeGetListForDeviceForTemplate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEmployeeInGroupAtDate {
            get {
                return ResourceManager.GetString("EmployeeGetListForEmployeeInGroupAtDate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEmployeeInSection {
            get {
                return ResourceManager.GetString("EmployeeGetListForEmployeeInSection", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEmployeeInShiftAtDate {
            get {
                return ResourceManager.GetString("EmployeeGetListForEmployeeInShiftAtDate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEmployeeNumber {
            get {
                return ResourceManager.GetString("EmployeeGetListForEmployeeNumber", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEmployeeNumberWithNoFilter {
            get {
                return ResourceManager.GetString("EmployeeGetListForEmployeeNumberWithNoFilter", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEmployment {
            get {
                return ResourceManager.GetString("EmployeeGetListForEmployment", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEmpYearSpecSummaryInformations {
            get {
                return ResourceManager.GetString("EmployeeGetListForEmpYearSpecSummaryInformations", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEndDate {
            get {
                return ResourceManager.GetString("EmployeeGetListForEndDate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForEstehSaveMain {
            get {
                return ResourceManager.GetString("EmployeeGetListForEstehSaveMain", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForFixKar {
            get {
                return ResourceManager.GetString("EmployeeGetListForFixKar", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForFloatingInformation {
            get {
                return ResourceManager.GetString("EmployeeGetListForFloatingInformation", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForFloatingType {
            get {
                return ResourceManager.GetString("EmployeeGetListForFloatingType", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForIsCut {
            get {
                return ResourceManager.GetString("EmployeeGetListForIsCut", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForIsUniqueProductivity {
            get {
                return ResourceManager.GetString("EmployeeGetListForIsUniqueProductivity", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForJobran {
            get {
                return ResourceManager.GetString("EmployeeGetListForJobran", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForLogEmployee {
            get {
                return ResourceManager.GetString("EmployeeGetListForLogEmployee", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForLogEmployeeAtDate {
            get {
                return ResourceManager.GetString("EmployeeGetListForLogEmployeeAtDate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForLogEmployeeSummaryInformationAtDate {
            get {
                return ResourceManager.GetString("EmployeeGetListForLogEmployeeSummaryInformationAtDate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate {
            get {
                return ResourceManager.GetString("EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForMazadAndKasrEsth {
            get {
                return ResourceManager.GetString("EmployeeGetListForMazadAndKasrEsth", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForMazadMor {
            get {
                return ResourceManager.GetString("EmployeeGetListForMazadMor", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForPeldavia {
            get {
                return ResourceManager.GetString("EmployeeGetListForPeldavia", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForNotEmployeeInDate {
            get {
                return ResourceManager.GetString("EmployeeGetListForNotEmployeeInDate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForNotEmployeeInInterval {
            get {
                return ResourceManager.GetString("EmployeeGetListForNotEmployeeInInterval", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForOversLimitation {
            get {
                return ResourceManager.GetString("EmployeeGetListForOversLimitation", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForProductivityAndKasrEsth {
            get {
                return ResourceManager.GetString("EmployeeGetListForProductivityAndKasrEsth", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForReemployment {
            get {
                return ResourceManager.GetString("EmployeeGetListForReemployment", resourceCulture);
            }
        }
        
        public static string EmployeeGetListForSysActive {
            get {
                return ResourceManager.GetString("EmployeeGetListForSysActive", resourceCulture);
            }
        }
        
        public static string EmployeeGetListNotSysActiveApplied {
            get {
                return ResourceManager.GetString("EmployeeGetListNotSysActiveApplied", resourceCulture);
            }
        }
        
        public static string EmployeeGetListSummaryInformation {
            get {
                return ResourceManager.GetString("EmployeeGetListSummaryInformation", resourceCulture);
            }
        }
        
        public static string EmployeeGetListSummaryInformationNotSysActiveApplied {
            get {
                return ResourceManager.GetString("EmployeeGetListSummaryInformationNotSysActiveApplied", resourceCulture);
            }
        }
        
        public static string EmployeeGetListSummaryInformationWithNoFilter {
            get {
                return ResourceManager.GetString("EmployeeGetListSummaryInformationWithNoFilter", resourceCulture);
            }
        }
        
        public static string EmployeeGetListSummaryInformationWithSummaryPredicate {
            get {
                return ResourceManager.GetString("EmployeeGetListSummaryInformationWithSummaryPredicate", resourceCulture);
            }
        }
        
        public static string EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied {
            get {
                return ResourceManager.GetString("EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied", resourceCulture);
            }
        }
        
        public static string EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter {
            get {
                return ResourceManager.GetString("EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter", resourceCulture);
            }
        }
        
        public static string EmployeeGetListWithNoFilter {
            get {
                return ResourceManager.GetString("EmployeeGetListWithNoFilter", resourceCulture);
            }
        }
        
        public static string EmployeeGetPeldaviaHistory {
            get {
                return ResourceManager.GetString("EmployeeGetPeldaviaHistory", resourceCulture);
            }
        }
        
        public static string EmployeeGetNextAndPrevious {
            get {
                return ResourceManager.GetString("EmployeeGetNextAndPrevious", resourceCulture);
            }
        }
        
        public static string EmployeeGetNextAndPreviousWithFilter {
            get {
                return ResourceManager.GetString("EmployeeGetNextAndPreviousWithFilter", resourceCulture);
            }
        }
        
        public static string EmployeeGetNextId {
            get {
                return ResourceManager.GetString("EmployeeGetNextId", resourceCulture);
            }
        }
        
        public static string EmployeeGetShiftTypeSumWithConfig {
            get {
                return ResourceManager.GetString("EmployeeGetShiftTypeSumWithConfig", resourceCulture);
            }
        }
        
        public static string EmployeeGetStatistics {
            get {
                return ResourceManager.GetString("EmployeeGetStatistics", resourceCulture);
            }
        }
        
        public static string EmployeeGetWorkProgram {
            get {
                return ResourceManager.GetString("EmployeeGetWorkProgram", resourceCulture);
            }
        }
        
        public static string EmployeeGetWorkProgramSummaryInfo {
            get {
                return ResourceManager.GetString("EmployeeGetWorkProgramSummaryInfo", resourceCulture);
            }
        }
        
        public static string EmployeeSaveDeviceCardId {
            get {
                return ResourceManager.GetString("EmployeeSaveDeviceCardId", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForDevice {
            get {
                return ResourceManager.GetString("EmployeeSaveForDevice", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForEmpYearSpec {
            get {
                return ResourceManager.GetString("EmployeeSaveForEmpYearSpec", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForEndDate {
            get {
                return ResourceManager.GetString("EmployeeSaveForEndDate", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForEstehSaveMain {
            get {
                return ResourceManager.GetString("EmployeeSaveForEstehSaveMain", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForFixKar {
            get {
                return ResourceManager.GetString("EmployeeSaveForFixKar", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForFloatingInformation {
            get {
                return ResourceManager.GetString("EmployeeSaveForFloatingInformation", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForFloatingType {
            get {
                return ResourceManager.GetString("EmployeeSaveForFloatingType", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForIsCut {
            get {
                return ResourceManager.GetString("EmployeeSaveForIsCut", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForIsUniqueProductivity {
            get {
                return ResourceManager.GetString("EmployeeSaveForIsUniqueProductivity", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForJobran {
            get {
                return ResourceManager.GetString("EmployeeSaveForJobran", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForMazadAndKasrEsth {
            get {
                return ResourceManager.GetString("EmployeeSaveForMazadAndKasrEsth", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForPeldavia {
            get {
                return ResourceManager.GetString("EmployeeSaveForPeldavia", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForOversLimitation {
            get {
                return ResourceManager.GetString("EmployeeSaveForOversLimitation", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForProductivityAndKasrEsth {
            get {
                return ResourceManager.GetString("EmployeeSaveForProductivityAndKasrEsth", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForReemployment {
            get {
                return ResourceManager.GetString("EmployeeSaveForReemployment", resourceCulture);
            }
        }
        
        public static string EmployeeSaveForSysActive {
            get {
                return ResourceManager.GetString("EmployeeSaveForSysActive", resourceCulture);
            }
        }
        
        public static string EmployeeTemplateDelete {
            get {
                return ResourceManager.GetString("EmployeeTemplateDelete", resourceCulture);
            }
        }
        
        public static string EmployeeTemplateGetCount {
            get {
                return ResourceManager.GetString("EmployeeTemplateGetCount", resourceCulture);
            }
        }
        
        public static string EmployeeTemplateGetList {
            get {
                return ResourceManager.GetString("EmployeeTemplateGetList", resourceCulture);
            }
        }
        
        public static string EmployeeTemplateSave {
            get {
                return ResourceManager.GetString("EmployeeTemplateSave", resourceCulture);
            }
        }
        
        public static string EmpShiftCopyForAnother {
            get {
                return ResourceManager.GetString("EmpShiftCopyForAnother", resourceCulture);
            }
        }
        
        public static string EmpShiftGetList {
            get {
                return ResourceManager.GetString("EmpShiftGetList", resourceCulture);
            }
        }
        
        public static string EmpShiftMoveToNextYear {
            get {
                return ResourceManager.GetString("EmpShiftMoveToNextYear", resourceCulture);
            }
        }
    }
}
