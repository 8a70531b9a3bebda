namespace Dalnoro.SharedConcepts.Resources
{
    public partial class OperationResultStatusResource
    {
        public static string CalculationProcessStatusWithEmployeeHasNoGroupInDay => ResourceManager.GetString("CalculationProcessStatusWithEmployeeHasNoGroupInDay", resourceCulture);

        public static string CalenStatusBranchCodeIsNotValid => ResourceManager.GetString("CalenStatusBranchCodeIsNotValid", resourceCulture);

        public static string CalenStatusDaysIsNotValid => ResourceManager.GetString("CalenStatusDaysIsNotValid", resourceCulture);

        public static string CalenStatusMonthIsNotValid => ResourceManager.GetString("CalenStatusMonthIsNotValid", resourceCulture);

        public static string CalenStatusSomeCalenRecordsChangedManually => ResourceManager.GetString("CalenStatusSomeCalenRecordsChangedManually", resourceCulture);

        public static string CalenStatusValueOfDayIsNotvalid => ResourceManager.GetString("CalenStatusValueOfDayIsNotvalid", resourceCulture);

        public static string CalenStatusYearIsNotValid => ResourceManager.GetString("CalenStatusYearIsNotValid", resourceCulture);

        public static string CardStatusBranchCodeIsNotValid => ResourceManager.GetString("CardStatusBranchCodeIsNotValid", resourceCulture);

        public static string CardStatusCannotChangeRsTypeForThisCard => ResourceManager.GetString("CardStatusCannotChangeRsTypeForThisCard", resourceCulture);

        public static string CardStatusCard_NoIsNotValid => ResourceManager.GetString("CardStatusCard_NoIsNotValid", resourceCulture);

        public static string CardStatusCardNotFoundOrYouAreNotAuthorizedToAccessIt => ResourceManager.GetString("CardStatusCardNotFoundOrYouAreNotAuthorizedToAccessIt", resourceCulture);

        public static string CardStatusModifyingCardsIsNotAllowed => ResourceManager.GetString("CardStatusModifyingCardsIsNotAllowed", resourceCulture);

        public static string CardStatusOneTitleLenghtIsTooLarge => ResourceManager.GetString("CardStatusOneTitleLenghtIsTooLarge", resourceCulture);

        public static string CardStatusR_S_TypeIsNotValid => ResourceManager.GetString("CardStatusR_S_TypeIsNotValid", resourceCulture);

        public static string CardStatusSub_TitleLenghtIsTooLarge => ResourceManager.GetString("CardStatusSub_TitleLenghtIsTooLarge", resourceCulture);

        public static string CardStatusTitleIsNotValid => ResourceManager.GetString("CardStatusTitleIsNotValid", resourceCulture);

        public static string CardTypeStatusCanNotAddNewCardType => ResourceManager.GetString("CardTypeStatusCanNotAddNewCardType", resourceCulture);

        public static string CardTypeStatusCanNotDeleteCardType => ResourceManager.GetString("CardTypeStatusCanNotDeleteCardType", resourceCulture);

        public static string CardTypeStatusCardTypeNotFoundOrYouAreNotAuthorizedToAccessIt => ResourceManager.GetString("CardTypeStatusCardTypeNotFoundOrYouAreNotAuthorizedToAccessIt", resourceCulture);

        public static string CardTypeStatusTitleIsNotValid => ResourceManager.GetString("CardTypeStatusTitleIsNotValid", resourceCulture);

        public static string CommunicationStatusArgNotValid => ResourceManager.GetString("CommunicationStatusArgNotValid", resourceCulture);

        public static string CommunicationStatusBuadrateIsNotValid => ResourceManager.GetString("CommunicationStatusBuadrateIsNotValid", resourceCulture);

        public static string CommunicationStatusCannotConnect => ResourceManager.GetString("CommunicationStatusCannotConnect", resourceCulture);

        public static string CommunicationStatusCannotEnrollTheUser => ResourceManager.GetString("CommunicationStatusCannotEnrollTheUser", resourceCulture);

        public static string CommunicationStatusCannotOpenInternalUdpSocket => ResourceManager.GetString("CommunicationStatusCannotOpenInternalUdpSocket", resourceCulture);

        public static string CommunicationStatusCantAllocateSdkContext => ResourceManager.GetString("CommunicationStatusCantAllocateSdkContext", resourceCulture);

        public static string CommunicationStatusConnected => ResourceManager.GetString("CommunicationStatusConnected", resourceCulture);

        public static string CommunicationStatusConnectTheDeviceFirst => ResourceManager.GetString("CommunicationStatusConnectTheDeviceFirst", resourceCulture);

        public static string CommunicationStatusFileNotExist => ResourceManager.GetString("CommunicationStatusFileNotExist", resourceCulture);

        public static string CommunicationStatusIpIsNotValid => ResourceManager.GetString("CommunicationStatusIpIsNotValid", resourceCulture);

        public static string CommunicationStatusLengthIsNotValid => ResourceManager.GetString("CommunicationStatusLengthIsNotValid", resourceCulture);

        public static string CommunicationStatusMachineNumberIsNotValid => ResourceManager.GetString("CommunicationStatusMachineNumberIsNotValid", resourceCulture);

        public static string CommunicationStatusNoDataForUpload => ResourceManager.GetString("CommunicationStatusNoDataForUpload", resourceCulture);

        public static string CommunicationStatusNotSupport => ResourceManager.GetString("CommunicationStatusNotSupport", resourceCulture);

        public static string CommunicationStatusOverIsNotSupport => ResourceManager.GetString("CommunicationStatusOverIsNotSupport", resourceCulture);

        public static string CommunicationStatusParametersIsNotValid => ResourceManager.GetString("CommunicationStatusParametersIsNotValid", resourceCulture);

        public static string CommunicationStatusPwerrInvalidId => ResourceManager.GetString("CommunicationStatusPwerrInvalidId", resourceCulture);

        public static string CommunicationStatusPwerrInvalidIndex => ResourceManager.GetString("CommunicationStatusPwerrInvalidIndex", resourceCulture);

        public static string CommunicationStatusPwLogsDoesNotExist => ResourceManager.GetString("CommunicationStatusPwLogsDoesNotExist", resourceCulture);

        public static string CommunicationStatusSerialPortIsNotValid => ResourceManager.GetString("CommunicationStatusSerialPortIsNotValid", resourceCulture);

        public static string CommunicationStatusTcpPortIsNotValid => ResourceManager.GetString("CommunicationStatusTcpPortIsNotValid", resourceCulture);

        public static string CommunicationStatusUserNotFound => ResourceManager.GetString("CommunicationStatusUserNotFound", resourceCulture);

        public static string ConfermentStatusActionIsAssignedToAnotherEmployee => ResourceManager.GetString("ConfermentStatusActionIsAssignedToAnotherEmployee", resourceCulture);

        public static string ConfermentStatusCanNotEditExpiredConferment => ResourceManager.GetString("ConfermentStatusCanNotEditExpiredConferment", resourceCulture);

        public static string ConfermentStatusConfermentNotFoundOrYouAreNotAuthorized => ResourceManager.GetString("ConfermentStatusConfermentNotFoundOrYouAreNotAuthorized", resourceCulture);

        public static string ConfermentStatusEndDateShouldGreaterThanOrEqualStartDate => ResourceManager.GetString("ConfermentStatusEndDateShouldGreaterThanOrEqualStartDate", resourceCulture);

        public static string ConfermentStatusManagerAndConfermentShouldNotBeSame => ResourceManager.GetString("ConfermentStatusManagerAndConfermentShouldNotBeSame", resourceCulture);

        public static string ConfermentStatusManagerOrConfermentWasNotFoundOrYouAreNotAuthorizedToAccess => ResourceManager.GetString("ConfermentStatusManagerOrConfermentWasNotFoundOrYouAreNotAuthorizedToAccess", resourceCulture);

        public static string ConfermentStatusSelectedActionNotFoundOrYouAreNotAuthorized => ResourceManager.GetString("ConfermentStatusSelectedActionNotFoundOrYouAreNotAuthorized", resourceCulture);

        public static string ConfermentStatusStartAndEndDateOfNewConfermentShouldGreaterThanOrEqualToday => ResourceManager.GetString("ConfermentStatusStartAndEndDateOfNewConfermentShouldGreaterThanOrEqualToday", resourceCulture);

        public static string ConfigStatusM_M_Date_MainMustBeLessThanM_M_Date => ResourceManager.GetString("ConfigStatusM_M_Date_MainMustBeLessThanM_M_Date", resourceCulture);

        public static string DataFileStatusDataFileAlreadyExist => ResourceManager.GetString("DataFileStatusDataFileAlreadyExist", resourceCulture);

        public static string DataFileStatusDataFileChangedAndCannotBeInsertedAgain => ResourceManager.GetString("DataFileStatusDataFileChangedAndCannotBeInsertedAgain", resourceCulture);

        public static string DataFileStatusDeviceNumberIsNotValid => ResourceManager.GetString("DataFileStatusDeviceNumberIsNotValid", resourceCulture);

        public static string DataFileStatusDurationIsNotValid => ResourceManager.GetString("DataFileStatusDurationIsNotValid", resourceCulture);

        public static string DataFileStatusEmpolyeeNumber => ResourceManager.GetString("DataFileStatusEmpolyeeNumber", resourceCulture);

        public static string DataFileStatusEverythingIsOkAboutDataFileButForUnknownReasonSaveIsNotSuccessful => ResourceManager.GetString("DataFileStatusEverythingIsOkAboutDataFileButForUnknownReasonSaveIsNotSuccessful", resourceCulture);

        public static string DataFileStatusFileIsNotValid => ResourceManager.GetString("DataFileStatusFileIsNotValid", resourceCulture);

        public static string DataFileStatusNewStatusMustBeValidDelay => ResourceManager.GetString("DataFileStatusNewStatusMustBeValidDelay", resourceCulture);

        public static string DataFileStatusPreviousOrCurrentStatusMustBeNormal => ResourceManager.GetString("DataFileStatusPreviousOrCurrentStatusMustBeNormal", resourceCulture);

        public static string DataFileStatusStatusIsNotvalid => ResourceManager.GetString("DataFileStatusStatusIsNotvalid", resourceCulture);

        public static string DataFileStatusThisDataFileNotBelongToCurrentEmployee => ResourceManager.GetString("DataFileStatusThisDataFileNotBelongToCurrentEmployee", resourceCulture);

        public static string DataFileStatusTimeIsNotValid => ResourceManager.GetString("DataFileStatusTimeIsNotValid", resourceCulture);

        public static string DataFileStatusYearIsNotValid => ResourceManager.GetString("DataFileStatusYearIsNotValid", resourceCulture);

        public static string DataOrganizerCurrentDayIsInInvalidMonthToViewOrEdit => ResourceManager.GetString("DataOrganizerCurrentDayIsInInvalidMonthToViewOrEdit", resourceCulture);

        public static string DataOrganizerOrganizationCalendarIsNotDefinedInThisDay => ResourceManager.GetString("DataOrganizerOrganizationCalendarIsNotDefinedInThisDay", resourceCulture);

        public static string DataOrganizerStatusAssignedShiftToEmployeeIsNotValid => ResourceManager.GetString("DataOrganizerStatusAssignedShiftToEmployeeIsNotValid", resourceCulture);

        public static string DataOrganizerStatusAssignedShiftToGroupIsNotValidShiftIsNotValid => ResourceManager.GetString("DataOrganizerStatusAssignedShiftToGroupIsNotValidShiftIsNotValid", resourceCulture);

        public static string DataOrganizerStatusGroupHasNoCalendarInDay => ResourceManager.GetString("DataOrganizerStatusGroupHasNoCalendarInDay", resourceCulture);

        public static string DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay => ResourceManager.GetString("DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay", resourceCulture);
    }
}
