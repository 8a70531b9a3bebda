namespace Dalnoro.Web.Properties {
    public partial class Resources {
        
        public static string Old {
            get {
                return ResourceManager.GetString("Old", resourceCulture);
            }
        }
        
        public static string OldDuration {
            get {
                return ResourceManager.GetString("OldDuration", resourceCulture);
            }
        }
        
        public static string OldHours {
            get {
                return ResourceManager.GetString("OldHours", resourceCulture);
            }
        }
        
        public static string OldIoHour {
            get {
                return ResourceManager.GetString("OldIoHour", resourceCulture);
            }
        }
        
        public static string OneCardAbsType {
            get {
                return ResourceManager.GetString("OneCardAbsType", resourceCulture);
            }
        }
        
        public static string OneOrMore {
            get {
                return ResourceManager.GetString("OneOrMore", resourceCulture);
            }
        }
        
        public static string OneOrMultiGroups {
            get {
                return ResourceManager.GetString("OneOrMultiGroups", resourceCulture);
            }
        }
        
        public static string OneOrMultiPersonnels {
            get {
                return ResourceManager.GetString("OneOrMultiPersonnels", resourceCulture);
            }
        }
        
        public static string OneOrMultiSctions {
            get {
                return ResourceManager.GetString("OneOrMultiSctions", resourceCulture);
            }
        }
        
        public static string OneOrMultiShifts {
            get {
                return ResourceManager.GetString("OneOrMultiShifts", resourceCulture);
            }
        }
        
        public static string OneWeek {
            get {
                return ResourceManager.GetString("OneWeek", resourceCulture);
            }
        }
        
        public static string OneWordTitle {
            get {
                return ResourceManager.GetString("OneWordTitle", resourceCulture);
            }
        }
        
        public static string OnlyChangeByAdmin {
            get {
                return ResourceManager.GetString("OnlyChangeByAdmin", resourceCulture);
            }
        }
        
        public static string OnlyFromCurrentYear {
            get {
                return ResourceManager.GetString("OnlyFromCurrentYear", resourceCulture);
            }
        }
        
        public static string OnlySelf {
            get {
                return ResourceManager.GetString("OnlySelf", resourceCulture);
            }
        }
        
        public static string OnlySelfSection {
            get {
                return ResourceManager.GetString("OnlySelfSection", resourceCulture);
            }
        }
        
        public static string OnlySentPersonnelAreAllowed {
            get {
                return ResourceManager.GetString("OnlySentPersonnelAreAllowed", resourceCulture);
            }
        }
        
        public static string OnlyView {
            get {
                return ResourceManager.GetString("OnlyView", resourceCulture);
            }
        }
        
        public static string OnlyWorkFlow {
            get {
                return ResourceManager.GetString("OnlyWorkFlow", resourceCulture);
            }
        }
        
        public static string OpenTree {
            get {
                return ResourceManager.GetString("OpenTree", resourceCulture);
            }
        }
        
        public static string OperationalKey {
            get {
                return ResourceManager.GetString("OperationalKey", resourceCulture);
            }
        }
        
        public static string Opinion {
            get {
                return ResourceManager.GetString("Opinion", resourceCulture);
            }
        }
        
        public static string Or {
            get {
                return ResourceManager.GetString("Or", resourceCulture);
            }
        }
        
        public static string Ordibehesht {
            get {
                return ResourceManager.GetString("Ordibehesht", resourceCulture);
            }
        }
        
        public static string OrganizationAccessesLimit {
            get {
                return ResourceManager.GetString("OrganizationAccessesLimit", resourceCulture);
            }
        }
        
        public static string OrginalGroup {
            get {
                return ResourceManager.GetString("OrginalGroup", resourceCulture);
            }
        }
        
        public static string OriginalGroup_UserGroupsReplacementForChangingGroupWarningMessage {
            get {
                return ResourceManager.GetString("OriginalGroup_UserGroupsReplacementForChangingGroupWarningMessage", resourceCulture);
            }
        }
        
        public static string OS {
            get {
                return ResourceManager.GetString("OS", resourceCulture);
            }
        }
        
        public static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
        
        public static string OtherInfo {
            get {
                return ResourceManager.GetString("OtherInfo", resourceCulture);
            }
        }
        
        public static string OtherReports {
            get {
                return ResourceManager.GetString("OtherReports", resourceCulture);
            }
        }
        
        public static string Others {
            get {
                return ResourceManager.GetString("Others", resourceCulture);
            }
        }
        
        public static string Others1 {
            get {
                return ResourceManager.GetString("Others1", resourceCulture);
            }
        }
        
        public static string OthersAttendance {
            get {
                return ResourceManager.GetString("OthersAttendance", resourceCulture);
            }
        }
        
        public static string OthersHourlyVacations {
            get {
                return ResourceManager.GetString("OthersHourlyVacations", resourceCulture);
            }
        }
        
        public static string OthersOversTimeInfo {
            get {
                return ResourceManager.GetString("OthersOversTimeInfo", resourceCulture);
            }
        }
        
        public static string OtherSpecs {
            get {
                return ResourceManager.GetString("OtherSpecs", resourceCulture);
            }
        }
        
        public static string Out {
            get {
                return ResourceManager.GetString("Out", resourceCulture);
            }
        }
        
        public static string OutOfCard {
            get {
                return ResourceManager.GetString("OutOfCard", resourceCulture);
            }
        }
        
        public static string OutOfCardDailyPermit {
            get {
                return ResourceManager.GetString("OutOfCardDailyPermit", resourceCulture);
            }
        }
        
        public static string OutProc {
            get {
                return ResourceManager.GetString("OutProc", resourceCulture);
            }
        }
        
        public static string OutputFileType {
            get {
                return ResourceManager.GetString("OutputFileType", resourceCulture);
            }
        }
        
        public static string OutsideOfShift {
            get {
                return ResourceManager.GetString("OutsideOfShift", resourceCulture);
            }
        }
        
        public static string OversAction {
            get {
                return ResourceManager.GetString("OversAction", resourceCulture);
            }
        }
        
        public static string OversActionCheckedTooltip {
            get {
                return ResourceManager.GetString("OversActionCheckedTooltip", resourceCulture);
            }
        }
        
        public static string OversActionUncheckedTooltip {
            get {
                return ResourceManager.GetString("OversActionUncheckedTooltip", resourceCulture);
            }
        }
        
        public static string OversTimeOutOfCard {
            get {
                return ResourceManager.GetString("OversTimeOutOfCard", resourceCulture);
            }
        }
        
        public static string OversTimeOutOfCardInCurrentMonth {
            get {
                return ResourceManager.GetString("OversTimeOutOfCardInCurrentMonth", resourceCulture);
            }
        }
        
        public static string OverTime {
            get {
                return ResourceManager.GetString("OverTime", resourceCulture);
            }
        }
        
        public static string OvertimeCeiling {
            get {
                return ResourceManager.GetString("OvertimeCeiling", resourceCulture);
            }
        }
        
        public static string OvertimeDuration {
            get {
                return ResourceManager.GetString("OvertimeDuration", resourceCulture);
            }
        }
        
        public static string OverTimeOutOfCard {
            get {
                return ResourceManager.GetString("OverTimeOutOfCard", resourceCulture);
            }
        }
        
        public static string OverWork {
            get {
                return ResourceManager.GetString("OverWork", resourceCulture);
            }
        }
        
        public static string OverWork1 {
            get {
                return ResourceManager.GetString("OverWork1", resourceCulture);
            }
        }
        
        public static string OverWork2 {
            get {
                return ResourceManager.GetString("OverWork2", resourceCulture);
            }
        }
        
        public static string OverWorkExcuses {
            get {
                return ResourceManager.GetString("OverWorkExcuses", resourceCulture);
            }
        }
        
        public static string OverWorkGroupSubmissionWarning1 {
            get {
                return ResourceManager.GetString("OverWorkGroupSubmissionWarning1", resourceCulture);
            }
        }
        
        public static string OverWorkLicenses {
            get {
                return ResourceManager.GetString("OverWorkLicenses", resourceCulture);
            }
        }
        
        public static string OverWorks {
            get {
                return ResourceManager.GetString("OverWorks", resourceCulture);
            }
        }
        
        public static string P_Days {
            get {
                return ResourceManager.GetString("P_Days", resourceCulture);
            }
        }
        
        public static string P_SDate {
            get {
                return ResourceManager.GetString("P_SDate", resourceCulture);
            }
        }
        
        public static string PageNotFound {
            get {
                return ResourceManager.GetString("PageNotFound", resourceCulture);
            }
        }
        
        public static string ParallelApproval {
            get {
                return ResourceManager.GetString("ParallelApproval", resourceCulture);
            }
        }
        
        public static string ParallelKartabl {
            get {
                return ResourceManager.GetString("ParallelKartabl", resourceCulture);
            }
        }
        
        public static string ParallelSectionKartabl {
            get {
                return ResourceManager.GetString("ParallelSectionKartabl", resourceCulture);
            }
        }
        
        public static string ParametersValidationErrorMessage {
            get {
                return ResourceManager.GetString("ParametersValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string ParamFile {
            get {
                return ResourceManager.GetString("ParamFile", resourceCulture);
            }
        }
        
        public static string ParentSection {
            get {
                return ResourceManager.GetString("ParentSection", resourceCulture);
            }
        }
        
        public static string ParmFile {
            get {
                return ResourceManager.GetString("ParmFile", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string Password1 {
            get {
                return ResourceManager.GetString("Password1", resourceCulture);
            }
        }
        
        public static string PasswordCompareValidationErrorMessage {
            get {
                return ResourceManager.GetString("PasswordCompareValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string Past {
            get {
                return ResourceManager.GetString("Past", resourceCulture);
            }
        }
        
        public static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        public static string Paste1 {
            get {
                return ResourceManager.GetString("Paste1", resourceCulture);
            }
        }
        
        public static string PasteColumn {
            get {
                return ResourceManager.GetString("PasteColumn", resourceCulture);
            }
        }
        
        public static string PasteRow {
            get {
                return ResourceManager.GetString("PasteRow", resourceCulture);
            }
        }
        
        public static string PastMonthEmployeesAreAccessible {
            get {
                return ResourceManager.GetString("PastMonthEmployeesAreAccessible", resourceCulture);
            }
        }
        
        public static string PastMonthManagersAreAccessible {
            get {
                return ResourceManager.GetString("PastMonthManagersAreAccessible", resourceCulture);
            }
        }
        
        public static string PastMonthPersonnelsAreEditable {
            get {
                return ResourceManager.GetString("PastMonthPersonnelsAreEditable", resourceCulture);
            }
        }
        
        public static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        public static string Pay_Format {
            get {
                return ResourceManager.GetString("Pay_Format", resourceCulture);
            }
        }
        
        public static string PayableOverWorkCalculatedWithOverPlusWay {
            get {
                return ResourceManager.GetString("PayableOverWorkCalculatedWithOverPlusWay", resourceCulture);
            }
        }
        
        public static string Payment {
            get {
                return ResourceManager.GetString("Payment", resourceCulture);
            }
        }
        
        public static string Payroll {
            get {
                return ResourceManager.GetString("Payroll", resourceCulture);
            }
        }
        
        public static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        public static string PeopleInfo {
            get {
                return ResourceManager.GetString("PeopleInfo", resourceCulture);
            }
        }
        
        public static string Period {
            get {
                return ResourceManager.GetString("Period", resourceCulture);
            }
        }
        
        public static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        public static string Permits {
            get {
                return ResourceManager.GetString("Permits", resourceCulture);
            }
        }
        
        public static string Pers_No {
            get {
                return ResourceManager.GetString("Pers_No", resourceCulture);
            }
        }
        
        public static string PersFilePath {
            get {
                return ResourceManager.GetString("PersFilePath", resourceCulture);
            }
        }
        
        public static string PersianDateValidationErrorMessage {
            get {
                return ResourceManager.GetString("PersianDateValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string Person {
            get {
                return ResourceManager.GetString("Person", resourceCulture);
            }
        }
        
        public static string Personal {
            get {
                return ResourceManager.GetString("Personal", resourceCulture);
            }
        }
        
        public static string PersonalRequests {
            get {
                return ResourceManager.GetString("PersonalRequests", resourceCulture);
            }
        }
        
        public static string PersonalsList {
            get {
                return ResourceManager.GetString("PersonalsList", resourceCulture);
            }
        }
        
        public static string PersonelInfo {
            get {
                return ResourceManager.GetString("PersonelInfo", resourceCulture);
            }
        }
        
        public static string Personnel {
            get {
                return ResourceManager.GetString("Personnel", resourceCulture);
            }
        }
        
        public static string Personnel1 {
            get {
                return ResourceManager.GetString("Personnel1", resourceCulture);
            }
        }
        
        public static string PersonnelKarkardMonthlySpecs {
            get {
                return ResourceManager.GetString("PersonnelKarkardMonthlySpecs", resourceCulture);
            }
        }
        
        public static string PersonnelProfile {
            get {
                return ResourceManager.GetString("PersonnelProfile", resourceCulture);
            }
        }
        
        public static string PersonnelSpecs {
            get {
                return ResourceManager.GetString("PersonnelSpecs", resourceCulture);
            }
        }
        
        public static string PersonnelsWithoutService {
            get {
                return ResourceManager.GetString("PersonnelsWithoutService", resourceCulture);
            }
        }
        
        public static string PersonnelTraffic {
            get {
                return ResourceManager.GetString("PersonnelTraffic", resourceCulture);
            }
        }
        
        public static string Persons {
            get {
                return ResourceManager.GetString("Persons", resourceCulture);
            }
        }
        
        public static string Persons1 {
            get {
                return ResourceManager.GetString("Persons1", resourceCulture);
            }
        }
        
        public static string PGroupAssignType {
            get {
                return ResourceManager.GetString("PGroupAssignType", resourceCulture);
            }
        }
        
        public static string PickupTruck {
            get {
                return ResourceManager.GetString("PickupTruck", resourceCulture);
            }
        }
        
        public static string Pie {
            get {
                return ResourceManager.GetString("Pie", resourceCulture);
            }
        }
        
        public static string Pin {
            get {
                return ResourceManager.GetString("Pin", resourceCulture);
            }
        }
        
        public static string PlaceName {
            get {
                return ResourceManager.GetString("PlaceName", resourceCulture);
            }
        }
        
        public static string PlaceOfCredit {
            get {
                return ResourceManager.GetString("PlaceOfCredit", resourceCulture);
            }
        }
        
        public static string Planning {
            get {
                return ResourceManager.GetString("Planning", resourceCulture);
            }
        }
        
        public static string Plaque {
            get {
                return ResourceManager.GetString("Plaque", resourceCulture);
            }
        }
        
        public static string PlateText {
            get {
                return ResourceManager.GetString("PlateText", resourceCulture);
            }
        }
        
        public static string PleaseEnterUsername {
            get {
                return ResourceManager.GetString("PleaseEnterUsername", resourceCulture);
            }
        }
        
        public static string PleaseSelect {
            get {
                return ResourceManager.GetString("PleaseSelect", resourceCulture);
            }
        }
        
        public static string PleaseSelectRightErrorMessage {
            get {
                return ResourceManager.GetString("PleaseSelectRightErrorMessage", resourceCulture);
            }
        }
        
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        public static string Point {
            get {
                return ResourceManager.GetString("Point", resourceCulture);
            }
        }
        
        public static string Poll {
            get {
                return ResourceManager.GetString("Poll", resourceCulture);
            }
        }
        
        public static string PollEntityTitle {
            get {
                return ResourceManager.GetString("PollEntityTitle", resourceCulture);
            }
        }
        
        public static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        public static string Pos_Need {
            get {
                return ResourceManager.GetString("Pos_Need", resourceCulture);
            }
        }
        
        public static string Pos_No {
            get {
                return ResourceManager.GetString("Pos_No", resourceCulture);
            }
        }
        
        public static string Preparation {
            get {
                return ResourceManager.GetString("Preparation", resourceCulture);
            }
        }
        
        public static string Presence {
            get {
                return ResourceManager.GetString("Presence", resourceCulture);
            }
        }
        
        public static string PresenceInIllegalOverWorkTime {
            get {
                return ResourceManager.GetString("PresenceInIllegalOverWorkTime", resourceCulture);
            }
        }
        
        public static string PresenceInOfficeTime {
            get {
                return ResourceManager.GetString("PresenceInOfficeTime", resourceCulture);
            }
        }
        
        public static string PresenceInOfficeTimePlusHourlyMission {
            get {
                return ResourceManager.GetString("PresenceInOfficeTimePlusHourlyMission", resourceCulture);
            }
        }
        
        public static string PresenceInOverWorkTime {
            get {
                return ResourceManager.GetString("PresenceInOverWorkTime", resourceCulture);
            }
        }
        
        public static string PresentPersonnels {
            get {
                return ResourceManager.GetString("PresentPersonnels", resourceCulture);
            }
        }
        
        public static string Prev_BNOver {
            get {
                return ResourceManager.GetString("Prev_BNOver", resourceCulture);
            }
        }
        
        public static string Prev_Min_Ez {
            get {
                return ResourceManager.GetString("Prev_Min_Ez", resourceCulture);
            }
        }
        
        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        public static string PreviousDay {
            get {
                return ResourceManager.GetString("PreviousDay", resourceCulture);
            }
        }
        
        public static string PreviousKarkard {
            get {
                return ResourceManager.GetString("PreviousKarkard", resourceCulture);
            }
        }
        
        public static string PreviousMonth {
            get {
                return ResourceManager.GetString("PreviousMonth", resourceCulture);
            }
        }
        
        public static string PreviousMonthExit {
            get {
                return ResourceManager.GetString("PreviousMonthExit", resourceCulture);
            }
        }
        
        public static string PreviousYear {
            get {
                return ResourceManager.GetString("PreviousYear", resourceCulture);
            }
        }
        
        public static string PrimaryTitle {
            get {
                return ResourceManager.GetString("PrimaryTitle", resourceCulture);
            }
        }
        
        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        public static string PrintDescriptionColumn {
            get {
                return ResourceManager.GetString("PrintDescriptionColumn", resourceCulture);
            }
        }
        
        public static string PrintingLicense {
            get {
                return ResourceManager.GetString("PrintingLicense", resourceCulture);
            }
        }
        
        public static string PrintNationalCode {
            get {
                return ResourceManager.GetString("PrintNationalCode", resourceCulture);
            }
        }
        
        public static string PrintReportHeaderTitleOnlyOnce {
            get {
                return ResourceManager.GetString("PrintReportHeaderTitleOnlyOnce", resourceCulture);
            }
        }
        
        public static string PrintReportInterruptedPersonnel {
            get {
                return ResourceManager.GetString("PrintReportInterruptedPersonnel", resourceCulture);
            }
        }
        
        public static string PrintReportTitleOnlyOnce {
            get {
                return ResourceManager.GetString("PrintReportTitleOnlyOnce", resourceCulture);
            }
        }
        
        public static string PrintRequest {
            get {
                return ResourceManager.GetString("PrintRequest", resourceCulture);
            }
        }
        
        public static string PrivateNotifications {
            get {
                return ResourceManager.GetString("PrivateNotifications", resourceCulture);
            }
        }
        
        public static string Processing {
            get {
                return ResourceManager.GetString("Processing", resourceCulture);
            }
        }
        
        public static string ProcessingWorld {
            get {
                return ResourceManager.GetString("ProcessingWorld", resourceCulture);
            }
        }
        
        public static string Producer {
            get {
                return ResourceManager.GetString("Producer", resourceCulture);
            }
        }
        
        public static string Productivity {
            get {
                return ResourceManager.GetString("Productivity", resourceCulture);
            }
        }
        
        public static string ProductivityBaseOnGroups {
            get {
                return ResourceManager.GetString("ProductivityBaseOnGroups", resourceCulture);
            }
        }
        
        public static string ProductivityBaseOnJobExperience {
            get {
                return ResourceManager.GetString("ProductivityBaseOnJobExperience", resourceCulture);
            }
        }
        
        public static string ProductivityEmployees {
            get {
                return ResourceManager.GetString("ProductivityEmployees", resourceCulture);
            }
        }
        
        public static string ProductivityEmployees1 {
            get {
                return ResourceManager.GetString("ProductivityEmployees1", resourceCulture);
            }
        }
        
        public static string ProductivityGroups {
            get {
                return ResourceManager.GetString("ProductivityGroups", resourceCulture);
            }
        }
        
        public static string ProductivityGroupsForm {
            get {
                return ResourceManager.GetString("ProductivityGroupsForm", resourceCulture);
            }
        }
        
        public static string ProductivityIsBaseOnManual {
            get {
                return ResourceManager.GetString("ProductivityIsBaseOnManual", resourceCulture);
            }
        }
        
        public static string ProductivityIsBaseOnYearsOfService {
            get {
                return ResourceManager.GetString("ProductivityIsBaseOnYearsOfService", resourceCulture);
            }
        }
        
        public static string ProductManager {
            get {
                return ResourceManager.GetString("ProductManager", resourceCulture);
            }
        }
        
        public static string Provisional {
            get {
                return ResourceManager.GetString("Provisional", resourceCulture);
            }
        }
        
        public static string ProxyRequest {
            get {
                return ResourceManager.GetString("ProxyRequest", resourceCulture);
            }
        }
        
        public static string ProxyRequests {
            get {
                return ResourceManager.GetString("ProxyRequests", resourceCulture);
            }
        }
        
        public static string PSA {
            get {
                return ResourceManager.GetString("PSA", resourceCulture);
            }
        }
        
        public static string Public {
            get {
                return ResourceManager.GetString("Public", resourceCulture);
            }
        }
        
        public static string PullBackwardInEnd0631 {
            get {
                return ResourceManager.GetString("PullBackwardInEnd0631", resourceCulture);
            }
        }
        
        public static string PullForwardIn0101 {
            get {
                return ResourceManager.GetString("PullForwardIn0101", resourceCulture);
            }
        }
        
        public static string PureKarkard {
            get {
                return ResourceManager.GetString("PureKarkard", resourceCulture);
            }
        }
        
        public static string PurePresence {
            get {
                return ResourceManager.GetString("PurePresence", resourceCulture);
            }
        }
        
        public static string Pw {
            get {
                return ResourceManager.GetString("Pw", resourceCulture);
            }
        }
        
        public static string Pw1830 {
            get {
                return ResourceManager.GetString("Pw1830", resourceCulture);
            }
        }
        
        public static string Pw1880 {
            get {
                return ResourceManager.GetString("Pw1880", resourceCulture);
            }
        }
        
        public static string Pw18xx {
            get {
                return ResourceManager.GetString("Pw18xx", resourceCulture);
            }
        }
        
        public static string PwAndRf {
            get {
                return ResourceManager.GetString("PwAndRf", resourceCulture);
            }
        }
        
        public static string PwOrFace {
            get {
                return ResourceManager.GetString("PwOrFace", resourceCulture);
            }
        }
        
        public static string PwOrRf {
            get {
                return ResourceManager.GetString("PwOrRf", resourceCulture);
            }
        }
        
        public static string QuickRequest {
            get {
                return ResourceManager.GetString("QuickRequest", resourceCulture);
            }
        }
        
        public static string R_MamCount {
            get {
                return ResourceManager.GetString("R_MamCount", resourceCulture);
            }
        }
        
        public static string R_MorCount {
            get {
                return ResourceManager.GetString("R_MorCount", resourceCulture);
            }
        }
        
        public static string Radeh {
            get {
                return ResourceManager.GetString("Radeh", resourceCulture);
            }
        }
        
        public static string Radius {
            get {
                return ResourceManager.GetString("Radius", resourceCulture);
            }
        }
        
        public static string Ramadan {
            get {
                return ResourceManager.GetString("Ramadan", resourceCulture);
            }
        }
        
        public static string Ramadan1 {
            get {
                return ResourceManager.GetString("Ramadan1", resourceCulture);
            }
        }
        
        public static string RamadanRange {
            get {
                return ResourceManager.GetString("RamadanRange", resourceCulture);
            }
        }
    }
}
