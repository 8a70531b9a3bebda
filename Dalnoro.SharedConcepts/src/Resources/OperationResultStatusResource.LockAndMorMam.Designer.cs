namespace Dalnoro.SharedConcepts.Resources
{
    public partial class OperationResultStatusResource
    {
        public static string LocationStatusALocationWithThisTitleHasAlreadyBeenRegisteredForThisPerson
        {
            get
            {
                return ResourceManager.GetString("LocationStatusALocationWithThisTitleHasAlreadyBeenRegisteredForThisPerson", resourceCulture);
            }
        }

        public static string LocationStatusLocationIdIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LocationStatusLocationIdIsNotValid", resourceCulture);
            }
        }

        public static string LocationStatusLocationMustHaveTitle
        {
            get
            {
                return ResourceManager.GetString("LocationStatusLocationMustHaveTitle", resourceCulture);
            }
        }

        public static string LocationStatusLocationNotFoundInDatabase
        {
            get
            {
                return ResourceManager.GetString("LocationStatusLocationNotFoundInDatabase", resourceCulture);
            }
        }

        public static string LocationStatusLocationPointsInCircleModeShouldBeEqualOnePoint
        {
            get
            {
                return ResourceManager.GetString("LocationStatusLocationPointsInCircleModeShouldBeEqualOnePoint", resourceCulture);
            }
        }

        public static string LocationStatusLocationPointsMustBeAtLeastOnePoint
        {
            get
            {
                return ResourceManager.GetString("LocationStatusLocationPointsMustBeAtLeastOnePoint", resourceCulture);
            }
        }

        public static string LocationStatusLocationPointsShouldBeGreater_thanTwoPoints
        {
            get
            {
                return ResourceManager.GetString("LocationStatusLocationPointsShouldBeGreater_thanTwoPoints", resourceCulture);
            }
        }

        public static string LocationStatusLocationRadiusIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LocationStatusLocationRadiusIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusCannotConnectToServer
        {
            get
            {
                return ResourceManager.GetString("LockStatusCannotConnectToServer", resourceCulture);
            }
        }

        public static string LockStatusCountOfUsersIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusCountOfUsersIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusErrorOnActiveX
        {
            get
            {
                return ResourceManager.GetString("LockStatusErrorOnActiveX", resourceCulture);
            }
        }

        public static string LockStatusErrorOnLockAuthentication
        {
            get
            {
                return ResourceManager.GetString("LockStatusErrorOnLockAuthentication", resourceCulture);
            }
        }

        public static string LockStatusErrorOnQuery
        {
            get
            {
                return ResourceManager.GetString("LockStatusErrorOnQuery", resourceCulture);
            }
        }

        public static string LockStatusErrorOnReadData
        {
            get
            {
                return ResourceManager.GetString("LockStatusErrorOnReadData", resourceCulture);
            }
        }

        public static string LockStatusErrorOnSafeNetInitialization
        {
            get
            {
                return ResourceManager.GetString("LockStatusErrorOnSafeNetInitialization", resourceCulture);
            }
        }

        public static string LockStatusErrorOnWriteData
        {
            get
            {
                return ResourceManager.GetString("LockStatusErrorOnWriteData", resourceCulture);
            }
        }

        public static string LockStatusLockDataIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusLockDataIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusLockIpIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusLockIpIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusLockIsNotConnected
        {
            get
            {
                return ResourceManager.GetString("LockStatusLockIsNotConnected", resourceCulture);
            }
        }

        public static string LockStatusLockIsShare
        {
            get
            {
                return ResourceManager.GetString("LockStatusLockIsShare", resourceCulture);
            }
        }

        public static string LockStatusLockQueryTableIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusLockQueryTableIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusLockResponseTimeoutIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusLockResponseTimeoutIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusLockTypeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusLockTypeIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusResponseToQueryIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusResponseToQueryIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusRestartTinyService
        {
            get
            {
                return ResourceManager.GetString("LockStatusRestartTinyService", resourceCulture);
            }
        }

        public static string LockStatusSafeKey1IsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusSafeKey1IsNotValid", resourceCulture);
            }
        }

        public static string LockStatusSafeKey2IsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusSafeKey2IsNotValid", resourceCulture);
            }
        }

        public static string LockStatusServerAddressIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusServerAddressIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusSoftwareLockIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusSoftwareLockIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusUserKeyIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusUserKeyIsNotValid", resourceCulture);
            }
        }

        public static string LockStatusValidAllPortNumbersMustBeGreaterThanZero
        {
            get
            {
                return ResourceManager.GetString("LockStatusValidAllPortNumbersMustBeGreaterThanZero", resourceCulture);
            }
        }

        public static string LockStatusValidPortNumberListIsEmptyIsNotValid
        {
            get
            {
                return ResourceManager.GetString("LockStatusValidPortNumberListIsEmptyIsNotValid", resourceCulture);
            }
        }

        public static string MessageStatusCannotAddMessageForOtherUsers
        {
            get
            {
                return ResourceManager.GetString("MessageStatusCannotAddMessageForOtherUsers", resourceCulture);
            }
        }

        public static string MessageStatusCannotHaveSameSenderAndReciever
        {
            get
            {
                return ResourceManager.GetString("MessageStatusCannotHaveSameSenderAndReciever", resourceCulture);
            }
        }

        public static string MessageStatuseMessageMustHaveBody
        {
            get
            {
                return ResourceManager.GetString("MessageStatuseMessageMustHaveBody", resourceCulture);
            }
        }

        public static string MessageStatuseMessageMustHaveTitle
        {
            get
            {
                return ResourceManager.GetString("MessageStatuseMessageMustHaveTitle", resourceCulture);
            }
        }

        public static string MessageStatusMessageNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt
        {
            get
            {
                return ResourceManager.GetString("MessageStatusMessageNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt", resourceCulture);
            }
        }

        public static string MonthSpecTitleStatusDefaultValueMustBeBetweenMinValueAndMaxValue
        {
            get
            {
                return ResourceManager.GetString("MonthSpecTitleStatusDefaultValueMustBeBetweenMinValueAndMaxValue", resourceCulture);
            }
        }

        public static string MonthSpecTitleStatusMaxValueMustBeGreaterThanOrEqualMinValue
        {
            get
            {
                return ResourceManager.GetString("MonthSpecTitleStatusMaxValueMustBeGreaterThanOrEqualMinValue", resourceCulture);
            }
        }

        public static string MonthSpecTitleStatusMonthSpecTitleMustHaveName
        {
            get
            {
                return ResourceManager.GetString("MonthSpecTitleStatusMonthSpecTitleMustHaveName", resourceCulture);
            }
        }

        public static string MonthSpecTitleStatusMonthSpecTitleMustHaveTitle
        {
            get
            {
                return ResourceManager.GetString("MonthSpecTitleStatusMonthSpecTitleMustHaveTitle", resourceCulture);
            }
        }

        public static string MonthSpecTitleStatusMonthSpecTitleNotFoundInDatabase
        {
            get
            {
                return ResourceManager.GetString("MonthSpecTitleStatusMonthSpecTitleNotFoundInDatabase", resourceCulture);
            }
        }

        public static string MonthSpecTitleStatusSpecCodeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("MonthSpecTitleStatusSpecCodeIsNotValid", resourceCulture);
            }
        }

        public static string MorMamStatuCanNotAddOrEditMorMamBeforeMMDate
        {
            get
            {
                return ResourceManager.GetString("MorMamStatuCanNotAddOrEditMorMamBeforeMMDate", resourceCulture);
            }
        }

        public static string MorMamStatuCanNotChangeDailyMorMamToManualIncreamentAndDecreament
        {
            get
            {
                return ResourceManager.GetString("MorMamStatuCanNotChangeDailyMorMamToManualIncreamentAndDecreament", resourceCulture);
            }
        }

        public static string MorMamStatuCanNotChangeIncreamentToDecreamentOrViceVersa
        {
            get
            {
                return ResourceManager.GetString("MorMamStatuCanNotChangeIncreamentToDecreamentOrViceVersa", resourceCulture);
            }
        }

        public static string MorMamStatuEndDateCanNotHaveValue
        {
            get
            {
                return ResourceManager.GetString("MorMamStatuEndDateCanNotHaveValue", resourceCulture);
            }
        }

        public static string MorMamStatuEndDateMustHaveValue
        {
            get
            {
                return ResourceManager.GetString("MorMamStatuEndDateMustHaveValue", resourceCulture);
            }
        }

        public static string MorMamStatuEstelajiMorMamIntervalIsTooLong
        {
            get
            {
                return ResourceManager.GetString("MorMamStatuEstelajiMorMamIntervalIsTooLong", resourceCulture);
            }
        }

        public static string MorMamStatuManualIncreamentAndDecreamentValueIsNotValid
        {
            get
            {
                return ResourceManager.GetString("MorMamStatuManualIncreamentAndDecreamentValueIsNotValid", resourceCulture);
            }
        }

        public static string MorMamStatusCannotCalculateDisplayParameters
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusCannotCalculateDisplayParameters", resourceCulture);
            }
        }

        public static string MorMamStatusCannotChangeManualIncreamentOrDecreamentType
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusCannotChangeManualIncreamentOrDecreamentType", resourceCulture);
            }
        }

        public static string MorMamStatusCannotRegisterMorMamAfterEndDate
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusCannotRegisterMorMamAfterEndDate", resourceCulture);
            }
        }

        public static string MorMamStatusCardTypeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusCardTypeIsNotValid", resourceCulture);
            }
        }

        public static string MorMamStatusEmployeeHaveManuallIncreamentAndDecreamentInSameDay
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusEmployeeHaveManuallIncreamentAndDecreamentInSameDay", resourceCulture);
            }
        }

        public static string MorMamStatusEndDateMustBeGreaterOrEqualToStartDate
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusEndDateMustBeGreaterOrEqualToStartDate", resourceCulture);
            }
        }

        public static string MorMamStatusEstehghaghiTypeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusEstehghaghiTypeIsNotValid", resourceCulture);
            }
        }

        public static string MorMamStatusEstelajiIsMoreThanMonthlyValidCeiling
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusEstelajiIsMoreThanMonthlyValidCeiling", resourceCulture);
            }
        }

        public static string MorMamStatusEstelajiIsMoreThanYearlyValidCeiling
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusEstelajiIsMoreThanYearlyValidCeiling", resourceCulture);
            }
        }

        public static string MorMamStatusIncTypeCanNotHaveValue
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusIncTypeCanNotHaveValue", resourceCulture);
            }
        }

        public static string MorMamStatusIncTypeIsNotValid
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusIncTypeIsNotValid", resourceCulture);
            }
        }

        public static string MorMamStatusIncTypeMustHaveValue
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusIncTypeMustHaveValue", resourceCulture);
            }
        }

        public static string MorMamStatusMorMamAddManualDurationIsNotValid
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusMorMamAddManualDurationIsNotValid", resourceCulture);
            }
        }

        public static string MorMamStatusMorMamHasOverlap
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusMorMamHasOverlap", resourceCulture);
            }
        }

        public static string MorMamStatusMorMamNotFoundInDatabaseOryouAreNotAuthorizedToAccess
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusMorMamNotFoundInDatabaseOryouAreNotAuthorizedToAccess", resourceCulture);
            }
        }

        public static string MorMamStatusNewDateMustBeGreaterThanKardexDate
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusNewDateMustBeGreaterThanKardexDate", resourceCulture);
            }
        }

        public static string MorMamStatusNoMorMamExistInDatabaseWithThisCondition
        {
            get
            {
                return ResourceManager.GetString("MorMamStatusNoMorMamExistInDatabaseWithThisCondition", resourceCulture);
            }
        }

        public static string NotificationstatusAttachmentNameIsNotValid
        {
            get
            {
                return ResourceManager.GetString("NotificationstatusAttachmentNameIsNotValid", resourceCulture);
            }
        }

        public static string NotificationstatusNotificationIsNotSendToAllAndMustHaveReciever
        {
            get
            {
                return ResourceManager.GetString("NotificationstatusNotificationIsNotSendToAllAndMustHaveReciever", resourceCulture);
            }
        }
    }
}
