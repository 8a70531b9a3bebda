namespace Dalnoro.Web.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string Company {
            get {
                return ResourceManager.GetString("Company", resourceCulture);
            }
        }
        
        public static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        public static string CompensateWithKasrkar {
            get {
                return ResourceManager.GetString("CompensateWithKasrkar", resourceCulture);
            }
        }
        
        public static string CompensationKasrkarWithOverWork {
            get {
                return ResourceManager.GetString("CompensationKasrkarWithOverWork", resourceCulture);
            }
        }
        
        public static string CompensationWithOverWork {
            get {
                return ResourceManager.GetString("CompensationWithOverWork", resourceCulture);
            }
        }
        
        public static string Complete {
            get {
                return ResourceManager.GetString("Complete", resourceCulture);
            }
        }
        
        public static string Complete1 {
            get {
                return ResourceManager.GetString("Complete1", resourceCulture);
            }
        }
        
        public static string Conferment {
            get {
                return ResourceManager.GetString("Conferment", resourceCulture);
            }
        }
        
        public static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        public static string Confirmation {
            get {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }
        
        public static string ConfirmNewPassword {
            get {
                return ResourceManager.GetString("ConfirmNewPassword", resourceCulture);
            }
        }
        
        public static string ConfirmPassword {
            get {
                return ResourceManager.GetString("ConfirmPassword", resourceCulture);
            }
        }
        
        public static string Conjunction {
            get {
                return ResourceManager.GetString("Conjunction", resourceCulture);
            }
        }
        
        public static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        public static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        public static string ConnectionDuration {
            get {
                return ResourceManager.GetString("ConnectionDuration", resourceCulture);
            }
        }
        
        public static string ConnectionTime {
            get {
                return ResourceManager.GetString("ConnectionTime", resourceCulture);
            }
        }
        
        public static string ConnectionType {
            get {
                return ResourceManager.GetString("ConnectionType", resourceCulture);
            }
        }
        
        public static string Const {
            get {
                return ResourceManager.GetString("Const", resourceCulture);
            }
        }
        
        public static string ConstDuration {
            get {
                return ResourceManager.GetString("ConstDuration", resourceCulture);
            }
        }
        
        public static string Content {
            get {
                return ResourceManager.GetString("Content", resourceCulture);
            }
        }
        
        public static string Conv_C2P {
            get {
                return ResourceManager.GetString("Conv_C2P", resourceCulture);
            }
        }
        
        public static string ConvertToAbsence {
            get {
                return ResourceManager.GetString("ConvertToAbsence", resourceCulture);
            }
        }
        
        public static string ConvertToSpace {
            get {
                return ResourceManager.GetString("ConvertToSpace", resourceCulture);
            }
        }
        
        public static string ConvertToVacation {
            get {
                return ResourceManager.GetString("ConvertToVacation", resourceCulture);
            }
        }
        
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        public static string CopyForAllEmployeesSpecialCallender {
            get {
                return ResourceManager.GetString("CopyForAllEmployeesSpecialCallender", resourceCulture);
            }
        }
        
        public static string CopyFromPerviousYear {
            get {
                return ResourceManager.GetString("CopyFromPerviousYear", resourceCulture);
            }
        }
        
        public static string CopyLicenseConfirmMessage {
            get {
                return ResourceManager.GetString("CopyLicenseConfirmMessage", resourceCulture);
            }
        }
        
        public static string CopyRightText {
            get {
                return ResourceManager.GetString("CopyRightText", resourceCulture);
            }
        }
        
        public static string CopyToNextYear {
            get {
                return ResourceManager.GetString("CopyToNextYear", resourceCulture);
            }
        }
        
        public static string CopyToOtherDevices {
            get {
                return ResourceManager.GetString("CopyToOtherDevices", resourceCulture);
            }
        }
        
        public static string CopyToOtherMonth {
            get {
                return ResourceManager.GetString("CopyToOtherMonth", resourceCulture);
            }
        }
        
        public static string CorrectionGroup {
            get {
                return ResourceManager.GetString("CorrectionGroup", resourceCulture);
            }
        }
        
        public static string CorrectionShift {
            get {
                return ResourceManager.GetString("CorrectionShift", resourceCulture);
            }
        }
        
        public static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        public static string Counter {
            get {
                return ResourceManager.GetString("Counter", resourceCulture);
            }
        }
        
        public static string CounterSpecifications {
            get {
                return ResourceManager.GetString("CounterSpecifications", resourceCulture);
            }
        }
        
        public static string CountHamrah {
            get {
                return ResourceManager.GetString("CountHamrah", resourceCulture);
            }
        }
        
        public static string CountOfAllRecords {
            get {
                return ResourceManager.GetString("CountOfAllRecords", resourceCulture);
            }
        }
        
        public static string CountOfAlreadyExistRecords {
            get {
                return ResourceManager.GetString("CountOfAlreadyExistRecords", resourceCulture);
            }
        }
        
        public static string CountOfDuplicateRecords {
            get {
                return ResourceManager.GetString("CountOfDuplicateRecords", resourceCulture);
            }
        }
        
        public static string CountOfFailedRecords {
            get {
                return ResourceManager.GetString("CountOfFailedRecords", resourceCulture);
            }
        }
        
        public static string CountOfSuccessfulRecords {
            get {
                return ResourceManager.GetString("CountOfSuccessfulRecords", resourceCulture);
            }
        }
        
        public static string CreateExcelTable {
            get {
                return ResourceManager.GetString("CreateExcelTable", resourceCulture);
            }
        }
        
        public static string CreateSuccessMessage {
            get {
                return ResourceManager.GetString("CreateSuccessMessage", resourceCulture);
            }
        }
        
        public static string Criticism {
            get {
                return ResourceManager.GetString("Criticism", resourceCulture);
            }
        }
        
        public static string Current {
            get {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }
        
        public static string CurrentDayIsIntoInvalidDateRage {
            get {
                return ResourceManager.GetString("CurrentDayIsIntoInvalidDateRage", resourceCulture);
            }
        }
        
        public static string CurrentGroup {
            get {
                return ResourceManager.GetString("CurrentGroup", resourceCulture);
            }
        }
        
        public static string CurrentGrp_No {
            get {
                return ResourceManager.GetString("CurrentGrp_No", resourceCulture);
            }
        }
        
        public static string CurrentMonth {
            get {
                return ResourceManager.GetString("CurrentMonth", resourceCulture);
            }
        }
        
        public static string CurrentPassword {
            get {
                return ResourceManager.GetString("CurrentPassword", resourceCulture);
            }
        }
        
        public static string CurrentPasswordIsWrong {
            get {
                return ResourceManager.GetString("CurrentPasswordIsWrong", resourceCulture);
            }
        }
        
        public static string CurrentState {
            get {
                return ResourceManager.GetString("CurrentState", resourceCulture);
            }
        }
        
        public static string CurrentWeek {
            get {
                return ResourceManager.GetString("CurrentWeek", resourceCulture);
            }
        }
        
        public static string CurrentYear {
            get {
                return ResourceManager.GetString("CurrentYear", resourceCulture);
            }
        }
        
        public static string Cut_Reason {
            get {
                return ResourceManager.GetString("Cut_Reason", resourceCulture);
            }
        }
        
        public static string CutEmployeeConfirmMessage {
            get {
                return ResourceManager.GetString("CutEmployeeConfirmMessage", resourceCulture);
            }
        }
        
        public static string CycleProgram {
            get {
                return ResourceManager.GetString("CycleProgram", resourceCulture);
            }
        }
        
        public static string CycleProgram1 {
            get {
                return ResourceManager.GetString("CycleProgram1", resourceCulture);
            }
        }
        
        public static string CycleProgramIsNotDefinedErrorMessage {
            get {
                return ResourceManager.GetString("CycleProgramIsNotDefinedErrorMessage", resourceCulture);
            }
        }
        
        public static string CycleProgramIsNotDefinedForThisYearErrorMessage {
            get {
                return ResourceManager.GetString("CycleProgramIsNotDefinedForThisYearErrorMessage", resourceCulture);
            }
        }
        
        public static string Daily {
            get {
                return ResourceManager.GetString("Daily", resourceCulture);
            }
        }
        
        public static string DailyAbs {
            get {
                return ResourceManager.GetString("DailyAbs", resourceCulture);
            }
        }
        
        public static string DailyAbsences {
            get {
                return ResourceManager.GetString("DailyAbsences", resourceCulture);
            }
        }
        
        public static string DailyDelayJobran {
            get {
                return ResourceManager.GetString("DailyDelayJobran", resourceCulture);
            }
        }
        
        public static string DailyDelayJobranType {
            get {
                return ResourceManager.GetString("DailyDelayJobranType", resourceCulture);
            }
        }
        
        public static string DailyDuty {
            get {
                return ResourceManager.GetString("DailyDuty", resourceCulture);
            }
        }
        
        public static string DailyEsteh {
            get {
                return ResourceManager.GetString("DailyEsteh", resourceCulture);
            }
        }
        
        public static string DailyKarkard {
            get {
                return ResourceManager.GetString("DailyKarkard", resourceCulture);
            }
        }
        
        public static string DailyLeave {
            get {
                return ResourceManager.GetString("DailyLeave", resourceCulture);
            }
        }
        
        public static string DailyLeaveOut {
            get {
                return ResourceManager.GetString("DailyLeaveOut", resourceCulture);
            }
        }
        
        public static string DailyMission {
            get {
                return ResourceManager.GetString("DailyMission", resourceCulture);
            }
        }
        
        public static string DailyOverplus {
            get {
                return ResourceManager.GetString("DailyOverplus", resourceCulture);
            }
        }
        
        public static string DailyOverShowType {
            get {
                return ResourceManager.GetString("DailyOverShowType", resourceCulture);
            }
        }
        
        public static string DailyOversPermit {
            get {
                return ResourceManager.GetString("DailyOversPermit", resourceCulture);
            }
        }
        
        public static string DailyOvertime {
            get {
                return ResourceManager.GetString("DailyOvertime", resourceCulture);
            }
        }
        
        public static string DailyOvertimeRequests {
            get {
                return ResourceManager.GetString("DailyOvertimeRequests", resourceCulture);
            }
        }
        
        public static string DailyOverType {
            get {
                return ResourceManager.GetString("DailyOverType", resourceCulture);
            }
        }
        
        public static string DailyPermit {
            get {
                return ResourceManager.GetString("DailyPermit", resourceCulture);
            }
        }
        
        public static string DailyPermits {
            get {
                return ResourceManager.GetString("DailyPermits", resourceCulture);
            }
        }
        
        public static string DailyRequests {
            get {
                return ResourceManager.GetString("DailyRequests", resourceCulture);
            }
        }
        
        public static string DailyVacation {
            get {
                return ResourceManager.GetString("DailyVacation", resourceCulture);
            }
        }
        
        public static string DailyVacations {
            get {
                return ResourceManager.GetString("DailyVacations", resourceCulture);
            }
        }
        
        public static string DailyVacationsWithWage {
            get {
                return ResourceManager.GetString("DailyVacationsWithWage", resourceCulture);
            }
        }
        
        public static string DailyVacationWithoutWage {
            get {
                return ResourceManager.GetString("DailyVacationWithoutWage", resourceCulture);
            }
        }
        
        public static string DarkMode {
            get {
                return ResourceManager.GetString("DarkMode", resourceCulture);
            }
        }
        
        public static string DataBase {
            get {
                return ResourceManager.GetString("DataBase", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string DateAndTime {
            get {
                return ResourceManager.GetString("DateAndTime", resourceCulture);
            }
        }
        
        public static string DateOfApplication {
            get {
                return ResourceManager.GetString("DateOfApplication", resourceCulture);
            }
        }
        
        public static string DateOfResetToZeroPersonnelsRemainKardex {
            get {
                return ResourceManager.GetString("DateOfResetToZeroPersonnelsRemainKardex", resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string DayAbsRounding {
            get {
                return ResourceManager.GetString("DayAbsRounding", resourceCulture);
            }
        }
        
        public static string DayCount {
            get {
                return ResourceManager.GetString("DayCount", resourceCulture);
            }
        }
        
        public static string DayEzRounding {
            get {
                return ResourceManager.GetString("DayEzRounding", resourceCulture);
            }
        }
        
        public static string DayLength {
            get {
                return ResourceManager.GetString("DayLength", resourceCulture);
            }
        }
        
        public static string DayMamRounding {
            get {
                return ResourceManager.GetString("DayMamRounding", resourceCulture);
            }
        }
        
        public static string DayMorRounding {
            get {
                return ResourceManager.GetString("DayMorRounding", resourceCulture);
            }
        }
        
        public static string DayOff {
            get {
                return ResourceManager.GetString("DayOff", resourceCulture);
            }
        }
        
        public static string DayProc {
            get {
                return ResourceManager.GetString("DayProc", resourceCulture);
            }
        }
        
        public static string DayShabKariRounding {
            get {
                return ResourceManager.GetString("DayShabKariRounding", resourceCulture);
            }
        }
        
        public static string Dbf {
            get {
                return ResourceManager.GetString("Dbf", resourceCulture);
            }
        }
        
        public static string Deactive {
            get {
                return ResourceManager.GetString("Deactive", resourceCulture);
            }
        }
        
        public static string Debtor {
            get {
                return ResourceManager.GetString("Debtor", resourceCulture);
            }
        }
        
        public static string Dec_Mor {
            get {
                return ResourceManager.GetString("Dec_Mor", resourceCulture);
            }
        }
        
        public static string Decrease {
            get {
                return ResourceManager.GetString("Decrease", resourceCulture);
            }
        }
        
        public static string DecreaseFromOverWork {
            get {
                return ResourceManager.GetString("DecreaseFromOverWork", resourceCulture);
            }
        }
        
        public static string DecreaseHourlyKasrkarFromKarkard {
            get {
                return ResourceManager.GetString("DecreaseHourlyKasrkarFromKarkard", resourceCulture);
            }
        }
        
        public static string DecreaseMazadWarningMessageStringFormat {
            get {
                return ResourceManager.GetString("DecreaseMazadWarningMessageStringFormat", resourceCulture);
            }
        }
        
        public static string DecreaseProductivityBaseOnDailyHourlyKasrkar {
            get {
                return ResourceManager.GetString("DecreaseProductivityBaseOnDailyHourlyKasrkar", resourceCulture);
            }
        }
        
        public static string Decreases {
            get {
                return ResourceManager.GetString("Decreases", resourceCulture);
            }
        }
        
        public static string DecreaseTime {
            get {
                return ResourceManager.GetString("DecreaseTime", resourceCulture);
            }
        }
        
        public static string DecrementAfterKardexCalculate {
            get {
                return ResourceManager.GetString("DecrementAfterKardexCalculate", resourceCulture);
            }
        }
        
        public static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        public static string DefaultCredential {
            get {
                return ResourceManager.GetString("DefaultCredential", resourceCulture);
            }
        }
        
        public static string DefineCallender {
            get {
                return ResourceManager.GetString("DefineCallender", resourceCulture);
            }
        }
        
        public static string DefineCycleProgramStringFormat {
            get {
                return ResourceManager.GetString("DefineCycleProgramStringFormat", resourceCulture);
            }
        }
        
        public static string DefineDayInfo {
            get {
                return ResourceManager.GetString("DefineDayInfo", resourceCulture);
            }
        }
        
        public static string DefinedByOrganization {
            get {
                return ResourceManager.GetString("DefinedByOrganization", resourceCulture);
            }
        }
        
        public static string DefineGroupUserWarningMessage {
            get {
                return ResourceManager.GetString("DefineGroupUserWarningMessage", resourceCulture);
            }
        }
        
        public static string DefineInGroup {
            get {
                return ResourceManager.GetString("DefineInGroup", resourceCulture);
            }
        }
        
        public static string DefineNewGroup {
            get {
                return ResourceManager.GetString("DefineNewGroup", resourceCulture);
            }
        }
        
        public static string DefineNewShift {
            get {
                return ResourceManager.GetString("DefineNewShift", resourceCulture);
            }
        }
        
        public static string DefineUser {
            get {
                return ResourceManager.GetString("DefineUser", resourceCulture);
            }
        }
        
        public static string Delay {
            get {
                return ResourceManager.GetString("Delay", resourceCulture);
            }
        }
        
        public static string DelayAndHurryCompensationWithOverWork {
            get {
                return ResourceManager.GetString("DelayAndHurryCompensationWithOverWork", resourceCulture);
            }
        }
        
        public static string DelayFloatingTime {
            get {
                return ResourceManager.GetString("DelayFloatingTime", resourceCulture);
            }
        }
        
        public static string DelayTime {
            get {
                return ResourceManager.GetString("DelayTime", resourceCulture);
            }
        }
        
        public static string DelegatedPerson {
            get {
                return ResourceManager.GetString("DelegatedPerson", resourceCulture);
            }
        }
        
        public static string DelegationOfAuthority {
            get {
                return ResourceManager.GetString("DelegationOfAuthority", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string Delete1 {
            get {
                return ResourceManager.GetString("Delete1", resourceCulture);
            }
        }
        
        public static string DeleteAllPreviousDestinationTemplates {
            get {
                return ResourceManager.GetString("DeleteAllPreviousDestinationTemplates", resourceCulture);
            }
        }
        
        public static string DeleteAllPreviousSourceTemplates {
            get {
                return ResourceManager.GetString("DeleteAllPreviousSourceTemplates", resourceCulture);
            }
        }
        
        public static string DeleteConfirmMessage {
            get {
                return ResourceManager.GetString("DeleteConfirmMessage", resourceCulture);
            }
        }
        
        public static string DeleteConfirmMessage1 {
            get {
                return ResourceManager.GetString("DeleteConfirmMessage1", resourceCulture);
            }
        }
        
        public static string DeleteConfirmMessage2 {
            get {
                return ResourceManager.GetString("DeleteConfirmMessage2", resourceCulture);
            }
        }
        
        public static string DeleteMorMamGroup {
            get {
                return ResourceManager.GetString("DeleteMorMamGroup", resourceCulture);
            }
        }
        
        public static string DeleteSubmittedRequest {
            get {
                return ResourceManager.GetString("DeleteSubmittedRequest", resourceCulture);
            }
        }
        
        public static string DeleteSuccessMessage {
            get {
                return ResourceManager.GetString("DeleteSuccessMessage", resourceCulture);
            }
        }
        
        public static string Delimiter {
            get {
                return ResourceManager.GetString("Delimiter", resourceCulture);
            }
        }
        
        public static string DependingOnTheTypeOfLicense {
            get {
                return ResourceManager.GetString("DependingOnTheTypeOfLicense", resourceCulture);
            }
        }
        
        public static string Descending {
            get {
                return ResourceManager.GetString("Descending", resourceCulture);
            }
        }
        
        public static string DescendingSorting {
            get {
                return ResourceManager.GetString("DescendingSorting", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string Description1 {
            get {
                return ResourceManager.GetString("Description1", resourceCulture);
            }
        }
        
        public static string DescriptionAndEquipment {
            get {
                return ResourceManager.GetString("DescriptionAndEquipment", resourceCulture);
            }
        }
        
        public static string Descriptions {
            get {
                return ResourceManager.GetString("Descriptions", resourceCulture);
            }
        }
        
        public static string Destination {
            get {
                return ResourceManager.GetString("Destination", resourceCulture);
            }
        }
        
        public static string DestinationAccessGroup {
            get {
                return ResourceManager.GetString("DestinationAccessGroup", resourceCulture);
            }
        }
        
        public static string DestinationAccessGroupTitle {
            get {
                return ResourceManager.GetString("DestinationAccessGroupTitle", resourceCulture);
            }
        }
        
        public static string DestinationSection {
            get {
                return ResourceManager.GetString("DestinationSection", resourceCulture);
            }
        }
        
        public static string Detailed {
            get {
                return ResourceManager.GetString("Detailed", resourceCulture);
            }
        }
        
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        public static string DeviceCode {
            get {
                return ResourceManager.GetString("DeviceCode", resourceCulture);
            }
        }
        
        public static string DeviceIsNotImportant {
            get {
                return ResourceManager.GetString("DeviceIsNotImportant", resourceCulture);
            }
        }
        
        public static string DeviceNumber {
            get {
                return ResourceManager.GetString("DeviceNumber", resourceCulture);
            }
        }
        
        public static string Devices {
            get {
                return ResourceManager.GetString("Devices", resourceCulture);
            }
        }
        
        public static string Devices1 {
            get {
                return ResourceManager.GetString("Devices1", resourceCulture);
            }
        }
        
        public static string DevicesList {
            get {
                return ResourceManager.GetString("DevicesList", resourceCulture);
            }
        }
        
        public static string DeviceVersion {
            get {
                return ResourceManager.GetString("DeviceVersion", resourceCulture);
            }
        }
        
        public static string Dey {
            get {
                return ResourceManager.GetString("Dey", resourceCulture);
            }
        }
        
        public static string Diner_E {
            get {
                return ResourceManager.GetString("Diner_E", resourceCulture);
            }
        }
        
        public static string Diner_S {
            get {
                return ResourceManager.GetString("Diner_S", resourceCulture);
            }
        }
        
        public static string Diner_Time {
            get {
                return ResourceManager.GetString("Diner_Time", resourceCulture);
            }
        }
        
        public static string Dinner {
            get {
                return ResourceManager.GetString("Dinner", resourceCulture);
            }
        }
        
        public static string DinnerFromEz {
            get {
                return ResourceManager.GetString("DinnerFromEz", resourceCulture);
            }
        }
        
        public static string DinnerFromMor {
            get {
                return ResourceManager.GetString("DinnerFromMor", resourceCulture);
            }
        }
        
        public static string Direction {
            get {
                return ResourceManager.GetString("Direction", resourceCulture);
            }
        }
        
        public static string DisableShiftStringFormat {
            get {
                return ResourceManager.GetString("DisableShiftStringFormat", resourceCulture);
            }
        }
        
        public static string Displacement {
            get {
                return ResourceManager.GetString("Displacement", resourceCulture);
            }
        }
        
        public static string DisplacementDate {
            get {
                return ResourceManager.GetString("DisplacementDate", resourceCulture);
            }
        }
        
        public static string DisplacementInGroups {
            get {
                return ResourceManager.GetString("DisplacementInGroups", resourceCulture);
            }
        }
        
        public static string DissociationDuration {
            get {
                return ResourceManager.GetString("DissociationDuration", resourceCulture);
            }
        }
        
        public static string DissociationDurationInRamadanNormalDays {
            get {
                return ResourceManager.GetString("DissociationDurationInRamadanNormalDays", resourceCulture);
            }
        }
        
        public static string DissociationDurationInRamadanThursday {
            get {
                return ResourceManager.GetString("DissociationDurationInRamadanThursday", resourceCulture);
            }
        }
        
        public static string DissociationDurationInThursday {
            get {
                return ResourceManager.GetString("DissociationDurationInThursday", resourceCulture);
            }
        }
        
        public static string DissociationInterval {
            get {
                return ResourceManager.GetString("DissociationInterval", resourceCulture);
            }
        }
        
        public static string DissociationIntervals {
            get {
                return ResourceManager.GetString("DissociationIntervals", resourceCulture);
            }
        }
        
        public static string DoDisplacement {
            get {
                return ResourceManager.GetString("DoDisplacement", resourceCulture);
            }
        }
        
        public static string DoesNotChange {
            get {
                return ResourceManager.GetString("DoesNotChange", resourceCulture);
            }
        }
        
        public static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        public static string DownloadAttachmentFile {
            get {
                return ResourceManager.GetString("DownloadAttachmentFile", resourceCulture);
            }
        }
    }
}
