namespace Dalnoro.Web.Properties {
    public partial class Resources {
        
        public static string DrawChart {
            get {
                return ResourceManager.GetString("DrawChart", resourceCulture);
            }
        }
        
        public static string DropFilesHereToUpload {
            get {
                return ResourceManager.GetString("DropFilesHereToUpload", resourceCulture);
            }
        }
        
        public static string DuplicateErrorMessage {
            get {
                return ResourceManager.GetString("DuplicateErrorMessage", resourceCulture);
            }
        }
        
        public static string DuplicateMorMamSaveType {
            get {
                return ResourceManager.GetString("DuplicateMorMamSaveType", resourceCulture);
            }
        }
        
        public static string DurationInNewGroup {
            get {
                return ResourceManager.GetString("DurationInNewGroup", resourceCulture);
            }
        }
        
        public static string Each {
            get {
                return ResourceManager.GetString("Each", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string Edit1 {
            get {
                return ResourceManager.GetString("Edit1", resourceCulture);
            }
        }
        
        public static string EditDate {
            get {
                return ResourceManager.GetString("EditDate", resourceCulture);
            }
        }
        
        public static string EditHour {
            get {
                return ResourceManager.GetString("EditHour", resourceCulture);
            }
        }
        
        public static string Efficiency {
            get {
                return ResourceManager.GetString("Efficiency", resourceCulture);
            }
        }
        
        public static string EjbariMande {
            get {
                return ResourceManager.GetString("EjbariMande", resourceCulture);
            }
        }
        
        public static string EjbariMorReportRequired {
            get {
                return ResourceManager.GetString("EjbariMorReportRequired", resourceCulture);
            }
        }
        
        public static string DorviNex {
            get {
                return ResourceManager.GetString("DorviNex", resourceCulture);
            }
        }
        
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        public static string Email2 {
            get {
                return ResourceManager.GetString("Email2", resourceCulture);
            }
        }
        
        public static string EmailIsNotUnique {
            get {
                return ResourceManager.GetString("EmailIsNotUnique", resourceCulture);
            }
        }
        
        public static string EmailSignture {
            get {
                return ResourceManager.GetString("EmailSignture", resourceCulture);
            }
        }
        
        public static string EmailValidationErrorMessage {
            get {
                return ResourceManager.GetString("EmailValidationErrorMessage", resourceCulture);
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
        
        public static string Emp_No2 {
            get {
                return ResourceManager.GetString("Emp_No2", resourceCulture);
            }
        }
        
        public static string Emp_Type {
            get {
                return ResourceManager.GetString("Emp_Type", resourceCulture);
            }
        }
        
        public static string Employee {
            get {
                return ResourceManager.GetString("Employee", resourceCulture);
            }
        }
        
        public static string Employee1 {
            get {
                return ResourceManager.GetString("Employee1", resourceCulture);
            }
        }
        
        public static string EmployeeNotFoundValidationErrorMessage {
            get {
                return ResourceManager.GetString("EmployeeNotFoundValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string EmployeesWithNoCalendarInYear {
            get {
                return ResourceManager.GetString("EmployeesWithNoCalendarInYear", resourceCulture);
            }
        }
        
        public static string Employment {
            get {
                return ResourceManager.GetString("Employment", resourceCulture);
            }
        }
        
        public static string EmpTypeCode {
            get {
                return ResourceManager.GetString("EmpTypeCode", resourceCulture);
            }
        }
        
        public static string EmpTypesList {
            get {
                return ResourceManager.GetString("EmpTypesList", resourceCulture);
            }
        }
        
        public static string EmpYearSpecs {
            get {
                return ResourceManager.GetString("EmpYearSpecs", resourceCulture);
            }
        }
        
        public static string Encouragement {
            get {
                return ResourceManager.GetString("Encouragement", resourceCulture);
            }
        }
        
        public static string End {
            get {
                return ResourceManager.GetString("End", resourceCulture);
            }
        }
        
        public static string End_Date {
            get {
                return ResourceManager.GetString("End_Date", resourceCulture);
            }
        }
        
        public static string End_Date1 {
            get {
                return ResourceManager.GetString("End_Date1", resourceCulture);
            }
        }
        
        public static string End1 {
            get {
                return ResourceManager.GetString("End1", resourceCulture);
            }
        }
        
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        public static string EndDateOfEmployment {
            get {
                return ResourceManager.GetString("EndDateOfEmployment", resourceCulture);
            }
        }
        
        public static string EndDateOfRamadan {
            get {
                return ResourceManager.GetString("EndDateOfRamadan", resourceCulture);
            }
        }
        
        public static string EndDateOfRamadan2 {
            get {
                return ResourceManager.GetString("EndDateOfRamadan2", resourceCulture);
            }
        }
        
        public static string EndDateSave {
            get {
                return ResourceManager.GetString("EndDateSave", resourceCulture);
            }
        }
        
        public static string EndHour {
            get {
                return ResourceManager.GetString("EndHour", resourceCulture);
            }
        }
        
        public static string EndOfAfternoonWork {
            get {
                return ResourceManager.GetString("EndOfAfternoonWork", resourceCulture);
            }
        }
        
        public static string EndOfMorningWork {
            get {
                return ResourceManager.GetString("EndOfMorningWork", resourceCulture);
            }
        }
        
        public static string EndOfNightWork {
            get {
                return ResourceManager.GetString("EndOfNightWork", resourceCulture);
            }
        }
        
        public static string EndOfWorkDate {
            get {
                return ResourceManager.GetString("EndOfWorkDate", resourceCulture);
            }
        }
        
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        public static string EndTime1 {
            get {
                return ResourceManager.GetString("EndTime1", resourceCulture);
            }
        }
        
        public static string EnterHour {
            get {
                return ResourceManager.GetString("EnterHour", resourceCulture);
            }
        }
        
        public static string EnterValue {
            get {
                return ResourceManager.GetString("EnterValue", resourceCulture);
            }
        }
        
        public static string EntireAttendance {
            get {
                return ResourceManager.GetString("EntireAttendance", resourceCulture);
            }
        }
        
        public static string Entity {
            get {
                return ResourceManager.GetString("Entity", resourceCulture);
            }
        }
        
        public static string Entrance {
            get {
                return ResourceManager.GetString("Entrance", resourceCulture);
            }
        }
        
        public static string EqualToAbsent {
            get {
                return ResourceManager.GetString("EqualToAbsent", resourceCulture);
            }
        }
        
        public static string EqualToDailyOverplus {
            get {
                return ResourceManager.GetString("EqualToDailyOverplus", resourceCulture);
            }
        }
        
        public static string EqualToShiftDuration {
            get {
                return ResourceManager.GetString("EqualToShiftDuration", resourceCulture);
            }
        }
        
        public static string EqualWith {
            get {
                return ResourceManager.GetString("EqualWith", resourceCulture);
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
        
        public static string ErrorMessageAnErrorWithCodeOccurred {
            get {
                return ResourceManager.GetString("ErrorMessageAnErrorWithCodeOccurred", resourceCulture);
            }
        }
        
        public static string ErrorMessageInputDataIsNotValid {
            get {
                return ResourceManager.GetString("ErrorMessageInputDataIsNotValid", resourceCulture);
            }
        }
        
        public static string ErrorMessageInValidCard {
            get {
                return ResourceManager.GetString("ErrorMessageInValidCard", resourceCulture);
            }
        }
        
        public static string Esfand {
            get {
                return ResourceManager.GetString("Esfand", resourceCulture);
            }
        }
        
        public static string Esteh {
            get {
                return ResourceManager.GetString("Esteh", resourceCulture);
            }
        }
        
        public static string Esteh_Save {
            get {
                return ResourceManager.GetString("Esteh_Save", resourceCulture);
            }
        }
        
        public static string Esteh_Save_Main {
            get {
                return ResourceManager.GetString("Esteh_Save_Main", resourceCulture);
            }
        }
        
        public static string EstehDayTime {
            get {
                return ResourceManager.GetString("EstehDayTime", resourceCulture);
            }
        }
        
        public static string EstelajiVacation {
            get {
                return ResourceManager.GetString("EstelajiVacation", resourceCulture);
            }
        }
        
        public static string EsthTimeInHoliday {
            get {
                return ResourceManager.GetString("EsthTimeInHoliday", resourceCulture);
            }
        }
        
        public static string EsthTimeInNormalDay {
            get {
                return ResourceManager.GetString("EsthTimeInNormalDay", resourceCulture);
            }
        }
        
        public static string Even {
            get {
                return ResourceManager.GetString("Even", resourceCulture);
            }
        }
        
        public static string Evening {
            get {
                return ResourceManager.GetString("Evening", resourceCulture);
            }
        }
        
        public static string EveningNight {
            get {
                return ResourceManager.GetString("EveningNight", resourceCulture);
            }
        }
        
        public static string EvenMovements {
            get {
                return ResourceManager.GetString("EvenMovements", resourceCulture);
            }
        }
        
        public static string ExcelOutput {
            get {
                return ResourceManager.GetString("ExcelOutput", resourceCulture);
            }
        }
        
        public static string Execution {
            get {
                return ResourceManager.GetString("Execution", resourceCulture);
            }
        }
        
        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        public static string ExitFloatingTime {
            get {
                return ResourceManager.GetString("ExitFloatingTime", resourceCulture);
            }
        }
        
        public static string ExitRegistration {
            get {
                return ResourceManager.GetString("ExitRegistration", resourceCulture);
            }
        }
        
        public static string Expert {
            get {
                return ResourceManager.GetString("Expert", resourceCulture);
            }
        }
        
        public static string ExpertParallelVerificationOfLicenses {
            get {
                return ResourceManager.GetString("ExpertParallelVerificationOfLicenses", resourceCulture);
            }
        }
        
        public static string ExpertParallelVerificationOfSections {
            get {
                return ResourceManager.GetString("ExpertParallelVerificationOfSections", resourceCulture);
            }
        }
        
        public static string Expire {
            get {
                return ResourceManager.GetString("Expire", resourceCulture);
            }
        }
        
        public static string ExpireDate {
            get {
                return ResourceManager.GetString("ExpireDate", resourceCulture);
            }
        }
        
        public static string ExpireDateOfUser {
            get {
                return ResourceManager.GetString("ExpireDateOfUser", resourceCulture);
            }
        }
        
        public static string ExpireDateSave {
            get {
                return ResourceManager.GetString("ExpireDateSave", resourceCulture);
            }
        }
        
        public static string Expression {
            get {
                return ResourceManager.GetString("Expression", resourceCulture);
            }
        }
        
        public static string ExternalWebServiceDevice {
            get {
                return ResourceManager.GetString("ExternalWebServiceDevice", resourceCulture);
            }
        }
        
        public static string Ez_Type {
            get {
                return ResourceManager.GetString("Ez_Type", resourceCulture);
            }
        }
        
        public static string EzafeJobran {
            get {
                return ResourceManager.GetString("EzafeJobran", resourceCulture);
            }
        }
        
        public static string EzReason {
            get {
                return ResourceManager.GetString("EzReason", resourceCulture);
            }
        }
        
        public static string EzReasons1 {
            get {
                return ResourceManager.GetString("EzReasons1", resourceCulture);
            }
        }
        
        public static string F_C_Delay {
            get {
                return ResourceManager.GetString("F_C_Delay", resourceCulture);
            }
        }
        
        public static string Face {
            get {
                return ResourceManager.GetString("Face", resourceCulture);
            }
        }
        
        public static string Faces {
            get {
                return ResourceManager.GetString("Faces", resourceCulture);
            }
        }
        
        public static string Factors {
            get {
                return ResourceManager.GetString("Factors", resourceCulture);
            }
        }
        
        public static string FailToLogin {
            get {
                return ResourceManager.GetString("FailToLogin", resourceCulture);
            }
        }
        
        public static string Family {
            get {
                return ResourceManager.GetString("Family", resourceCulture);
            }
        }
        
        public static string FamilyAndName {
            get {
                return ResourceManager.GetString("FamilyAndName", resourceCulture);
            }
        }
        
        public static string Galsabex {
            get {
                return ResourceManager.GetString("Galsabex", resourceCulture);
            }
        }
        
        public static string Fard_Abs_T {
            get {
                return ResourceManager.GetString("Fard_Abs_T", resourceCulture);
            }
        }
        
        public static string Fard_Abs_T1 {
            get {
                return ResourceManager.GetString("Fard_Abs_T1", resourceCulture);
            }
        }
        
        public static string Fard_Absnt {
            get {
                return ResourceManager.GetString("Fard_Absnt", resourceCulture);
            }
        }
        
        public static string Fard_Absnt1 {
            get {
                return ResourceManager.GetString("Fard_Absnt1", resourceCulture);
            }
        }
        
        public static string Fard_AbsntPartTime {
            get {
                return ResourceManager.GetString("Fard_AbsntPartTime", resourceCulture);
            }
        }
        
        public static string Farvardin {
            get {
                return ResourceManager.GetString("Farvardin", resourceCulture);
            }
        }
        
        public static string Feedback {
            get {
                return ResourceManager.GetString("Feedback", resourceCulture);
            }
        }
        
        public static string Female {
            get {
                return ResourceManager.GetString("Female", resourceCulture);
            }
        }
        
        public static string FifteenMinute {
            get {
                return ResourceManager.GetString("FifteenMinute", resourceCulture);
            }
        }
        
        public static string FifteenPercent {
            get {
                return ResourceManager.GetString("FifteenPercent", resourceCulture);
            }
        }
        
        public static string FiguresWorthless {
            get {
                return ResourceManager.GetString("FiguresWorthless", resourceCulture);
            }
        }
        
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        public static string FileIsEmpty {
            get {
                return ResourceManager.GetString("FileIsEmpty", resourceCulture);
            }
        }
        
        public static string FillYearDaysWithFrontShift {
            get {
                return ResourceManager.GetString("FillYearDaysWithFrontShift", resourceCulture);
            }
        }
        
        public static string FinancialYearWarningStringFormat {
            get {
                return ResourceManager.GetString("FinancialYearWarningStringFormat", resourceCulture);
            }
        }
        
        public static string FindingUploadedFileErrorMessage {
            get {
                return ResourceManager.GetString("FindingUploadedFileErrorMessage", resourceCulture);
            }
        }
        
        public static string FindingUploadedImageErrorMessage {
            get {
                return ResourceManager.GetString("FindingUploadedImageErrorMessage", resourceCulture);
            }
        }
        
        public static string FingerPrint {
            get {
                return ResourceManager.GetString("FingerPrint", resourceCulture);
            }
        }
        
        public static string FingerPrints {
            get {
                return ResourceManager.GetString("FingerPrints", resourceCulture);
            }
        }
        
        public static string FirstEmpNo {
            get {
                return ResourceManager.GetString("FirstEmpNo", resourceCulture);
            }
        }
        
        public static string FirstRamezan {
            get {
                return ResourceManager.GetString("FirstRamezan", resourceCulture);
            }
        }
        
        public static string FirstSixMonth {
            get {
                return ResourceManager.GetString("FirstSixMonth", resourceCulture);
            }
        }
        
        public static string FirstTimeDelayOrFirstTimeKasrkarLessThan {
            get {
                return ResourceManager.GetString("FirstTimeDelayOrFirstTimeKasrkarLessThan", resourceCulture);
            }
        }
        
        public static string Fix {
            get {
                return ResourceManager.GetString("Fix", resourceCulture);
            }
        }
        
        public static string Fix_Kar {
            get {
                return ResourceManager.GetString("Fix_Kar", resourceCulture);
            }
        }
        
        public static string Float {
            get {
                return ResourceManager.GetString("Float", resourceCulture);
            }
        }
        
        public static string Floating {
            get {
                return ResourceManager.GetString("Floating", resourceCulture);
            }
        }
        
        public static string FloatingEmployees {
            get {
                return ResourceManager.GetString("FloatingEmployees", resourceCulture);
            }
        }
        
        public static string FloatingMode {
            get {
                return ResourceManager.GetString("FloatingMode", resourceCulture);
            }
        }
        
        public static string FloatingState {
            get {
                return ResourceManager.GetString("FloatingState", resourceCulture);
            }
        }
        
        public static string FloatingStatus {
            get {
                return ResourceManager.GetString("FloatingStatus", resourceCulture);
            }
        }
        
        public static string FloatingToMor {
            get {
                return ResourceManager.GetString("FloatingToMor", resourceCulture);
            }
        }
        
        public static string FloatingType {
            get {
                return ResourceManager.GetString("FloatingType", resourceCulture);
            }
        }
        
        public static string Flow {
            get {
                return ResourceManager.GetString("Flow", resourceCulture);
            }
        }
        
        public static string FoodStatus {
            get {
                return ResourceManager.GetString("FoodStatus", resourceCulture);
            }
        }
        
        public static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        public static string ForAll {
            get {
                return ResourceManager.GetString("ForAll", resourceCulture);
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
        
        public static string ForGroupMustEditInGroup {
            get {
                return ResourceManager.GetString("ForGroupMustEditInGroup", resourceCulture);
            }
        }
        
        public static string Form {
            get {
                return ResourceManager.GetString("Form", resourceCulture);
            }
        }
        
        public static string FourWeek {
            get {
                return ResourceManager.GetString("FourWeek", resourceCulture);
            }
        }
        
        public static string Fp {
            get {
                return ResourceManager.GetString("Fp", resourceCulture);
            }
        }
        
        public static string FpAndRf {
            get {
                return ResourceManager.GetString("FpAndRf", resourceCulture);
            }
        }
        
        public static string FpOrFace {
            get {
                return ResourceManager.GetString("FpOrFace", resourceCulture);
            }
        }
        
        public static string FpOrPw {
            get {
                return ResourceManager.GetString("FpOrPw", resourceCulture);
            }
        }
        
        public static string FpOrPwOrRfOrFace {
            get {
                return ResourceManager.GetString("FpOrPwOrRfOrFace", resourceCulture);
            }
        }
        
        public static string FpOrRf {
            get {
                return ResourceManager.GetString("FpOrRf", resourceCulture);
            }
        }
        
        public static string Free {
            get {
                return ResourceManager.GetString("Free", resourceCulture);
            }
        }
        
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        public static string Friday1 {
            get {
                return ResourceManager.GetString("Friday1", resourceCulture);
            }
        }
        
        public static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        public static string FromBeginUntil {
            get {
                return ResourceManager.GetString("FromBeginUntil", resourceCulture);
            }
        }
        
        public static string FromDate {
            get {
                return ResourceManager.GetString("FromDate", resourceCulture);
            }
        }
        
        public static string FromNumberToNumber {
            get {
                return ResourceManager.GetString("FromNumberToNumber", resourceCulture);
            }
        }
        
        public static string FromPreviousYear {
            get {
                return ResourceManager.GetString("FromPreviousYear", resourceCulture);
            }
        }
        
        public static string FromSumOfPreviousYears {
            get {
                return ResourceManager.GetString("FromSumOfPreviousYears", resourceCulture);
            }
        }
        
        public static string FullName {
            get {
                return ResourceManager.GetString("FullName", resourceCulture);
            }
        }
        
        public static string FullTimeKarkardEmployees {
            get {
                return ResourceManager.GetString("FullTimeKarkardEmployees", resourceCulture);
            }
        }
        
        public static string Gate {
            get {
                return ResourceManager.GetString("Gate", resourceCulture);
            }
        }
        
        public static string Gates {
            get {
                return ResourceManager.GetString("Gates", resourceCulture);
            }
        }
        
        public static string GatesToAccess {
            get {
                return ResourceManager.GetString("GatesToAccess", resourceCulture);
            }
        }
        
        public static string Gender {
            get {
                return ResourceManager.GetString("Gender", resourceCulture);
            }
        }
        
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        public static string GeneralObjectHasForeignKeyConstraint {
            get {
                return ResourceManager.GetString("GeneralObjectHasForeignKeyConstraint", resourceCulture);
            }
        }
        
        public static string GetMazadDay {
            get {
                return ResourceManager.GetString("GetMazadDay", resourceCulture);
            }
        }
        
        public static string GetOut {
            get {
                return ResourceManager.GetString("GetOut", resourceCulture);
            }
        }
        
        public static string GetStarted {
            get {
                return ResourceManager.GetString("GetStarted", resourceCulture);
            }
        }
        
        public static string GetUsersInformation {
            get {
                return ResourceManager.GetString("GetUsersInformation", resourceCulture);
            }
        }
        
        public static string Given {
            get {
                return ResourceManager.GetString("Given", resourceCulture);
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
        
        public static string Grade_No {
            get {
                return ResourceManager.GetString("Grade_No", resourceCulture);
            }
        }
        
        public static string Grades {
            get {
                return ResourceManager.GetString("Grades", resourceCulture);
            }
        }
        
        public static string Grades1 {
            get {
                return ResourceManager.GetString("Grades1", resourceCulture);
            }
        }
        
        public static string GreaterEqual {
            get {
                return ResourceManager.GetString("GreaterEqual", resourceCulture);
            }
        }
        
        public static string Gregorian {
            get {
                return ResourceManager.GetString("Gregorian", resourceCulture);
            }
        }
        
        public static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        public static string GroupBy {
            get {
                return ResourceManager.GetString("GroupBy", resourceCulture);
            }
        }
        
        public static string GroupingBySection {
            get {
                return ResourceManager.GetString("GroupingBySection", resourceCulture);
            }
        }
        
        public static string GroupInsert {
            get {
                return ResourceManager.GetString("GroupInsert", resourceCulture);
            }
        }
        
        public static string GroupNumberIsRepetitive {
            get {
                return ResourceManager.GetString("GroupNumberIsRepetitive", resourceCulture);
            }
        }
        
        public static string GroupOfUser {
            get {
                return ResourceManager.GetString("GroupOfUser", resourceCulture);
            }
        }
        
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        public static string Groups1 {
            get {
                return ResourceManager.GetString("Groups1", resourceCulture);
            }
        }
        
        public static string GroupSelectionOfEmployee {
            get {
                return ResourceManager.GetString("GroupSelectionOfEmployee", resourceCulture);
            }
        }
        
        public static string GroupsList {
            get {
                return ResourceManager.GetString("GroupsList", resourceCulture);
            }
        }
        
        public static string GroupTitle {
            get {
                return ResourceManager.GetString("GroupTitle", resourceCulture);
            }
        }
        
        public static string Grp_No {
            get {
                return ResourceManager.GetString("Grp_No", resourceCulture);
            }
        }
        
        public static string Guest {
            get {
                return ResourceManager.GetString("Guest", resourceCulture);
            }
        }
        
        public static string GuestCompanyName {
            get {
                return ResourceManager.GetString("GuestCompanyName", resourceCulture);
            }
        }
        
        public static string Guide {
            get {
                return ResourceManager.GetString("Guide", resourceCulture);
            }
        }
    }
}
