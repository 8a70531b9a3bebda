namespace Dalnoro.SharedConcepts.Resources {
    
    
    public partial class OperationResultStatusResource {
        
        public static string EmployeeStatusEmployeeIsStillInTableAndCannotRemoveFromCache {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEmployeeIsStillInTableAndCannotRemoveFromCache", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEmployeeMustHaveFirstNameOrLastName {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEmployeeMustHaveFirstNameOrLastName", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEmployeeNotFoundInCacheOrYouAreNotAuthorizedToAccessIt {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEmployeeNotFoundInCacheOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEmployeeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEmployeeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEndDateIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEndDateIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEnrollStandardIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEnrollStandardIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEnrollTypeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEnrollTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEsteh_SaveIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEsteh_SaveIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusExitFloatingTimeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusExitFloatingTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEz_TypeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEz_TypeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusEzTypeForHospotalProductivityMustBeDailyOverplus {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusEzTypeForHospotalProductivityMustBeDailyOverplus", resourceCulture);
            }
        }
        
        public static string EmployeeStatusFieldIsNotValidforUpdateInThisMethod {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusFieldIsNotValidforUpdateInThisMethod", resourceCulture);
            }
        }
        
        public static string EmployeeStatusFieldNameIsNotValidForBulkUpdate {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusFieldNameIsNotValidForBulkUpdate", resourceCulture);
            }
        }
        
        public static string EmployeeStatusFieldNameIsNotValidForGetStatistics {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusFieldNameIsNotValidForGetStatistics", resourceCulture);
            }
        }
        
        public static string EmployeeStatusFix_KarIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusFix_KarIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusFloatingTypeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusFloatingTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusForChangeShiftBothEmployeeMustBeSameType {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusForChangeShiftBothEmployeeMustBeSameType", resourceCulture);
            }
        }
        
        public static string EmployeeStatusGenderIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusGenderIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusGrade_NoIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusGrade_NoIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusGrp_NoIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusGrp_NoIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusHardWorkPercentIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusHardWorkPercentIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusHoliday_BNOverIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusHoliday_BNOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusHoliday_KasrBhIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusHoliday_KasrBhIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusHoliday_KasrEsthIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusHoliday_KasrEsthIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusHospitalProductivityIsNotActiveInSystem {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusHospitalProductivityIsNotActiveInSystem", resourceCulture);
            }
        }
        
        public static string EmployeeStatusHospitalProductivityIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusHospitalProductivityIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusHurryFloatingTimeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusHurryFloatingTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusHurryTimeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusHurryTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusInformWayIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusInformWayIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusIs_KarmandIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusIs_KarmandIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusIs_UniqIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusIs_UniqIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusJanbaz_E_TIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusJanbaz_E_TIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusJanbaz_TimIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusJanbaz_TimIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusKarkerd3IsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusKarkerd3IsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusKasr_EsthIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusKasr_EsthIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusKasr_EsthTypeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusKasr_EsthTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusKastEsthCanNotSetToEqualToDailyOverplusBeacuseOfEzComputingTypeValue {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusKastEsthCanNotSetToEqualToDailyOverplusBeacuseOfEzComputingTypeValue", resourceCulture);
            }
        }
        
        public static string EmployeeStatusLastLogMustBeSameAsCurrentState {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusLastLogMustBeSameAsCurrentState", resourceCulture);
            }
        }
        
        public static string EmployeeStatusLogEmployeeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusLogEmployeeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        
        public static string EmployeeStatusManCanNotHaveMilkFeeding {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusManCanNotHaveMilkFeeding", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMaxAfterOverIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMaxAfterOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMaxDayOverIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMaxDayOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMaxEmployeeLimit {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMaxEmployeeLimit", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMaxFloatingCountIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMaxFloatingCountIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMaxFloatingTimeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMaxFloatingTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMaxHardWorkMorsIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMaxHardWorkMorsIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMaxHolidOverIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMaxHolidOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMazad_TimeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMazad_TimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMazad_TimeRIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMazad_TimeRIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMazad_TimeRzIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMazad_TimeRzIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMilkFeedingStartMustBeLessThanEndDate {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMilkFeedingStartMustBeLessThanEndDate", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMilkFeedingTimeIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMilkFeedingTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMin_ShabIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMin_ShabIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMinAfterOverIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMinAfterOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMinBainOverIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMinBainOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMinHolidOverIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMinHolidOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMinPrevOverIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMinPrevOverIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMJobranIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMJobranIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusMonthOfKhedmatIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusMonthOfKhedmatIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusNaftKhPlaceIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusNaftKhPlaceIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusNationalIdIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusNationalIdIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusPeldavia_PrsntIsNotValid {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusPeldavia_PrsntIsNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeStatusNewEmployeeCanNotBeIsCut {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusNewEmployeeCanNotBeIsCut", resourceCulture);
            }
        }
        
        public static string EmployeeStatusNewKardexDateMustBeGreaterThanOldKardexDate {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusNewKardexDateMustBeGreaterThanOldKardexDate", resourceCulture);
            }
        }
        
        public static string EmployeeStatusNoBinaryDataAssignedTobusinessObject {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusNoBinaryDataAssignedTobusinessObject", resourceCulture);
            }
        }
        
        public static string EmployeeStatusNoFoundForBulkUpdate {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusNoFoundForBulkUpdate", resourceCulture);
            }
        }
        
        public static string EmployeeStatusNoGroupIsDefinedForEmployee {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusNoGroupIsDefinedForEmployee", resourceCulture);
            }
        }
        
        public static string EmployeeStatusPers_NoAlreadyExistInDatabase {
            get {
                return SingletonHolder078.ReadString(InstanceHolder1242.GetManager(), "EmployeeStatusPers_NoAlreadyExistInDatabase", resourceCulture);
            }
        }
    }
}
