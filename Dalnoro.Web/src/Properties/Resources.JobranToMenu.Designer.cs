namespace Dalnoro.Web.Properties {
    public partial class Resources {
        
        public static string JobranKasrkarWithOverTime {
            get {
                return ResourceManager.GetString("JobranKasrkarWithOverTime", resourceCulture);
            }
        }

        public static string JobranKasrkarWithOverWork {
            get {
                return ResourceManager.GetString("JobranKasrkarWithOverWork", resourceCulture);
            }
        }

        public static string JobStatus {
            get {
                return ResourceManager.GetString("JobStatus", resourceCulture);
            }
        }

        public static string Just {
            get {
                return ResourceManager.GetString("Just", resourceCulture);
            }
        }

        public static string JustFridays {
            get {
                return ResourceManager.GetString("JustFridays", resourceCulture);
            }
        }

        public static string JustOfficialHolidays {
            get {
                return ResourceManager.GetString("JustOfficialHolidays", resourceCulture);
            }
        }

        public static string JustShift {
            get {
                return ResourceManager.GetString("JustShift", resourceCulture);
            }
        }

        public static string KAID {
            get {
                return ResourceManager.GetString("KAID", resourceCulture);
            }
        }

        public static string KaradexIncreament {
            get {
                return ResourceManager.GetString("KaradexIncreament", resourceCulture);
            }
        }

        public static string DalnoroInformations {
            get {
                return ResourceManager.GetString("DalnoroInformations", resourceCulture);
            }
        }

        public static string DalnoroSoftware {
            get {
                return ResourceManager.GetString("DalnoroSoftware", resourceCulture);
            }
        }

        public static string Kardex {
            get {
                return ResourceManager.GetString("Kardex", resourceCulture);
            }
        }

        public static string Karkard {
            get {
                return ResourceManager.GetString("Karkard", resourceCulture);
            }
        }

        public static string Karkard1 {
            get {
                return ResourceManager.GetString("Karkard1", resourceCulture);
            }
        }

        public static string KarkardDuration {
            get {
                return ResourceManager.GetString("KarkardDuration", resourceCulture);
            }
        }

        public static string KarkardInsteadOfMorMam {
            get {
                return ResourceManager.GetString("KarkardInsteadOfMorMam", resourceCulture);
            }
        }

        public static string KarkardReportWarning1 {
            get {
                return ResourceManager.GetString("KarkardReportWarning1", resourceCulture);
            }
        }

        public static string Kasr_Esth {
            get {
                return ResourceManager.GetString("Kasr_Esth", resourceCulture);
            }
        }

        public static string Kasr_EsthType {
            get {
                return ResourceManager.GetString("Kasr_EsthType", resourceCulture);
            }
        }

        public static string KasrBh {
            get {
                return ResourceManager.GetString("KasrBh", resourceCulture);
            }
        }

        public static string KasrBh5RzInRamadanThursdays {
            get {
                return ResourceManager.GetString("KasrBh5RzInRamadanThursdays", resourceCulture);
            }
        }

        public static string KasrBhInNormalDays {
            get {
                return ResourceManager.GetString("KasrBhInNormalDays", resourceCulture);
            }
        }

        public static string KasrBhInRamadanThursday {
            get {
                return ResourceManager.GetString("KasrBhInRamadanThursday", resourceCulture);
            }
        }

        public static string KasrBhInThursday {
            get {
                return ResourceManager.GetString("KasrBhInThursday", resourceCulture);
            }
        }

        public static string KasrBhRzInRamadanNormalDays {
            get {
                return ResourceManager.GetString("KasrBhRzInRamadanNormalDays", resourceCulture);
            }
        }

        public static string KasrBim5InThursday {
            get {
                return ResourceManager.GetString("KasrBim5InThursday", resourceCulture);
            }
        }

        public static string KasrBim5RzInRamadanThursdays {
            get {
                return ResourceManager.GetString("KasrBim5RzInRamadanThursdays", resourceCulture);
            }
        }

        public static string KasrBimInADay {
            get {
                return ResourceManager.GetString("KasrBimInADay", resourceCulture);
            }
        }

        public static string KasrBimInNormalDays {
            get {
                return ResourceManager.GetString("KasrBimInNormalDays", resourceCulture);
            }
        }

        public static string KasrBimRzInRamadanNormalDays {
            get {
                return ResourceManager.GetString("KasrBimRzInRamadanNormalDays", resourceCulture);
            }
        }

        public static string KasrGhInADay {
            get {
                return ResourceManager.GetString("KasrGhInADay", resourceCulture);
            }
        }

        public static string KasrGhInNormalDays {
            get {
                return ResourceManager.GetString("KasrGhInNormalDays", resourceCulture);
            }
        }

        public static string KasrGhInRamadanNormalDays {
            get {
                return ResourceManager.GetString("KasrGhInRamadanNormalDays", resourceCulture);
            }
        }

        public static string KasrGhInRamadanThursday {
            get {
                return ResourceManager.GetString("KasrGhInRamadanThursday", resourceCulture);
            }
        }

        public static string KasrGhInThursday {
            get {
                return ResourceManager.GetString("KasrGhInThursday", resourceCulture);
            }
        }

        public static string Kasrkar {
            get {
                return ResourceManager.GetString("Kasrkar", resourceCulture);
            }
        }

        public static string KasrkarAccordingToShift {
            get {
                return ResourceManager.GetString("KasrkarAccordingToShift", resourceCulture);
            }
        }

        public static string KasrkarJobran {
            get {
                return ResourceManager.GetString("KasrkarJobran", resourceCulture);
            }
        }

        public static string KasrkarJobranInDay {
            get {
                return ResourceManager.GetString("KasrkarJobranInDay", resourceCulture);
            }
        }

        public static string KasrkarJobranInMonth {
            get {
                return ResourceManager.GetString("KasrkarJobranInMonth", resourceCulture);
            }
        }

        public static string KasrkarMoreThan {
            get {
                return ResourceManager.GetString("KasrkarMoreThan", resourceCulture);
            }
        }

        public static string KasrkarMoreThanXConvertToAbsent {
            get {
                return ResourceManager.GetString("KasrkarMoreThanXConvertToAbsent", resourceCulture);
            }
        }

        public static string Key {
            get {
                return ResourceManager.GetString("Key", resourceCulture);
            }
        }

        public static string Keyboard {
            get {
                return ResourceManager.GetString("Keyboard", resourceCulture);
            }
        }

        public static string KeyboardPass {
            get {
                return ResourceManager.GetString("KeyboardPass", resourceCulture);
            }
        }

        public static string KeyPassword {
            get {
                return ResourceManager.GetString("KeyPassword", resourceCulture);
            }
        }

        public static string Khordad {
            get {
                return ResourceManager.GetString("Khordad", resourceCulture);
            }
        }

        public static string Kosurat {
            get {
                return ResourceManager.GetString("Kosurat", resourceCulture);
            }
        }

        public static string LastActivity {
            get {
                return ResourceManager.GetString("LastActivity", resourceCulture);
            }
        }

        public static string LastTradod {
            get {
                return ResourceManager.GetString("LastTradod", resourceCulture);
            }
        }

        public static string Latest {
            get {
                return ResourceManager.GetString("Latest", resourceCulture);
            }
        }

        public static string Latitude {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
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

        public static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }

        public static string Less {
            get {
                return ResourceManager.GetString("Less", resourceCulture);
            }
        }

        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }

        public static string License1 {
            get {
                return ResourceManager.GetString("License1", resourceCulture);
            }
        }

        public static string LicenseRevocation {
            get {
                return ResourceManager.GetString("LicenseRevocation", resourceCulture);
            }
        }

        public static string Licenses {
            get {
                return ResourceManager.GetString("Licenses", resourceCulture);
            }
        }

        public static string LicenseSubmitionLimitForManager {
            get {
                return ResourceManager.GetString("LicenseSubmitionLimitForManager", resourceCulture);
            }
        }

        public static string LicenseTitle {
            get {
                return ResourceManager.GetString("LicenseTitle", resourceCulture);
            }
        }

        public static string LikeCycleProgram {
            get {
                return ResourceManager.GetString("LikeCycleProgram", resourceCulture);
            }
        }

        public static string Limit {
            get {
                return ResourceManager.GetString("Limit", resourceCulture);
            }
        }

        public static string Limitations {
            get {
                return ResourceManager.GetString("Limitations", resourceCulture);
            }
        }

        public static string LimitDays {
            get {
                return ResourceManager.GetString("LimitDays", resourceCulture);
            }
        }

        public static string LimitDurationPerMonthForCont {
            get {
                return ResourceManager.GetString("LimitDurationPerMonthForCont", resourceCulture);
            }
        }

        public static string LimitDurationPerMonthForDay30 {
            get {
                return ResourceManager.GetString("LimitDurationPerMonthForDay30", resourceCulture);
            }
        }

        public static string LimitDurationPerMonthForDay31 {
            get {
                return ResourceManager.GetString("LimitDurationPerMonthForDay31", resourceCulture);
            }
        }

        public static string LimitDurationPerMonthForHour {
            get {
                return ResourceManager.GetString("LimitDurationPerMonthForHour", resourceCulture);
            }
        }

        public static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }

        public static string ListOfAll {
            get {
                return ResourceManager.GetString("ListOfAll", resourceCulture);
            }
        }

        public static string ListOfDeactiveTimes {
            get {
                return ResourceManager.GetString("ListOfDeactiveTimes", resourceCulture);
            }
        }

        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }

        public static string LocalTel {
            get {
                return ResourceManager.GetString("LocalTel", resourceCulture);
            }
        }

        public static string LocationRegistrationList {
            get {
                return ResourceManager.GetString("LocationRegistrationList", resourceCulture);
            }
        }

        public static string Log {
            get {
                return ResourceManager.GetString("Log", resourceCulture);
            }
        }

        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }

        public static string Logoff {
            get {
                return ResourceManager.GetString("Logoff", resourceCulture);
            }
        }

        public static string Logout {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }

        public static string Longitude {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }

        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }

        public static string Lunch {
            get {
                return ResourceManager.GetString("Lunch", resourceCulture);
            }
        }

        public static string Lunch_E {
            get {
                return ResourceManager.GetString("Lunch_E", resourceCulture);
            }
        }

        public static string Lunch_S {
            get {
                return ResourceManager.GetString("Lunch_S", resourceCulture);
            }
        }

        public static string Lunch_Time {
            get {
                return ResourceManager.GetString("Lunch_Time", resourceCulture);
            }
        }

        public static string LunchFromEz {
            get {
                return ResourceManager.GetString("LunchFromEz", resourceCulture);
            }
        }

        public static string LunchFromMor {
            get {
                return ResourceManager.GetString("LunchFromMor", resourceCulture);
            }
        }

        public static string M_M_Date {
            get {
                return ResourceManager.GetString("M_M_Date", resourceCulture);
            }
        }

        public static string M_M_Date_Main {
            get {
                return ResourceManager.GetString("M_M_Date_Main", resourceCulture);
            }
        }

        public static string Ma_Without_Ret {
            get {
                return ResourceManager.GetString("Ma_Without_Ret", resourceCulture);
            }
        }

        public static string MainPage {
            get {
                return ResourceManager.GetString("MainPage", resourceCulture);
            }
        }

        public static string MainSection {
            get {
                return ResourceManager.GetString("MainSection", resourceCulture);
            }
        }

        public static string Make {
            get {
                return ResourceManager.GetString("Make", resourceCulture);
            }
        }

        public static string Male {
            get {
                return ResourceManager.GetString("Male", resourceCulture);
            }
        }

        public static string ManagersWithSpecialDashboards {
            get {
                return ResourceManager.GetString("ManagersWithSpecialDashboards", resourceCulture);
            }
        }

        public static string ManagerVote {
            get {
                return ResourceManager.GetString("ManagerVote", resourceCulture);
            }
        }

        public static string Manual {
            get {
                return ResourceManager.GetString("Manual", resourceCulture);
            }
        }

        public static string ManualAttendance {
            get {
                return ResourceManager.GetString("ManualAttendance", resourceCulture);
            }
        }

        public static string ManualDecrerament {
            get {
                return ResourceManager.GetString("ManualDecrerament", resourceCulture);
            }
        }

        public static string ManualIncreament {
            get {
                return ResourceManager.GetString("ManualIncreament", resourceCulture);
            }
        }

        public static string ManualIncrementDecrementKardexWarning {
            get {
                return ResourceManager.GetString("ManualIncrementDecrementKardexWarning", resourceCulture);
            }
        }

        public static string ManualKarkard {
            get {
                return ResourceManager.GetString("ManualKarkard", resourceCulture);
            }
        }

        public static string ManualKarkardEmployees {
            get {
                return ResourceManager.GetString("ManualKarkardEmployees", resourceCulture);
            }
        }

        public static string ManualKarkardEmployeesOfCurrentMonth {
            get {
                return ResourceManager.GetString("ManualKarkardEmployeesOfCurrentMonth", resourceCulture);
            }
        }

        public static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }

        public static string ManulEditing {
            get {
                return ResourceManager.GetString("ManulEditing", resourceCulture);
            }
        }

        public static string Max_Ezafe1 {
            get {
                return ResourceManager.GetString("Max_Ezafe1", resourceCulture);
            }
        }

        public static string Max_Mo_Sha {
            get {
                return ResourceManager.GetString("Max_Mo_Sha", resourceCulture);
            }
        }

        public static string MaxAbsS {
            get {
                return ResourceManager.GetString("MaxAbsS", resourceCulture);
            }
        }

        public static string MaxAfterOver {
            get {
                return ResourceManager.GetString("MaxAfterOver", resourceCulture);
            }
        }

        public static string MaxBainOver {
            get {
                return ResourceManager.GetString("MaxBainOver", resourceCulture);
            }
        }

        public static string MaxCount {
            get {
                return ResourceManager.GetString("MaxCount", resourceCulture);
            }
        }

        public static string MaxCountInMonth {
            get {
                return ResourceManager.GetString("MaxCountInMonth", resourceCulture);
            }
        }

        public static string MaxDailyJobranKasrkar {
            get {
                return ResourceManager.GetString("MaxDailyJobranKasrkar", resourceCulture);
            }
        }

        public static string MaxDailyOverWork {
            get {
                return ResourceManager.GetString("MaxDailyOverWork", resourceCulture);
            }
        }

        public static string MaxDayOver {
            get {
                return ResourceManager.GetString("MaxDayOver", resourceCulture);
            }
        }

        public static string MaxDelay {
            get {
                return ResourceManager.GetString("MaxDelay", resourceCulture);
            }
        }

        public static string MaxEmpMonth {
            get {
                return ResourceManager.GetString("MaxEmpMonth", resourceCulture);
            }
        }

        public static string MaxEzafeHozour {
            get {
                return ResourceManager.GetString("MaxEzafeHozour", resourceCulture);
            }
        }

        public static string MaxFileSizeReached {
            get {
                return ResourceManager.GetString("MaxFileSizeReached", resourceCulture);
            }
        }

        public static string MaxFloatingCount {
            get {
                return ResourceManager.GetString("MaxFloatingCount", resourceCulture);
            }
        }

        public static string MaxFloatingTime {
            get {
                return ResourceManager.GetString("MaxFloatingTime", resourceCulture);
            }
        }

        public static string MaxHolidayW {
            get {
                return ResourceManager.GetString("MaxHolidayW", resourceCulture);
            }
        }

        public static string MaxHolidayW1 {
            get {
                return ResourceManager.GetString("MaxHolidayW1", resourceCulture);
            }
        }

        public static string MaxHolidOver {
            get {
                return ResourceManager.GetString("MaxHolidOver", resourceCulture);
            }
        }

        public static string MaxHolidOverForSpecialCalendar {
            get {
                return ResourceManager.GetString("MaxHolidOverForSpecialCalendar", resourceCulture);
            }
        }

        public static string MaxHurry {
            get {
                return ResourceManager.GetString("MaxHurry", resourceCulture);
            }
        }

        public static string MaxImageSizeReached {
            get {
                return ResourceManager.GetString("MaxImageSizeReached", resourceCulture);
            }
        }

        public static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }

        public static string MaxMonthlyEste {
            get {
                return ResourceManager.GetString("MaxMonthlyEste", resourceCulture);
            }
        }

        public static string MaxMonthlyJobranKasrkar {
            get {
                return ResourceManager.GetString("MaxMonthlyJobranKasrkar", resourceCulture);
            }
        }

        public static string MaxMorS {
            get {
                return ResourceManager.GetString("MaxMorS", resourceCulture);
            }
        }

        public static string MaxOversTimeInCurrentMonth {
            get {
                return ResourceManager.GetString("MaxOversTimeInCurrentMonth", resourceCulture);
            }
        }

        public static string MaxOverWork {
            get {
                return ResourceManager.GetString("MaxOverWork", resourceCulture);
            }
        }

        public static string MaxPrevOver {
            get {
                return ResourceManager.GetString("MaxPrevOver", resourceCulture);
            }
        }

        public static string MaxShabkar {
            get {
                return ResourceManager.GetString("MaxShabkar", resourceCulture);
            }
        }

        public static string MaxSheet {
            get {
                return ResourceManager.GetString("MaxSheet", resourceCulture);
            }
        }

        public static string MaxShiftHozour {
            get {
                return ResourceManager.GetString("MaxShiftHozour", resourceCulture);
            }
        }

        public static string MaxShiftOver {
            get {
                return ResourceManager.GetString("MaxShiftOver", resourceCulture);
            }
        }

        public static string MaxTime {
            get {
                return ResourceManager.GetString("MaxTime", resourceCulture);
            }
        }

        public static string MaxValue {
            get {
                return ResourceManager.GetString("MaxValue", resourceCulture);
            }
        }

        public static string MaxYearlyEste {
            get {
                return ResourceManager.GetString("MaxYearlyEste", resourceCulture);
            }
        }

        public static string Mazad_TimeR {
            get {
                return ResourceManager.GetString("Mazad_TimeR", resourceCulture);
            }
        }

        public static string Mazad_TimeRz {
            get {
                return ResourceManager.GetString("Mazad_TimeRz", resourceCulture);
            }
        }

        public static string MazadDailyTime {
            get {
                return ResourceManager.GetString("MazadDailyTime", resourceCulture);
            }
        }

        public static string MazadDailyTime1 {
            get {
                return ResourceManager.GetString("MazadDailyTime1", resourceCulture);
            }
        }

        public static string MazadMonthlyTime {
            get {
                return ResourceManager.GetString("MazadMonthlyTime", resourceCulture);
            }
        }

        public static string MazadMonthlyTime1 {
            get {
                return ResourceManager.GetString("MazadMonthlyTime1", resourceCulture);
            }
        }

        public static string MazadMor {
            get {
                return ResourceManager.GetString("MazadMor", resourceCulture);
            }
        }

        public static string MazadMorFromKardex {
            get {
                return ResourceManager.GetString("MazadMorFromKardex", resourceCulture);
            }
        }

        public static string MazadMorReportNote {
            get {
                return ResourceManager.GetString("MazadMorReportNote", resourceCulture);
            }
        }

        public static string MazadMorReportNote1 {
            get {
                return ResourceManager.GetString("MazadMorReportNote1", resourceCulture);
            }
        }

        public static string MazadMorView {
            get {
                return ResourceManager.GetString("MazadMorView", resourceCulture);
            }
        }

        public static string MealQuality {
            get {
                return ResourceManager.GetString("MealQuality", resourceCulture);
            }
        }

        public static string Meals {
            get {
                return ResourceManager.GetString("Meals", resourceCulture);
            }
        }

        public static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }

        public static string Meeting {
            get {
                return ResourceManager.GetString("Meeting", resourceCulture);
            }
        }

        public static string Mehr {
            get {
                return ResourceManager.GetString("Mehr", resourceCulture);
            }
        }

        public static string Menu {
            get {
                return ResourceManager.GetString("Menu", resourceCulture);
            }
        }

        public static string Menu_11 {
            get {
                return ResourceManager.GetString("Menu_11", resourceCulture);
            }
        }

        public static string Menu_1111 {
            get {
                return ResourceManager.GetString("Menu_1111", resourceCulture);
            }
        }

        public static string Menu_1112 {
            get {
                return ResourceManager.GetString("Menu_1112", resourceCulture);
            }
        }

        public static string Menu_1113 {
            get {
                return ResourceManager.GetString("Menu_1113", resourceCulture);
            }
        }

        public static string Menu_1114 {
            get {
                return ResourceManager.GetString("Menu_1114", resourceCulture);
            }
        }

        public static string Menu_1115 {
            get {
                return ResourceManager.GetString("Menu_1115", resourceCulture);
            }
        }

        public static string Menu_1116 {
            get {
                return ResourceManager.GetString("Menu_1116", resourceCulture);
            }
        }

        public static string Menu_1117 {
            get {
                return ResourceManager.GetString("Menu_1117", resourceCulture);
            }
        }

        public static string Menu_1118 {
            get {
                return ResourceManager.GetString("Menu_1118", resourceCulture);
            }
        }

        public static string Menu_1119 {
            get {
                return ResourceManager.GetString("Menu_1119", resourceCulture);
            }
        }

        public static string Menu_1120 {
            get {
                return ResourceManager.GetString("Menu_1120", resourceCulture);
            }
        }

        public static string Menu_1121 {
            get {
                return ResourceManager.GetString("Menu_1121", resourceCulture);
            }
        }

        public static string Menu_1122 {
            get {
                return ResourceManager.GetString("Menu_1122", resourceCulture);
            }
        }

        public static string Menu_1123 {
            get {
                return ResourceManager.GetString("Menu_1123", resourceCulture);
            }
        }

        public static string Menu_1124 {
            get {
                return ResourceManager.GetString("Menu_1124", resourceCulture);
            }
        }

        public static string Menu_1130 {
            get {
                return ResourceManager.GetString("Menu_1130", resourceCulture);
            }
        }

        public static string Menu_12 {
            get {
                return ResourceManager.GetString("Menu_12", resourceCulture);
            }
        }

        public static string Menu_1211 {
            get {
                return ResourceManager.GetString("Menu_1211", resourceCulture);
            }
        }

        public static string Menu_121111 {
            get {
                return ResourceManager.GetString("Menu_121111", resourceCulture);
            }
        }

        public static string Menu_121112 {
            get {
                return ResourceManager.GetString("Menu_121112", resourceCulture);
            }
        }

        public static string Menu_121113 {
            get {
                return ResourceManager.GetString("Menu_121113", resourceCulture);
            }
        }

        public static string Menu_121114 {
            get {
                return ResourceManager.GetString("Menu_121114", resourceCulture);
            }
        }

        public static string Menu_121115 {
            get {
                return ResourceManager.GetString("Menu_121115", resourceCulture);
            }
        }

        public static string Menu_121116 {
            get {
                return ResourceManager.GetString("Menu_121116", resourceCulture);
            }
        }

        public static string Menu_121117 {
            get {
                return ResourceManager.GetString("Menu_121117", resourceCulture);
            }
        }

        public static string Menu_1212 {
            get {
                return ResourceManager.GetString("Menu_1212", resourceCulture);
            }
        }
    }
}
