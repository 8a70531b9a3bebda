namespace Dalnoro.Web.Properties {
    using System;
    
    
    public partial class Resources {

        public static string SelectPicture {
            get {
                return ResourceManager.GetString("SelectPicture", resourceCulture);
            }
        }

        public static string SelectPosition {
            get {
                return ResourceManager.GetString("SelectPosition", resourceCulture);
            }
        }

        public static string SelectSection {
            get {
                return ResourceManager.GetString("SelectSection", resourceCulture);
            }
        }

        public static string SelectSections {
            get {
                return ResourceManager.GetString("SelectSections", resourceCulture);
            }
        }

        public static string SelectShift {
            get {
                return ResourceManager.GetString("SelectShift", resourceCulture);
            }
        }

        public static string SelectShifts {
            get {
                return ResourceManager.GetString("SelectShifts", resourceCulture);
            }
        }

        public static string SelectSubMenus {
            get {
                return ResourceManager.GetString("SelectSubMenus", resourceCulture);
            }
        }

        public static string SelectThisSection {
            get {
                return ResourceManager.GetString("SelectThisSection", resourceCulture);
            }
        }

        public static string SelectUser {
            get {
                return ResourceManager.GetString("SelectUser", resourceCulture);
            }
        }

        public static string SelectWorkflowActions {
            get {
                return ResourceManager.GetString("SelectWorkflowActions", resourceCulture);
            }
        }

        public static string selfApplication {
            get {
                return ResourceManager.GetString("selfApplication", resourceCulture);
            }
        }

        public static string SelfConnected {
            get {
                return ResourceManager.GetString("SelfConnected", resourceCulture);
            }
        }

        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }

        public static string SendDateAndTime {
            get {
                return ResourceManager.GetString("SendDateAndTime", resourceCulture);
            }
        }

        public static string SendDetailUser {
            get {
                return ResourceManager.GetString("SendDetailUser", resourceCulture);
            }
        }

        public static string SendEmail {
            get {
                return ResourceManager.GetString("SendEmail", resourceCulture);
            }
        }

        public static string SendEmailToManager {
            get {
                return ResourceManager.GetString("SendEmailToManager", resourceCulture);
            }
        }

        public static string SendFace {
            get {
                return ResourceManager.GetString("SendFace", resourceCulture);
            }
        }

        public static string SendFingerPrint {
            get {
                return ResourceManager.GetString("SendFingerPrint", resourceCulture);
            }
        }

        public static string SendInfo {
            get {
                return ResourceManager.GetString("SendInfo", resourceCulture);
            }
        }

        public static string SendSMS {
            get {
                return ResourceManager.GetString("SendSMS", resourceCulture);
            }
        }

        public static string SendTemplateHint {
            get {
                return ResourceManager.GetString("SendTemplateHint", resourceCulture);
            }
        }

        public static string SendTemplatesUser {
            get {
                return ResourceManager.GetString("SendTemplatesUser", resourceCulture);
            }
        }

        public static string SendToAll {
            get {
                return ResourceManager.GetString("SendToAll", resourceCulture);
            }
        }

        public static string SendToAll1 {
            get {
                return ResourceManager.GetString("SendToAll1", resourceCulture);
            }
        }

        public static string SendToDevice {
            get {
                return ResourceManager.GetString("SendToDevice", resourceCulture);
            }
        }

        public static string SendUser {
            get {
                return ResourceManager.GetString("SendUser", resourceCulture);
            }
        }

        public static string SentencePrinter {
            get {
                return ResourceManager.GetString("SentencePrinter", resourceCulture);
            }
        }

        public static string SentInfo {
            get {
                return ResourceManager.GetString("SentInfo", resourceCulture);
            }
        }

        public static string Sequence {
            get {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }

        public static string Serial {
            get {
                return ResourceManager.GetString("Serial", resourceCulture);
            }
        }

        public static string ServiceAssianment {
            get {
                return ResourceManager.GetString("ServiceAssianment", resourceCulture);
            }
        }

        public static string ServiceDelay {
            get {
                return ResourceManager.GetString("ServiceDelay", resourceCulture);
            }
        }

        public static string ServiceNumber {
            get {
                return ResourceManager.GetString("ServiceNumber", resourceCulture);
            }
        }

        public static string ServiceReachTime {
            get {
                return ResourceManager.GetString("ServiceReachTime", resourceCulture);
            }
        }

        public static string ServiceRequestResponse {
            get {
                return ResourceManager.GetString("ServiceRequestResponse", resourceCulture);
            }
        }

        public static string ServicesList {
            get {
                return ResourceManager.GetString("ServicesList", resourceCulture);
            }
        }

        public static string Session {
            get {
                return ResourceManager.GetString("Session", resourceCulture);
            }
        }

        public static string SessionID {
            get {
                return ResourceManager.GetString("SessionID", resourceCulture);
            }
        }

        public static string SetAsDefault {
            get {
                return ResourceManager.GetString("SetAsDefault", resourceCulture);
            }
        }

        public static string SetNationalIdAsUsernamePassword {
            get {
                return ResourceManager.GetString("SetNationalIdAsUsernamePassword", resourceCulture);
            }
        }

        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }

        public static string SevenButton {
            get {
                return ResourceManager.GetString("SevenButton", resourceCulture);
            }
        }

        public static string Sh3_Shabka {
            get {
                return ResourceManager.GetString("Sh3_Shabka", resourceCulture);
            }
        }

        public static string Shahrivar {
            get {
                return ResourceManager.GetString("Shahrivar", resourceCulture);
            }
        }

        public static string Sheet {
            get {
                return ResourceManager.GetString("Sheet", resourceCulture);
            }
        }

        public static string Shift {
            get {
                return ResourceManager.GetString("Shift", resourceCulture);
            }
        }

        public static string shiftAccess {
            get {
                return ResourceManager.GetString("shiftAccess", resourceCulture);
            }
        }

        public static string ShiftAndDailyPermit {
            get {
                return ResourceManager.GetString("ShiftAndDailyPermit", resourceCulture);
            }
        }

        public static string ShiftCannotDelete {
            get {
                return ResourceManager.GetString("ShiftCannotDelete", resourceCulture);
            }
        }

        public static string ShiftCode {
            get {
                return ResourceManager.GetString("ShiftCode", resourceCulture);
            }
        }

        public static string ShiftDifferenceForSpecialCalendar {
            get {
                return ResourceManager.GetString("ShiftDifferenceForSpecialCalendar", resourceCulture);
            }
        }

        public static string ShiftDuration {
            get {
                return ResourceManager.GetString("ShiftDuration", resourceCulture);
            }
        }

        public static string ShiftDuringTimeInNormalDays {
            get {
                return ResourceManager.GetString("ShiftDuringTimeInNormalDays", resourceCulture);
            }
        }

        public static string ShiftDuringTimeInRamadanNormalDays {
            get {
                return ResourceManager.GetString("ShiftDuringTimeInRamadanNormalDays", resourceCulture);
            }
        }

        public static string ShiftDuringTimeInRamadanThursday {
            get {
                return ResourceManager.GetString("ShiftDuringTimeInRamadanThursday", resourceCulture);
            }
        }

        public static string ShiftDuringTimeInThursday {
            get {
                return ResourceManager.GetString("ShiftDuringTimeInThursday", resourceCulture);
            }
        }

        public static string ShiftEndTimeInNormalDays {
            get {
                return ResourceManager.GetString("ShiftEndTimeInNormalDays", resourceCulture);
            }
        }

        public static string ShiftEndTimeInRamadanNormalDays {
            get {
                return ResourceManager.GetString("ShiftEndTimeInRamadanNormalDays", resourceCulture);
            }
        }

        public static string ShiftEndTimeInRamadanThursdays {
            get {
                return ResourceManager.GetString("ShiftEndTimeInRamadanThursdays", resourceCulture);
            }
        }

        public static string ShiftEndTimeInThursdays {
            get {
                return ResourceManager.GetString("ShiftEndTimeInThursdays", resourceCulture);
            }
        }

        public static string ShiftEndTolerance {
            get {
                return ResourceManager.GetString("ShiftEndTolerance", resourceCulture);
            }
        }

        public static string ShiftHoliday {
            get {
                return ResourceManager.GetString("ShiftHoliday", resourceCulture);
            }
        }

        public static string ShiftHolidayAbbreviation {
            get {
                return ResourceManager.GetString("ShiftHolidayAbbreviation", resourceCulture);
            }
        }

        public static string ShiftHolidays {
            get {
                return ResourceManager.GetString("ShiftHolidays", resourceCulture);
            }
        }

        public static string ShiftIsNotImportant {
            get {
                return ResourceManager.GetString("ShiftIsNotImportant", resourceCulture);
            }
        }

        public static string ShiftLength {
            get {
                return ResourceManager.GetString("ShiftLength", resourceCulture);
            }
        }

        public static string ShiftLength5Rz {
            get {
                return ResourceManager.GetString("ShiftLength5Rz", resourceCulture);
            }
        }

        public static string ShiftLengthInThursday {
            get {
                return ResourceManager.GetString("ShiftLengthInThursday", resourceCulture);
            }
        }

        public static string ShiftLengthRz {
            get {
                return ResourceManager.GetString("ShiftLengthRz", resourceCulture);
            }
        }

        public static string ShiftLengthValidationErrorMessage {
            get {
                return ResourceManager.GetString("ShiftLengthValidationErrorMessage", resourceCulture);
            }
        }

        public static string ShiftNoIsWrong {
            get {
                return ResourceManager.GetString("ShiftNoIsWrong", resourceCulture);
            }
        }

        public static string ShiftNumberIsRepetitive {
            get {
                return ResourceManager.GetString("ShiftNumberIsRepetitive", resourceCulture);
            }
        }

        public static string ShiftPartEndTimeMustNotEqualsWithShiftEndTime {
            get {
                return ResourceManager.GetString("ShiftPartEndTimeMustNotEqualsWithShiftEndTime", resourceCulture);
            }
        }

        public static string ShiftPartStartTimeMustNotEqualsWithShiftStartTime {
            get {
                return ResourceManager.GetString("ShiftPartStartTimeMustNotEqualsWithShiftStartTime", resourceCulture);
            }
        }

        public static string ShiftPartTime {
            get {
                return ResourceManager.GetString("ShiftPartTime", resourceCulture);
            }
        }

        public static string ShiftReplace {
            get {
                return ResourceManager.GetString("ShiftReplace", resourceCulture);
            }
        }

        public static string ShiftRestEndTimeMustNotEqualsWithShiftEndTime {
            get {
                return ResourceManager.GetString("ShiftRestEndTimeMustNotEqualsWithShiftEndTime", resourceCulture);
            }
        }

        public static string ShiftRestStartTimeMustNotEqualsWithShiftStartTime {
            get {
                return ResourceManager.GetString("ShiftRestStartTimeMustNotEqualsWithShiftStartTime", resourceCulture);
            }
        }

        public static string ShiftRestTimeMustBeLesserThanThisMinutesErrorMessage {
            get {
                return ResourceManager.GetString("ShiftRestTimeMustBeLesserThanThisMinutesErrorMessage", resourceCulture);
            }
        }

        public static string Shifts {
            get {
                return ResourceManager.GetString("Shifts", resourceCulture);
            }
        }

        public static string Shifts1 {
            get {
                return ResourceManager.GetString("Shifts1", resourceCulture);
            }
        }

        public static string ShiftsChange {
            get {
                return ResourceManager.GetString("ShiftsChange", resourceCulture);
            }
        }

        public static string ShiftsList {
            get {
                return ResourceManager.GetString("ShiftsList", resourceCulture);
            }
        }

        public static string ShiftsStatusInUnNormalDays {
            get {
                return ResourceManager.GetString("ShiftsStatusInUnNormalDays", resourceCulture);
            }
        }

        public static string ShiftStartTimeInNormalDays {
            get {
                return ResourceManager.GetString("ShiftStartTimeInNormalDays", resourceCulture);
            }
        }

        public static string ShiftStartTimeInRamadanNormalDays {
            get {
                return ResourceManager.GetString("ShiftStartTimeInRamadanNormalDays", resourceCulture);
            }
        }

        public static string ShiftStartTimeInRamadanThursdays {
            get {
                return ResourceManager.GetString("ShiftStartTimeInRamadanThursdays", resourceCulture);
            }
        }

        public static string ShiftStartTimeInThursday {
            get {
                return ResourceManager.GetString("ShiftStartTimeInThursday", resourceCulture);
            }
        }

        public static string ShiftStartTolerance {
            get {
                return ResourceManager.GetString("ShiftStartTolerance", resourceCulture);
            }
        }

        public static string ShiftsWithTimePeriodLessThan_CanNotHaveDissociationErrorMessage {
            get {
                return ResourceManager.GetString("ShiftsWithTimePeriodLessThan_CanNotHaveDissociationErrorMessage", resourceCulture);
            }
        }

        public static string ShiftsWithTimePeriodLessThan_CanNotHaveShiftRestErrorMessage {
            get {
                return ResourceManager.GetString("ShiftsWithTimePeriodLessThan_CanNotHaveShiftRestErrorMessage", resourceCulture);
            }
        }

        public static string ShiftViewType {
            get {
                return ResourceManager.GetString("ShiftViewType", resourceCulture);
            }
        }

        public static string ShortKeys {
            get {
                return ResourceManager.GetString("ShortKeys", resourceCulture);
            }
        }

        public static string Show {
            get {
                return ResourceManager.GetString("Show", resourceCulture);
            }
        }

        public static string ShowAttendance {
            get {
                return ResourceManager.GetString("ShowAttendance", resourceCulture);
            }
        }

        public static string ShowChart {
            get {
                return ResourceManager.GetString("ShowChart", resourceCulture);
            }
        }

        public static string ShowDailyWork {
            get {
                return ResourceManager.GetString("ShowDailyWork", resourceCulture);
            }
        }

        public static string ShowEachGroupInSeperatedPage {
            get {
                return ResourceManager.GetString("ShowEachGroupInSeperatedPage", resourceCulture);
            }
        }

        public static string ShowMessageForLimitManager {
            get {
                return ResourceManager.GetString("ShowMessageForLimitManager", resourceCulture);
            }
        }

        public static string ShowOvers {
            get {
                return ResourceManager.GetString("ShowOvers", resourceCulture);
            }
        }

        public static string ShowReportSectionBySection {
            get {
                return ResourceManager.GetString("ShowReportSectionBySection", resourceCulture);
            }
        }

        public static string ShowRequest {
            get {
                return ResourceManager.GetString("ShowRequest", resourceCulture);
            }
        }

        public static string ShowReview {
            get {
                return ResourceManager.GetString("ShowReview", resourceCulture);
            }
        }

        public static string ShowSummaryStatus {
            get {
                return ResourceManager.GetString("ShowSummaryStatus", resourceCulture);
            }
        }

        public static string ShowTraffic {
            get {
                return ResourceManager.GetString("ShowTraffic", resourceCulture);
            }
        }

        public static string ShutDownTodayForSpecialCalendar {
            get {
                return ResourceManager.GetString("ShutDownTodayForSpecialCalendar", resourceCulture);
            }
        }

        public static string ShutDownTodayForWorkingGroup {
            get {
                return ResourceManager.GetString("ShutDownTodayForWorkingGroup", resourceCulture);
            }
        }

        public static string Signture {
            get {
                return ResourceManager.GetString("Signture", resourceCulture);
            }
        }

        public static string Similar {
            get {
                return ResourceManager.GetString("Similar", resourceCulture);
            }
        }

        public static string SitIn {
            get {
                return ResourceManager.GetString("SitIn", resourceCulture);
            }
        }

        public static string SitInEmployeesInInterval {
            get {
                return ResourceManager.GetString("SitInEmployeesInInterval", resourceCulture);
            }
        }

        public static string SitInEmployeesInSpecificDate {
            get {
                return ResourceManager.GetString("SitInEmployeesInSpecificDate", resourceCulture);
            }
        }

        public static string SitInStatus {
            get {
                return ResourceManager.GetString("SitInStatus", resourceCulture);
            }
        }

        public static string SixtyMinute {
            get {
                return ResourceManager.GetString("SixtyMinute", resourceCulture);
            }
        }

        public static string SMamOver {
            get {
                return ResourceManager.GetString("SMamOver", resourceCulture);
            }
        }

        public static string Sms {
            get {
                return ResourceManager.GetString("Sms", resourceCulture);
            }
        }

        public static string SmtpAddress {
            get {
                return ResourceManager.GetString("SmtpAddress", resourceCulture);
            }
        }

        public static string SmtpEmail {
            get {
                return ResourceManager.GetString("SmtpEmail", resourceCulture);
            }
        }

        public static string SmtpEmailPassword {
            get {
                return ResourceManager.GetString("SmtpEmailPassword", resourceCulture);
            }
        }

        public static string SmtpPort {
            get {
                return ResourceManager.GetString("SmtpPort", resourceCulture);
            }
        }

        public static string SoftwareTitle {
            get {
                return ResourceManager.GetString("SoftwareTitle", resourceCulture);
            }
        }

        public static string SomeEmployees {
            get {
                return ResourceManager.GetString("SomeEmployees", resourceCulture);
            }
        }

        public static string SomeSections {
            get {
                return ResourceManager.GetString("SomeSections", resourceCulture);
            }
        }

        public static string SortByControlsFactors {
            get {
                return ResourceManager.GetString("SortByControlsFactors", resourceCulture);
            }
        }

        public static string Sorting {
            get {
                return ResourceManager.GetString("Sorting", resourceCulture);
            }
        }

        public static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }

        public static string SourceAccessGroup {
            get {
                return ResourceManager.GetString("SourceAccessGroup", resourceCulture);
            }
        }

        public static string SourceAccessGroupTitle {
            get {
                return ResourceManager.GetString("SourceAccessGroupTitle", resourceCulture);
            }
        }

        public static string SourceAndDestinationNotBeEqual {
            get {
                return ResourceManager.GetString("SourceAndDestinationNotBeEqual", resourceCulture);
            }
        }

        public static string SourceMuestBeLessThankDestinationErrorMessage {
            get {
                return ResourceManager.GetString("SourceMuestBeLessThankDestinationErrorMessage", resourceCulture);
            }
        }

        public static string SourceSection {
            get {
                return ResourceManager.GetString("SourceSection", resourceCulture);
            }
        }

        public static string SpaceNotAllowd {
            get {
                return ResourceManager.GetString("SpaceNotAllowd", resourceCulture);
            }
        }

        public static string Special {
            get {
                return ResourceManager.GetString("Special", resourceCulture);
            }
        }

        public static string SpecialCalendar {
            get {
                return ResourceManager.GetString("SpecialCalendar", resourceCulture);
            }
        }

        public static string SpecialCharacter {
            get {
                return ResourceManager.GetString("SpecialCharacter", resourceCulture);
            }
        }

        public static string SpecialEmployeesYearlyCalendarInfoPart1 {
            get {
                return ResourceManager.GetString("SpecialEmployeesYearlyCalendarInfoPart1", resourceCulture);
            }
        }

        public static string SpecialEmployeesYearlyCalendarInfoPart2 {
            get {
                return ResourceManager.GetString("SpecialEmployeesYearlyCalendarInfoPart2", resourceCulture);
            }
        }

        public static string SpecialEmployeesYearlyCalendarInfoPart3 {
            get {
                return ResourceManager.GetString("SpecialEmployeesYearlyCalendarInfoPart3", resourceCulture);
            }
        }

        public static string SpecialFloating {
            get {
                return ResourceManager.GetString("SpecialFloating", resourceCulture);
            }
        }

        public static string SpecialGroupTitle {
            get {
                return ResourceManager.GetString("SpecialGroupTitle", resourceCulture);
            }
        }

        public static string SpecialHoliday {
            get {
                return ResourceManager.GetString("SpecialHoliday", resourceCulture);
            }
        }

        public static string SpecialHolidayAbbreviation {
            get {
                return ResourceManager.GetString("SpecialHolidayAbbreviation", resourceCulture);
            }
        }

        public static string SpecialKartabl {
            get {
                return ResourceManager.GetString("SpecialKartabl", resourceCulture);
            }
        }

        public static string SpecialPersonalsList {
            get {
                return ResourceManager.GetString("SpecialPersonalsList", resourceCulture);
            }
        }

        public static string SpecialText {
            get {
                return ResourceManager.GetString("SpecialText", resourceCulture);
            }
        }

        public static string Specifications {
            get {
                return ResourceManager.GetString("Specifications", resourceCulture);
            }
        }

        public static string Specifications1 {
            get {
                return ResourceManager.GetString("Specifications1", resourceCulture);
            }
        }

        public static string SpecificDeviceAttendance {
            get {
                return ResourceManager.GetString("SpecificDeviceAttendance", resourceCulture);
            }
        }

        public static string SpecifyHolidays {
            get {
                return ResourceManager.GetString("SpecifyHolidays", resourceCulture);
            }
        }

        public static string SpecifyIncompleteMovement {
            get {
                return ResourceManager.GetString("SpecifyIncompleteMovement", resourceCulture);
            }
        }

        public static string SpecifyMissionDays {
            get {
                return ResourceManager.GetString("SpecifyMissionDays", resourceCulture);
            }
        }

        public static string SpecifyVacations {
            get {
                return ResourceManager.GetString("SpecifyVacations", resourceCulture);
            }
        }

        public static string Sql {
            get {
                return ResourceManager.GetString("Sql", resourceCulture);
            }
        }

        public static string SSL {
            get {
                return ResourceManager.GetString("SSL", resourceCulture);
            }
        }

        public static string StandardExcel {
            get {
                return ResourceManager.GetString("StandardExcel", resourceCulture);
            }
        }

        public static string StandardFile {
            get {
                return ResourceManager.GetString("StandardFile", resourceCulture);
            }
        }

        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }

        public static string Start1 {
            get {
                return ResourceManager.GetString("Start1", resourceCulture);
            }
        }

        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }

        public static string StartDateOfRamadan {
            get {
                return ResourceManager.GetString("StartDateOfRamadan", resourceCulture);
            }
        }

        public static string StartDateOfRamadan2 {
            get {
                return ResourceManager.GetString("StartDateOfRamadan2", resourceCulture);
            }
        }

        public static string StartDateOfRelocation {
            get {
                return ResourceManager.GetString("StartDateOfRelocation", resourceCulture);
            }
        }

        public static string StartHour {
            get {
                return ResourceManager.GetString("StartHour", resourceCulture);
            }
        }

        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }

        public static string StartTimeMustBeLessThanEndTime {
            get {
                return ResourceManager.GetString("StartTimeMustBeLessThanEndTime", resourceCulture);
            }
        }

        public static string StatisticRequestChartTitle {
            get {
                return ResourceManager.GetString("StatisticRequestChartTitle", resourceCulture);
            }
        }

        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }

        public static string StepDownBreakfastLunchDinnerFromPresence {
            get {
                return ResourceManager.GetString("StepDownBreakfastLunchDinnerFromPresence", resourceCulture);
            }
        }

        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }

        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        public static string StringFormatNotAllowedToSelect {
            get {
                return ResourceManager.GetString("StringFormatNotAllowedToSelect", resourceCulture);
            }
        }

        public static string StringLengthFixedValidationErrorMessage {
            get {
                return ResourceManager.GetString("StringLengthFixedValidationErrorMessage", resourceCulture);
            }
        }

        public static string StringLengthValidationErrorMessage {
            get {
                return ResourceManager.GetString("StringLengthValidationErrorMessage", resourceCulture);
            }
        }

        public static string Structure {
            get {
                return ResourceManager.GetString("Structure", resourceCulture);
            }
        }

        public static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }

        public static string SubmitChangesAfterThisDate {
            get {
                return ResourceManager.GetString("SubmitChangesAfterThisDate", resourceCulture);
            }
        }
    }
}
