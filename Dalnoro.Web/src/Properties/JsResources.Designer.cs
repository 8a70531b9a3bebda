namespace Dalnoro.Web.Properties {
    using System;

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    public class JsResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal JsResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalnoro.Web.Properties.JsResources", typeof(JsResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Absence {
            get {
                return ResourceManager.GetString("Absence", resourceCulture);
            }
        }
        
        public static string Accept {
            get {
                return ResourceManager.GetString("Accept", resourceCulture);
            }
        }
        
        public static string AccordingToSettingsAndRegulations {
            get {
                return ResourceManager.GetString("AccordingToSettingsAndRegulations", resourceCulture);
            }
        }
        
        public static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        public static string AddManualIncrementGiftConfirmMessage {
            get {
                return ResourceManager.GetString("AddManualIncrementGiftConfirmMessage", resourceCulture);
            }
        }
        
        public static string AlertDeleteParallel {
            get {
                return ResourceManager.GetString("AlertDeleteParallel", resourceCulture);
            }
        }
        
        public static string AlertMessageDelete {
            get {
                return ResourceManager.GetString("AlertMessageDelete", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllItems {
            get {
                return ResourceManager.GetString("AllItems", resourceCulture);
            }
        }
        
        public static string AllMenus {
            get {
                return ResourceManager.GetString("AllMenus", resourceCulture);
            }
        }
        
        public static string AllPersonnels {
            get {
                return ResourceManager.GetString("AllPersonnels", resourceCulture);
            }
        }
        
        public static string AllSections {
            get {
                return ResourceManager.GetString("AllSections", resourceCulture);
            }
        }
        
        public static string AreYouSureAlertMessage {
            get {
                return ResourceManager.GetString("AreYouSureAlertMessage", resourceCulture);
            }
        }
        
        public static string AsGroup {
            get {
                return ResourceManager.GetString("AsGroup", resourceCulture);
            }
        }
        
        public static string AsTraffic {
            get {
                return ResourceManager.GetString("AsTraffic", resourceCulture);
            }
        }
        
        public static string At {
            get {
                return ResourceManager.GetString("At", resourceCulture);
            }
        }
        
        public static string AttendanceDeletionWarning {
            get {
                return ResourceManager.GetString("AttendanceDeletionWarning", resourceCulture);
            }
        }
        
        public static string AutoCollectServiceIsOfflineErrorMessage {
            get {
                return ResourceManager.GetString("AutoCollectServiceIsOfflineErrorMessage", resourceCulture);
            }
        }
        
        public static string Before {
            get {
                return ResourceManager.GetString("Before", resourceCulture);
            }
        }
        
        public static string BirthDayGift {
            get {
                return ResourceManager.GetString("BirthDayGift", resourceCulture);
            }
        }
        
        public static string Bus {
            get {
                return ResourceManager.GetString("Bus", resourceCulture);
            }
        }
        
        public static string CancelRequestForRevokeMessage {
            get {
                return ResourceManager.GetString("CancelRequestForRevokeMessage", resourceCulture);
            }
        }
        
        public static string Car {
            get {
                return ResourceManager.GetString("Car", resourceCulture);
            }
        }
        
        public static string ChangeShiftCodeConfirmMessage {
            get {
                return ResourceManager.GetString("ChangeShiftCodeConfirmMessage", resourceCulture);
            }
        }
        
        public static string ChangeShiftCodeSuccessMessage {
            get {
                return ResourceManager.GetString("ChangeShiftCodeSuccessMessage", resourceCulture);
            }
        }
        
        public static string ChangeShiftInDateWithoutGroup {
            get {
                return ResourceManager.GetString("ChangeShiftInDateWithoutGroup", resourceCulture);
            }
        }
        
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        public static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        public static string ColumnCopied {
            get {
                return ResourceManager.GetString("ColumnCopied", resourceCulture);
            }
        }
        
        public static string ColumnCopy {
            get {
                return ResourceManager.GetString("ColumnCopy", resourceCulture);
            }
        }
        
        public static string CopyLicenseConfirmMessage {
            get {
                return ResourceManager.GetString("CopyLicenseConfirmMessage", resourceCulture);
            }
        }
        
        public static string CopyToNextMonths {
            get {
                return ResourceManager.GetString("CopyToNextMonths", resourceCulture);
            }
        }
        
        public static string Current {
            get {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }
        
        public static string CutEmployeeConfirmMessage {
            get {
                return ResourceManager.GetString("CutEmployeeConfirmMessage", resourceCulture);
            }
        }
        
        public static string CycleProgram1 {
            get {
                return ResourceManager.GetString("CycleProgram1", resourceCulture);
            }
        }
        
        public static string DailyDuty {
            get {
                return ResourceManager.GetString("DailyDuty", resourceCulture);
            }
        }
        
        public static string DailyLeave {
            get {
                return ResourceManager.GetString("DailyLeave", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string DateErrorMessage {
            get {
                return ResourceManager.GetString("DateErrorMessage", resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string DayOff {
            get {
                return ResourceManager.GetString("DayOff", resourceCulture);
            }
        }
        
        public static string DayOff1 {
            get {
                return ResourceManager.GetString("DayOff1", resourceCulture);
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
        
        public static string Decrease {
            get {
                return ResourceManager.GetString("Decrease", resourceCulture);
            }
        }
        
        public static string DecreaseMazadMor {
            get {
                return ResourceManager.GetString("DecreaseMazadMor", resourceCulture);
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
        
        public static string DeleteConfirmMessageFile {
            get {
                return ResourceManager.GetString("DeleteConfirmMessageFile", resourceCulture);
            }
        }
        
        public static string DeleteConfirmMessageRequest {
            get {
                return ResourceManager.GetString("DeleteConfirmMessageRequest", resourceCulture);
            }
        }
        
        public static string DeleteEmployeeRoleMessage {
            get {
                return ResourceManager.GetString("DeleteEmployeeRoleMessage", resourceCulture);
            }
        }
        
        public static string DeleteMovement {
            get {
                return ResourceManager.GetString("DeleteMovement", resourceCulture);
            }
        }
        
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        public static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        public static string Emp_Date {
            get {
                return ResourceManager.GetString("Emp_Date", resourceCulture);
            }
        }
        
        public static string Emp_No {
            get {
                return ResourceManager.GetString("Emp_No", resourceCulture);
            }
        }
        
        public static string Emp_Type {
            get {
                return ResourceManager.GetString("Emp_Type", resourceCulture);
            }
        }
        
        public static string Equivalent {
            get {
                return ResourceManager.GetString("Equivalent", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorInInsertLicense {
            get {
                return ResourceManager.GetString("ErrorInInsertLicense", resourceCulture);
            }
        }
        
        public static string ErrorMessageStartDateLargerThanEndDate {
            get {
                return ResourceManager.GetString("ErrorMessageStartDateLargerThanEndDate", resourceCulture);
            }
        }
        
        public static string ErrorSendingEmail {
            get {
                return ResourceManager.GetString("ErrorSendingEmail", resourceCulture);
            }
        }
        
        public static string EstehSaveMessageBox {
            get {
                return ResourceManager.GetString("EstehSaveMessageBox", resourceCulture);
            }
        }
        
        public static string Exellent {
            get {
                return ResourceManager.GetString("Exellent", resourceCulture);
            }
        }
        
        public static string ExitIncludedItemWarning {
            get {
                return ResourceManager.GetString("ExitIncludedItemWarning", resourceCulture);
            }
        }
        
        public static string ExitMessage {
            get {
                return ResourceManager.GetString("ExitMessage", resourceCulture);
            }
        }
        
        public static string Expire {
            get {
                return ResourceManager.GetString("Expire", resourceCulture);
            }
        }
        
        public static string EzReason {
            get {
                return ResourceManager.GetString("EzReason", resourceCulture);
            }
        }
        
        public static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        public static string ForgottenInOut {
            get {
                return ResourceManager.GetString("ForgottenInOut", resourceCulture);
            }
        }
        
        public static string ForgottenTraffic {
            get {
                return ResourceManager.GetString("ForgottenTraffic", resourceCulture);
            }
        }
        
        public static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        public static string FullName {
            get {
                return ResourceManager.GetString("FullName", resourceCulture);
            }
        }
        
        public static string GeneralDelaysAndHurryAreJustifiedConfirmMessageToDelayOrHurry {
            get {
                return ResourceManager.GetString("GeneralDelaysAndHurryAreJustifiedConfirmMessageToDelayOrHurry", resourceCulture);
            }
        }
        
        public static string GeneralDelaysAndHurryAreJustifiedConfirmMessageToNormal {
            get {
                return ResourceManager.GetString("GeneralDelaysAndHurryAreJustifiedConfirmMessageToNormal", resourceCulture);
            }
        }
        
        public static string GetOut {
            get {
                return ResourceManager.GetString("GetOut", resourceCulture);
            }
        }
        
        public static string Governmental {
            get {
                return ResourceManager.GetString("Governmental", resourceCulture);
            }
        }
        
        public static string Grade {
            get {
                return ResourceManager.GetString("Grade", resourceCulture);
            }
        }
        
        public static string Grades {
            get {
                return ResourceManager.GetString("Grades", resourceCulture);
            }
        }
        
        public static string GreaterEqual {
            get {
                return ResourceManager.GetString("GreaterEqual", resourceCulture);
            }
        }
        
        public static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        public static string GroupDailyMorMamWarningMessage {
            get {
                return ResourceManager.GetString("GroupDailyMorMamWarningMessage", resourceCulture);
            }
        }
        
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        public static string GuestCarsDeletionWarning {
            get {
                return ResourceManager.GetString("GuestCarsDeletionWarning", resourceCulture);
            }
        }
        
        public static string Holiday {
            get {
                return ResourceManager.GetString("Holiday", resourceCulture);
            }
        }
        
        public static string HolidayAbbreviation2 {
            get {
                return ResourceManager.GetString("HolidayAbbreviation2", resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        public static string Inaccessible {
            get {
                return ResourceManager.GetString("Inaccessible", resourceCulture);
            }
        }
        
        public static string IncludedItemsDeletionWarning {
            get {
                return ResourceManager.GetString("IncludedItemsDeletionWarning", resourceCulture);
            }
        }
        
        public static string Increase {
            get {
                return ResourceManager.GetString("Increase", resourceCulture);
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
        
        public static string InvalidInputDate {
            get {
                return ResourceManager.GetString("InvalidInputDate", resourceCulture);
            }
        }
        
        public static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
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
        
        public static string IssuedLicense {
            get {
                return ResourceManager.GetString("IssuedLicense", resourceCulture);
            }
        }
        
        public static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        public static string Karkard {
            get {
                return ResourceManager.GetString("Karkard", resourceCulture);
            }
        }
        
        public static string KarkardChart {
            get {
                return ResourceManager.GetString("KarkardChart", resourceCulture);
            }
        }
        
        public static string Latest {
            get {
                return ResourceManager.GetString("Latest", resourceCulture);
            }
        }
        
        public static string LeaveAddition {
            get {
                return ResourceManager.GetString("LeaveAddition", resourceCulture);
            }
        }
        
        public static string LeavePageAlert {
            get {
                return ResourceManager.GetString("LeavePageAlert", resourceCulture);
            }
        }
        
        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        public static string ManualIncrementDecrementKardexDeleteConfirmMessage {
            get {
                return ResourceManager.GetString("ManualIncrementDecrementKardexDeleteConfirmMessage", resourceCulture);
            }
        }
        
        public static string ManualIncrementDecrementKardexSubmitConfirmMessageMessage {
            get {
                return ResourceManager.GetString("ManualIncrementDecrementKardexSubmitConfirmMessageMessage", resourceCulture);
            }
        }
        
        public static string MessageAcceptString {
            get {
                return ResourceManager.GetString("MessageAcceptString", resourceCulture);
            }
        }
        
        public static string MessageReferenceString {
            get {
                return ResourceManager.GetString("MessageReferenceString", resourceCulture);
            }
        }
        
        public static string MessageRejectString {
            get {
                return ResourceManager.GetString("MessageRejectString", resourceCulture);
            }
        }
        
        public static string Minibus {
            get {
                return ResourceManager.GetString("Minibus", resourceCulture);
            }
        }
        
        public static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        public static string Minitruck {
            get {
                return ResourceManager.GetString("Minitruck", resourceCulture);
            }
        }
        
        public static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        public static string Mission {
            get {
                return ResourceManager.GetString("Mission", resourceCulture);
            }
        }
        
        public static string MMDateWillChange {
            get {
                return ResourceManager.GetString("MMDateWillChange", resourceCulture);
            }
        }
        
        public static string MobileNumber {
            get {
                return ResourceManager.GetString("MobileNumber", resourceCulture);
            }
        }
        
        public static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        public static string Moderate {
            get {
                return ResourceManager.GetString("Moderate", resourceCulture);
            }
        }
        
        public static string ModifyMovement {
            get {
                return ResourceManager.GetString("ModifyMovement", resourceCulture);
            }
        }
        
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        public static string Month1 {
            get {
                return ResourceManager.GetString("Month1", resourceCulture);
            }
        }
        
        public static string Month10 {
            get {
                return ResourceManager.GetString("Month10", resourceCulture);
            }
        }
        
        public static string Month11 {
            get {
                return ResourceManager.GetString("Month11", resourceCulture);
            }
        }
        
        public static string Month12 {
            get {
                return ResourceManager.GetString("Month12", resourceCulture);
            }
        }
        
        public static string Month2 {
            get {
                return ResourceManager.GetString("Month2", resourceCulture);
            }
        }
        
        public static string Month3 {
            get {
                return ResourceManager.GetString("Month3", resourceCulture);
            }
        }
        
        public static string Month4 {
            get {
                return ResourceManager.GetString("Month4", resourceCulture);
            }
        }
        
        public static string Month5 {
            get {
                return ResourceManager.GetString("Month5", resourceCulture);
            }
        }
        
        public static string Month6 {
            get {
                return ResourceManager.GetString("Month6", resourceCulture);
            }
        }
        
        public static string Month7 {
            get {
                return ResourceManager.GetString("Month7", resourceCulture);
            }
        }
        
        public static string Month8 {
            get {
                return ResourceManager.GetString("Month8", resourceCulture);
            }
        }
        
        public static string Month9 {
            get {
                return ResourceManager.GetString("Month9", resourceCulture);
            }
        }
        
        public static string MoveSectionMessageStringFormat {
            get {
                return ResourceManager.GetString("MoveSectionMessageStringFormat", resourceCulture);
            }
        }
        
        public static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }
        
        public static string MultiMonths {
            get {
                return ResourceManager.GetString("MultiMonths", resourceCulture);
            }
        }
        
        public static string MultiYears {
            get {
                return ResourceManager.GetString("MultiYears", resourceCulture);
            }
        }
        
        public static string MyCartable {
            get {
                return ResourceManager.GetString("MyCartable", resourceCulture);
            }
        }
        
        public static string NationalId {
            get {
                return ResourceManager.GetString("NationalId", resourceCulture);
            }
        }
        
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        public static string NewEmployee {
            get {
                return ResourceManager.GetString("NewEmployee", resourceCulture);
            }
        }
        
        public static string NextDay {
            get {
                return ResourceManager.GetString("NextDay", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoItemSelected {
            get {
                return ResourceManager.GetString("NoItemSelected", resourceCulture);
            }
        }
        
        public static string NoRestrictions {
            get {
                return ResourceManager.GetString("NoRestrictions", resourceCulture);
            }
        }
        
        public static string NotSentToAnyone {
            get {
                return ResourceManager.GetString("NotSentToAnyone", resourceCulture);
            }
        }
        
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        public static string Number0 {
            get {
                return ResourceManager.GetString("Number0", resourceCulture);
            }
        }
        
        public static string Number0String {
            get {
                return ResourceManager.GetString("Number0String", resourceCulture);
            }
        }
        
        public static string Number1 {
            get {
                return ResourceManager.GetString("Number1", resourceCulture);
            }
        }
        
        public static string Number1String {
            get {
                return ResourceManager.GetString("Number1String", resourceCulture);
            }
        }
        
        public static string Number2 {
            get {
                return ResourceManager.GetString("Number2", resourceCulture);
            }
        }
        
        public static string Number3 {
            get {
                return ResourceManager.GetString("Number3", resourceCulture);
            }
        }
        
        public static string Number4 {
            get {
                return ResourceManager.GetString("Number4", resourceCulture);
            }
        }
        
        public static string Number5 {
            get {
                return ResourceManager.GetString("Number5", resourceCulture);
            }
        }
        
        public static string Number6 {
            get {
                return ResourceManager.GetString("Number6", resourceCulture);
            }
        }
        
        public static string Number7 {
            get {
                return ResourceManager.GetString("Number7", resourceCulture);
            }
        }
        
        public static string Number8 {
            get {
                return ResourceManager.GetString("Number8", resourceCulture);
            }
        }
        
        public static string Number9 {
            get {
                return ResourceManager.GetString("Number9", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedActions {
            get {
                return ResourceManager.GetString("NumberOfSelectedActions", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedEmployees {
            get {
                return ResourceManager.GetString("NumberOfSelectedEmployees", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedEmpTypes {
            get {
                return ResourceManager.GetString("NumberOfSelectedEmpTypes", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedEzReasons {
            get {
                return ResourceManager.GetString("NumberOfSelectedEzReasons", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedGrades {
            get {
                return ResourceManager.GetString("NumberOfSelectedGrades", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedGroups {
            get {
                return ResourceManager.GetString("NumberOfSelectedGroups", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedShifts {
            get {
                return ResourceManager.GetString("NumberOfSelectedShifts", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedSpecialGrades {
            get {
                return ResourceManager.GetString("NumberOfSelectedSpecialGrades", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedSpecialGroups {
            get {
                return ResourceManager.GetString("NumberOfSelectedSpecialGroups", resourceCulture);
            }
        }
        
        public static string Odd {
            get {
                return ResourceManager.GetString("Odd", resourceCulture);
            }
        }
        
        public static string OfficialHoliday {
            get {
                return ResourceManager.GetString("OfficialHoliday", resourceCulture);
            }
        }
        
        public static string OnlyView {
            get {
                return ResourceManager.GetString("OnlyView", resourceCulture);
            }
        }
        
        public static string Out {
            get {
                return ResourceManager.GetString("Out", resourceCulture);
            }
        }
        
        public static string OverTime {
            get {
                return ResourceManager.GetString("OverTime", resourceCulture);
            }
        }
        
        public static string OverTimeOutOfCard {
            get {
                return ResourceManager.GetString("OverTimeOutOfCard", resourceCulture);
            }
        }
        
        public static string OverWorkGroupSubmissionWarningMessage {
            get {
                return ResourceManager.GetString("OverWorkGroupSubmissionWarningMessage", resourceCulture);
            }
        }
        
        public static string OverWorkIsForbidden {
            get {
                return ResourceManager.GetString("OverWorkIsForbidden", resourceCulture);
            }
        }
        
        public static string Percentage {
            get {
                return ResourceManager.GetString("Percentage", resourceCulture);
            }
        }
        
        public static string Pers_No {
            get {
                return ResourceManager.GetString("Pers_No", resourceCulture);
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
        
        public static string Personnel {
            get {
                return ResourceManager.GetString("Personnel", resourceCulture);
            }
        }
        
        public static string PickupTruck {
            get {
                return ResourceManager.GetString("PickupTruck", resourceCulture);
            }
        }
        
        public static string PreviousDay {
            get {
                return ResourceManager.GetString("PreviousDay", resourceCulture);
            }
        }
        
        public static string PreviousMonthExit {
            get {
                return ResourceManager.GetString("PreviousMonthExit", resourceCulture);
            }
        }
        
        public static string PSAresouce {
            get {
                return ResourceManager.GetString("PSAresouce", resourceCulture);
            }
        }
        
        public static string Ramadan {
            get {
                return ResourceManager.GetString("Ramadan", resourceCulture);
            }
        }
        
        public static string RangeValidationErrorMessage {
            get {
                return ResourceManager.GetString("RangeValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string RecruitmentDay {
            get {
                return ResourceManager.GetString("RecruitmentDay", resourceCulture);
            }
        }
        
        public static string Reject {
            get {
                return ResourceManager.GetString("Reject", resourceCulture);
            }
        }
        
        public static string RemainKardex {
            get {
                return ResourceManager.GetString("RemainKardex", resourceCulture);
            }
        }
        
        public static string RemainKardexWillBeZero {
            get {
                return ResourceManager.GetString("RemainKardexWillBeZero", resourceCulture);
            }
        }
        
        public static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        public static string ReportDailyItemsWarningMessage {
            get {
                return ResourceManager.GetString("ReportDailyItemsWarningMessage", resourceCulture);
            }
        }
        
        public static string ReportItemsCountMustBeLessThanStringFormat {
            get {
                return ResourceManager.GetString("ReportItemsCountMustBeLessThanStringFormat", resourceCulture);
            }
        }
        
        public static string ReportNotDailyItemsWarningMessage {
            get {
                return ResourceManager.GetString("ReportNotDailyItemsWarningMessage", resourceCulture);
            }
        }
        
        public static string Request {
            get {
                return ResourceManager.GetString("Request", resourceCulture);
            }
        }
        
        public static string RequestForRevokeMessage {
            get {
                return ResourceManager.GetString("RequestForRevokeMessage", resourceCulture);
            }
        }
        
        public static string Requests {
            get {
                return ResourceManager.GetString("Requests", resourceCulture);
            }
        }
        
        public static string RequestsReviewed0 {
            get {
                return ResourceManager.GetString("RequestsReviewed0", resourceCulture);
            }
        }
        
        public static string RequiredValidationErrorMessage {
            get {
                return ResourceManager.GetString("RequiredValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string Review {
            get {
                return ResourceManager.GetString("Review", resourceCulture);
            }
        }
        
        public static string RowCopied {
            get {
                return ResourceManager.GetString("RowCopied", resourceCulture);
            }
        }
        
        public static string RowCopy {
            get {
                return ResourceManager.GetString("RowCopy", resourceCulture);
            }
        }
        
        public static string SameGroupChangeShift {
            get {
                return ResourceManager.GetString("SameGroupChangeShift", resourceCulture);
            }
        }
        
        public static string SameGroupChangeShiftInDate {
            get {
                return ResourceManager.GetString("SameGroupChangeShiftInDate", resourceCulture);
            }
        }
        
        public static string SameGroupDisplacementGroups {
            get {
                return ResourceManager.GetString("SameGroupDisplacementGroups", resourceCulture);
            }
        }
        
        public static string SameShiftDisplacementShifts {
            get {
                return ResourceManager.GetString("SameShiftDisplacementShifts", resourceCulture);
            }
        }
        
        public static string SampleProgramIsNotSelected {
            get {
                return ResourceManager.GetString("SampleProgramIsNotSelected", resourceCulture);
            }
        }
        
        public static string SaveMultiRequestInMyCartable {
            get {
                return ResourceManager.GetString("SaveMultiRequestInMyCartable", resourceCulture);
            }
        }
        
        public static string SaveOneRequestInMyCartable {
            get {
                return ResourceManager.GetString("SaveOneRequestInMyCartable", resourceCulture);
            }
        }
        
        public static string Section {
            get {
                return ResourceManager.GetString("Section", resourceCulture);
            }
        }
        
        public static string Sections {
            get {
                return ResourceManager.GetString("Sections", resourceCulture);
            }
        }
        
        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        public static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }
        
        public static string SelectedEmployeeNumberForReportAlertMessage {
            get {
                return ResourceManager.GetString("SelectedEmployeeNumberForReportAlertMessage", resourceCulture);
            }
        }
        
        public static string SelectedExpert {
            get {
                return ResourceManager.GetString("SelectedExpert", resourceCulture);
            }
        }
        
        public static string SelectedStringFormat {
            get {
                return ResourceManager.GetString("SelectedStringFormat", resourceCulture);
            }
        }
        
        public static string SelectGroup {
            get {
                return ResourceManager.GetString("SelectGroup", resourceCulture);
            }
        }
        
        public static string SelectGroupErrorMessage {
            get {
                return ResourceManager.GetString("SelectGroupErrorMessage", resourceCulture);
            }
        }
        
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        public static string SentToAll {
            get {
                return ResourceManager.GetString("SentToAll", resourceCulture);
            }
        }
        
        public static string SentToPersonnelsStringFormat {
            get {
                return ResourceManager.GetString("SentToPersonnelsStringFormat", resourceCulture);
            }
        }
        
        public static string Shift {
            get {
                return ResourceManager.GetString("Shift", resourceCulture);
            }
        }
        
        public static string ShiftHoliday {
            get {
                return ResourceManager.GetString("ShiftHoliday", resourceCulture);
            }
        }
        
        public static string ShiftHoliday1 {
            get {
                return ResourceManager.GetString("ShiftHoliday1", resourceCulture);
            }
        }
        
        public static string ShiftHolidayAbbreviation {
            get {
                return ResourceManager.GetString("ShiftHolidayAbbreviation", resourceCulture);
            }
        }
        
        public static string ShiftNoIsWrong {
            get {
                return ResourceManager.GetString("ShiftNoIsWrong", resourceCulture);
            }
        }
        
        public static string ShiftReplace {
            get {
                return ResourceManager.GetString("ShiftReplace", resourceCulture);
            }
        }
        
        public static string Shifts {
            get {
                return ResourceManager.GetString("Shifts", resourceCulture);
            }
        }
        
        public static string Signed {
            get {
                return ResourceManager.GetString("Signed", resourceCulture);
            }
        }
        
        public static string SpecialHoliday {
            get {
                return ResourceManager.GetString("SpecialHoliday", resourceCulture);
            }
        }
        
        public static string SpecialHoliday1 {
            get {
                return ResourceManager.GetString("SpecialHoliday1", resourceCulture);
            }
        }
        
        public static string SpecialHolidayAbbreviation {
            get {
                return ResourceManager.GetString("SpecialHolidayAbbreviation", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string String2 {
            get {
                return ResourceManager.GetString("String2", resourceCulture);
            }
        }
        
        public static string String3 {
            get {
                return ResourceManager.GetString("String3", resourceCulture);
            }
        }
        
        public static string String4 {
            get {
                return ResourceManager.GetString("String4", resourceCulture);
            }
        }
        
        public static string StringFormatChangedPersons {
            get {
                return ResourceManager.GetString("StringFormatChangedPersons", resourceCulture);
            }
        }
        
        public static string Strong {
            get {
                return ResourceManager.GetString("Strong", resourceCulture);
            }
        }
        
        public static string SubmitChangesAfterThisDate {
            get {
                return ResourceManager.GetString("SubmitChangesAfterThisDate", resourceCulture);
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
        
        public static string SuccessOperation {
            get {
                return ResourceManager.GetString("SuccessOperation", resourceCulture);
            }
        }
        
        public static string SumOfHoliday {
            get {
                return ResourceManager.GetString("SumOfHoliday", resourceCulture);
            }
        }
        
        public static string TheOperationWasUnsuccessful {
            get {
                return ResourceManager.GetString("TheOperationWasUnsuccessful", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string TimeDuty {
            get {
                return ResourceManager.GetString("TimeDuty", resourceCulture);
            }
        }
        
        public static string TimeLeave {
            get {
                return ResourceManager.GetString("TimeLeave", resourceCulture);
            }
        }
        
        public static string Titles {
            get {
                return ResourceManager.GetString("Titles", resourceCulture);
            }
        }
        
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        public static string ToDuration {
            get {
                return ResourceManager.GetString("ToDuration", resourceCulture);
            }
        }
        
        public static string TooUsesSelectedConfirmMessage {
            get {
                return ResourceManager.GetString("TooUsesSelectedConfirmMessage", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string Until {
            get {
                return ResourceManager.GetString("Until", resourceCulture);
            }
        }
        
        public static string UntilFurtherNotice {
            get {
                return ResourceManager.GetString("UntilFurtherNotice", resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        public static string Vacation {
            get {
                return ResourceManager.GetString("Vacation", resourceCulture);
            }
        }
        
        public static string ValidationMessage {
            get {
                return ResourceManager.GetString("ValidationMessage", resourceCulture);
            }
        }
        
        public static string Visitor {
            get {
                return ResourceManager.GetString("Visitor", resourceCulture);
            }
        }
        
        public static string WarningCopyToOtherDevices {
            get {
                return ResourceManager.GetString("WarningCopyToOtherDevices", resourceCulture);
            }
        }
        
        public static string Weak {
            get {
                return ResourceManager.GetString("Weak", resourceCulture);
            }
        }
        
        public static string WithGroup {
            get {
                return ResourceManager.GetString("WithGroup", resourceCulture);
            }
        }
        
        public static string Without {
            get {
                return ResourceManager.GetString("Without", resourceCulture);
            }
        }
        
        public static string Working {
            get {
                return ResourceManager.GetString("Working", resourceCulture);
            }
        }
        
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
    }
}
