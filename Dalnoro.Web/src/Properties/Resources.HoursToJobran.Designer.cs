namespace Dalnoro.Web.Properties
{
    public partial class Resources {

        public static string H_E_Time {
            get {
                return ResourceManager.GetString("H_E_Time", resourceCulture);
            }
        }
        
        public static string H_E_TimeRz {
            get {
                return ResourceManager.GetString("H_E_TimeRz", resourceCulture);
            }
        }
        
        public static string H_S_Time {
            get {
                return ResourceManager.GetString("H_S_Time", resourceCulture);
            }
        }
        
        public static string H_S_TimeRz {
            get {
                return ResourceManager.GetString("H_S_TimeRz", resourceCulture);
            }
        }
        
        public static string Had {
            get {
                return ResourceManager.GetString("Had", resourceCulture);
            }
        }
        
        public static string Has {
            get {
                return ResourceManager.GetString("Has", resourceCulture);
            }
        }
        
        public static string HasAttachment {
            get {
                return ResourceManager.GetString("HasAttachment", resourceCulture);
            }
        }
        
        public static string HasBreakfast {
            get {
                return ResourceManager.GetString("HasBreakfast", resourceCulture);
            }
        }
        
        public static string HasDinner {
            get {
                return ResourceManager.GetString("HasDinner", resourceCulture);
            }
        }
        
        public static string HasFaceRecognition {
            get {
                return ResourceManager.GetString("HasFaceRecognition", resourceCulture);
            }
        }
        
        public static string HasFingerPrint {
            get {
                return ResourceManager.GetString("HasFingerPrint", resourceCulture);
            }
        }
        
        public static string HasLunch {
            get {
                return ResourceManager.GetString("HasLunch", resourceCulture);
            }
        }
        
        public static string HasNowbat {
            get {
                return ResourceManager.GetString("HasNowbat", resourceCulture);
            }
        }
        
        public static string HasRfReader {
            get {
                return ResourceManager.GetString("HasRfReader", resourceCulture);
            }
        }
        
        public static string HaveAccessToWorkflowAndAttendance {
            get {
                return ResourceManager.GetString("HaveAccessToWorkflowAndAttendance", resourceCulture);
            }
        }
        
        public static string HaveFullTimeKarkard {
            get {
                return ResourceManager.GetString("HaveFullTimeKarkard", resourceCulture);
            }
        }
        
        public static string HaveHurryOrDelayTime {
            get {
                return ResourceManager.GetString("HaveHurryOrDelayTime", resourceCulture);
            }
        }
        
        public static string HaveStaticNobatkari {
            get {
                return ResourceManager.GetString("HaveStaticNobatkari", resourceCulture);
            }
        }
        
        public static string HaveStaticOverTime {
            get {
                return ResourceManager.GetString("HaveStaticOverTime", resourceCulture);
            }
        }
        
        public static string HETimeSpecialCalendar {
            get {
                return ResourceManager.GetString("HETimeSpecialCalendar", resourceCulture);
            }
        }
        
        public static string HHH {
            get {
                return ResourceManager.GetString("HHH", resourceCulture);
            }
        }
        
        public static string HHHmm {
            get {
                return ResourceManager.GetString("HHHmm", resourceCulture);
            }
        }
        
        public static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }
        
        public static string Hijri {
            get {
                return ResourceManager.GetString("Hijri", resourceCulture);
            }
        }
        
        public static string Hint {
            get {
                return ResourceManager.GetString("Hint", resourceCulture);
            }
        }
        
        public static string Histories {
            get {
                return ResourceManager.GetString("Histories", resourceCulture);
            }
        }
        
        public static string Holiday {
            get {
                return ResourceManager.GetString("Holiday", resourceCulture);
            }
        }

        public static string Holiday_BNOver {
            get {
                return ResourceManager.GetString("Holiday_BNOver", resourceCulture);
            }
        }

        public static string Holiday_KasrBh {
            get {
                return ResourceManager.GetString("Holiday_KasrBh", resourceCulture);
            }
        }
        
        public static string Holiday_KasrEsth {
            get {
                return ResourceManager.GetString("Holiday_KasrEsth", resourceCulture);
            }
        }
        
        public static string Holiday1 {
            get {
                return ResourceManager.GetString("Holiday1", resourceCulture);
            }
        }
        
        public static string HolidayAbbreviation1 {
            get {
                return ResourceManager.GetString("HolidayAbbreviation1", resourceCulture);
            }
        }
        
        public static string HolidayAbbreviation2 {
            get {
                return ResourceManager.GetString("HolidayAbbreviation2", resourceCulture);
            }
        }
        
        public static string HolidayMissionOverWork {
            get {
                return ResourceManager.GetString("HolidayMissionOverWork", resourceCulture);
            }
        }
        
        public static string HolidayMissionOverWork1 {
            get {
                return ResourceManager.GetString("HolidayMissionOverWork1", resourceCulture);
            }
        }
        
        public static string HolidayMissionTime {
            get {
                return ResourceManager.GetString("HolidayMissionTime", resourceCulture);
            }
        }
        
        public static string HolidayMissionTime1 {
            get {
                return ResourceManager.GetString("HolidayMissionTime1", resourceCulture);
            }
        }
        
        public static string HolidayOffOverWork {
            get {
                return ResourceManager.GetString("HolidayOffOverWork", resourceCulture);
            }
        }
        
        public static string HolidayOffOverWorkForSpecialCalendar {
            get {
                return ResourceManager.GetString("HolidayOffOverWorkForSpecialCalendar", resourceCulture);
            }
        }
        
        public static string HolidayOtherMorTime {
            get {
                return ResourceManager.GetString("HolidayOtherMorTime", resourceCulture);
            }
        }
        
        public static string HolidayOtherMorTimeForSpecialCalendar {
            get {
                return ResourceManager.GetString("HolidayOtherMorTimeForSpecialCalendar", resourceCulture);
            }
        }
        
        public static string Holidays {
            get {
                return ResourceManager.GetString("Holidays", resourceCulture);
            }
        }
        
        public static string HolidaySelectType {
            get {
                return ResourceManager.GetString("HolidaySelectType", resourceCulture);
            }
        }
        
        public static string HolidayW_Type {
            get {
                return ResourceManager.GetString("HolidayW_Type", resourceCulture);
            }
        }
        
        public static string HolidayWorking {
            get {
                return ResourceManager.GetString("HolidayWorking", resourceCulture);
            }
        }
        
        public static string HospitalProductivity {
            get {
                return ResourceManager.GetString("HospitalProductivity", resourceCulture);
            }
        }
        
        public static string HospitalProductivityId {
            get {
                return ResourceManager.GetString("HospitalProductivityId", resourceCulture);
            }
        }
        
        public static string Host {
            get {
                return ResourceManager.GetString("Host", resourceCulture);
            }
        }
        
        public static string HostInfo {
            get {
                return ResourceManager.GetString("HostInfo", resourceCulture);
            }
        }
        
        public static string HostSignatureLocation {
            get {
                return ResourceManager.GetString("HostSignatureLocation", resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }

        public static string HourIsSetAsAbsent {
            get {
                return ResourceManager.GetString("HourIsSetAsAbsent", resourceCulture);
            }
        }
        public static string HourKasrkarDecraseOneDay {
            get {
                return ResourceManager.GetString("HourKasrkarDecraseOneDay", resourceCulture);
            }
        }
        
        public static string Hourly {
            get {
                return ResourceManager.GetString("Hourly", resourceCulture);
            }
        }
        
        public static string HourlyBhVacation {
            get {
                return ResourceManager.GetString("HourlyBhVacation", resourceCulture);
            }
        }
        
        public static string HourlyBhVacation1 {
            get {
                return ResourceManager.GetString("HourlyBhVacation1", resourceCulture);
            }
        }
        
        public static string HourlyContract {
            get {
                return ResourceManager.GetString("HourlyContract", resourceCulture);
            }
        }
        
        public static string HourlyEstehVacation {
            get {
                return ResourceManager.GetString("HourlyEstehVacation", resourceCulture);
            }
        }
        
        public static string HourlyKasrkar {
            get {
                return ResourceManager.GetString("HourlyKasrkar", resourceCulture);
            }
        }
        
        public static string HourlyMission {
            get {
                return ResourceManager.GetString("HourlyMission", resourceCulture);
            }
        }
        
        public static string HourlyMissionWithoutReturn {
            get {
                return ResourceManager.GetString("HourlyMissionWithoutReturn", resourceCulture);
            }
        }
        
        public static string HourlyOversPermitWithCertificate {
            get {
                return ResourceManager.GetString("HourlyOversPermitWithCertificate", resourceCulture);
            }
        }
        
        public static string HourlyOversPermitWithoutCertificate {
            get {
                return ResourceManager.GetString("HourlyOversPermitWithoutCertificate", resourceCulture);
            }
        }
        
        public static string HourlyPermits {
            get {
                return ResourceManager.GetString("HourlyPermits", resourceCulture);
            }
        }
        
        public static string HourlyRequests {
            get {
                return ResourceManager.GetString("HourlyRequests", resourceCulture);
            }
        }
        
        public static string HourlyVacation {
            get {
                return ResourceManager.GetString("HourlyVacation", resourceCulture);
            }
        }
        
        public static string HourlyVacations {
            get {
                return ResourceManager.GetString("HourlyVacations", resourceCulture);
            }
        }
        
        public static string HourlyVacationWithoutWage {
            get {
                return ResourceManager.GetString("HourlyVacationWithoutWage", resourceCulture);
            }
        }
        
        public static string HourlyVacationWithWage {
            get {
                return ResourceManager.GetString("HourlyVacationWithWage", resourceCulture);
            }
        }
        
        public static string HourMinute {
            get {
                return ResourceManager.GetString("HourMinute", resourceCulture);
            }
        }
        
        public static string HourMinuteDelimiter {
            get {
                return ResourceManager.GetString("HourMinuteDelimiter", resourceCulture);
            }
        }
        
        public static string HozoorDuration {
            get {
                return ResourceManager.GetString("HozoorDuration", resourceCulture);
            }
        }
        
        public static string HpKasr {
            get {
                return ResourceManager.GetString("HpKasr", resourceCulture);
            }
        }
        
        public static string HSTimeSpecialCalendar {
            get {
                return ResourceManager.GetString("HSTimeSpecialCalendar", resourceCulture);
            }
        }
        
        public static string HurryFloatingTime {
            get {
                return ResourceManager.GetString("HurryFloatingTime", resourceCulture);
            }
        }
        
        public static string HurryTime {
            get {
                return ResourceManager.GetString("HurryTime", resourceCulture);
            }
        }
        
        public static string Id {
            get {
                return ResourceManager.GetString("Id", resourceCulture);
            }
        }
        
        public static string IgnoreAccessToDailyPermits {
            get {
                return ResourceManager.GetString("IgnoreAccessToDailyPermits", resourceCulture);
            }
        }
        
        public static string IgnoreAccessToDalnoroMobile {
            get {
                return ResourceManager.GetString("IgnoreAccessToDalnoroMobile", resourceCulture);
            }
        }
        
        public static string IgnoreAccessToKardexReport {
            get {
                return ResourceManager.GetString("IgnoreAccessToKardexReport", resourceCulture);
            }
        }
        
        public static string IgnoreAccessToKarkardReport {
            get {
                return ResourceManager.GetString("IgnoreAccessToKarkardReport", resourceCulture);
            }
        }
        
        public static string IgnoreAccessToResultPolls {
            get {
                return ResourceManager.GetString("IgnoreAccessToResultPolls", resourceCulture);
            }
        }
        
        public static string IgnoreAccessToSubjectPolls {
            get {
                return ResourceManager.GetString("IgnoreAccessToSubjectPolls", resourceCulture);
            }
        }
        
        public static string IgnoreAccessToWorkflowSystem {
            get {
                return ResourceManager.GetString("IgnoreAccessToWorkflowSystem", resourceCulture);
            }
        }
        
        public static string IgnoreIt {
            get {
                return ResourceManager.GetString("IgnoreIt", resourceCulture);
            }
        }
        
        public static string IgnoreTrafficInHolidays {
            get {
                return ResourceManager.GetString("IgnoreTrafficInHolidays", resourceCulture);
            }
        }
        
        public static string Illegal {
            get {
                return ResourceManager.GetString("Illegal", resourceCulture);
            }
        }
        
        public static string IllegalOverWork {
            get {
                return ResourceManager.GetString("IllegalOverWork", resourceCulture);
            }
        }
        
        public static string IllegalOverWorks {
            get {
                return ResourceManager.GetString("IllegalOverWorks", resourceCulture);
            }
        }
        
        public static string Illness {
            get {
                return ResourceManager.GetString("Illness", resourceCulture);
            }
        }
        
        public static string ImageDeletedSuccessfulMessage {
            get {
                return ResourceManager.GetString("ImageDeletedSuccessfulMessage", resourceCulture);
            }
        }
        
        public static string ImageSavedSuccessfulMessage {
            get {
                return ResourceManager.GetString("ImageSavedSuccessfulMessage", resourceCulture);
            }
        }
        
        public static string Importance {
            get {
                return ResourceManager.GetString("Importance", resourceCulture);
            }
        }
        
        public static string In {
            get {
                return ResourceManager.GetString("In", resourceCulture);
            }
        }
        
        public static string Inaccessible {
            get {
                return ResourceManager.GetString("Inaccessible", resourceCulture);
            }
        }
        
        public static string InactiveWorkingCount {
            get {
                return ResourceManager.GetString("InactiveWorkingCount", resourceCulture);
            }
        }
        
        public static string Inc_Work {
            get {
                return ResourceManager.GetString("Inc_Work", resourceCulture);
            }
        }
        
        public static string IncludedItems {
            get {
                return ResourceManager.GetString("IncludedItems", resourceCulture);
            }
        }
        
        public static string IncludedItemsInfo {
            get {
                return ResourceManager.GetString("IncludedItemsInfo", resourceCulture);
            }
        }
        
        public static string IncompleteMovement {
            get {
                return ResourceManager.GetString("IncompleteMovement", resourceCulture);
            }
        }
        
        public static string Increase {
            get {
                return ResourceManager.GetString("Increase", resourceCulture);
            }
        }
        
        public static string IncreaseOrDecreaseHorlyOff {
            get {
                return ResourceManager.GetString("IncreaseOrDecreaseHorlyOff", resourceCulture);
            }
        }
        
        public static string IncreaseOrDecreaseType {
            get {
                return ResourceManager.GetString("IncreaseOrDecreaseType", resourceCulture);
            }
        }
        
        public static string IncreaseTime {
            get {
                return ResourceManager.GetString("IncreaseTime", resourceCulture);
            }
        }
        
        public static string IncreaseVacation {
            get {
                return ResourceManager.GetString("IncreaseVacation", resourceCulture);
            }
        }
        
        public static string IncreaseVacationsBaseOnEmpType {
            get {
                return ResourceManager.GetString("IncreaseVacationsBaseOnEmpType", resourceCulture);
            }
        }
        
        public static string InDay {
            get {
                return ResourceManager.GetString("InDay", resourceCulture);
            }
        }
        
        public static string InDayInterval {
            get {
                return ResourceManager.GetString("InDayInterval", resourceCulture);
            }
        }
        
        public static string InformGh {
            get {
                return ResourceManager.GetString("InformGh", resourceCulture);
            }
        }
        
        public static string InformIO {
            get {
                return ResourceManager.GetString("InformIO", resourceCulture);
            }
        }
        
        public static string InformMorMam {
            get {
                return ResourceManager.GetString("InformMorMam", resourceCulture);
            }
        }
        
        public static string InformWay {
            get {
                return ResourceManager.GetString("InformWay", resourceCulture);
            }
        }
        
        public static string InMonth {
            get {
                return ResourceManager.GetString("InMonth", resourceCulture);
            }
        }
        
        public static string InOutCorrection {
            get {
                return ResourceManager.GetString("InOutCorrection", resourceCulture);
            }
        }
        
        public static string InOutOverTime {
            get {
                return ResourceManager.GetString("InOutOverTime", resourceCulture);
            }
        }
        
        public static string InOutRequest {
            get {
                return ResourceManager.GetString("InOutRequest", resourceCulture);
            }
        }
        
        public static string InProc {
            get {
                return ResourceManager.GetString("InProc", resourceCulture);
            }
        }
        
        public static string InProgressRequest {
            get {
                return ResourceManager.GetString("InProgressRequest", resourceCulture);
            }
        }
        
        public static string InShift {
            get {
                return ResourceManager.GetString("InShift", resourceCulture);
            }
        }
        
        public static string InSideOfShift {
            get {
                return ResourceManager.GetString("InSideOfShift", resourceCulture);
            }
        }
        
        public static string Inspector {
            get {
                return ResourceManager.GetString("Inspector", resourceCulture);
            }
        }
        
        public static string InsteadOfEachPresenceMoreThan {
            get {
                return ResourceManager.GetString("InsteadOfEachPresenceMoreThan", resourceCulture);
            }
        }
        
        public static string integer {
            get {
                return ResourceManager.GetString("integer", resourceCulture);
            }
        }
        
        public static string Interval {
            get {
                return ResourceManager.GetString("Interval", resourceCulture);
            }
        }
        
        public static string IntroducingNewLocation {
            get {
                return ResourceManager.GetString("IntroducingNewLocation", resourceCulture);
            }
        }
        
        public static string Introduction {
            get {
                return ResourceManager.GetString("Introduction", resourceCulture);
            }
        }
        
        public static string IntroductionOfAuthorizedPersonnel {
            get {
                return ResourceManager.GetString("IntroductionOfAuthorizedPersonnel", resourceCulture);
            }
        }
        
        public static string InvalidDtoMobileReviewForSaveModel {
            get {
                return ResourceManager.GetString("InvalidDtoMobileReviewForSaveModel", resourceCulture);
            }
        }
        
        public static string InvalidFormatPath {
            get {
                return ResourceManager.GetString("InvalidFormatPath", resourceCulture);
            }
        }
        
        public static string InvalidId {
            get {
                return ResourceManager.GetString("InvalidId", resourceCulture);
            }
        }
        
        public static string InvalidInputDate {
            get {
                return ResourceManager.GetString("InvalidInputDate", resourceCulture);
            }
        }
        
        public static string InvalidMonthToEdit {
            get {
                return ResourceManager.GetString("InvalidMonthToEdit", resourceCulture);
            }
        }
        
        public static string InvalidPasswordForChangeProtocolDescription {
            get {
                return ResourceManager.GetString("InvalidPasswordForChangeProtocolDescription", resourceCulture);
            }
        }
        
        public static string InvitedToWork {
            get {
                return ResourceManager.GetString("InvitedToWork", resourceCulture);
            }
        }
        
        public static string InvitedToWorkDate {
            get {
                return ResourceManager.GetString("InvitedToWorkDate", resourceCulture);
            }
        }
        
        public static string InWeekDayAccessChart {
            get {
                return ResourceManager.GetString("InWeekDayAccessChart", resourceCulture);
            }
        }
        
        public static string InYear {
            get {
                return ResourceManager.GetString("InYear", resourceCulture);
            }
        }
        
        public static string IOCorrections {
            get {
                return ResourceManager.GetString("IOCorrections", resourceCulture);
            }
        }
        
        public static string IoDate {
            get {
                return ResourceManager.GetString("IoDate", resourceCulture);
            }
        }
        
        public static string IP {
            get {
                return ResourceManager.GetString("IP", resourceCulture);
            }
        }
        
        public static string IPPortDuplicates {
            get {
                return ResourceManager.GetString("IPPortDuplicates", resourceCulture);
            }
        }
        
        public static string Is {
            get {
                return ResourceManager.GetString("Is", resourceCulture);
            }
        }
        
        public static string Is_Janbaz {
            get {
                return ResourceManager.GetString("Is_Janbaz", resourceCulture);
            }
        }
        
        public static string Is_Karmand {
            get {
                return ResourceManager.GetString("Is_Karmand", resourceCulture);
            }
        }
        
        public static string Is_Mor_Day {
            get {
                return ResourceManager.GetString("Is_Mor_Day", resourceCulture);
            }
        }
        
        public static string Is_Uniq {
            get {
                return ResourceManager.GetString("Is_Uniq", resourceCulture);
            }
        }
        
        public static string IsAbsentDueToAfterGhHoliday {
            get {
                return ResourceManager.GetString("IsAbsentDueToAfterGhHoliday", resourceCulture);
            }
        }
        
        public static string IsAbsentDueToBainGhHoliday {
            get {
                return ResourceManager.GetString("IsAbsentDueToBainGhHoliday", resourceCulture);
            }
        }
        
        public static string IsAbsentDueToExtraAbsentInWorkDay {
            get {
                return ResourceManager.GetString("IsAbsentDueToExtraAbsentInWorkDay", resourceCulture);
            }
        }
        
        public static string IsAbsentDueToExtraMorInWorkDay {
            get {
                return ResourceManager.GetString("IsAbsentDueToExtraMorInWorkDay", resourceCulture);
            }
        }
        
        public static string IsAbsentDueToNoTrafficInWorkDay {
            get {
                return ResourceManager.GetString("IsAbsentDueToNoTrafficInWorkDay", resourceCulture);
            }
        }
        
        public static string IsAbsentDueToOneCardInWorkDay {
            get {
                return ResourceManager.GetString("IsAbsentDueToOneCardInWorkDay", resourceCulture);
            }
        }
        
        public static string IsApproved {
            get {
                return ResourceManager.GetString("IsApproved", resourceCulture);
            }
        }
        
        public static string IsAutoCollectActive {
            get {
                return ResourceManager.GetString("IsAutoCollectActive", resourceCulture);
            }
        }
        
        public static string IsCut {
            get {
                return ResourceManager.GetString("IsCut", resourceCulture);
            }
        }
        
        public static string IsEstehDayTimeFix {
            get {
                return ResourceManager.GetString("IsEstehDayTimeFix", resourceCulture);
            }
        }
        
        public static string IsExpired {
            get {
                return ResourceManager.GetString("IsExpired", resourceCulture);
            }
        }
        
        public static string IsHospitalProductivity {
            get {
                return ResourceManager.GetString("IsHospitalProductivity", resourceCulture);
            }
        }
        
        public static string IsInProgress {
            get {
                return ResourceManager.GetString("IsInProgress", resourceCulture);
            }
        }
        
        public static string IsNaft {
            get {
                return ResourceManager.GetString("IsNaft", resourceCulture);
            }
        }
        
        public static string IsPrintMonthlyCardEnabled {
            get {
                return ResourceManager.GetString("IsPrintMonthlyCardEnabled", resourceCulture);
            }
        }
        
        public static string IsRejected {
            get {
                return ResourceManager.GetString("IsRejected", resourceCulture);
            }
        }
        
        public static string Issue {
            get {
                return ResourceManager.GetString("Issue", resourceCulture);
            }
        }
        
        public static string Issued {
            get {
                return ResourceManager.GetString("Issued", resourceCulture);
            }
        }
        
        public static string IssueDate {
            get {
                return ResourceManager.GetString("IssueDate", resourceCulture);
            }
        }
        
        public static string IssuedLicense {
            get {
                return ResourceManager.GetString("IssuedLicense", resourceCulture);
            }
        }
        
        public static string IsUniqueWorkType {
            get {
                return ResourceManager.GetString("IsUniqueWorkType", resourceCulture);
            }
        }
        
        public static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        public static string ItemsSeparation {
            get {
                return ResourceManager.GetString("ItemsSeparation", resourceCulture);
            }
        }
        
        public static string ItsNotSpecialCalendarInCurrentMonthWarningMessage {
            get {
                return ResourceManager.GetString("ItsNotSpecialCalendarInCurrentMonthWarningMessage", resourceCulture);
            }
        }
        
        public static string JahanGostar {
            get {
                return ResourceManager.GetString("JahanGostar", resourceCulture);
            }
        }
        
        public static string Janbaz {
            get {
                return ResourceManager.GetString("Janbaz", resourceCulture);
            }
        }
        
        public static string Janbaz_E_T {
            get {
                return ResourceManager.GetString("Janbaz_E_T", resourceCulture);
            }
        }
        
        public static string Janbaz_Hol {
            get {
                return ResourceManager.GetString("Janbaz_Hol", resourceCulture);
            }
        }
        
        public static string JanbaziDailyOverWork {
            get {
                return ResourceManager.GetString("JanbaziDailyOverWork", resourceCulture);
            }
        }
        
        public static string JanbazStatus {
            get {
                return ResourceManager.GetString("JanbazStatus", resourceCulture);
            }
        }
        
        public static string JanbazTimFormattedTitle {
            get {
                return ResourceManager.GetString("JanbazTimFormattedTitle", resourceCulture);
            }
        }
        
        public static string JobranDelayOrHurryWithOverTime {
            get {
                return ResourceManager.GetString("JobranDelayOrHurryWithOverTime", resourceCulture);
            }
        }
        
        public static string JobranDelayOrHurryWithOverWork {
            get {
                return ResourceManager.GetString("JobranDelayOrHurryWithOverWork", resourceCulture);
            }
        }
        
        public static string JobranKasr {
            get {
                return ResourceManager.GetString("JobranKasr", resourceCulture);
            }
        }
    }
}
