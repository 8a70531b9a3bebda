namespace Dalnoro.SharedConcepts.Resources {
    public partial class ServiceNameResource {
        public static string SectionExtendedInformationGetList {
            get {
                return ResourceManager.GetString("SectionExtendedInformationGetList", resourceCulture);
            }
        }
        
        public static string SectionGetCount {
            get {
                return ResourceManager.GetString("SectionGetCount", resourceCulture);
            }
        }
        
        public static string SectionGetEmployeeCount {
            get {
                return ResourceManager.GetString("SectionGetEmployeeCount", resourceCulture);
            }
        }
        
        public static string SectionGetList {
            get {
                return ResourceManager.GetString("SectionGetList", resourceCulture);
            }
        }
        
        public static string SectionGetListForEmployeeSectionHistory {
            get {
                return ResourceManager.GetString("SectionGetListForEmployeeSectionHistory", resourceCulture);
            }
        }
        
        public static string SectionGetNextId {
            get {
                return ResourceManager.GetString("SectionGetNextId", resourceCulture);
            }
        }
        
        public static string SectionMerge {
            get {
                return ResourceManager.GetString("SectionMerge", resourceCulture);
            }
        }
        
        public static string SectionSaveShifts {
            get {
                return ResourceManager.GetString("SectionSaveShifts", resourceCulture);
            }
        }
        
        public static string SectionSummaryInformationGetList {
            get {
                return ResourceManager.GetString("SectionSummaryInformationGetList", resourceCulture);
            }
        }
        
        public static string SendMail {
            get {
                return ResourceManager.GetString("SendMail", resourceCulture);
            }
        }
        
        public static string SendMessage {
            get {
                return ResourceManager.GetString("SendMessage", resourceCulture);
            }
        }
        
        public static string SendSms {
            get {
                return ResourceManager.GetString("SendSms", resourceCulture);
            }
        }
        
        public static string ServiceAdd {
            get {
                return ResourceManager.GetString("ServiceAdd", resourceCulture);
            }
        }
        
        public static string ServiceCheckIdExistent {
            get {
                return ResourceManager.GetString("ServiceCheckIdExistent", resourceCulture);
            }
        }
        
        public static string ServiceDelete {
            get {
                return ResourceManager.GetString("ServiceDelete", resourceCulture);
            }
        }
        
        public static string ServiceEdit {
            get {
                return ResourceManager.GetString("ServiceEdit", resourceCulture);
            }
        }
        
        public static string ServiceGetCount {
            get {
                return ResourceManager.GetString("ServiceGetCount", resourceCulture);
            }
        }
        
        public static string ServiceGetList {
            get {
                return ResourceManager.GetString("ServiceGetList", resourceCulture);
            }
        }
        
        public static string ServiceGetNextId {
            get {
                return ResourceManager.GetString("ServiceGetNextId", resourceCulture);
            }
        }
        
        public static string ServiceGetSummaryInformationList {
            get {
                return ResourceManager.GetString("ServiceGetSummaryInformationList", resourceCulture);
            }
        }
        
        public static string ServOpinionsSave {
            get {
                return ResourceManager.GetString("ServOpinionsSave", resourceCulture);
            }
        }
        
        public static string ShiftAdd {
            get {
                return ResourceManager.GetString("ShiftAdd", resourceCulture);
            }
        }
        
        public static string ShiftChangeNumber {
            get {
                return ResourceManager.GetString("ShiftChangeNumber", resourceCulture);
            }
        }
        
        public static string ShiftCheckIdExistent {
            get {
                return ResourceManager.GetString("ShiftCheckIdExistent", resourceCulture);
            }
        }
        
        public static string ShiftDelete {
            get {
                return ResourceManager.GetString("ShiftDelete", resourceCulture);
            }
        }
        
        public static string ShiftEdit {
            get {
                return ResourceManager.GetString("ShiftEdit", resourceCulture);
            }
        }
        
        public static string ShiftGetCount {
            get {
                return ResourceManager.GetString("ShiftGetCount", resourceCulture);
            }
        }
        
        public static string ShiftGetDayRelatedInfo {
            get {
                return ResourceManager.GetString("ShiftGetDayRelatedInfo", resourceCulture);
            }
        }
        
        public static string ShiftGetList {
            get {
                return ResourceManager.GetString("ShiftGetList", resourceCulture);
            }
        }
        
        public static string ShiftGetListForShiftNumber {
            get {
                return ResourceManager.GetString("ShiftGetListForShiftNumber", resourceCulture);
            }
        }
        
        public static string ShiftGetNextShiftNumber {
            get {
                return ResourceManager.GetString("ShiftGetNextShiftNumber", resourceCulture);
            }
        }
        
        public static string ShiftSummaryInformationGetList {
            get {
                return ResourceManager.GetString("ShiftSummaryInformationGetList", resourceCulture);
            }
        }
        
        public static string ShiftSummaryInformationGetListForSection {
            get {
                return ResourceManager.GetString("ShiftSummaryInformationGetListForSection", resourceCulture);
            }
        }
        
        public static string SpecialEmployeeGetListSummaryInformation {
            get {
                return ResourceManager.GetString("SpecialEmployeeGetListSummaryInformation", resourceCulture);
            }
        }
        
        public static string SpecialEmployeeGetListSummaryInformationCount {
            get {
                return ResourceManager.GetString("SpecialEmployeeGetListSummaryInformationCount", resourceCulture);
            }
        }
        
        public static string SpecialGroupDeleteValue {
            get {
                return ResourceManager.GetString("SpecialGroupDeleteValue", resourceCulture);
            }
        }
        
        public static string SpecialGroupGetList {
            get {
                return ResourceManager.GetString("SpecialGroupGetList", resourceCulture);
            }
        }
        
        public static string SpecialGroupMergeValue {
            get {
                return ResourceManager.GetString("SpecialGroupMergeValue", resourceCulture);
            }
        }
        
        public static string SpecialGroupsEdit {
            get {
                return ResourceManager.GetString("SpecialGroupsEdit", resourceCulture);
            }
        }
        
        public static string SpecialGroupsEditForList {
            get {
                return ResourceManager.GetString("SpecialGroupsEditForList", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueGetCount {
            get {
                return ResourceManager.GetString("SpecialGroupValueGetCount", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueGetList {
            get {
                return ResourceManager.GetString("SpecialGroupValueGetList", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueSave {
            get {
                return ResourceManager.GetString("SpecialGroupValueSave", resourceCulture);
            }
        }
        
        public static string SurveyServAdd {
            get {
                return ResourceManager.GetString("SurveyServAdd", resourceCulture);
            }
        }
        
        public static string SurveyServDelete {
            get {
                return ResourceManager.GetString("SurveyServDelete", resourceCulture);
            }
        }
        
        public static string SurveyServEdit {
            get {
                return ResourceManager.GetString("SurveyServEdit", resourceCulture);
            }
        }
        
        public static string SurveyServGetCount {
            get {
                return ResourceManager.GetString("SurveyServGetCount", resourceCulture);
            }
        }
        
        public static string SurveyServGetList {
            get {
                return ResourceManager.GetString("SurveyServGetList", resourceCulture);
            }
        }
        
        public static string SurveyStatisticsServGetList {
            get {
                return ResourceManager.GetString("SurveyStatisticsServGetList", resourceCulture);
            }
        }
        
        public static string TemplateGetSummery {
            get {
                return ResourceManager.GetString("TemplateGetSummery", resourceCulture);
            }
        }
        
        public static string TestMethod {
            get {
                return ResourceManager.GetString("TestMethod", resourceCulture);
            }
        }
        
        public static string UserAccessGroupAdd {
            get {
                return ResourceManager.GetString("UserAccessGroupAdd", resourceCulture);
            }
        }
        
        public static string UserAccessGroupDelete {
            get {
                return ResourceManager.GetString("UserAccessGroupDelete", resourceCulture);
            }
        }
        
        public static string UserAccessGroupEdit {
            get {
                return ResourceManager.GetString("UserAccessGroupEdit", resourceCulture);
            }
        }
        
        public static string UserAccessGroupGetCount {
            get {
                return ResourceManager.GetString("UserAccessGroupGetCount", resourceCulture);
            }
        }
        
        public static string UserAccessGroupGetList {
            get {
                return ResourceManager.GetString("UserAccessGroupGetList", resourceCulture);
            }
        }
        
        public static string UserAccessGroupMerge {
            get {
                return ResourceManager.GetString("UserAccessGroupMerge", resourceCulture);
            }
        }
        
        public static string UserAccessStatistics {
            get {
                return ResourceManager.GetString("UserAccessStatistics", resourceCulture);
            }
        }
        
        public static string UserActivityGetCount {
            get {
                return ResourceManager.GetString("UserActivityGetCount", resourceCulture);
            }
        }
        
        public static string UserActivityGetDetail {
            get {
                return ResourceManager.GetString("UserActivityGetDetail", resourceCulture);
            }
        }
        
        public static string UserActivityGetList {
            get {
                return ResourceManager.GetString("UserActivityGetList", resourceCulture);
            }
        }
        
        public static string UserAdd {
            get {
                return ResourceManager.GetString("UserAdd", resourceCulture);
            }
        }
        
        public static string UserBulkSaveForUserAccessSetting {
            get {
                return ResourceManager.GetString("UserBulkSaveForUserAccessSetting", resourceCulture);
            }
        }
        
        public static string UserBulkSaveForUserApplicationAccess {
            get {
                return ResourceManager.GetString("UserBulkSaveForUserApplicationAccess", resourceCulture);
            }
        }
        
        public static string UserChangeActivation {
            get {
                return ResourceManager.GetString("UserChangeActivation", resourceCulture);
            }
        }
        
        public static string UserChangePassword {
            get {
                return ResourceManager.GetString("UserChangePassword", resourceCulture);
            }
        }
        
        public static string UserCountOfUserNotDefined {
            get {
                return ResourceManager.GetString("UserCountOfUserNotDefined", resourceCulture);
            }
        }
        
        public static string UserCreateBulk {
            get {
                return ResourceManager.GetString("UserCreateBulk", resourceCulture);
            }
        }
        
        public static string UserDelete {
            get {
                return ResourceManager.GetString("UserDelete", resourceCulture);
            }
        }
        
        public static string UserEdit {
            get {
                return ResourceManager.GetString("UserEdit", resourceCulture);
            }
        }
        
        public static string UserExtendedInformationGetList {
            get {
                return ResourceManager.GetString("UserExtendedInformationGetList", resourceCulture);
            }
        }
        
        public static string UserGetByUsername {
            get {
                return ResourceManager.GetString("UserGetByUsername", resourceCulture);
            }
        }
        
        public static string UserGetCount {
            get {
                return ResourceManager.GetString("UserGetCount", resourceCulture);
            }
        }
        
        public static string UserGetCountForUserAccessSetting {
            get {
                return ResourceManager.GetString("UserGetCountForUserAccessSetting", resourceCulture);
            }
        }
        
        public static string UserGetList {
            get {
                return ResourceManager.GetString("UserGetList", resourceCulture);
            }
        }
        
        public static string UserGetListForExpireDate {
            get {
                return ResourceManager.GetString("UserGetListForExpireDate", resourceCulture);
            }
        }
        
        public static string UserGetListForUserAccessSetting {
            get {
                return ResourceManager.GetString("UserGetListForUserAccessSetting", resourceCulture);
            }
        }
        
        public static string UserGetListWithEmployeeSearch {
            get {
                return ResourceManager.GetString("UserGetListWithEmployeeSearch", resourceCulture);
            }
        }
        
        public static string UserProfileGetCount {
            get {
                return ResourceManager.GetString("UserProfileGetCount", resourceCulture);
            }
        }
        
        public static string UserProfileGetList {
            get {
                return ResourceManager.GetString("UserProfileGetList", resourceCulture);
            }
        }
    }
}
