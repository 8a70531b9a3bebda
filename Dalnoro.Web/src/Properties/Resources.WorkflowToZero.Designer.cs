namespace Dalnoro.Web.Properties {
    public partial class Resources {
        
        public static string WF_30002 {
            get {
                return ResourceManager.GetString("WF_30002", resourceCulture);
            }
        }
        
        public static string WF_30003 {
            get {
                return ResourceManager.GetString("WF_30003", resourceCulture);
            }
        }
        
        public static string WF_30004 {
            get {
                return ResourceManager.GetString("WF_30004", resourceCulture);
            }
        }
        
        public static string WF_30005 {
            get {
                return ResourceManager.GetString("WF_30005", resourceCulture);
            }
        }
        
        public static string WF_30006 {
            get {
                return ResourceManager.GetString("WF_30006", resourceCulture);
            }
        }
        
        public static string WF_30007 {
            get {
                return ResourceManager.GetString("WF_30007", resourceCulture);
            }
        }
        
        public static string WF_30008 {
            get {
                return ResourceManager.GetString("WF_30008", resourceCulture);
            }
        }
        
        public static string WF_30009 {
            get {
                return ResourceManager.GetString("WF_30009", resourceCulture);
            }
        }
        
        public static string WF_30010 {
            get {
                return ResourceManager.GetString("WF_30010", resourceCulture);
            }
        }
        
        public static string WF_30011 {
            get {
                return ResourceManager.GetString("WF_30011", resourceCulture);
            }
        }
        
        public static string WF_30012 {
            get {
                return ResourceManager.GetString("WF_30012", resourceCulture);
            }
        }
        
        public static string WF_30013 {
            get {
                return ResourceManager.GetString("WF_30013", resourceCulture);
            }
        }
        
        public static string WF_30014 {
            get {
                return ResourceManager.GetString("WF_30014", resourceCulture);
            }
        }
        
        public static string WF_30015 {
            get {
                return ResourceManager.GetString("WF_30015", resourceCulture);
            }
        }
        
        public static string WF_30016 {
            get {
                return ResourceManager.GetString("WF_30016", resourceCulture);
            }
        }
        
        public static string WF_30017 {
            get {
                return ResourceManager.GetString("WF_30017", resourceCulture);
            }
        }
        
        public static string WF_30018 {
            get {
                return ResourceManager.GetString("WF_30018", resourceCulture);
            }
        }
        
        public static string WF_30019 {
            get {
                return ResourceManager.GetString("WF_30019", resourceCulture);
            }
        }
        
        public static string WF_30020 {
            get {
                return ResourceManager.GetString("WF_30020", resourceCulture);
            }
        }
        
        public static string WF_30021 {
            get {
                return ResourceManager.GetString("WF_30021", resourceCulture);
            }
        }
        
        public static string WF_30022 {
            get {
                return ResourceManager.GetString("WF_30022", resourceCulture);
            }
        }
        
        public static string WF_30023 {
            get {
                return ResourceManager.GetString("WF_30023", resourceCulture);
            }
        }
        
        public static string WF_30024 {
            get {
                return ResourceManager.GetString("WF_30024", resourceCulture);
            }
        }
        
        public static string WF_30025 {
            get {
                return ResourceManager.GetString("WF_30025", resourceCulture);
            }
        }
        
        public static string WF_30026 {
            get {
                return ResourceManager.GetString("WF_30026", resourceCulture);
            }
        }
        
        public static string WF_30027 {
            get {
                return ResourceManager.GetString("WF_30027", resourceCulture);
            }
        }
        
        public static string WF_30028 {
            get {
                return ResourceManager.GetString("WF_30028", resourceCulture);
            }
        }
        
        public static string WF_30029 {
            get {
                return ResourceManager.GetString("WF_30029", resourceCulture);
            }
        }
        
        public static string WF_AttachmentSizeIsNotValid {
            get {
                return ResourceManager.GetString("WF_AttachmentSizeIsNotValid", resourceCulture);
            }
        }
        
        public static string WF_ExistRequest {
            get {
                return ResourceManager.GetString("WF_ExistRequest", resourceCulture);
            }
        }
        
        public static string WfAccessDomain {
            get {
                return ResourceManager.GetString("WfAccessDomain", resourceCulture);
            }
        }
        
        public static string WFCardType {
            get {
                return ResourceManager.GetString("WFCardType", resourceCulture);
            }
        }
        
        public static string WFLimitOverTimeHint {
            get {
                return ResourceManager.GetString("WFLimitOverTimeHint", resourceCulture);
            }
        }
        
        public static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        public static string WillBe2Pages {
            get {
                return ResourceManager.GetString("WillBe2Pages", resourceCulture);
            }
        }
        
        public static string With {
            get {
                return ResourceManager.GetString("With", resourceCulture);
            }
        }
        
        public static string WithAGroup {
            get {
                return ResourceManager.GetString("WithAGroup", resourceCulture);
            }
        }
        
        public static string WithGroup {
            get {
                return ResourceManager.GetString("WithGroup", resourceCulture);
            }
        }
        
        public static string WithoutGroup {
            get {
                return ResourceManager.GetString("WithoutGroup", resourceCulture);
            }
        }
        
        public static string WithoutMovement {
            get {
                return ResourceManager.GetString("WithoutMovement", resourceCulture);
            }
        }
        
        public static string WithoutPermissionOverWork {
            get {
                return ResourceManager.GetString("WithoutPermissionOverWork", resourceCulture);
            }
        }
        
        public static string WithoutSerial {
            get {
                return ResourceManager.GetString("WithoutSerial", resourceCulture);
            }
        }
        
        public static string WithoutWage {
            get {
                return ResourceManager.GetString("WithoutWage", resourceCulture);
            }
        }
        
        public static string WithoutWage1 {
            get {
                return ResourceManager.GetString("WithoutWage1", resourceCulture);
            }
        }
        
        public static string WithProgram {
            get {
                return ResourceManager.GetString("WithProgram", resourceCulture);
            }
        }
        
        public static string WithWage {
            get {
                return ResourceManager.GetString("WithWage", resourceCulture);
            }
        }
        
        public static string WorkCalendar {
            get {
                return ResourceManager.GetString("WorkCalendar", resourceCulture);
            }
        }
        
        public static string Workflow {
            get {
                return ResourceManager.GetString("Workflow", resourceCulture);
            }
        }
        
        public static string WorkFlowInformations {
            get {
                return ResourceManager.GetString("WorkFlowInformations", resourceCulture);
            }
        }
        
        public static string WorkFlowRequestLimit {
            get {
                return ResourceManager.GetString("WorkFlowRequestLimit", resourceCulture);
            }
        }
        
        public static string Working {
            get {
                return ResourceManager.GetString("Working", resourceCulture);
            }
        }
        
        public static string WorkingDay {
            get {
                return ResourceManager.GetString("WorkingDay", resourceCulture);
            }
        }
        
        public static string WorkingGroup {
            get {
                return ResourceManager.GetString("WorkingGroup", resourceCulture);
            }
        }
        
        public static string WorkingStatus {
            get {
                return ResourceManager.GetString("WorkingStatus", resourceCulture);
            }
        }
        
        public static string WorkType {
            get {
                return ResourceManager.GetString("WorkType", resourceCulture);
            }
        }
        
        public static string WrongAutoCompleteTextErrorMessage {
            get {
                return ResourceManager.GetString("WrongAutoCompleteTextErrorMessage", resourceCulture);
            }
        }
        
        public static string WrongFileSelectedErrorMessage {
            get {
                return ResourceManager.GetString("WrongFileSelectedErrorMessage", resourceCulture);
            }
        }
        
        public static string WrongRangeErrorMessage {
            get {
                return ResourceManager.GetString("WrongRangeErrorMessage", resourceCulture);
            }
        }
        
        public static string WrongStartTime {
            get {
                return ResourceManager.GetString("WrongStartTime", resourceCulture);
            }
        }
        
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        public static string YearByYear {
            get {
                return ResourceManager.GetString("YearByYear", resourceCulture);
            }
        }
        
        public static string YearLimit {
            get {
                return ResourceManager.GetString("YearLimit", resourceCulture);
            }
        }
        
        public static string Yearly {
            get {
                return ResourceManager.GetString("Yearly", resourceCulture);
            }
        }
        
        public static string YearSeparation {
            get {
                return ResourceManager.GetString("YearSeparation", resourceCulture);
            }
        }
        
        public static string YearsOfService {
            get {
                return ResourceManager.GetString("YearsOfService", resourceCulture);
            }
        }
        
        public static string YearStartDay {
            get {
                return ResourceManager.GetString("YearStartDay", resourceCulture);
            }
        }
        
        public static string YearToTear {
            get {
                return ResourceManager.GetString("YearToTear", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string YouDoNotHaveTheRequiredPermissionsForThisSection {
            get {
                return ResourceManager.GetString("YouDoNotHaveTheRequiredPermissionsForThisSection", resourceCulture);
            }
        }
        
        public static string YouDontHaveAccessToThisMenuErrorMessage {
            get {
                return ResourceManager.GetString("YouDontHaveAccessToThisMenuErrorMessage", resourceCulture);
            }
        }
        
        public static string Za1To30 {
            get {
                return ResourceManager.GetString("Za1To30", resourceCulture);
            }
        }
        
        public static string ZayemanMorAutoInc {
            get {
                return ResourceManager.GetString("ZayemanMorAutoInc", resourceCulture);
            }
        }
        
        public static string Zero {
            get {
                return ResourceManager.GetString("Zero", resourceCulture);
            }
        }
        
        public static string Zero1 {
            get {
                return ResourceManager.GetString("Zero1", resourceCulture);
            }
        }
        
        public static string ZeroButton {
            get {
                return ResourceManager.GetString("ZeroButton", resourceCulture);
            }
        }
        
        public static string ZeroDurationIsAsTraffic {
            get {
                return ResourceManager.GetString("ZeroDurationIsAsTraffic", resourceCulture);
            }
        }
        
        public static string ZeroPercent {
            get {
                return ResourceManager.GetString("ZeroPercent", resourceCulture);
            }
        }
        
        public static string OverworkOrHourlyAbsence {
            get {
                return ResourceManager.GetString("OverworkOrHourlyAbsence", resourceCulture);
            }
        }
    }
}
