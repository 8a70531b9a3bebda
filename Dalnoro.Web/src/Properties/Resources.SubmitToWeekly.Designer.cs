namespace Dalnoro.Web.Properties {
    using System;
    
    
    public partial class Resources {
        
        public static string SubmitDate {
            get {
                return ResourceManager.GetString("SubmitDate", resourceCulture);
            }
        }

        public static string SubmitFace {
            get {
                return ResourceManager.GetString("SubmitFace", resourceCulture);
            }
        }

        public static string SubmitFingerPrint {
            get {
                return ResourceManager.GetString("SubmitFingerPrint", resourceCulture);
            }
        }

        public static string SubmitFirstWarningMessage {
            get {
                return ResourceManager.GetString("SubmitFirstWarningMessage", resourceCulture);
            }
        }

        public static string SubmitForAll {
            get {
                return ResourceManager.GetString("SubmitForAll", resourceCulture);
            }
        }

        public static string SubmitInKardex {
            get {
                return ResourceManager.GetString("SubmitInKardex", resourceCulture);
            }
        }

        public static string SubmitMorMamGroup {
            get {
                return ResourceManager.GetString("SubmitMorMamGroup", resourceCulture);
            }
        }

        public static string SubmitoinLimitForLicense {
            get {
                return ResourceManager.GetString("SubmitoinLimitForLicense", resourceCulture);
            }
        }

        public static string SubmitOverWorkGroup {
            get {
                return ResourceManager.GetString("SubmitOverWorkGroup", resourceCulture);
            }
        }

        public static string SubmitPosition {
            get {
                return ResourceManager.GetString("SubmitPosition", resourceCulture);
            }
        }

        public static string SubmitUserInDb {
            get {
                return ResourceManager.GetString("SubmitUserInDb", resourceCulture);
            }
        }

        public static string Substitute {
            get {
                return ResourceManager.GetString("Substitute", resourceCulture);
            }
        }

        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }

        public static string SuccessOperationMessage {
            get {
                return ResourceManager.GetString("SuccessOperationMessage", resourceCulture);
            }
        }

        public static string SuccessSaveMessage {
            get {
                return ResourceManager.GetString("SuccessSaveMessage", resourceCulture);
            }
        }

        public static string Suggest {
            get {
                return ResourceManager.GetString("Suggest", resourceCulture);
            }
        }

        public static string SuggestType {
            get {
                return ResourceManager.GetString("SuggestType", resourceCulture);
            }
        }

        public static string SummaryMonthlyTradodCard {
            get {
                return ResourceManager.GetString("SummaryMonthlyTradodCard", resourceCulture);
            }
        }

        public static string SummaryStatus {
            get {
                return ResourceManager.GetString("SummaryStatus", resourceCulture);
            }
        }

        public static string SumOfHoliday {
            get {
                return ResourceManager.GetString("SumOfHoliday", resourceCulture);
            }
        }

        public static string SumOfShiftType {
            get {
                return ResourceManager.GetString("SumOfShiftType", resourceCulture);
            }
        }

        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }

        public static string Superseded {
            get {
                return ResourceManager.GetString("Superseded", resourceCulture);
            }
        }

        public static string Supplied {
            get {
                return ResourceManager.GetString("Supplied", resourceCulture);
            }
        }

        public static string Survey {
            get {
                return ResourceManager.GetString("Survey", resourceCulture);
            }
        }

        public static string Sys_Active {
            get {
                return ResourceManager.GetString("Sys_Active", resourceCulture);
            }
        }

        public static string SysActive1 {
            get {
                return ResourceManager.GetString("SysActive1", resourceCulture);
            }
        }

        public static string SystemAdmin {
            get {
                return ResourceManager.GetString("SystemAdmin", resourceCulture);
            }
        }

        public static string SystemManager {
            get {
                return ResourceManager.GetString("SystemManager", resourceCulture);
            }
        }

        public static string Tat_Mam_Ez {
            get {
                return ResourceManager.GetString("Tat_Mam_Ez", resourceCulture);
            }
        }

        public static string Tel {
            get {
                return ResourceManager.GetString("Tel", resourceCulture);
            }
        }

        public static string Templates {
            get {
                return ResourceManager.GetString("Templates", resourceCulture);
            }
        }

        public static string TemplateType {
            get {
                return ResourceManager.GetString("TemplateType", resourceCulture);
            }
        }

        public static string TenMinute {
            get {
                return ResourceManager.GetString("TenMinute", resourceCulture);
            }
        }

        public static string TenPercent {
            get {
                return ResourceManager.GetString("TenPercent", resourceCulture);
            }
        }

        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }

        public static string TestPairAttendance {
            get {
                return ResourceManager.GetString("TestPairAttendance", resourceCulture);
            }
        }

        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }

        public static string TextFormat {
            get {
                return ResourceManager.GetString("TextFormat", resourceCulture);
            }
        }

        public static string textual {
            get {
                return ResourceManager.GetString("textual", resourceCulture);
            }
        }

        public static string That {
            get {
                return ResourceManager.GetString("That", resourceCulture);
            }
        }

        public static string TheCoveredDistance {
            get {
                return ResourceManager.GetString("TheCoveredDistance", resourceCulture);
            }
        }

        public static string ThemeAndPollingServices {
            get {
                return ResourceManager.GetString("ThemeAndPollingServices", resourceCulture);
            }
        }

        public static string ThePercentageOfHardWorking {
            get {
                return ResourceManager.GetString("ThePercentageOfHardWorking", resourceCulture);
            }
        }

        public static string ThereAreNoResults {
            get {
                return ResourceManager.GetString("ThereAreNoResults", resourceCulture);
            }
        }

        public static string ThereAreNotExistAnySpecialCalendarEmployeesErrorMessage {
            get {
                return ResourceManager.GetString("ThereAreNotExistAnySpecialCalendarEmployeesErrorMessage", resourceCulture);
            }
        }

        public static string ThereIsNoPersonnelErrorMessage {
            get {
                return ResourceManager.GetString("ThereIsNoPersonnelErrorMessage", resourceCulture);
            }
        }

        public static string TheSameShift {
            get {
                return ResourceManager.GetString("TheSameShift", resourceCulture);
            }
        }

        public static string TheSubjectOfTheMission {
            get {
                return ResourceManager.GetString("TheSubjectOfTheMission", resourceCulture);
            }
        }

        public static string TheTimesOfTheOfficialClockChangeWillBeDisabled {
            get {
                return ResourceManager.GetString("TheTimesOfTheOfficialClockChangeWillBeDisabled", resourceCulture);
            }
        }

        public static string TheTotalNumberOfPersonnel {
            get {
                return ResourceManager.GetString("TheTotalNumberOfPersonnel", resourceCulture);
            }
        }

        public static string TheVehicleBack {
            get {
                return ResourceManager.GetString("TheVehicleBack", resourceCulture);
            }
        }

        public static string TheVehicleLeft {
            get {
                return ResourceManager.GetString("TheVehicleLeft", resourceCulture);
            }
        }

        public static string They {
            get {
                return ResourceManager.GetString("They", resourceCulture);
            }
        }

        public static string ThirtyMinute {
            get {
                return ResourceManager.GetString("ThirtyMinute", resourceCulture);
            }
        }

        public static string ThisDateMustBeBiggerThanThatDateErrorMessage {
            get {
                return ResourceManager.GetString("ThisDateMustBeBiggerThanThatDateErrorMessage", resourceCulture);
            }
        }

        public static string ThisDateMustBeLesserThanThatDateErrorMessage {
            get {
                return ResourceManager.GetString("ThisDateMustBeLesserThanThatDateErrorMessage", resourceCulture);
            }
        }

        public static string ThisValueMustBeBiggerThanThatValueErrorMessage {
            get {
                return ResourceManager.GetString("ThisValueMustBeBiggerThanThatValueErrorMessage", resourceCulture);
            }
        }

        public static string ThreeWeek {
            get {
                return ResourceManager.GetString("ThreeWeek", resourceCulture);
            }
        }

        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }

        public static string Till {
            get {
                return ResourceManager.GetString("Till", resourceCulture);
            }
        }

        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }

        public static string Time_Service {
            get {
                return ResourceManager.GetString("Time_Service", resourceCulture);
            }
        }

        public static string TimeConflict {
            get {
                return ResourceManager.GetString("TimeConflict", resourceCulture);
            }
        }

        public static string TimeDuty {
            get {
                return ResourceManager.GetString("TimeDuty", resourceCulture);
            }
        }

        public static string TimeDutyDescription {
            get {
                return ResourceManager.GetString("TimeDutyDescription", resourceCulture);
            }
        }

        public static string TimeForm {
            get {
                return ResourceManager.GetString("TimeForm", resourceCulture);
            }
        }

        public static string TimeInterval {
            get {
                return ResourceManager.GetString("TimeInterval", resourceCulture);
            }
        }

        public static string TimeIsDuplicate {
            get {
                return ResourceManager.GetString("TimeIsDuplicate", resourceCulture);
            }
        }

        public static string TimeLeave {
            get {
                return ResourceManager.GetString("TimeLeave", resourceCulture);
            }
        }

        public static string TimeLimit {
            get {
                return ResourceManager.GetString("TimeLimit", resourceCulture);
            }
        }

        public static string TimeOfEatingFood {
            get {
                return ResourceManager.GetString("TimeOfEatingFood", resourceCulture);
            }
        }

        public static string TimerSpecifications {
            get {
                return ResourceManager.GetString("TimerSpecifications", resourceCulture);
            }
        }

        public static string TimeShift {
            get {
                return ResourceManager.GetString("TimeShift", resourceCulture);
            }
        }

        public static string TimeTuning {
            get {
                return ResourceManager.GetString("TimeTuning", resourceCulture);
            }
        }

        public static string TimeValidationErrorMessage {
            get {
                return ResourceManager.GetString("TimeValidationErrorMessage", resourceCulture);
            }
        }

        public static string Tir {
            get {
                return ResourceManager.GetString("Tir", resourceCulture);
            }
        }

        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }

        public static string Titles {
            get {
                return ResourceManager.GetString("Titles", resourceCulture);
            }
        }

        public static string TitleSummary {
            get {
                return ResourceManager.GetString("TitleSummary", resourceCulture);
            }
        }

        public static string Tmo_S_B_H {
            get {
                return ResourceManager.GetString("Tmo_S_B_H", resourceCulture);
            }
        }

        public static string Tmo_S_Sha {
            get {
                return ResourceManager.GetString("Tmo_S_Sha", resourceCulture);
            }
        }

        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }

        public static string To1 {
            get {
                return ResourceManager.GetString("To1", resourceCulture);
            }
        }

        public static string ToChangeRamadanRangeGoToOfficialCalendar {
            get {
                return ResourceManager.GetString("ToChangeRamadanRangeGoToOfficialCalendar", resourceCulture);
            }
        }

        public static string ToDate {
            get {
                return ResourceManager.GetString("ToDate", resourceCulture);
            }
        }

        public static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }

        public static string ToDuration {
            get {
                return ResourceManager.GetString("ToDuration", resourceCulture);
            }
        }

        public static string ToNumber {
            get {
                return ResourceManager.GetString("ToNumber", resourceCulture);
            }
        }

        public static string TooUsesSelectedConfirmMessage {
            get {
                return ResourceManager.GetString("TooUsesSelectedConfirmMessage", resourceCulture);
            }
        }

        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }

        public static string Total1 {
            get {
                return ResourceManager.GetString("Total1", resourceCulture);
            }
        }

        public static string TotalDisplacement {
            get {
                return ResourceManager.GetString("TotalDisplacement", resourceCulture);
            }
        }

        public static string TotalEmployeesNumber {
            get {
                return ResourceManager.GetString("TotalEmployeesNumber", resourceCulture);
            }
        }

        public static string TotalMinute {
            get {
                return ResourceManager.GetString("TotalMinute", resourceCulture);
            }
        }

        public static string TotalOtherWithWageVacations {
            get {
                return ResourceManager.GetString("TotalOtherWithWageVacations", resourceCulture);
            }
        }

        public static string TotalPresencePlusHourlyMission {
            get {
                return ResourceManager.GetString("TotalPresencePlusHourlyMission", resourceCulture);
            }
        }

        public static string TotalPresenceWithoutHourlyMission {
            get {
                return ResourceManager.GetString("TotalPresenceWithoutHourlyMission", resourceCulture);
            }
        }

        public static string TradodCard {
            get {
                return ResourceManager.GetString("TradodCard", resourceCulture);
            }
        }

        public static string TradodExist {
            get {
                return ResourceManager.GetString("TradodExist", resourceCulture);
            }
        }

        public static string TradodListDateOn {
            get {
                return ResourceManager.GetString("TradodListDateOn", resourceCulture);
            }
        }

        public static string TradodNotAccessErrorMessage {
            get {
                return ResourceManager.GetString("TradodNotAccessErrorMessage", resourceCulture);
            }
        }

        public static string TradodsTroubleShooting {
            get {
                return ResourceManager.GetString("TradodsTroubleShooting", resourceCulture);
            }
        }

        public static string TradodTypeToReport {
            get {
                return ResourceManager.GetString("TradodTypeToReport", resourceCulture);
            }
        }

        public static string Traffic {
            get {
                return ResourceManager.GetString("Traffic", resourceCulture);
            }
        }

        public static string TrafficCardsNotificationsPersonalFiles {
            get {
                return ResourceManager.GetString("TrafficCardsNotificationsPersonalFiles", resourceCulture);
            }
        }

        public static string TrafficCorrections {
            get {
                return ResourceManager.GetString("TrafficCorrections", resourceCulture);
            }
        }

        public static string TrafficHours {
            get {
                return ResourceManager.GetString("TrafficHours", resourceCulture);
            }
        }

        public static string TrafficOnRequestDayAndMonth {
            get {
                return ResourceManager.GetString("TrafficOnRequestDayAndMonth", resourceCulture);
            }
        }

        public static string Transfer {
            get {
                return ResourceManager.GetString("Transfer", resourceCulture);
            }
        }

        public static string TransferTo {
            get {
                return ResourceManager.GetString("TransferTo", resourceCulture);
            }
        }

        public static string TransferToAnotherSection {
            get {
                return ResourceManager.GetString("TransferToAnotherSection", resourceCulture);
            }
        }

        public static string TransferToProductivity {
            get {
                return ResourceManager.GetString("TransferToProductivity", resourceCulture);
            }
        }

        public static string TransferToRoot {
            get {
                return ResourceManager.GetString("TransferToRoot", resourceCulture);
            }
        }

        public static string TransferType {
            get {
                return ResourceManager.GetString("TransferType", resourceCulture);
            }
        }

        public static string Transport {
            get {
                return ResourceManager.GetString("Transport", resourceCulture);
            }
        }

        public static string TrustOne {
            get {
                return ResourceManager.GetString("TrustOne", resourceCulture);
            }
        }

        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }

        public static string TwetytowAndHalfPercent {
            get {
                return ResourceManager.GetString("TwetytowAndHalfPercent", resourceCulture);
            }
        }

        public static string TwoWeek {
            get {
                return ResourceManager.GetString("TwoWeek", resourceCulture);
            }
        }

        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }

        public static string TypeOfPoll {
            get {
                return ResourceManager.GetString("TypeOfPoll", resourceCulture);
            }
        }

        public static string UnAnswered {
            get {
                return ResourceManager.GetString("UnAnswered", resourceCulture);
            }
        }

        public static string Unauthorized {
            get {
                return ResourceManager.GetString("Unauthorized", resourceCulture);
            }
        }

        public static string undefindedDayInfo {
            get {
                return ResourceManager.GetString("undefindedDayInfo", resourceCulture);
            }
        }

        public static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }

        public static string Unique {
            get {
                return ResourceManager.GetString("Unique", resourceCulture);
            }
        }

        public static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }

        public static string UniUbi {
            get {
                return ResourceManager.GetString("UniUbi", resourceCulture);
            }
        }

        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }

        public static string UnreadAttendance {
            get {
                return ResourceManager.GetString("UnreadAttendance", resourceCulture);
            }
        }

        public static string Unselected {
            get {
                return ResourceManager.GetString("Unselected", resourceCulture);
            }
        }

        public static string Until {
            get {
                return ResourceManager.GetString("Until", resourceCulture);
            }
        }

        public static string UntilEndOfShift {
            get {
                return ResourceManager.GetString("UntilEndOfShift", resourceCulture);
            }
        }

        public static string UntilEndOfTheDay {
            get {
                return ResourceManager.GetString("UntilEndOfTheDay", resourceCulture);
            }
        }

        public static string UntilEntranceInTheNextDay {
            get {
                return ResourceManager.GetString("UntilEntranceInTheNextDay", resourceCulture);
            }
        }

        public static string UntilFurtherNotice {
            get {
                return ResourceManager.GetString("UntilFurtherNotice", resourceCulture);
            }
        }

        public static string UntilNow {
            get {
                return ResourceManager.GetString("UntilNow", resourceCulture);
            }
        }

        public static string UnusualNobatKariTime {
            get {
                return ResourceManager.GetString("UnusualNobatKariTime", resourceCulture);
            }
        }

        public static string UpKey {
            get {
                return ResourceManager.GetString("UpKey", resourceCulture);
            }
        }

        public static string UppercaseLowercase {
            get {
                return ResourceManager.GetString("UppercaseLowercase", resourceCulture);
            }
        }

        public static string Usage {
            get {
                return ResourceManager.GetString("Usage", resourceCulture);
            }
        }

        public static string UseNotActiveDirectory {
            get {
                return ResourceManager.GetString("UseNotActiveDirectory", resourceCulture);
            }
        }

        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }

        public static string User1 {
            get {
                return ResourceManager.GetString("User1", resourceCulture);
            }
        }

        public static string UserAccessDomainIsNotViewAndEditErrorMessage {
            get {
                return ResourceManager.GetString("UserAccessDomainIsNotViewAndEditErrorMessage", resourceCulture);
            }
        }

        public static string UserActivity {
            get {
                return ResourceManager.GetString("UserActivity", resourceCulture);
            }
        }

        public static string UserFullName {
            get {
                return ResourceManager.GetString("UserFullName", resourceCulture);
            }
        }

        public static string UserGroupsReplacementForChangingGroupWarningMessage {
            get {
                return ResourceManager.GetString("UserGroupsReplacementForChangingGroupWarningMessage", resourceCulture);
            }
        }

        public static string UserId {
            get {
                return ResourceManager.GetString("UserId", resourceCulture);
            }
        }

        public static string UseRightClickDescription {
            get {
                return ResourceManager.GetString("UseRightClickDescription", resourceCulture);
            }
        }

        public static string UserMang {
            get {
                return ResourceManager.GetString("UserMang", resourceCulture);
            }
        }

        public static string Username {
            get {
                return ResourceManager.GetString("Username", resourceCulture);
            }
        }

        public static string UsernameIsNotUnique {
            get {
                return ResourceManager.GetString("UsernameIsNotUnique", resourceCulture);
            }
        }

        public static string UsernameOrPasswordIsWrong {
            get {
                return ResourceManager.GetString("UsernameOrPasswordIsWrong", resourceCulture);
            }
        }

        public static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }

        public static string UsersAccessGroups {
            get {
                return ResourceManager.GetString("UsersAccessGroups", resourceCulture);
            }
        }

        public static string UserSettings {
            get {
                return ResourceManager.GetString("UserSettings", resourceCulture);
            }
        }

        public static string UsersList {
            get {
                return ResourceManager.GetString("UsersList", resourceCulture);
            }
        }

        public static string UsersManagement {
            get {
                return ResourceManager.GetString("UsersManagement", resourceCulture);
            }
        }

        public static string Vacation {
            get {
                return ResourceManager.GetString("Vacation", resourceCulture);
            }
        }

        public static string VacationAndDailyMissions {
            get {
                return ResourceManager.GetString("VacationAndDailyMissions", resourceCulture);
            }
        }

        public static string VacationAndMission {
            get {
                return ResourceManager.GetString("VacationAndMission", resourceCulture);
            }
        }

        public static string VacationGroupSubmissionWarning {
            get {
                return ResourceManager.GetString("VacationGroupSubmissionWarning", resourceCulture);
            }
        }

        public static string VacationMoreThan {
            get {
                return ResourceManager.GetString("VacationMoreThan", resourceCulture);
            }
        }

        public static string VacationMoreThanXConvertToAbsent {
            get {
                return ResourceManager.GetString("VacationMoreThanXConvertToAbsent", resourceCulture);
            }
        }

        public static string Vacations {
            get {
                return ResourceManager.GetString("Vacations", resourceCulture);
            }
        }

        public static string VacationWithoutSalary {
            get {
                return ResourceManager.GetString("VacationWithoutSalary", resourceCulture);
            }
        }

        public static string VacationWithSalary {
            get {
                return ResourceManager.GetString("VacationWithSalary", resourceCulture);
            }
        }

        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }

        public static string Variables {
            get {
                return ResourceManager.GetString("Variables", resourceCulture);
            }
        }

        public static string Vehicle {
            get {
                return ResourceManager.GetString("Vehicle", resourceCulture);
            }
        }

        public static string VehicleInfo {
            get {
                return ResourceManager.GetString("VehicleInfo", resourceCulture);
            }
        }

        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }

        public static string ViewAndEdit {
            get {
                return ResourceManager.GetString("ViewAndEdit", resourceCulture);
            }
        }

        public static string ViewForm {
            get {
                return ResourceManager.GetString("ViewForm", resourceCulture);
            }
        }

        public static string ViewSelectedPersonals {
            get {
                return ResourceManager.GetString("ViewSelectedPersonals", resourceCulture);
            }
        }

        public static string VisitCard {
            get {
                return ResourceManager.GetString("VisitCard", resourceCulture);
            }
        }

        public static string Visitor {
            get {
                return ResourceManager.GetString("Visitor", resourceCulture);
            }
        }

        public static string VisitorOrganizationList {
            get {
                return ResourceManager.GetString("VisitorOrganizationList", resourceCulture);
            }
        }

        public static string Vote {
            get {
                return ResourceManager.GetString("Vote", resourceCulture);
            }
        }

        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        public static string Was_seen {
            get {
                return ResourceManager.GetString("Was seen", resourceCulture);
            }
        }

        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }

        public static string Weekly {
            get {
                return ResourceManager.GetString("Weekly", resourceCulture);
            }
        }

        public static string WeeklyMazad {
            get {
                return ResourceManager.GetString("WeeklyMazad", resourceCulture);
            }
        }

        public static string WF_30000 {
            get {
                return ResourceManager.GetString("WF_30000", resourceCulture);
            }
        }
    }
}
