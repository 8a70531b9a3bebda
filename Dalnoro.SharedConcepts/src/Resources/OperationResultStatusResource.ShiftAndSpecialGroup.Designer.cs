namespace Dalnoro.SharedConcepts.Resources {
    
    
    public partial class OperationResultStatusResource {

        public static string ShiftStatusShiftBranchCodeIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftBranchCodeIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftIdLenghtIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftIdLenghtIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftIdIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftIdIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftMustHaveTitle {
            get {
                return ResourceManager.GetString("ShiftStatusShiftMustHaveTitle", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftNotFoundOrYouAreNotAuthorizedToAccessIt {
            get {
                return ResourceManager.GetString("ShiftStatusShiftNotFoundOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftOverTimeStartAddedDayIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftOverTimeStartAddedDayIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftOverTimeStartTimeIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftOverTimeStartTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftOverTimeEndAddedDayIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftOverTimeEndAddedDayIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftOverTimeEndTimeIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftOverTimeEndTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftOverTimeStartTimeMustBeLessThanEndTimeIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftOverTimeStartTimeMustBeLessThanEndTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftOverTimeNotFoundInDatabase {
            get {
                return ResourceManager.GetString("ShiftStatusShiftOverTimeNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftOverTimeHaveOverlapWithEachOther {
            get {
                return ResourceManager.GetString("ShiftStatusShiftOverTimeHaveOverlapWithEachOther", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftOverTimeHaveOverlapWithShiftTime {
            get {
                return ResourceManager.GetString("ShiftStatusShiftOverTimeHaveOverlapWithShiftTime", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftCheckDependancyHasUnknownResult {
            get {
                return ResourceManager.GetString("ShiftStatusShiftCheckDependancyHasUnknownResult", resourceCulture);
            }
        }
        
        public static string ShiftStatusStart_TimeIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusStart_TimeIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusStart_Time5IsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusStart_Time5IsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusStart_TimeRzIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusStart_TimeRzIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusStart_Time5RzIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusStart_Time5RzIsNotValid", resourceCulture);
            }
        }
        
        public static string ShortMessageStatusShortMessageMustHaveNumber {
            get {
                return ResourceManager.GetString("ShortMessageStatusShortMessageMustHaveNumber", resourceCulture);
            }
        }
        
        public static string ShortMessageStatusShortMessageMustHaveValidNumber {
            get {
                return ResourceManager.GetString("ShortMessageStatusShortMessageMustHaveValidNumber", resourceCulture);
            }
        }
        
        public static string ShortMessageStatusShortMessageMustHaveBody {
            get {
                return ResourceManager.GetString("ShortMessageStatusShortMessageMustHaveBody", resourceCulture);
            }
        }
        
        public static string ShortMessageStatusShortMessageMustHaveIdentifier {
            get {
                return ResourceManager.GetString("ShortMessageStatusShortMessageMustHaveIdentifier", resourceCulture);
            }
        }
        
        public static string ShortMessageStatusShortMessageCouldNotSent {
            get {
                return ResourceManager.GetString("ShortMessageStatusShortMessageCouldNotSent", resourceCulture);
            }
        }
        
        public static string ShortMessageStatusApplicationIdIsNotValid {
            get {
                return ResourceManager.GetString("ShortMessageStatusApplicationIdIsNotValid", resourceCulture);
            }
        }
        
        public static string ShortMessageStatusClientPasswordIsNotValid {
            get {
                return ResourceManager.GetString("ShortMessageStatusClientPasswordIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftPartDayTypeIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftPartDayTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftPartEndTimeMustBeGreaterThanStartTime {
            get {
                return ResourceManager.GetString("ShiftStatusShiftPartEndTimeMustBeGreaterThanStartTime", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftPartDelayTimeMustBeLessThanShiftPartDuration {
            get {
                return ResourceManager.GetString("ShiftStatusShiftPartDelayTimeMustBeLessThanShiftPartDuration", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftPartHurryTimeMustBeLessThanShiftPartDuration {
            get {
                return ResourceManager.GetString("ShiftStatusShiftPartHurryTimeMustBeLessThanShiftPartDuration", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftPartCanNotAddToShortDurationShifts {
            get {
                return ResourceManager.GetString("ShiftStatusShiftPartCanNotAddToShortDurationShifts", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftPartNotFoundInDatabase {
            get {
                return ResourceManager.GetString("ShiftStatusShiftPartNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftPartCountOfShiftPartIsMoreThatLegalValue {
            get {
                return ResourceManager.GetString("ShiftStatusShiftPartCountOfShiftPartIsMoreThatLegalValue", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftPartsHaveOverlapWithEachOther {
            get {
                return ResourceManager.GetString("ShiftStatusShiftPartsHaveOverlapWithEachOther", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftRestPartCountOfShiftPartIsMoreThatLegalValue {
            get {
                return ResourceManager.GetString("ShiftStatusShiftRestPartCountOfShiftPartIsMoreThatLegalValue", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftRestPartDayTypeIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftRestPartDayTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftRestPartDurationIsNotValid {
            get {
                return ResourceManager.GetString("ShiftStatusShiftRestPartDurationIsNotValid", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftRestPartEndTimeMustBeGreaterThanStartTime {
            get {
                return ResourceManager.GetString("ShiftStatusShiftRestPartEndTimeMustBeGreaterThanStartTime", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftRestPartNotFoundInDatabase {
            get {
                return ResourceManager.GetString("ShiftStatusShiftRestPartNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftRestPartsEndTimeMustBeInRangeOfShift {
            get {
                return ResourceManager.GetString("ShiftStatusShiftRestPartsEndTimeMustBeInRangeOfShift", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftRestPartsHaveOverlapWithEachOther {
            get {
                return ResourceManager.GetString("ShiftStatusShiftRestPartsHaveOverlapWithEachOther", resourceCulture);
            }
        }
        
        public static string ShiftStatusShiftRestPartsStartTimeMustBeInRangeOfShift {
            get {
                return ResourceManager.GetString("ShiftStatusShiftRestPartsStartTimeMustBeInRangeOfShift", resourceCulture);
            }
        }
        
        public static string SpecialGroupStatusSpecialGroupCodeIsNotValid {
            get {
                return ResourceManager.GetString("SpecialGroupStatusSpecialGroupCodeIsNotValid", resourceCulture);
            }
        }
        
        public static string SpecialGroupStatusSpecialGroupMustHaveTitle {
            get {
                return ResourceManager.GetString("SpecialGroupStatusSpecialGroupMustHaveTitle", resourceCulture);
            }
        }
        
        public static string SpecialGroupStatusSpecialGroupNotFoundInDatabase {
            get {
                return ResourceManager.GetString("SpecialGroupStatusSpecialGroupNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string SpecialGroupStatusDeleteingSpecialGroupIsNotAllowed {
            get {
                return ResourceManager.GetString("SpecialGroupStatusDeleteingSpecialGroupIsNotAllowed", resourceCulture);
            }
        }
        
        public static string SpecialGroupStatusAddingNewSpecialGroupIsNotAllowed {
            get {
                return ResourceManager.GetString("SpecialGroupStatusAddingNewSpecialGroupIsNotAllowed", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueStatusGroupCodeIsNotValid {
            get {
                return ResourceManager.GetString("SpecialGroupValueStatusGroupCodeIsNotValid", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueStatusValueOfIsNotValid {
            get {
                return ResourceManager.GetString("SpecialGroupValueStatusValueOfIsNotValid", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueStatusNotFoundInDatabase {
            get {
                return ResourceManager.GetString("SpecialGroupValueStatusNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueStatusSourceCodeAndDestinationCodeMustBeDifferentForMerge {
            get {
                return ResourceManager.GetString("SpecialGroupValueStatusSourceCodeAndDestinationCodeMustBeDifferentForMerge", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueStatusSourceOrDestiationCodeNotFoundInDatabaseForMerge {
            get {
                return ResourceManager.GetString("SpecialGroupValueStatusSourceOrDestiationCodeNotFoundInDatabaseForMerge", resourceCulture);
            }
        }
        
        public static string SpecialGroupValueStatusSourceOrDestiationMustBeInSameSpecialGroup {
            get {
                return ResourceManager.GetString("SpecialGroupValueStatusSourceOrDestiationMustBeInSameSpecialGroup", resourceCulture);
            }
        }
        
        public static string Successful {
            get {
                return ResourceManager.GetString("Successful", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string SoftwareVersionStatusYourSoftwareDoesNotSupportNowbatKari {
            get {
                return ResourceManager.GetString("SoftwareVersionStatusYourSoftwareDoesNotSupportNowbatKari", resourceCulture);
            }
        }
        
        public static string SoftwareVersionStatusYourSoftwareDoesNotSupportHospitalProductivity {
            get {
                return ResourceManager.GetString("SoftwareVersionStatusYourSoftwareDoesNotSupportHospitalProductivity", resourceCulture);
            }
        }
        
        public static string SoftwareVersionStatusYourSoftwareDoesNotSupportSpecialCalendar {
            get {
                return ResourceManager.GetString("SoftwareVersionStatusYourSoftwareDoesNotSupportSpecialCalendar", resourceCulture);
            }
        }
        
        public static string SoftwareVersionStatusYourSoftwareDoesNotSupportMultiBranch {
            get {
                return ResourceManager.GetString("SoftwareVersionStatusYourSoftwareDoesNotSupportMultiBranch", resourceCulture);
            }
        }
        
        public static string SoftwareVersionStatusThisProducerIsNotActiveInYourSoftware {
            get {
                return ResourceManager.GetString("SoftwareVersionStatusThisProducerIsNotActiveInYourSoftware", resourceCulture);
            }
        }
        
        public static string SurveyServStatusSurveyServEndDateCanNotLowerthanToday {
            get {
                return ResourceManager.GetString("SurveyServStatusSurveyServEndDateCanNotLowerthanToday", resourceCulture);
            }
        }
        
        public static string SubstituteStatusInThisDateRangeYouHaveActiveSubstitute {
            get {
                return ResourceManager.GetString("SubstituteStatusInThisDateRangeYouHaveActiveSubstitute", resourceCulture);
            }
        }
        
        public static string SubstituteStatusCanNotEditExpiredSubstitute {
            get {
                return ResourceManager.GetString("SubstituteStatusCanNotEditExpiredSubstitute", resourceCulture);
            }
        }
        
        public static string SubstituteStatusManagerAndSubstituteShouldNotBeSame {
            get {
                return ResourceManager.GetString("SubstituteStatusManagerAndSubstituteShouldNotBeSame", resourceCulture);
            }
        }
        
        public static string SubstituteStatusManagerOrSubstituteWasNotFoundOrYouAreNotAuthorizedToAccess {
            get {
                return ResourceManager.GetString("SubstituteStatusManagerOrSubstituteWasNotFoundOrYouAreNotAuthorizedToAccess", resourceCulture);
            }
        }
        
        public static string SubstituteStatusEndDateShouldGreaterThanOrEqualStartDate {
            get {
                return ResourceManager.GetString("SubstituteStatusEndDateShouldGreaterThanOrEqualStartDate", resourceCulture);
            }
        }
        
        public static string SubstituteStatusStartAndEndDateOfNewSubstituteShouldGreaterThanOrEqualToday {
            get {
                return ResourceManager.GetString("SubstituteStatusStartAndEndDateOfNewSubstituteShouldGreaterThanOrEqualToday", resourceCulture);
            }
        }
    }
}
