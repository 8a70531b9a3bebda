namespace Dalnoro.SharedConcepts.Resources {
    public partial class OperationResultStatusResource {

        public static string ParamFileStatusZkPortIsNotValid {
            get {
                return ResourceManager.GetString("ParamFileStatusZkPortIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusBreakfastIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusBreakfastIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusDinerIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusDinerIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusEzafe_TIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusEzafe_TIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusHozoorIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusHozoorIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusKarkardIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusKarkardIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusKasr_EsthIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusKasr_EsthIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusLunchIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusLunchIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusMonthIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusMonthIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusMovazafIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusMovazafIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusPartTimeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt {
            get {
                return ResourceManager.GetString("PartTimeStatusPartTimeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        
        public static string PartTimeStatusPartTimeWorkInformationAlreadyExistsInDatabase {
            get {
                return ResourceManager.GetString("PartTimeStatusPartTimeWorkInformationAlreadyExistsInDatabase", resourceCulture);
            }
        }
        
        public static string PartTimeStatusPartTimeWorkInformationCanOnlyAddForPartTimePersonel {
            get {
                return ResourceManager.GetString("PartTimeStatusPartTimeWorkInformationCanOnlyAddForPartTimePersonel", resourceCulture);
            }
        }
        
        public static string PartTimeStatusR_MamIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusR_MamIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusR_MorIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusR_MorIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusR2T_MamIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusR2T_MamIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusR2T_MorIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusR2T_MorIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusSabetIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusSabetIsNotValid", resourceCulture);
            }
        }
        
        public static string PartTimeStatusYearIsNotValid {
            get {
                return ResourceManager.GetString("PartTimeStatusYearIsNotValid", resourceCulture);
            }
        }
        
        public static string PayrollStatusExpressionIsNotValid {
            get {
                return ResourceManager.GetString("PayrollStatusExpressionIsNotValid", resourceCulture);
            }
        }
        
        public static string PayrollStatusFieldNameIsNotValid {
            get {
                return ResourceManager.GetString("PayrollStatusFieldNameIsNotValid", resourceCulture);
            }
        }
        
        public static string PayrollStatusFieldNameMustBeUnique {
            get {
                return ResourceManager.GetString("PayrollStatusFieldNameMustBeUnique", resourceCulture);
            }
        }
        
        public static string PayrollStatusFieldTypeIsNotValid {
            get {
                return ResourceManager.GetString("PayrollStatusFieldTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string PayrollStatusLengthIsNotValid {
            get {
                return ResourceManager.GetString("PayrollStatusLengthIsNotValid", resourceCulture);
            }
        }
        
        public static string PayrollStatusNoEmpoyeeSelectedForExport {
            get {
                return ResourceManager.GetString("PayrollStatusNoEmpoyeeSelectedForExport", resourceCulture);
            }
        }
        
        public static string PayrollStatusNotPayStructureFoundForThisPayFormat {
            get {
                return ResourceManager.GetString("PayrollStatusNotPayStructureFoundForThisPayFormat", resourceCulture);
            }
        }
        
        public static string PayrollStatusOutputTypeIsNotValid {
            get {
                return ResourceManager.GetString("PayrollStatusOutputTypeIsNotValid", resourceCulture);
            }
        }
        
        public static string PayrollStatusPayFormatIsNotValid {
            get {
                return ResourceManager.GetString("PayrollStatusPayFormatIsNotValid", resourceCulture);
            }
        }
        
        public static string PayrollStatusPayrollServiceIsNotActivated {
            get {
                return ResourceManager.GetString("PayrollStatusPayrollServiceIsNotActivated", resourceCulture);
            }
        }
        
        public static string PayrollStatusPayrollStructureIsNotValid {
            get {
                return ResourceManager.GetString("PayrollStatusPayrollStructureIsNotValid", resourceCulture);
            }
        }
        
        public static string PersonStatusBlReasonCanNotBeEmpty {
            get {
                return ResourceManager.GetString("PersonStatusBlReasonCanNotBeEmpty", resourceCulture);
            }
        }
        
        public static string PersonStatusMobileNumberIsNotValid {
            get {
                return ResourceManager.GetString("PersonStatusMobileNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string PersonStatusNameOrFamilyShouldCouldNotBeEmpty {
            get {
                return ResourceManager.GetString("PersonStatusNameOrFamilyShouldCouldNotBeEmpty", resourceCulture);
            }
        }
        
        public static string PersonStatusNationalIdIsNotValid {
            get {
                return ResourceManager.GetString("PersonStatusNationalIdIsNotValid", resourceCulture);
            }
        }
        
        public static string PersonStatusPersonNotFound {
            get {
                return ResourceManager.GetString("PersonStatusPersonNotFound", resourceCulture);
            }
        }
        
        public static string PhotoAlreadyRegisteredForAnotherPerson {
            get {
                return ResourceManager.GetString("PhotoAlreadyRegisteredForAnotherPerson", resourceCulture);
            }
        }
        
        public static string PositionStatusPos_NoAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("PositionStatusPos_NoAlreadyExistInDatabase", resourceCulture);
            }
        }
        
        public static string PositionStatusPositionMustHaveTitle {
            get {
                return ResourceManager.GetString("PositionStatusPositionMustHaveTitle", resourceCulture);
            }
        }
        
        public static string PositionStatusPositionNotFoundInDatabase {
            get {
                return ResourceManager.GetString("PositionStatusPositionNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string PositionStatusPositionNumberIsNotValid {
            get {
                return ResourceManager.GetString("PositionStatusPositionNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string ProductStatusBrandNameIsNotValid {
            get {
                return ResourceManager.GetString("ProductStatusBrandNameIsNotValid", resourceCulture);
            }
        }
        
        public static string ProductStatusProducerNoIsNotValid {
            get {
                return ResourceManager.GetString("ProductStatusProducerNoIsNotValid", resourceCulture);
            }
        }
        
        public static string ProductStatusProductNotFoundInDatabase {
            get {
                return ResourceManager.GetString("ProductStatusProductNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string ProductStatusProductNumberAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("ProductStatusProductNumberAlreadyExistInDatabase", resourceCulture);
            }
        }
        
        public static string ProductStatusProductNumberIsNotValid {
            get {
                return ResourceManager.GetString("ProductStatusProductNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string ProductStatusTitleIsNotValid {
            get {
                return ResourceManager.GetString("ProductStatusTitleIsNotValid", resourceCulture);
            }
        }
        
        public static string RadehStatusRadehBranchNumberIsNotValid {
            get {
                return ResourceManager.GetString("RadehStatusRadehBranchNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string RadehStatusRadehMustHaveTitle {
            get {
                return ResourceManager.GetString("RadehStatusRadehMustHaveTitle", resourceCulture);
            }
        }
        
        public static string RadehStatusRadehNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt {
            get {
                return ResourceManager.GetString("RadehStatusRadehNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }
        
        public static string RadehStatusRadehNumberIsNotValid {
            get {
                return ResourceManager.GetString("RadehStatusRadehNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string RadehStatusRadehNumberMustBeUnique {
            get {
                return ResourceManager.GetString("RadehStatusRadehNumberMustBeUnique", resourceCulture);
            }
        }
        
        public static string ReceptionStatusEntryDateTimeIsNotValid {
            get {
                return ResourceManager.GetString("ReceptionStatusEntryDateTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string ReceptionStatusExitDateTimeIsNotValid {
            get {
                return ResourceManager.GetString("ReceptionStatusExitDateTimeIsNotValid", resourceCulture);
            }
        }
        
        public static string ReceptionStatusIdIsNotValid {
            get {
                return ResourceManager.GetString("ReceptionStatusIdIsNotValid", resourceCulture);
            }
        }
        
        public static string ReceptionStatusNationalIdOfAttendanceShouldBeUnique {
            get {
                return ResourceManager.GetString("ReceptionStatusNationalIdOfAttendanceShouldBeUnique", resourceCulture);
            }
        }
        
        public static string ReceptionStatusNofAttendanceShouldGreaterThanZero {
            get {
                return ResourceManager.GetString("ReceptionStatusNofAttendanceShouldGreaterThanZero", resourceCulture);
            }
        }
        
        public static string ReceptionStatusReceptionNotFound {
            get {
                return ResourceManager.GetString("ReceptionStatusReceptionNotFound", resourceCulture);
            }
        }
        
        public static string ReceptionStatusRequestIdIsNotExist {
            get {
                return ResourceManager.GetString("ReceptionStatusRequestIdIsNotExist", resourceCulture);
            }
        }
        
        public static string ReportSubtitleStatusReportSubtitleCodeIsNotValid {
            get {
                return ResourceManager.GetString("ReportSubtitleStatusReportSubtitleCodeIsNotValid", resourceCulture);
            }
        }
        
        public static string ReportSubtitleStatusReportSubtitleMustHaveTitle {
            get {
                return ResourceManager.GetString("ReportSubtitleStatusReportSubtitleMustHaveTitle", resourceCulture);
            }
        }
        
        public static string ReportSubtitleStatusReportSubtitleNotFoundInDatabase {
            get {
                return ResourceManager.GetString("ReportSubtitleStatusReportSubtitleNotFoundInDatabase", resourceCulture);
            }
        }
        
        public static string ReportSubtitleStatusReportSubtitleWithSameCodeAlreadyExists {
            get {
                return ResourceManager.GetString("ReportSubtitleStatusReportSubtitleWithSameCodeAlreadyExists", resourceCulture);
            }
        }
        
        public static string SampleProgramStatusCycleProgramAllDaysInCycleProgramMustHaveValue {
            get {
                return ResourceManager.GetString("SampleProgramStatusCycleProgramAllDaysInCycleProgramMustHaveValue", resourceCulture);
            }
        }
        
        public static string SampleProgramStatusSampleCodeAlreadyExistInDatabase {
            get {
                return ResourceManager.GetString("SampleProgramStatusSampleCodeAlreadyExistInDatabase", resourceCulture);
            }
        }
        
        public static string SampleProgramStatusSampleCodeIsNotValid {
            get {
                return ResourceManager.GetString("SampleProgramStatusSampleCodeIsNotValid", resourceCulture);
            }
        }
        
        public static string SampleProgramStatusSampleMustHaveTitle {
            get {
                return ResourceManager.GetString("SampleProgramStatusSampleMustHaveTitle", resourceCulture);
            }
        }
        
        public static string SampleProgramStatusSampleNotFoundInDatbase {
            get {
                return ResourceManager.GetString("SampleProgramStatusSampleNotFoundInDatbase", resourceCulture);
            }
        }
        
        public static string SampleProgramStatusSampleTypeIsNotValid {
            get {
                return ResourceManager.GetString("SampleProgramStatusSampleTypeIsNotValid", resourceCulture);
            }
        }

        public static string SectionStatusCannotAssignRadehFromAnotherSection
        {
            get
            {
                return ResourceManager.GetString("SectionStatusCannotAssignRadehFromAnotherSection", resourceCulture);
            }
        }

        public static string SectionStatusCanNotMergeParentSectionInOneOfItsChilds
        {
            get
            {
                return ResourceManager.GetString("SectionStatusCanNotMergeParentSectionInOneOfItsChilds", resourceCulture);
            }
        }
    }
}
