namespace Dalnoro.Web.Properties {
    public partial class Resources {
        
        public static string MissionPlace {
            get {
                return ResourceManager.GetString("MissionPlace", resourceCulture);
            }
        }
        
        public static string MissionWorkType {
            get {
                return ResourceManager.GetString("MissionWorkType", resourceCulture);
            }
        }
        
        public static string MJobran {
            get {
                return ResourceManager.GetString("MJobran", resourceCulture);
            }
        }
        
        public static string mm {
            get {
                return ResourceManager.GetString("mm", resourceCulture);
            }
        }
        
        public static string MmDateMustBeLessThan3ManthsAgo {
            get {
                return ResourceManager.GetString("MmDateMustBeLessThan3ManthsAgo", resourceCulture);
            }
        }
        
        public static string Mobile {
            get {
                return ResourceManager.GetString("Mobile", resourceCulture);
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
        
        public static string Modi_Date {
            get {
                return ResourceManager.GetString("Modi_Date", resourceCulture);
            }
        }
        
        public static string ModifyMovement {
            get {
                return ResourceManager.GetString("ModifyMovement", resourceCulture);
            }
        }
        
        public static string ModifyRequestsAndInsertDescriptions {
            get {
                return ResourceManager.GetString("ModifyRequestsAndInsertDescriptions", resourceCulture);
            }
        }
        
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        public static string Monitoring {
            get {
                return ResourceManager.GetString("Monitoring", resourceCulture);
            }
        }
        
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        public static string Month10Name {
            get {
                return ResourceManager.GetString("Month10Name", resourceCulture);
            }
        }
        
        public static string Month11Name {
            get {
                return ResourceManager.GetString("Month11Name", resourceCulture);
            }
        }
        
        public static string Month12Name {
            get {
                return ResourceManager.GetString("Month12Name", resourceCulture);
            }
        }
        
        public static string Month1Name {
            get {
                return ResourceManager.GetString("Month1Name", resourceCulture);
            }
        }
        
        public static string Month2Name {
            get {
                return ResourceManager.GetString("Month2Name", resourceCulture);
            }
        }
        
        public static string Month3Name {
            get {
                return ResourceManager.GetString("Month3Name", resourceCulture);
            }
        }
        
        public static string Month4Name {
            get {
                return ResourceManager.GetString("Month4Name", resourceCulture);
            }
        }
        
        public static string Month5Name {
            get {
                return ResourceManager.GetString("Month5Name", resourceCulture);
            }
        }
        
        public static string Month6Name {
            get {
                return ResourceManager.GetString("Month6Name", resourceCulture);
            }
        }
        
        public static string Month7Name {
            get {
                return ResourceManager.GetString("Month7Name", resourceCulture);
            }
        }
        
        public static string Month8Name {
            get {
                return ResourceManager.GetString("Month8Name", resourceCulture);
            }
        }
        
        public static string Month9Name {
            get {
                return ResourceManager.GetString("Month9Name", resourceCulture);
            }
        }
        
        public static string MonthAbsJobran {
            get {
                return ResourceManager.GetString("MonthAbsJobran", resourceCulture);
            }
        }
        
        public static string MonthAbsJobranType {
            get {
                return ResourceManager.GetString("MonthAbsJobranType", resourceCulture);
            }
        }
        
        public static string MonthAbsRounding {
            get {
                return ResourceManager.GetString("MonthAbsRounding", resourceCulture);
            }
        }
        
        public static string MonthEzRounding {
            get {
                return ResourceManager.GetString("MonthEzRounding", resourceCulture);
            }
        }
        
        public static string MonthLength {
            get {
                return ResourceManager.GetString("MonthLength", resourceCulture);
            }
        }
        
        public static string Monthly {
            get {
                return ResourceManager.GetString("Monthly", resourceCulture);
            }
        }
        
        public static string Monthly1 {
            get {
                return ResourceManager.GetString("Monthly1", resourceCulture);
            }
        }
        
        public static string MonthlyOverplus {
            get {
                return ResourceManager.GetString("MonthlyOverplus", resourceCulture);
            }
        }
        
        public static string MonthlyTradod {
            get {
                return ResourceManager.GetString("MonthlyTradod", resourceCulture);
            }
        }
        
        public static string MonthlyTradodCard {
            get {
                return ResourceManager.GetString("MonthlyTradodCard", resourceCulture);
            }
        }
        
        public static string MonthMamRounding {
            get {
                return ResourceManager.GetString("MonthMamRounding", resourceCulture);
            }
        }
        
        public static string MonthMorRounding {
            get {
                return ResourceManager.GetString("MonthMorRounding", resourceCulture);
            }
        }
        
        public static string MonthProc {
            get {
                return ResourceManager.GetString("MonthProc", resourceCulture);
            }
        }
        
        public static string MonthSeparation {
            get {
                return ResourceManager.GetString("MonthSeparation", resourceCulture);
            }
        }
        
        public static string MonthShabKariRounding {
            get {
                return ResourceManager.GetString("MonthShabKariRounding", resourceCulture);
            }
        }
        
        public static string MonthToMonth {
            get {
                return ResourceManager.GetString("MonthToMonth", resourceCulture);
            }
        }
        
        public static string Mor_Debt {
            get {
                return ResourceManager.GetString("Mor_Debt", resourceCulture);
            }
        }
        
        public static string Mor_S_HolidayW {
            get {
                return ResourceManager.GetString("Mor_S_HolidayW", resourceCulture);
            }
        }
        
        public static string Mor2Bh {
            get {
                return ResourceManager.GetString("Mor2Bh", resourceCulture);
            }
        }
        
        public static string Mordad {
            get {
                return ResourceManager.GetString("Mordad", resourceCulture);
            }
        }
        
        public static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }
        
        public static string MoreOrEqual {
            get {
                return ResourceManager.GetString("MoreOrEqual", resourceCulture);
            }
        }
        
        public static string MorKasrViaAbs {
            get {
                return ResourceManager.GetString("MorKasrViaAbs", resourceCulture);
            }
        }
        
        public static string MorMam {
            get {
                return ResourceManager.GetString("MorMam", resourceCulture);
            }
        }
        
        public static string Morning {
            get {
                return ResourceManager.GetString("Morning", resourceCulture);
            }
        }
        
        public static string Morning_S {
            get {
                return ResourceManager.GetString("Morning_S", resourceCulture);
            }
        }
        
        public static string MorningEvening {
            get {
                return ResourceManager.GetString("MorningEvening", resourceCulture);
            }
        }
        
        public static string MorningEveningNight {
            get {
                return ResourceManager.GetString("MorningEveningNight", resourceCulture);
            }
        }
        
        public static string MorningNight {
            get {
                return ResourceManager.GetString("MorningNight", resourceCulture);
            }
        }
        
        public static string MorWorkType {
            get {
                return ResourceManager.GetString("MorWorkType", resourceCulture);
            }
        }
        
        public static string MosavabTime {
            get {
                return ResourceManager.GetString("MosavabTime", resourceCulture);
            }
        }
        
        public static string Motorcycle {
            get {
                return ResourceManager.GetString("Motorcycle", resourceCulture);
            }
        }
        
        public static string MovajahDelay {
            get {
                return ResourceManager.GetString("MovajahDelay", resourceCulture);
            }
        }
        
        public static string Movazaf {
            get {
                return ResourceManager.GetString("Movazaf", resourceCulture);
            }
        }
        
        public static string Movazaf1 {
            get {
                return ResourceManager.GetString("Movazaf1", resourceCulture);
            }
        }
        
        public static string Movazafi {
            get {
                return ResourceManager.GetString("Movazafi", resourceCulture);
            }
        }
        
        public static string Movement {
            get {
                return ResourceManager.GetString("Movement", resourceCulture);
            }
        }
        
        public static string Movements {
            get {
                return ResourceManager.GetString("Movements", resourceCulture);
            }
        }
        
        public static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }
        
        public static string Mr {
            get {
                return ResourceManager.GetString("Mr", resourceCulture);
            }
        }
        
        public static string MultiDateFile {
            get {
                return ResourceManager.GetString("MultiDateFile", resourceCulture);
            }
        }
        
        public static string Multiple {
            get {
                return ResourceManager.GetString("Multiple", resourceCulture);
            }
        }
        
        public static string MyCartable {
            get {
                return ResourceManager.GetString("MyCartable", resourceCulture);
            }
        }
        
        public static string MyRequests {
            get {
                return ResourceManager.GetString("MyRequests", resourceCulture);
            }
        }
        
        public static string MySubmittedForm {
            get {
                return ResourceManager.GetString("MySubmittedForm", resourceCulture);
            }
        }
        
        public static string NaftIncKh {
            get {
                return ResourceManager.GetString("NaftIncKh", resourceCulture);
            }
        }
        
        public static string NaftKasrKh {
            get {
                return ResourceManager.GetString("NaftKasrKh", resourceCulture);
            }
        }
        
        public static string NaftKhPlace {
            get {
                return ResourceManager.GetString("NaftKhPlace", resourceCulture);
            }
        }
        
        public static string NamadIran {
            get {
                return ResourceManager.GetString("NamadIran", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NationalId {
            get {
                return ResourceManager.GetString("NationalId", resourceCulture);
            }
        }
        
        public static string Peldavia_Abs {
            get {
                return ResourceManager.GetString("Peldavia_Abs", resourceCulture);
            }
        }
        
        public static string Peldavia_Bh {
            get {
                return ResourceManager.GetString("Peldavia_Bh", resourceCulture);
            }
        }
        
        public static string Peldavia_Bim {
            get {
                return ResourceManager.GetString("Peldavia_Bim", resourceCulture);
            }
        }
        
        public static string Peldavia_Dif {
            get {
                return ResourceManager.GetString("Peldavia_Dif", resourceCulture);
            }
        }
        
        public static string Peldavia_Haft {
            get {
                return ResourceManager.GetString("Peldavia_Haft", resourceCulture);
            }
        }
        
        public static string Peldavia_Mors {
            get {
                return ResourceManager.GetString("Peldavia_Mors", resourceCulture);
            }
        }
        
        public static string Peldavia_Prsnt {
            get {
                return ResourceManager.GetString("Peldavia_Prsnt", resourceCulture);
            }
        }
        
        public static string Peldavia_S_Abs {
            get {
                return ResourceManager.GetString("Peldavia_S_Abs", resourceCulture);
            }
        }
        
        public static string Peldavia_S_Bh {
            get {
                return ResourceManager.GetString("Peldavia_S_Bh", resourceCulture);
            }
        }
        
        public static string Peldavia_S_Mor {
            get {
                return ResourceManager.GetString("Peldavia_S_Mor", resourceCulture);
            }
        }
        
        public static string Peldavia_Shabka {
            get {
                return ResourceManager.GetString("Peldavia_Shabka", resourceCulture);
            }
        }
        
        public static string PeldaviaPrsnt {
            get {
                return ResourceManager.GetString("PeldaviaPrsnt", resourceCulture);
            }
        }
        
        public static string NecessaryEquipment {
            get {
                return ResourceManager.GetString("NecessaryEquipment", resourceCulture);
            }
        }
        
        public static string NeedHolidayOverTime {
            get {
                return ResourceManager.GetString("NeedHolidayOverTime", resourceCulture);
            }
        }
        
        public static string NeedNormalOverTime {
            get {
                return ResourceManager.GetString("NeedNormalOverTime", resourceCulture);
            }
        }
        
        public static string NeedTaker {
            get {
                return ResourceManager.GetString("NeedTaker", resourceCulture);
            }
        }
        
        public static string Nega_Mor {
            get {
                return ResourceManager.GetString("Nega_Mor", resourceCulture);
            }
        }
        
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        public static string NewDuration {
            get {
                return ResourceManager.GetString("NewDuration", resourceCulture);
            }
        }
        
        public static string NewEmployee {
            get {
                return ResourceManager.GetString("NewEmployee", resourceCulture);
            }
        }
        
        public static string NewGroup {
            get {
                return ResourceManager.GetString("NewGroup", resourceCulture);
            }
        }
        
        public static string NewGrp_No {
            get {
                return ResourceManager.GetString("NewGrp_No", resourceCulture);
            }
        }
        
        public static string NewHours {
            get {
                return ResourceManager.GetString("NewHours", resourceCulture);
            }
        }
        
        public static string NewIoHour {
            get {
                return ResourceManager.GetString("NewIoHour", resourceCulture);
            }
        }
        
        public static string NewPassword {
            get {
                return ResourceManager.GetString("NewPassword", resourceCulture);
            }
        }
        
        public static string NewSection {
            get {
                return ResourceManager.GetString("NewSection", resourceCulture);
            }
        }
        
        public static string NewState {
            get {
                return ResourceManager.GetString("NewState", resourceCulture);
            }
        }
        
        public static string NewTime {
            get {
                return ResourceManager.GetString("NewTime", resourceCulture);
            }
        }
        
        public static string NewUser {
            get {
                return ResourceManager.GetString("NewUser", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string NextDay {
            get {
                return ResourceManager.GetString("NextDay", resourceCulture);
            }
        }
        
        public static string NextMonth {
            get {
                return ResourceManager.GetString("NextMonth", resourceCulture);
            }
        }
        
        public static string NextYear {
            get {
                return ResourceManager.GetString("NextYear", resourceCulture);
            }
        }
        
        public static string Night {
            get {
                return ResourceManager.GetString("Night", resourceCulture);
            }
        }
        
        public static string Night_S {
            get {
                return ResourceManager.GetString("Night_S", resourceCulture);
            }
        }
        
        public static string NightWork {
            get {
                return ResourceManager.GetString("NightWork", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoAccessToDalnoroSystemMenu {
            get {
                return ResourceManager.GetString("NoAccessToDalnoroSystemMenu", resourceCulture);
            }
        }
        
        public static string NoCardsSelectedErrorMessage {
            get {
                return ResourceManager.GetString("NoCardsSelectedErrorMessage", resourceCulture);
            }
        }
        
        public static string NoDateFile {
            get {
                return ResourceManager.GetString("NoDateFile", resourceCulture);
            }
        }
        
        public static string Nof_Service {
            get {
                return ResourceManager.GetString("Nof_Service", resourceCulture);
            }
        }
        
        public static string NofGates {
            get {
                return ResourceManager.GetString("NofGates", resourceCulture);
            }
        }
        
        public static string NoGroupDefined {
            get {
                return ResourceManager.GetString("NoGroupDefined", resourceCulture);
            }
        }
        
        public static string NoManualKarkardEmployeesFoundErrorMessage {
            get {
                return ResourceManager.GetString("NoManualKarkardEmployeesFoundErrorMessage", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string None1 {
            get {
                return ResourceManager.GetString("None1", resourceCulture);
            }
        }
        
        public static string NoneProductivity {
            get {
                return ResourceManager.GetString("NoneProductivity", resourceCulture);
            }
        }
        
        public static string NoProductivity {
            get {
                return ResourceManager.GetString("NoProductivity", resourceCulture);
            }
        }
        
        public static string NoRestrictions {
            get {
                return ResourceManager.GetString("NoRestrictions", resourceCulture);
            }
        }
        
        public static string Normal {
            get {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }
        
        public static string NormalDay {
            get {
                return ResourceManager.GetString("NormalDay", resourceCulture);
            }
        }
        
        public static string NormalFloating {
            get {
                return ResourceManager.GetString("NormalFloating", resourceCulture);
            }
        }
        
        public static string NormalOverWork {
            get {
                return ResourceManager.GetString("NormalOverWork", resourceCulture);
            }
        }
        
        public static string NormalUsers {
            get {
                return ResourceManager.GetString("NormalUsers", resourceCulture);
            }
        }
        
        public static string NotAccrue {
            get {
                return ResourceManager.GetString("NotAccrue", resourceCulture);
            }
        }
        
        public static string NotChecked {
            get {
                return ResourceManager.GetString("NotChecked", resourceCulture);
            }
        }
        
        public static string NotCompleteKarkardEmployees {
            get {
                return ResourceManager.GetString("NotCompleteKarkardEmployees", resourceCulture);
            }
        }
        
        public static string NotDoneOverWorkLicenses {
            get {
                return ResourceManager.GetString("NotDoneOverWorkLicenses", resourceCulture);
            }
        }
        
        public static string NotEmployee {
            get {
                return ResourceManager.GetString("NotEmployee", resourceCulture);
            }
        }
        
        public static string NotExist {
            get {
                return ResourceManager.GetString("NotExist", resourceCulture);
            }
        }
        
        public static string NothingFoundInDatabase {
            get {
                return ResourceManager.GetString("NothingFoundInDatabase", resourceCulture);
            }
        }
        
        public static string Notification {
            get {
                return ResourceManager.GetString("Notification", resourceCulture);
            }
        }
        
        public static string Notifications {
            get {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }
        
        public static string NotIntroduced {
            get {
                return ResourceManager.GetString("NotIntroduced", resourceCulture);
            }
        }
        
        public static string NotOut {
            get {
                return ResourceManager.GetString("NotOut", resourceCulture);
            }
        }
        
        public static string NotRound {
            get {
                return ResourceManager.GetString("NotRound", resourceCulture);
            }
        }
        
        public static string NotSeen {
            get {
                return ResourceManager.GetString("NotSeen", resourceCulture);
            }
        }
        
        public static string NotSelectedErrorMessage {
            get {
                return ResourceManager.GetString("NotSelectedErrorMessage", resourceCulture);
            }
        }
        
        public static string NotSupplied {
            get {
                return ResourceManager.GetString("NotSupplied", resourceCulture);
            }
        }
        
        public static string NotSupported {
            get {
                return ResourceManager.GetString("NotSupported", resourceCulture);
            }
        }
        
        public static string Nowbat_Need {
            get {
                return ResourceManager.GetString("Nowbat_Need", resourceCulture);
            }
        }
        
        public static string NowbatWorkPercent {
            get {
                return ResourceManager.GetString("NowbatWorkPercent", resourceCulture);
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

        public static string Number10 {
            get {
                return ResourceManager.GetString("Number10", resourceCulture);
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

        public static string Number2String {
            get {
                return ResourceManager.GetString("Number2String", resourceCulture);
            }
        }

        public static string Number3 {
            get {
                return ResourceManager.GetString("Number3", resourceCulture);
            }
        }

        public static string Number3String {
            get {
                return ResourceManager.GetString("Number3String", resourceCulture);
            }
        }

        public static string Number4 {
            get {
                return ResourceManager.GetString("Number4", resourceCulture);
            }
        }

        public static string Number4String {
            get {
                return ResourceManager.GetString("Number4String", resourceCulture);
            }
        }

        public static string Number5 {
            get {
                return ResourceManager.GetString("Number5", resourceCulture);
            }
        }

        public static string Number5String {
            get {
                return ResourceManager.GetString("Number5String", resourceCulture);
            }
        }

        public static string Number6 {
            get {
                return ResourceManager.GetString("Number6", resourceCulture);
            }
        }

        public static string Number6String {
            get {
                return ResourceManager.GetString("Number6String", resourceCulture);
            }
        }

        public static string Number7 {
            get {
                return ResourceManager.GetString("Number7", resourceCulture);
            }
        }

        public static string Number7String {
            get {
                return ResourceManager.GetString("Number7String", resourceCulture);
            }
        }

        public static string Number8 {
            get {
                return ResourceManager.GetString("Number8", resourceCulture);
            }
        }

        public static string Number8String {
            get {
                return ResourceManager.GetString("Number8String", resourceCulture);
            }
        }

        public static string Number9 {
            get {
                return ResourceManager.GetString("Number9", resourceCulture);
            }
        }

        public static string Number9String {
            get {
                return ResourceManager.GetString("Number9String", resourceCulture);
            }
        }
        
        public static string NumberOfDays {
            get {
                return ResourceManager.GetString("NumberOfDays", resourceCulture);
            }
        }
        
        public static string NumberOfMeals {
            get {
                return ResourceManager.GetString("NumberOfMeals", resourceCulture);
            }
        }
        
        public static string NumberOfPersonalsWithOverWorkLicense {
            get {
                return ResourceManager.GetString("NumberOfPersonalsWithOverWorkLicense", resourceCulture);
            }
        }
        
        public static string NumberOfResultsPerPage {
            get {
                return ResourceManager.GetString("NumberOfResultsPerPage", resourceCulture);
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
        
        public static string NumberOfSelectedGroups {
            get {
                return ResourceManager.GetString("NumberOfSelectedGroups", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedMenus {
            get {
                return ResourceManager.GetString("NumberOfSelectedMenus", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedShifts {
            get {
                return ResourceManager.GetString("NumberOfSelectedShifts", resourceCulture);
            }
        }
        
        public static string NumberOfSelectedSpecialGroups {
            get {
                return ResourceManager.GetString("NumberOfSelectedSpecialGroups", resourceCulture);
            }
        }
        
        public static string NumberRequiredValidationErrorMessage {
            get {
                return ResourceManager.GetString("NumberRequiredValidationErrorMessage", resourceCulture);
            }
        }
        
        public static string NumbersAndSymbolsToMakeStrong {
            get {
                return ResourceManager.GetString("NumbersAndSymbolsToMakeStrong", resourceCulture);
            }
        }
        
        public static string nvarchar {
            get {
                return ResourceManager.GetString("nvarchar", resourceCulture);
            }
        }
        
        public static string Observation {
            get {
                return ResourceManager.GetString("Observation", resourceCulture);
            }
        }
        
        public static string Odd {
            get {
                return ResourceManager.GetString("Odd", resourceCulture);
            }
        }
        
        public static string OddMovements {
            get {
                return ResourceManager.GetString("OddMovements", resourceCulture);
            }
        }
        
        public static string OfficeWorker {
            get {
                return ResourceManager.GetString("OfficeWorker", resourceCulture);
            }
        }
        
        public static string OfficialCalendar {
            get {
                return ResourceManager.GetString("OfficialCalendar", resourceCulture);
            }
        }
        
        public static string OfficialHoliday {
            get {
                return ResourceManager.GetString("OfficialHoliday", resourceCulture);
            }
        }
        
        public static string OfficialStatement {
            get {
                return ResourceManager.GetString("OfficialStatement", resourceCulture);
            }
        }
    }
}
