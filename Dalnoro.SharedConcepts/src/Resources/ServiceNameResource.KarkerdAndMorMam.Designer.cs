namespace Dalnoro.SharedConcepts.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class ServiceNameResource {
        
        public static string InsertEmpLoc {
            get {
                return ResourceManager.GetString("InsertEmpLoc", resourceCulture);
            }
        }
        
        public static string KarkardControlIo {
            get {
                return ResourceManager.GetString("KarkardControlIo", resourceCulture);
            }
        }
        
        public static string KarkardGetAttendanceReport {
            get {
                return ResourceManager.GetString("KarkardGetAttendanceReport", resourceCulture);
            }
        }
        
        public static string KarkerdDailyTroubleshooting {
            get {
                return ResourceManager.GetString("KarkerdDailyTroubleshooting", resourceCulture);
            }
        }
        
        public static string KarkerdDailyTroubleshootingFullPreficate {
            get {
                return ResourceManager.GetString("KarkerdDailyTroubleshootingFullPreficate", resourceCulture);
            }
        }
        
        public static string KarkerdEmployeeWithCertificateWithoutReturn {
            get {
                return ResourceManager.GetString("KarkerdEmployeeWithCertificateWithoutReturn", resourceCulture);
            }
        }
        
        public static string KarkerdGetAttendance {
            get {
                return ResourceManager.GetString("KarkerdGetAttendance", resourceCulture);
            }
        }
        
        public static string KarkerdGetControlReport {
            get {
                return ResourceManager.GetString("KarkerdGetControlReport", resourceCulture);
            }
        }
        
        public static string KarkerdGetDailyWork {
            get {
                return ResourceManager.GetString("KarkerdGetDailyWork", resourceCulture);
            }
        }
        
        public static string KarkerdGetEmployeeHozourInInterval {
            get {
                return ResourceManager.GetString("KarkerdGetEmployeeHozourInInterval", resourceCulture);
            }
        }
        
        public static string KarkerdGetEmployeeInEzafe {
            get {
                return ResourceManager.GetString("KarkerdGetEmployeeInEzafe", resourceCulture);
            }
        }
        
        public static string KarkerdGetEmployeeInShift {
            get {
                return ResourceManager.GetString("KarkerdGetEmployeeInShift", resourceCulture);
            }
        }
        
        public static string KarkerdGetEzafeInDate {
            get {
                return ResourceManager.GetString("KarkerdGetEzafeInDate", resourceCulture);
            }
        }
        
        public static string KarkerdGetFormerAttendanceTable {
            get {
                return ResourceManager.GetString("KarkerdGetFormerAttendanceTable", resourceCulture);
            }
        }
        
        public static string KarkerdGetHozourTime {
            get {
                return ResourceManager.GetString("KarkerdGetHozourTime", resourceCulture);
            }
        }
        
        public static string KarkerdGetHozourTimeInDay {
            get {
                return ResourceManager.GetString("KarkerdGetHozourTimeInDay", resourceCulture);
            }
        }
        
        public static string KarkerdGetPreviousCount {
            get {
                return ResourceManager.GetString("KarkerdGetPreviousCount", resourceCulture);
            }
        }
        
        public static string KarkerdGetPreviousList {
            get {
                return ResourceManager.GetString("KarkerdGetPreviousList", resourceCulture);
            }
        }
        
        public static string KarkerdGetSummaryExcelFile {
            get {
                return ResourceManager.GetString("KarkerdGetSummaryExcelFile", resourceCulture);
            }
        }
        
        public static string KarkerdGetSummaryInfo {
            get {
                return ResourceManager.GetString("KarkerdGetSummaryInfo", resourceCulture);
            }
        }
        
        public static string KarkerdGetSummaryStatus {
            get {
                return ResourceManager.GetString("KarkerdGetSummaryStatus", resourceCulture);
            }
        }
        
        public static string KarkerdGetSummaryStatusForHourlyContract {
            get {
                return ResourceManager.GetString("KarkerdGetSummaryStatusForHourlyContract", resourceCulture);
            }
        }
        
        public static string KarkerdGetSummaryStatusForHourlyContractSaveOnly {
            get {
                return ResourceManager.GetString("KarkerdGetSummaryStatusForHourlyContractSaveOnly", resourceCulture);
            }
        }
        
        public static string KarkerdGetSummaryStatusSaveOnly {
            get {
                return ResourceManager.GetString("KarkerdGetSummaryStatusSaveOnly", resourceCulture);
            }
        }
        
        public static string KarkerdHourlyCertificationList {
            get {
                return ResourceManager.GetString("KarkerdHourlyCertificationList", resourceCulture);
            }
        }
        
        public static string KarkerdHourlyCertificationStatistics {
            get {
                return ResourceManager.GetString("KarkerdHourlyCertificationStatistics", resourceCulture);
            }
        }
        
        public static string KarkerdMonthlyTroubleshooting {
            get {
                return ResourceManager.GetString("KarkerdMonthlyTroubleshooting", resourceCulture);
            }
        }
        
        public static string KarkerdSingleEmployeeAbsentAndIncompleteState {
            get {
                return ResourceManager.GetString("KarkerdSingleEmployeeAbsentAndIncompleteState", resourceCulture);
            }
        }
        
        public static string KarkerdSingleEmployeeKarkard {
            get {
                return ResourceManager.GetString("KarkerdSingleEmployeeKarkard", resourceCulture);
            }
        }
        
        public static string LocationAdd {
            get {
                return ResourceManager.GetString("LocationAdd", resourceCulture);
            }
        }
        
        public static string LocationDelete {
            get {
                return ResourceManager.GetString("LocationDelete", resourceCulture);
            }
        }
        
        public static string LocationEdit {
            get {
                return ResourceManager.GetString("LocationEdit", resourceCulture);
            }
        }
        
        public static string LocationGetCount {
            get {
                return ResourceManager.GetString("LocationGetCount", resourceCulture);
            }
        }
        
        public static string LocationGetList {
            get {
                return ResourceManager.GetString("LocationGetList", resourceCulture);
            }
        }
        
        public static string LogEmployeeForEditInfo {
            get {
                return ResourceManager.GetString("LogEmployeeForEditInfo", resourceCulture);
            }
        }
        
        public static string MaintainUserActivities {
            get {
                return ResourceManager.GetString("MaintainUserActivities", resourceCulture);
            }
        }
        
        public static string MarkMessageAsRead {
            get {
                return ResourceManager.GetString("MarkMessageAsRead", resourceCulture);
            }
        }
        
        public static string MessageAdd {
            get {
                return ResourceManager.GetString("MessageAdd", resourceCulture);
            }
        }
        
        public static string MessageDelete {
            get {
                return ResourceManager.GetString("MessageDelete", resourceCulture);
            }
        }
        
        public static string MessageGetCount {
            get {
                return ResourceManager.GetString("MessageGetCount", resourceCulture);
            }
        }
        
        public static string MessageGetList {
            get {
                return ResourceManager.GetString("MessageGetList", resourceCulture);
            }
        }
        
        public static string MonthSpecEdit {
            get {
                return ResourceManager.GetString("MonthSpecEdit", resourceCulture);
            }
        }
        
        public static string MonthSpecEditForList {
            get {
                return ResourceManager.GetString("MonthSpecEditForList", resourceCulture);
            }
        }
        
        public static string MonthSpecGetList {
            get {
                return ResourceManager.GetString("MonthSpecGetList", resourceCulture);
            }
        }
        
        public static string MorMamAddBulkWithPredicate {
            get {
                return ResourceManager.GetString("MorMamAddBulkWithPredicate", resourceCulture);
            }
        }
        
        public static string MorMamAddList {
            get {
                return ResourceManager.GetString("MorMamAddList", resourceCulture);
            }
        }
        
        public static string MorMamAddManualIncreament {
            get {
                return ResourceManager.GetString("MorMamAddManualIncreament", resourceCulture);
            }
        }
        
        public static string MorMamAddManualIncreamentAndDecreamentList {
            get {
                return ResourceManager.GetString("MorMamAddManualIncreamentAndDecreamentList", resourceCulture);
            }
        }
        
        public static string MorMamBulkDeleteByIncType {
            get {
                return ResourceManager.GetString("MorMamBulkDeleteByIncType", resourceCulture);
            }
        }
        
        public static string MorMamBulkSaveManualIncreamentAndDecreament {
            get {
                return ResourceManager.GetString("MorMamBulkSaveManualIncreamentAndDecreament", resourceCulture);
            }
        }
        
        public static string MorMamCalculateDailyTime {
            get {
                return ResourceManager.GetString("MorMamCalculateDailyTime", resourceCulture);
            }
        }
        
        public static string MorMamCheckOverlap {
            get {
                return ResourceManager.GetString("MorMamCheckOverlap", resourceCulture);
            }
        }
        
        public static string MorMamDelete {
            get {
                return ResourceManager.GetString("MorMamDelete", resourceCulture);
            }
        }
        
        public static string MorMamDeleteInInterval {
            get {
                return ResourceManager.GetString("MorMamDeleteInInterval", resourceCulture);
            }
        }
        
        public static string MorMamEstehDayTime {
            get {
                return ResourceManager.GetString("MorMamEstehDayTime", resourceCulture);
            }
        }
        
        public static string MorMamGetCount {
            get {
                return ResourceManager.GetString("MorMamGetCount", resourceCulture);
            }
        }
        
        public static string MorMamGetCountForDailyMorMam {
            get {
                return ResourceManager.GetString("MorMamGetCountForDailyMorMam", resourceCulture);
            }
        }
        
        public static string MorMamGetKardex {
            get {
                return ResourceManager.GetString("MorMamGetKardex", resourceCulture);
            }
        }
        
        public static string MorMamGetKardexSummaryInformation {
            get {
                return ResourceManager.GetString("MorMamGetKardexSummaryInformation", resourceCulture);
            }
        }
        
        public static string MorMamGetList {
            get {
                return ResourceManager.GetString("MorMamGetList", resourceCulture);
            }
        }
        
        public static string MorMamGetListForDailyMorMam {
            get {
                return ResourceManager.GetString("MorMamGetListForDailyMorMam", resourceCulture);
            }
        }
        
        public static string MorMamGetListForDailyMorMamOverlappedWithInterval {
            get {
                return ResourceManager.GetString("MorMamGetListForDailyMorMamOverlappedWithInterval", resourceCulture);
            }
        }
        
        public static string MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter {
            get {
                return ResourceManager.GetString("MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter", resourceCulture);
            }
        }
        
        public static string MorMamGetPersonelInMorMam {
            get {
                return ResourceManager.GetString("MorMamGetPersonelInMorMam", resourceCulture);
            }
        }
        
        public static string MorMamGetPersonelMazadMor {
            get {
                return ResourceManager.GetString("MorMamGetPersonelMazadMor", resourceCulture);
            }
        }
        
        public static string MorMamGetRemainKardex {
            get {
                return ResourceManager.GetString("MorMamGetRemainKardex", resourceCulture);
            }
        }
        
        public static string MorMamGetRemainKardexAtSpecificDate {
            get {
                return ResourceManager.GetString("MorMamGetRemainKardexAtSpecificDate", resourceCulture);
            }
        }
        
        public static string MorMamGetRemainKardexAtSpecificDateForPredicate {
            get {
                return ResourceManager.GetString("MorMamGetRemainKardexAtSpecificDateForPredicate", resourceCulture);
            }
        }
        
        public static string MorMamGetRemainKardexWithMinAndMaxFilter {
            get {
                return ResourceManager.GetString("MorMamGetRemainKardexWithMinAndMaxFilter", resourceCulture);
            }
        }
        
        public static string MorMamGetWithAttendance {
            get {
                return ResourceManager.GetString("MorMamGetWithAttendance", resourceCulture);
            }
        }
        
        public static string MorMamMakeKardexZero {
            get {
                return ResourceManager.GetString("MorMamMakeKardexZero", resourceCulture);
            }
        }
        
        public static string MorMamSave {
            get {
                return ResourceManager.GetString("MorMamSave", resourceCulture);
            }
        }
        
        public static string MorMamSaveMazadMor {
            get {
                return ResourceManager.GetString("MorMamSaveMazadMor", resourceCulture);
            }
        }
        
        public static string NotificationDelete {
            get {
                return ResourceManager.GetString("NotificationDelete", resourceCulture);
            }
        }
        
        public static string NotificationGetCount {
            get {
                return ResourceManager.GetString("NotificationGetCount", resourceCulture);
            }
        }
        
        public static string NotificationGetCountForEmployeeInDate {
            get {
                return ResourceManager.GetString("NotificationGetCountForEmployeeInDate", resourceCulture);
            }
        }
    }
}
