namespace Dalnoro.SharedConcepts.Resources {
    public partial class ServiceNameResource {
        
        /// <summary>
        ///    Looks up a localized string similar to EmpShiftSave.
        /// </summary>
        public static string EmpShiftSave {
            get {
                return ResourceManager.GetString("EmpShiftSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EmpTypeAdd.
        /// </summary>
        public static string EmpTypeAdd {
            get {
                return ResourceManager.GetString("EmpTypeAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EmpTypeCheckIdExistent.
        /// </summary>
        public static string EmpTypeCheckIdExistent {
            get {
                return ResourceManager.GetString("EmpTypeCheckIdExistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EmpTypeDelete.
        /// </summary>
        public static string EmpTypeDelete {
            get {
                return ResourceManager.GetString("EmpTypeDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EmpTypeEdit.
        /// </summary>
        public static string EmpTypeEdit {
            get {
                return ResourceManager.GetString("EmpTypeEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EmpTypeGetCount.
        /// </summary>
        public static string EmpTypeGetCount {
            get {
                return ResourceManager.GetString("EmpTypeGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EmpTypeGetList.
        /// </summary>
        public static string EmpTypeGetList {
            get {
                return ResourceManager.GetString("EmpTypeGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EmpTypeGetNextId.
        /// </summary>
        public static string EmpTypeGetNextId {
            get {
                return ResourceManager.GetString("EmpTypeGetNextId", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EmpTypeSummaryInformationGetList.
        /// </summary>
        public static string EmpTypeSummaryInformationGetList {
            get {
                return ResourceManager.GetString("EmpTypeSummaryInformationGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EzReasonGetCount.
        /// </summary>
        public static string EzReasonGetCount {
            get {
                return ResourceManager.GetString("EzReasonGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to EzReasonGetList.
        /// </summary>
        public static string EzReasonGetList {
            get {
                return ResourceManager.GetString("EzReasonGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GateAdd.
        /// </summary>
        public static string GateAdd {
            get {
                return ResourceManager.GetString("GateAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GateCheckIdExistent.
        /// </summary>
        public static string GateCheckIdExistent {
            get {
                return ResourceManager.GetString("GateCheckIdExistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GateDelete.
        /// </summary>
        public static string GateDelete {
            get {
                return ResourceManager.GetString("GateDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GateEdit.
        /// </summary>
        public static string GateEdit {
            get {
                return ResourceManager.GetString("GateEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GateGetCount.
        /// </summary>
        public static string GateGetCount {
            get {
                return ResourceManager.GetString("GateGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GateGetList.
        /// </summary>
        public static string GateGetList {
            get {
                return ResourceManager.GetString("GateGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GateGetNextId.
        /// </summary>
        public static string GateGetNextId {
            get {
                return ResourceManager.GetString("GateGetNextId", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GeneralChangeKardexStartDateForAllBranches.
        /// </summary>
        public static string GeneralChangeKardexStartDateForAllBranches {
            get {
                return ResourceManager.GetString("GeneralChangeKardexStartDateForAllBranches", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GetAction.
        /// </summary>
        public static string GetAction {
            get {
                return ResourceManager.GetString("GetAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GetEmployeeMonthKarkard.
        /// </summary>
        public static string GetEmployeeMonthKarkard {
            get {
                return ResourceManager.GetString("GetEmployeeMonthKarkard", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GetEmployeesCardNumberFromDevice.
        /// </summary>
        public static string GetEmployeesCardNumberFromDevice {
            get {
                return ResourceManager.GetString("GetEmployeesCardNumberFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GetLocationAuthorizedEmployee.
        /// </summary>
        public static string GetLocationAuthorizedEmployee {
            get {
                return ResourceManager.GetString("GetLocationAuthorizedEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GetLoggingStatistics.
        /// </summary>
        public static string GetLoggingStatistics {
            get {
                return ResourceManager.GetString("GetLoggingStatistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GetPartTimeKarkardSummaryInfo.
        /// </summary>
        public static string GetPartTimeKarkardSummaryInfo {
            get {
                return ResourceManager.GetString("GetPartTimeKarkardSummaryInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GetTimeSheetExcel.
        /// </summary>
        public static string GetTimeSheetExcel {
            get {
                return ResourceManager.GetString("GetTimeSheetExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GradeAdd.
        /// </summary>
        public static string GradeAdd {
            get {
                return ResourceManager.GetString("GradeAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GradeCheckIdExistent.
        /// </summary>
        public static string GradeCheckIdExistent {
            get {
                return ResourceManager.GetString("GradeCheckIdExistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GradeDelete.
        /// </summary>
        public static string GradeDelete {
            get {
                return ResourceManager.GetString("GradeDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GradeEdit.
        /// </summary>
        public static string GradeEdit {
            get {
                return ResourceManager.GetString("GradeEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GradeGetCount.
        /// </summary>
        public static string GradeGetCount {
            get {
                return ResourceManager.GetString("GradeGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GradeGetList.
        /// </summary>
        public static string GradeGetList {
            get {
                return ResourceManager.GetString("GradeGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GradeGetNextId.
        /// </summary>
        public static string GradeGetNextId {
            get {
                return ResourceManager.GetString("GradeGetNextId", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GradeSummaryInformationGetList.
        /// </summary>
        public static string GradeSummaryInformationGetList {
            get {
                return ResourceManager.GetString("GradeSummaryInformationGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupAdd.
        /// </summary>
        public static string GroupAdd {
            get {
                return ResourceManager.GetString("GroupAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupCheckIdExistent.
        /// </summary>
        public static string GroupCheckIdExistent {
            get {
                return ResourceManager.GetString("GroupCheckIdExistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupDelete.
        /// </summary>
        public static string GroupDelete {
            get {
                return ResourceManager.GetString("GroupDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupEdit.
        /// </summary>
        public static string GroupEdit {
            get {
                return ResourceManager.GetString("GroupEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupEditCycleProgram.
        /// </summary>
        public static string GroupEditCycleProgram {
            get {
                return ResourceManager.GetString("GroupEditCycleProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupGetCount.
        /// </summary>
        public static string GroupGetCount {
            get {
                return ResourceManager.GetString("GroupGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupGetCurrentUserEmployeesGroup.
        /// </summary>
        public static string GroupGetCurrentUserEmployeesGroup {
            get {
                return ResourceManager.GetString("GroupGetCurrentUserEmployeesGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupGetList.
        /// </summary>
        public static string GroupGetList {
            get {
                return ResourceManager.GetString("GroupGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupGetListForCycleProgram.
        /// </summary>
        public static string GroupGetListForCycleProgram {
            get {
                return ResourceManager.GetString("GroupGetListForCycleProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupGetListForGroupNumber.
        /// </summary>
        public static string GroupGetListForGroupNumber {
            get {
                return ResourceManager.GetString("GroupGetListForGroupNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupGetNextGroupNumber.
        /// </summary>
        public static string GroupGetNextGroupNumber {
            get {
                return ResourceManager.GetString("GroupGetNextGroupNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GroupSummaryInformationGetList.
        /// </summary>
        public static string GroupSummaryInformationGetList {
            get {
                return ResourceManager.GetString("GroupSummaryInformationGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GrpShiftAdd.
        /// </summary>
        public static string GrpShiftAdd {
            get {
                return ResourceManager.GetString("GrpShiftAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GrpShiftContinueInNewYear.
        /// </summary>
        public static string GrpShiftContinueInNewYear {
            get {
                return ResourceManager.GetString("GrpShiftContinueInNewYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GrpShiftContinueInNewYearForBranch.
        /// </summary>
        public static string GrpShiftContinueInNewYearForBranch {
            get {
                return ResourceManager.GetString("GrpShiftContinueInNewYearForBranch", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GrpShiftEdit.
        /// </summary>
        public static string GrpShiftEdit {
            get {
                return ResourceManager.GetString("GrpShiftEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GrpShiftGetGroupWorkProgram.
        /// </summary>
        public static string GrpShiftGetGroupWorkProgram {
            get {
                return ResourceManager.GetString("GrpShiftGetGroupWorkProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GrpShiftGetListWithIntervalForSpecificGroup.
        /// </summary>
        public static string GrpShiftGetListWithIntervalForSpecificGroup {
            get {
                return ResourceManager.GetString("GrpShiftGetListWithIntervalForSpecificGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GrpShiftGetListWithPersianYearForSpecificGroup.
        /// </summary>
        public static string GrpShiftGetListWithPersianYearForSpecificGroup {
            get {
                return ResourceManager.GetString("GrpShiftGetListWithPersianYearForSpecificGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GuestCarAdd.
        /// </summary>
        public static string GuestCarAdd {
            get {
                return ResourceManager.GetString("GuestCarAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GuestCarDelete.
        /// </summary>
        public static string GuestCarDelete {
            get {
                return ResourceManager.GetString("GuestCarDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GuestCarEdit.
        /// </summary>
        public static string GuestCarEdit {
            get {
                return ResourceManager.GetString("GuestCarEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GuestCarGetCount.
        /// </summary>
        public static string GuestCarGetCount {
            get {
                return ResourceManager.GetString("GuestCarGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to GuestCarGetList.
        /// </summary>
        public static string GuestCarGetList {
            get {
                return ResourceManager.GetString("GuestCarGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HandworkBulkSave.
        /// </summary>
        public static string HandworkBulkSave {
            get {
                return ResourceManager.GetString("HandworkBulkSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HandworkDelete.
        /// </summary>
        public static string HandworkDelete {
            get {
                return ResourceManager.GetString("HandworkDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HandworkGetEmployeesWithNoRecord.
        /// </summary>
        public static string HandworkGetEmployeesWithNoRecord {
            get {
                return ResourceManager.GetString("HandworkGetEmployeesWithNoRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HandworkGetForEmployeeInMonth.
        /// </summary>
        public static string HandworkGetForEmployeeInMonth {
            get {
                return ResourceManager.GetString("HandworkGetForEmployeeInMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HandworkGetListEmployees.
        /// </summary>
        public static string HandworkGetListEmployees {
            get {
                return ResourceManager.GetString("HandworkGetListEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HandworkSave.
        /// </summary>
        public static string HandworkSave {
            get {
                return ResourceManager.GetString("HandworkSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HospitalProductivityBulkEdit.
        /// </summary>
        public static string HospitalProductivityBulkEdit {
            get {
                return ResourceManager.GetString("HospitalProductivityBulkEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HospitalProductivityEdit.
        /// </summary>
        public static string HospitalProductivityEdit {
            get {
                return ResourceManager.GetString("HospitalProductivityEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HospitalProductivityGetCount.
        /// </summary>
        public static string HospitalProductivityGetCount {
            get {
                return ResourceManager.GetString("HospitalProductivityGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HospitalProductivityGetList.
        /// </summary>
        public static string HospitalProductivityGetList {
            get {
                return ResourceManager.GetString("HospitalProductivityGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HospitalProductivitySummaryInformationGetList.
        /// </summary>
        public static string HospitalProductivitySummaryInformationGetList {
            get {
                return ResourceManager.GetString("HospitalProductivitySummaryInformationGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HospitalProductvityCaculateYearProductvity.
        /// </summary>
        public static string HospitalProductvityCaculateYearProductvity {
            get {
                return ResourceManager.GetString("HospitalProductvityCaculateYearProductvity", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HospitalProductvityCaculateYearProductvityForBranch.
        /// </summary>
        public static string HospitalProductvityCaculateYearProductvityForBranch {
            get {
                return ResourceManager.GetString("HospitalProductvityCaculateYearProductvityForBranch", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HpShiftGetCount.
        /// </summary>
        public static string HpShiftGetCount {
            get {
                return ResourceManager.GetString("HpShiftGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HpShiftGetList.
        /// </summary>
        public static string HpShiftGetList {
            get {
                return ResourceManager.GetString("HpShiftGetList", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to HpShiftGetShift.
        /// </summary>
        public static string HpShiftGetShift {
            get {
                return ResourceManager.GetString("HpShiftGetShift", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to IncludedItemAdd.
        /// </summary>
        public static string IncludedItemAdd {
            get {
                return ResourceManager.GetString("IncludedItemAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to IncludedItemDelete.
        /// </summary>
        public static string IncludedItemDelete {
            get {
                return ResourceManager.GetString("IncludedItemDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to IncludedItemEdit.
        /// </summary>
        public static string IncludedItemEdit {
            get {
                return ResourceManager.GetString("IncludedItemEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to IncludedItemGetCount.
        /// </summary>
        public static string IncludedItemGetCount {
            get {
                return ResourceManager.GetString("IncludedItemGetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to IncludedItemGetList.
        /// </summary>
        public static string IncludedItemGetList {
            get {
                return ResourceManager.GetString("IncludedItemGetList", resourceCulture);
            }
        }
    }
}
