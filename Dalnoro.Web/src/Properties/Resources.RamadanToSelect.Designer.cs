namespace Dalnoro.Web.Properties {
    public partial class Resources {
        
        public static string RamadanThursday {
            get {
                return ResourceManager.GetString("RamadanThursday", resourceCulture);
            }
        }
        
        public static string RamadanThursday1 {
            get {
                return ResourceManager.GetString("RamadanThursday1", resourceCulture);
            }
        }
        
        public static string Ramezan {
            get {
                return ResourceManager.GetString("Ramezan", resourceCulture);
            }
        }
        
        public static string RangeError {
            get {
                return ResourceManager.GetString("RangeError", resourceCulture);
            }
        }
        
        public static string RangeValidationErrorMessage {
            get {
                return ResourceManager.GetString("RangeValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string RangeValidationErrorMessage1 {
            get {
                return ResourceManager.GetString("RangeValidationErrorMessage1", resourceCulture);
            }
        }
        
        public static string Rasmi_Save {
            get {
                return ResourceManager.GetString("Rasmi_Save", resourceCulture);
            }
        }
        
        public static string RasmiMissionOverWork {
            get {
                return ResourceManager.GetString("RasmiMissionOverWork", resourceCulture);
            }
        }
        
        public static string RasmiMissionOverWork1 {
            get {
                return ResourceManager.GetString("RasmiMissionOverWork1", resourceCulture);
            }
        }
        
        public static string ReadMemoryImage {
            get {
                return ResourceManager.GetString("ReadMemoryImage", resourceCulture);
            }
        }
        
        public static string Readout {
            get {
                return ResourceManager.GetString("Readout", resourceCulture);
            }
        }
        
        public static string ReasonInvitation {
            get {
                return ResourceManager.GetString("ReasonInvitation", resourceCulture);
            }
        }
        
        public static string ReasonReferral {
            get {
                return ResourceManager.GetString("ReasonReferral", resourceCulture);
            }
        }
        
        public static string ReasonRequestNotAccept {
            get {
                return ResourceManager.GetString("ReasonRequestNotAccept", resourceCulture);
            }
        }
        
        public static string Receive {
            get {
                return ResourceManager.GetString("Receive", resourceCulture);
            }
        }
        
        public static string ReceiveVisitor {
            get {
                return ResourceManager.GetString("ReceiveVisitor", resourceCulture);
            }
        }
        
        public static string Reception {
            get {
                return ResourceManager.GetString("Reception", resourceCulture);
            }
        }
        
        public static string ReceptionDetails {
            get {
                return ResourceManager.GetString("ReceptionDetails", resourceCulture);
            }
        }
        
        public static string ReceptionEdit {
            get {
                return ResourceManager.GetString("ReceptionEdit", resourceCulture);
            }
        }
        
        public static string ReceptionInfo {
            get {
                return ResourceManager.GetString("ReceptionInfo", resourceCulture);
            }
        }
        
        public static string ReceptionList {
            get {
                return ResourceManager.GetString("ReceptionList", resourceCulture);
            }
        }
        
        public static string ReceptionRecords {
            get {
                return ResourceManager.GetString("ReceptionRecords", resourceCulture);
            }
        }
        
        public static string ReceptionRegistration {
            get {
                return ResourceManager.GetString("ReceptionRegistration", resourceCulture);
            }
        }
        
        public static string Record {
            get {
                return ResourceManager.GetString("Record", resourceCulture);
            }
        }
        
        public static string RecruitmentRecords {
            get {
                return ResourceManager.GetString("RecruitmentRecords", resourceCulture);
            }
        }
        
        public static string ReductionItemsOfPeldavia {
            get {
                return ResourceManager.GetString("ReductionItemsOfPeldavia", resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        public static string RegistrationOfMarks {
            get {
                return ResourceManager.GetString("RegistrationOfMarks", resourceCulture);
            }
        }
        
        public static string Reject {
            get {
                return ResourceManager.GetString("Reject", resourceCulture);
            }
        }
        
        public static string RejectAndApprove {
            get {
                return ResourceManager.GetString("RejectAndApprove", resourceCulture);
            }
        }
        
        public static string RejectRequest {
            get {
                return ResourceManager.GetString("RejectRequest", resourceCulture);
            }
        }
        
        public static string RejectRevoke {
            get {
                return ResourceManager.GetString("RejectRevoke", resourceCulture);
            }
        }
        
        public static string RelaxationIntervals {
            get {
                return ResourceManager.GetString("RelaxationIntervals", resourceCulture);
            }
        }
        
        public static string Remaining {
            get {
                return ResourceManager.GetString("Remaining", resourceCulture);
            }
        }
        
        public static string RemainKardex {
            get {
                return ResourceManager.GetString("RemainKardex", resourceCulture);
            }
        }
        
        public static string RemainPreviousYear {
            get {
                return ResourceManager.GetString("RemainPreviousYear", resourceCulture);
            }
        }
        
        public static string RememberMe {
            get {
                return ResourceManager.GetString("RememberMe", resourceCulture);
            }
        }
        
        public static string RemoteWorking {
            get {
                return ResourceManager.GetString("RemoteWorking", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string RemoveAllFaces {
            get {
                return ResourceManager.GetString("RemoveAllFaces", resourceCulture);
            }
        }
        
        public static string RemoveAllFingerPrints {
            get {
                return ResourceManager.GetString("RemoveAllFingerPrints", resourceCulture);
            }
        }
        
        public static string RemoveAllUsers {
            get {
                return ResourceManager.GetString("RemoveAllUsers", resourceCulture);
            }
        }
        
        public static string RemoveAttachmentFile {
            get {
                return ResourceManager.GetString("RemoveAttachmentFile", resourceCulture);
            }
        }
        
        public static string RemoveFace {
            get {
                return ResourceManager.GetString("RemoveFace", resourceCulture);
            }
        }
        
        public static string RemoveFingerPrint {
            get {
                return ResourceManager.GetString("RemoveFingerPrint", resourceCulture);
            }
        }
        
        public static string RemoveNewDailyPermit {
            get {
                return ResourceManager.GetString("RemoveNewDailyPermit", resourceCulture);
            }
        }
        
        public static string RemoveOverWorkGroup {
            get {
                return ResourceManager.GetString("RemoveOverWorkGroup", resourceCulture);
            }
        }
        
        public static string RemoveTraffic {
            get {
                return ResourceManager.GetString("RemoveTraffic", resourceCulture);
            }
        }
        
        public static string RemoveUser {
            get {
                return ResourceManager.GetString("RemoveUser", resourceCulture);
            }
        }
        
        public static string Repair {
            get {
                return ResourceManager.GetString("Repair", resourceCulture);
            }
        }
        
        public static string RepeatConvertF10Title {
            get {
                return ResourceManager.GetString("RepeatConvertF10Title", resourceCulture);
            }
        }
        
        public static string Replaced {
            get {
                return ResourceManager.GetString("Replaced", resourceCulture);
            }
        }
        
        public static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        public static string ReportAllCompeletePersonel {
            get {
                return ResourceManager.GetString("ReportAllCompeletePersonel", resourceCulture);
            }
        }
        
        public static string ReportBuilder {
            get {
                return ResourceManager.GetString("ReportBuilder", resourceCulture);
            }
        }
        
        public static string ReportDeviceNumber {
            get {
                return ResourceManager.GetString("ReportDeviceNumber", resourceCulture);
            }
        }
        
        public static string ReportEachSectionInPage {
            get {
                return ResourceManager.GetString("ReportEachSectionInPage", resourceCulture);
            }
        }
        
        public static string ReportEmployees {
            get {
                return ResourceManager.GetString("ReportEmployees", resourceCulture);
            }
        }
        
        public static string ReportFullTimeKarkardEmployees {
            get {
                return ResourceManager.GetString("ReportFullTimeKarkardEmployees", resourceCulture);
            }
        }
        
        public static string ReportIncompleteMovement {
            get {
                return ResourceManager.GetString("ReportIncompleteMovement", resourceCulture);
            }
        }
        
        public static string ReportIsContinuous {
            get {
                return ResourceManager.GetString("ReportIsContinuous", resourceCulture);
            }
        }
        
        public static string ReportItems {
            get {
                return ResourceManager.GetString("ReportItems", resourceCulture);
            }
        }
        
        public static string ReportJustTradodInHourInterval {
            get {
                return ResourceManager.GetString("ReportJustTradodInHourInterval", resourceCulture);
            }
        }
        
        public static string ReportLandscapeWarningMessage {
            get {
                return ResourceManager.GetString("ReportLandscapeWarningMessage", resourceCulture);
            }
        }
        
        public static string ReportManualKarkardEmployees {
            get {
                return ResourceManager.GetString("ReportManualKarkardEmployees", resourceCulture);
            }
        }
        
        public static string ReportMultiMonthsOperationColumns {
            get {
                return ResourceManager.GetString("ReportMultiMonthsOperationColumns", resourceCulture);
            }
        }
        
        public static string ReportObservation {
            get {
                return ResourceManager.GetString("ReportObservation", resourceCulture);
            }
        }
        
        public static string ReportOnlyPersonsWithMovement {
            get {
                return ResourceManager.GetString("ReportOnlyPersonsWithMovement", resourceCulture);
            }
        }
        
        public static string ReportPersonnelsWithExitPermit {
            get {
                return ResourceManager.GetString("ReportPersonnelsWithExitPermit", resourceCulture);
            }
        }
        
        public static string ReportPersonsWithMovement {
            get {
                return ResourceManager.GetString("ReportPersonsWithMovement", resourceCulture);
            }
        }
        
        public static string ReportPersonsWithoutMovement {
            get {
                return ResourceManager.GetString("ReportPersonsWithoutMovement", resourceCulture);
            }
        }
        
        public static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }
        
        public static string ReportShiftIdInsteadOfShiftNumber {
            get {
                return ResourceManager.GetString("ReportShiftIdInsteadOfShiftNumber", resourceCulture);
            }
        }
        
        public static string ReportShiftNumber {
            get {
                return ResourceManager.GetString("ReportShiftNumber", resourceCulture);
            }
        }
        
        public static string ReportToStaffForInformation {
            get {
                return ResourceManager.GetString("ReportToStaffForInformation", resourceCulture);
            }
        }
        
        public static string ReportWarningMessage {
            get {
                return ResourceManager.GetString("ReportWarningMessage", resourceCulture);
            }
        }
        
        public static string ReportWithoutTradod {
            get {
                return ResourceManager.GetString("ReportWithoutTradod", resourceCulture);
            }
        }
        
        public static string Request {
            get {
                return ResourceManager.GetString("Request", resourceCulture);
            }
        }
        
        public static string Requester {
            get {
                return ResourceManager.GetString("Requester", resourceCulture);
            }
        }
        
        public static string RequestFlow {
            get {
                return ResourceManager.GetString("RequestFlow", resourceCulture);
            }
        }
        
        public static string RequestForRevoke {
            get {
                return ResourceManager.GetString("RequestForRevoke", resourceCulture);
            }
        }
        
        public static string RequestsArchive {
            get {
                return ResourceManager.GetString("RequestsArchive", resourceCulture);
            }
        }
        
        public static string RequestsList {
            get {
                return ResourceManager.GetString("RequestsList", resourceCulture);
            }
        }
        
        public static string RequestsReviewed {
            get {
                return ResourceManager.GetString("RequestsReviewed", resourceCulture);
            }
        }
        
        public static string RequestState {
            get {
                return ResourceManager.GetString("RequestState", resourceCulture);
            }
        }
        
        public static string RequestTitle {
            get {
                return ResourceManager.GetString("RequestTitle", resourceCulture);
            }
        }
        
        public static string RequestValidDays {
            get {
                return ResourceManager.GetString("RequestValidDays", resourceCulture);
            }
        }
        
        public static string RequiredDescription {
            get {
                return ResourceManager.GetString("RequiredDescription", resourceCulture);
            }
        }
        
        public static string RequiredValidationErrorMessage {
            get {
                return ResourceManager.GetString("RequiredValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string RequiresApproval {
            get {
                return ResourceManager.GetString("RequiresApproval", resourceCulture);
            }
        }
        
        public static string ResetToZeroRemainKardex {
            get {
                return ResourceManager.GetString("ResetToZeroRemainKardex", resourceCulture);
            }
        }
        
        public static string ResidentialStatus {
            get {
                return ResourceManager.GetString("ResidentialStatus", resourceCulture);
            }
        }
        
        public static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        
        public static string ResponsibleForPrintingOfRulings {
            get {
                return ResourceManager.GetString("ResponsibleForPrintingOfRulings", resourceCulture);
            }
        }
        
        public static string ResponsibleName {
            get {
                return ResourceManager.GetString("ResponsibleName", resourceCulture);
            }
        }
        
        public static string ResponsibleOrganizationalUnit {
            get {
                return ResourceManager.GetString("ResponsibleOrganizationalUnit", resourceCulture);
            }
        }
        
        public static string Restaurant {
            get {
                return ResourceManager.GetString("Restaurant", resourceCulture);
            }
        }
        
        public static string RestingEzIsValid {
            get {
                return ResourceManager.GetString("RestingEzIsValid", resourceCulture);
            }
        }
        
        public static string RestingMorIsValid {
            get {
                return ResourceManager.GetString("RestingMorIsValid", resourceCulture);
            }
        }
        
        public static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        public static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        public static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        public static string ReturnToMainShift {
            get {
                return ResourceManager.GetString("ReturnToMainShift", resourceCulture);
            }
        }
        
        public static string ReturnToPrimaryHour {
            get {
                return ResourceManager.GetString("ReturnToPrimaryHour", resourceCulture);
            }
        }
        
        public static string ReturnToPrimaryStatus {
            get {
                return ResourceManager.GetString("ReturnToPrimaryStatus", resourceCulture);
            }
        }
        
        public static string Revoke {
            get {
                return ResourceManager.GetString("Revoke", resourceCulture);
            }
        }
        
        public static string Revoke1 {
            get {
                return ResourceManager.GetString("Revoke1", resourceCulture);
            }
        }
        
        public static string Revoked {
            get {
                return ResourceManager.GetString("Revoked", resourceCulture);
            }
        }
        
        public static string RevokLicenseTitle {
            get {
                return ResourceManager.GetString("RevokLicenseTitle", resourceCulture);
            }
        }
        
        public static string Rf {
            get {
                return ResourceManager.GetString("Rf", resourceCulture);
            }
        }
        
        public static string RfOrFace {
            get {
                return ResourceManager.GetString("RfOrFace", resourceCulture);
            }
        }
        
        public static string RJobran {
            get {
                return ResourceManager.GetString("RJobran", resourceCulture);
            }
        }
        
        public static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        
        public static string Rounding {
            get {
                return ResourceManager.GetString("Rounding", resourceCulture);
            }
        }
        
        public static string Row {
            get {
                return ResourceManager.GetString("Row", resourceCulture);
            }
        }
        
        public static string RowCopy {
            get {
                return ResourceManager.GetString("RowCopy", resourceCulture);
            }
        }
        
        public static string Rows {
            get {
                return ResourceManager.GetString("Rows", resourceCulture);
            }
        }
        
        public static string S_MamDuration {
            get {
                return ResourceManager.GetString("S_MamDuration", resourceCulture);
            }
        }
        
        public static string S_MorDuration {
            get {
                return ResourceManager.GetString("S_MorDuration", resourceCulture);
            }
        }
        
        public static string Sabet_Ez {
            get {
                return ResourceManager.GetString("Sabet_Ez", resourceCulture);
            }
        }
        
        public static string SabetKarkard {
            get {
                return ResourceManager.GetString("SabetKarkard", resourceCulture);
            }
        }
        
        public static string SatisfactionOfDalnoroApp {
            get {
                return ResourceManager.GetString("SatisfactionOfDalnoroApp", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string Save1 {
            get {
                return ResourceManager.GetString("Save1", resourceCulture);
            }
        }
        
        public static string Save2 {
            get {
                return ResourceManager.GetString("Save2", resourceCulture);
            }
        }
        
        public static string Saved {
            get {
                return ResourceManager.GetString("Saved", resourceCulture);
            }
        }
        
        public static string Saved_More {
            get {
                return ResourceManager.GetString("Saved_More", resourceCulture);
            }
        }
        
        public static string SavedMor {
            get {
                return ResourceManager.GetString("SavedMor", resourceCulture);
            }
        }
        
        public static string SavedMorType {
            get {
                return ResourceManager.GetString("SavedMorType", resourceCulture);
            }
        }
        
        public static string SavedRevoke {
            get {
                return ResourceManager.GetString("SavedRevoke", resourceCulture);
            }
        }
        
        public static string SaveMorMamForExpiredContractEmployees {
            get {
                return ResourceManager.GetString("SaveMorMamForExpiredContractEmployees", resourceCulture);
            }
        }
        
        public static string ScoringFrom1To100 {
            get {
                return ResourceManager.GetString("ScoringFrom1To100", resourceCulture);
            }
        }
        
        public static string ScriptIncreament {
            get {
                return ResourceManager.GetString("ScriptIncreament", resourceCulture);
            }
        }
        
        public static string ScrollingSorting {
            get {
                return ResourceManager.GetString("ScrollingSorting", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string SearchGroups {
            get {
                return ResourceManager.GetString("SearchGroups", resourceCulture);
            }
        }
        
        public static string SearchPersonals {
            get {
                return ResourceManager.GetString("SearchPersonals", resourceCulture);
            }
        }
        
        public static string SearchSection {
            get {
                return ResourceManager.GetString("SearchSection", resourceCulture);
            }
        }
        
        public static string SearchShifts {
            get {
                return ResourceManager.GetString("SearchShifts", resourceCulture);
            }
        }
        
        public static string SearchUsers {
            get {
                return ResourceManager.GetString("SearchUsers", resourceCulture);
            }
        }
        
        public static string Sec_No {
            get {
                return ResourceManager.GetString("Sec_No", resourceCulture);
            }
        }
        
        public static string Second {
            get {
                return ResourceManager.GetString("Second", resourceCulture);
            }
        }
        
        public static string SecondEmpNo {
            get {
                return ResourceManager.GetString("SecondEmpNo", resourceCulture);
            }
        }
        
        public static string SecondRamezan {
            get {
                return ResourceManager.GetString("SecondRamezan", resourceCulture);
            }
        }
        
        public static string SecondSixMonth {
            get {
                return ResourceManager.GetString("SecondSixMonth", resourceCulture);
            }
        }
        
        public static string Section {
            get {
                return ResourceManager.GetString("Section", resourceCulture);
            }
        }
        
        public static string SectionCode {
            get {
                return ResourceManager.GetString("SectionCode", resourceCulture);
            }
        }
        
        public static string SectionManager {
            get {
                return ResourceManager.GetString("SectionManager", resourceCulture);
            }
        }
        
        public static string SectionName {
            get {
                return ResourceManager.GetString("SectionName", resourceCulture);
            }
        }
        
        public static string SectionOfUser {
            get {
                return ResourceManager.GetString("SectionOfUser", resourceCulture);
            }
        }
        
        public static string SectionOnlyChangeByAdminOrManagers {
            get {
                return ResourceManager.GetString("SectionOnlyChangeByAdminOrManagers", resourceCulture);
            }
        }
        
        public static string Sections {
            get {
                return ResourceManager.GetString("Sections", resourceCulture);
            }
        }
        
        public static string SectionTitle {
            get {
                return ResourceManager.GetString("SectionTitle", resourceCulture);
            }
        }
        
        public static string Security {
            get {
                return ResourceManager.GetString("Security", resourceCulture);
            }
        }
        
        public static string Seen {
            get {
                return ResourceManager.GetString("Seen", resourceCulture);
            }
        }
        
        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        public static string SelectAccessGroup {
            get {
                return ResourceManager.GetString("SelectAccessGroup", resourceCulture);
            }
        }
        
        public static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        public static string SelectAllItemsOfCurrentPage {
            get {
                return ResourceManager.GetString("SelectAllItemsOfCurrentPage", resourceCulture);
            }
        }
        
        public static string SelectAttachmentFile {
            get {
                return ResourceManager.GetString("SelectAttachmentFile", resourceCulture);
            }
        }
        
        public static string SelectDevices {
            get {
                return ResourceManager.GetString("SelectDevices", resourceCulture);
            }
        }
        
        public static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }
        
        public static string SelectedDateMustBeLessThank12MonthsErrorMessage {
            get {
                return ResourceManager.GetString("SelectedDateMustBeLessThank12MonthsErrorMessage", resourceCulture);
            }
        }
        
        public static string SelectedDaysCount {
            get {
                return ResourceManager.GetString("SelectedDaysCount", resourceCulture);
            }
        }
        
        public static string SelectedEzReasons {
            get {
                return ResourceManager.GetString("SelectedEzReasons", resourceCulture);
            }
        }
        
        public static string SelectedGrades {
            get {
                return ResourceManager.GetString("SelectedGrades", resourceCulture);
            }
        }
        
        public static string SelectedGroups {
            get {
                return ResourceManager.GetString("SelectedGroups", resourceCulture);
            }
        }
        
        public static string SelectedItemsCount {
            get {
                return ResourceManager.GetString("SelectedItemsCount", resourceCulture);
            }
        }
        
        public static string SelectedItemsMustBeLessThanErrorMessage {
            get {
                return ResourceManager.GetString("SelectedItemsMustBeLessThanErrorMessage", resourceCulture);
            }
        }
        
        public static string SelectedPersonals {
            get {
                return ResourceManager.GetString("SelectedPersonals", resourceCulture);
            }
        }
        
        public static string SelectedRequested {
            get {
                return ResourceManager.GetString("SelectedRequested", resourceCulture);
            }
        }
        
        public static string SelectedSections {
            get {
                return ResourceManager.GetString("SelectedSections", resourceCulture);
            }
        }
        
        public static string SelectedShift {
            get {
                return ResourceManager.GetString("SelectedShift", resourceCulture);
            }
        }
        
        public static string SelectedShifts {
            get {
                return ResourceManager.GetString("SelectedShifts", resourceCulture);
            }
        }
        
        public static string SelectedShiftsHaveOverlap {
            get {
                return ResourceManager.GetString("SelectedShiftsHaveOverlap", resourceCulture);
            }
        }
        
        public static string SelectEmpTypes {
            get {
                return ResourceManager.GetString("SelectEmpTypes", resourceCulture);
            }
        }
        
        public static string SelectEzReasons {
            get {
                return ResourceManager.GetString("SelectEzReasons", resourceCulture);
            }
        }
        
        public static string SelectGrades {
            get {
                return ResourceManager.GetString("SelectGrades", resourceCulture);
            }
        }
        
        public static string SelectGroups {
            get {
                return ResourceManager.GetString("SelectGroups", resourceCulture);
            }
        }
        
        public static string SelectHolidays {
            get {
                return ResourceManager.GetString("SelectHolidays", resourceCulture);
            }
        }
        
        public static string selective {
            get {
                return ResourceManager.GetString("selective", resourceCulture);
            }
        }
        
        public static string SelectKarkardFactorToReport {
            get {
                return ResourceManager.GetString("SelectKarkardFactorToReport", resourceCulture);
            }
        }
        
        public static string SelectMenu {
            get {
                return ResourceManager.GetString("SelectMenu", resourceCulture);
            }
        }
        
        public static string SelectPersonals {
            get {
                return ResourceManager.GetString("SelectPersonals", resourceCulture);
            }
        }
        
        public static string SelectPersonnelsAgain {
            get {
                return ResourceManager.GetString("SelectPersonnelsAgain", resourceCulture);
            }
        }
    }
}
