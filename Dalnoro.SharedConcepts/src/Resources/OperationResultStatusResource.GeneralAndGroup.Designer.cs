namespace Dalnoro.SharedConcepts.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class OperationResultStatusResource {
        
        /// <summary>
        ///   Looks up a localized string similar to Cloud valid date is expired..
        /// </summary>
        public static string GeneralCloudValidDateIsExpired {
            get {
                return ResourceManager.GetString("GeneralCloudValidDateIsExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database connection string is not valid..
        /// </summary>
        public static string GeneralDatabaseConnectionStringIsNotValid {
            get {
                return ResourceManager.GetString("GeneralDatabaseConnectionStringIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An end date of the specified period is not valid..
        /// </summary>
        public static string GeneralEndDateIsNotValid {
            get {
                return ResourceManager.GetString("GeneralEndDateIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An end date of the specified period must be greater than or equal a start date of the period..
        /// </summary>
        public static string GeneralEndDateMustBeGreaterThanOrEqualStartDate {
            get {
                return ResourceManager.GetString("GeneralEndDateMustBeGreaterThanOrEqualStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An end date of the specified period must be greater than a start date of the period..
        /// </summary>
        public static string GeneralEndDateMustBeGreaterThanStartDate {
            get {
                return ResourceManager.GetString("GeneralEndDateMustBeGreaterThanStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An end time of the specified period must be greater than or equal a start time of the period..
        /// </summary>
        public static string GeneralEndTimeMustBeGreaterThanOrEqualStartTime {
            get {
                return ResourceManager.GetString("GeneralEndTimeMustBeGreaterThanOrEqualStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An end time of the specified period must be greater than a start time of the period..
        /// </summary>
        public static string GeneralEndTimeMustBeGreaterThanStartTime {
            get {
                return ResourceManager.GetString("GeneralEndTimeMustBeGreaterThanStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression Is Null..
        /// </summary>
        public static string GeneralExpressionIsNull {
            get {
                return ResourceManager.GetString("GeneralExpressionIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault Caused Cache Data Reset. Web Service will reset cache data automatically. Please re-issue the request 1-2 minutes later. Sorry for inconvenient..
        /// </summary>
        public static string GeneralFaultCausedCacheDataReset {
            get {
                return ResourceManager.GetString("GeneralFaultCausedCacheDataReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more input values were empty..
        /// </summary>
        public static string GeneralInputParamaterIsEmpty {
            get {
                return ResourceManager.GetString("GeneralInputParamaterIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minute must bethween 0 and 60..
        /// </summary>
        public static string GeneralMinuteIsNotInvalidRange {
            get {
                return ResourceManager.GetString("GeneralMinuteIsNotInvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No attendances selected to generate report..
        /// </summary>
        public static string GeneralNoItemSelectedForReport {
            get {
                return ResourceManager.GetString("GeneralNoItemSelectedForReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No record modified on Database..
        /// </summary>
        public static string GeneralNoRecordAffectedByUpdate {
            get {
                return ResourceManager.GetString("GeneralNoRecordAffectedByUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception --&gt; current version is not supported.Please upgrade to the newer version..
        /// </summary>
        public static string GeneralNotSupported {
            get {
                return ResourceManager.GetString("GeneralNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception ---&gt; Database object is not available..
        /// </summary>
        public static string GeneralObjectDatabaseNotAvailable {
            get {
                return ResourceManager.GetString("GeneralObjectDatabaseNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation Conflicted with another item. Please remove relationships that conflicted with the other items first..
        /// </summary>
        public static string GeneralObjectHasForeignKeyConstraint {
            get {
                return ResourceManager.GetString("GeneralObjectHasForeignKeyConstraint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requested item is null..
        /// </summary>
        public static string GeneralObjectIsNull {
            get {
                return ResourceManager.GetString("GeneralObjectIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username and Password both must not be null. For this operation you must specify username and password..
        /// </summary>
        public static string GeneralObjectLogOnFailed {
            get {
                return ResourceManager.GetString("GeneralObjectLogOnFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request Timeout.Decrease Records Per Page Or Remove group and time filter..
        /// </summary>
        public static string GeneralObjectRequestTimeout {
            get {
                return ResourceManager.GetString("GeneralObjectRequestTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing duplicate value in table.Operation failed and changed dismissed..
        /// </summary>
        public static string GeneralObjectUniqueKeyConstraint {
            get {
                return ResourceManager.GetString("GeneralObjectUniqueKeyConstraint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conditions for setting Predicate is not valid..
        /// </summary>
        public static string GeneralPredicateForSearchIsNotValid {
            get {
                return ResourceManager.GetString("GeneralPredicateForSearchIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property value is not valid..
        /// </summary>
        public static string GeneralPropertValueIsNotValid {
            get {
                return ResourceManager.GetString("GeneralPropertValueIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report has not any result..
        /// </summary>
        public static string GeneralReportHasNoResult {
            get {
                return ResourceManager.GetString("GeneralReportHasNoResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Predicate Builder is null..
        /// </summary>
        public static string GeneralServicePredicateBuilderIsNull {
            get {
                return ResourceManager.GetString("GeneralServicePredicateBuilderIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort expression is not valid..
        /// </summary>
        public static string GeneralSortExpressionIsNotValid {
            get {
                return ResourceManager.GetString("GeneralSortExpressionIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorting is not supprted for this operation..
        /// </summary>
        public static string GeneralSortingIsNotSupprtedForThisOperation {
            get {
                return ResourceManager.GetString("GeneralSortingIsNotSupprtedForThisOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A start date of the specified period is not valid..
        /// </summary>
        public static string GeneralStartDateIsNotValid {
            get {
                return ResourceManager.GetString("GeneralStartDateIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Is Too Long For Table And Truncated..
        /// </summary>
        public static string GeneralStringOrBinaryMustBeTruncated {
            get {
                return ResourceManager.GetString("GeneralStringOrBinaryMustBeTruncated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token is not valid..
        /// </summary>
        public static string GeneralTokenIsNotValid {
            get {
                return ResourceManager.GetString("GeneralTokenIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User info is not valid..
        /// </summary>
        public static string GeneralUserInfoIsNotValid {
            get {
                return ResourceManager.GetString("GeneralUserInfoIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide user information for this operation..
        /// </summary>
        public static string GeneralUserInformationIsRequired {
            get {
                return ResourceManager.GetString("GeneralUserInformationIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grade number is already exist on database..
        /// </summary>
        public static string GradeStatusGrade_NoAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("GradeStatusGrade_NoAlreadyExistInDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You should specify a Title for grade.
        /// </summary>
        public static string GradeStatusGradeMustHaveTitle {
            get {
                return ResourceManager.GetString("GradeStatusGradeMustHaveTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grade not found on database..
        /// </summary>
        public static string GradeStatusGradeNotFoundInDatabase {
            get {
                return ResourceManager.GetString("GradeStatusGradeNotFoundInDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grade number is not valid. Must be a a number.
        /// </summary>
        public static string GradeStatusGradeNumberIsNotValid {
            get {
                return ResourceManager.GetString("GradeStatusGradeNumberIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Branch Code is not valid..
        /// </summary>
        public static string GroupStatusBranchCodeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusBranchCodeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All days in cycle program must be specified..
        /// </summary>
        public static string GroupStatusCycleProgramAllDaysInCycleProgramMustHaveValue {
            get {
                return ResourceManager.GetString("GroupStatusCycleProgramAllDaysInCycleProgramMustHaveValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cycle program is not defined for this group at specific date..
        /// </summary>
        public static string GroupStatusCycleProgramIsNotDefinedForGroupAtspecificDate {
            get {
                return ResourceManager.GetString("GroupStatusCycleProgramIsNotDefinedForGroupAtspecificDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ez Type is not valid..
        /// </summary>
        public static string GroupStatusEz_TypeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusEz_TypeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group not found on database or you are not authorized to access.
        /// </summary>
        public static string GroupStatusGroupNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt {
            get {
                return ResourceManager.GetString("GroupStatusGroupNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group number is already exist on database..
        /// </summary>
        public static string GroupStatusGrp_NoAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("GroupStatusGrp_NoAlreadyExistInDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group number is not valid. Must be a a number.
        /// </summary>
        public static string GroupStatusGrp_NoIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusGrp_NoIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group H_E_Time must be valid..
        /// </summary>
        public static string GroupStatusH_E_TimeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusH_E_TimeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group H_E_TimeRz must be valid..
        /// </summary>
        public static string GroupStatusH_E_TimeRzIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusH_E_TimeRzIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group H_S_Time must be valid..
        /// </summary>
        public static string GroupStatusH_S_TimeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusH_S_TimeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H_S_Time must be less than or equal to H_E_Time.
        /// </summary>
        public static string GroupStatusH_S_TimeMustBeLessThanH_E_Time {
            get {
                return ResourceManager.GetString("GroupStatusH_S_TimeMustBeLessThanH_E_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group H_S_TimeRz must be valid..
        /// </summary>
        public static string GroupStatusH_S_TimeRzIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusH_S_TimeRzIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Holiday_KasrBh must be valid..
        /// </summary>
        public static string GroupStatusHoliday_KasrBhIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusHoliday_KasrBhIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Holiday_KasrEsth must be valid..
        /// </summary>
        public static string GroupStatusHoliday_KasrEsthIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusHoliday_KasrEsthIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group HolidayMissionOvertime must be valid..
        /// </summary>
        public static string GroupStatusHolidayMissionOvertimeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusHolidayMissionOvertimeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Holiday_MissionTime must be valid..
        /// </summary>
        public static string GroupStatusHolidayMissionTimeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusHolidayMissionTimeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group HolidayOffOvertime must be valid..
        /// </summary>
        public static string GroupStatusHolidayOffOvertimeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusHolidayOffOvertimeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group HolidayOtherMorTime must be valid..
        /// </summary>
        public static string GroupStatusHolidayOtherMorTimeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusHolidayOtherMorTimeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Kasr_Esth must be valid..
        /// </summary>
        public static string GroupStatusKasr_EsthIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusKasr_EsthIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Kasr_EsthType must be valid..
        /// </summary>
        public static string GroupStatusKasr_EsthTypeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusKasr_EsthTypeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kast Esth can not set to equal to daily overplus beacuse of Ez Computing Type value.
        /// </summary>
        public static string GroupStatusKastEsthCanNotSetToEqualToDailyOverplusBeacuseOfEzComputingTypeValue {
            get {
                return ResourceManager.GetString("GroupStatusKastEsthCanNotSetToEqualToDailyOverplusBeacuseOfEzComputingTypeValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group MaxHolid_Over must be valid..
        /// </summary>
        public static string GroupStatusMaxHolid_OverIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusMaxHolid_OverIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group MaxHolidayW must be valid..
        /// </summary>
        public static string GroupStatusMaxHolidayWIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusMaxHolidayWIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group MaxHolidOver must be valid..
        /// </summary>
        public static string GroupStatusMaxHolidOverIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusMaxHolidOverIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Mazad_Time must be valid..
        /// </summary>
        public static string GroupStatusMazad_TimeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusMazad_TimeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Mazad_TimeR must be valid..
        /// </summary>
        public static string GroupStatusMazad_TimeRIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusMazad_TimeRIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Mazad_TimeRz must be valid..
        /// </summary>
        public static string GroupStatusMazad_TimeRzIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusMazad_TimeRzIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group MinHolid_Over must be valid..
        /// </summary>
        public static string GroupStatusMinHolid_OverIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusMinHolid_OverIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group MinHolidOver must be valid..
        /// </summary>
        public static string GroupStatusMinHolidOverIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusMinHolidOverIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Peldavia_Prsnt must be valid..
        /// </summary>
        public static string GroupStatusPeldavia_PrsntIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusPeldavia_PrsntIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One of group shift value is not valid..
        /// </summary>
        public static string GroupStatusOneOfShiftValueIsNotvalid {
            get {
                return ResourceManager.GetString("GroupStatusOneOfShiftValueIsNotvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group P_Days must be valid..
        /// </summary>
        public static string GroupStatusP_DaysIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusP_DaysIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group P_SDate must be valid..
        /// </summary>
        public static string GroupStatusP_SDateIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusP_SDateIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group P_Tat must be valid..
        /// </summary>
        public static string GroupStatusP_TatIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusP_TatIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group RasmiMissionOvertime must be valid..
        /// </summary>
        public static string GroupStatusRasmiMissionOvertimeIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusRasmiMissionOvertimeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Title must be valid..
        /// </summary>
        public static string GroupStatusTitleIsNotValid {
            get {
                return ResourceManager.GetString("GroupStatusTitleIsNotValid", resourceCulture);
            }
        }
    }
}
