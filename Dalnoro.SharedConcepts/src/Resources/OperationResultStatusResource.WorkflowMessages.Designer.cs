namespace Dalnoro.SharedConcepts.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class OperationResultStatusResource {
        
        /// <summary>
        ///   Looks up a localized string similar to Title is required for item create or update.
        /// </summary>
        public static string SurveyServStatusSurveyServMustHaveTitle {
            get {
                return ResourceManager.GetString("SurveyServStatusSurveyServMustHaveTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Survey not found in database.
        /// </summary>
        public static string SurveyServStatusSurveyServNotFoundInDatabase {
            get {
                return ResourceManager.GetString("SurveyServStatusSurveyServNotFoundInDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This survey type is not valid.
        /// </summary>
        public static string SurveyServStatusSurveyServTypeIsNotValid {
            get {
                return ResourceManager.GetString("SurveyServStatusSurveyServTypeIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An unknown error has occurred.
        /// </summary>
        public static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smtp Email Address Not Set.
        /// </summary>
        public static string UtilityToolsEmailAddressNotSet {
            get {
                return ResourceManager.GetString("UtilityToolsEmailAddressNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smtp Address Not Set.
        /// </summary>
        public static string UtilityToolsNoSmtpAddressIsNotSet {
            get {
                return ResourceManager.GetString("UtilityToolsNoSmtpAddressIsNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smtp Email Not Set.
        /// </summary>
        public static string UtilityToolsNoSmtpEmailIsNotSet {
            get {
                return ResourceManager.GetString("UtilityToolsNoSmtpEmailIsNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smtp Email Password Not Set.
        /// </summary>
        public static string UtilityToolsNoSmtpEmailPasswordIsNotSet {
            get {
                return ResourceManager.GetString("UtilityToolsNoSmtpEmailPasswordIsNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smtp Password Not Set.
        /// </summary>
        public static string UtilityToolsNoSmtpPasswordIsNotSet {
            get {
                return ResourceManager.GetString("UtilityToolsNoSmtpPasswordIsNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provide new Identity please.
        /// </summary>
        public static string UtilityToolsNotSufficientInformationToGetNextId {
            get {
                return ResourceManager.GetString("UtilityToolsNotSufficientInformationToGetNextId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id is not sufficient to check status.
        /// </summary>
        public static string UtilityToolsStatusNotSufficientInformationCheckId {
            get {
                return ResourceManager.GetString("UtilityToolsStatusNotSufficientInformationCheckId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card no is empty.
        /// </summary>
        public static string WF_CardNoNotValid {
            get {
                return ResourceManager.GetString("WF_CardNoNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string WF_Delete {
            get {
                return ResourceManager.GetString("WF_Delete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to It is assumed to be unrecorded on Dalnoro.
        /// </summary>
        public static string WF_DontSaveToDalnoro {
            get {
                return ResourceManager.GetString("WF_DontSaveToDalnoro", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Duration is invalid.
        /// </summary>
        public static string WF_DurationNotValid {
            get {
                return ResourceManager.GetString("WF_DurationNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The employee  is not registered.
        /// </summary>
        public static string WF_EmployeeNotExist {
            get {
                return ResourceManager.GetString("WF_EmployeeNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End date should not be less than start date.
        /// </summary>
        public static string WF_EndDateLessThanStartDate {
            get {
                return ResourceManager.GetString("WF_EndDateLessThanStartDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End date is invalid..
        /// </summary>
        public static string WF_EndDateNotValid {
            get {
                return ResourceManager.GetString("WF_EndDateNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The end of time will not be accepted.
        /// </summary>
        public static string WF_EndTimeNotValid {
            get {
                return ResourceManager.GetString("WF_EndTimeNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This day has been requested before.
        /// </summary>
        public static string WF_ExistDailyRequest {
            get {
                return ResourceManager.GetString("WF_ExistDailyRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The beginning to end the time intersects the existing time.
        /// </summary>
        public static string WF_ExistOverLap {
            get {
                return ResourceManager.GetString("WF_ExistOverLap", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to It has already been registered.
        /// </summary>
        public static string WF_ExistRequest {
            get {
                return ResourceManager.GetString("WF_ExistRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The period of this request has passed. 
        /// </summary>
        public static string WF_ExpireDate {
            get {
                return ResourceManager.GetString("WF_ExpireDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The request for more than {.Max num.} The day of the month is not allowed.
        /// </summary>
        public static string WF_LimitCountDay {
            get {
                return ResourceManager.GetString("WF_LimitCountDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The daily request of less than {.Min Hour.} Or more than {.Max Hour.} Not allowed.
        /// </summary>
        public static string WF_LimitDuration {
            get {
                return ResourceManager.GetString("WF_LimitDuration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Leave a request for only {.Max Count.} Hourly per month is allowed.
        /// </summary>
        public static string WF_LimitEste {
            get {
                return ResourceManager.GetString("WF_LimitEste", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Request for more than {.Max Hour.} Per month is not allowed.
        /// </summary>
        public static string Wf_MaxEsteNotValid {
            get {
                return ResourceManager.GetString("Wf_MaxEsteNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save the request If the request has been confirmed.
        /// </summary>
        public static string WF_NeedToAcceptParallel {
            get {
                return ResourceManager.GetString("WF_NeedToAcceptParallel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You are not allowed to register the user card with number .
        /// </summary>
        public static string WF_NotAccessToCardNo {
            get {
                return ResourceManager.GetString("WF_NotAccessToCardNo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No such file exists.
        /// </summary>
        public static string WF_NotExistDataFile {
            get {
                return ResourceManager.GetString("WF_NotExistDataFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Employee not exists.
        /// </summary>
        public static string WF_NotExistEmployee {
            get {
                return ResourceManager.GetString("WF_NotExistEmployee", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manager not exists.
        /// </summary>
        public static string WF_NotExistManager {
            get {
                return ResourceManager.GetString("WF_NotExistManager", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There you are not set work shift.
        /// </summary>
        public static string WF_NotExitCycleProgram {
            get {
                return ResourceManager.GetString("WF_NotExitCycleProgram", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You do not have permission to submit a request via the Internet.
        /// </summary>
        public static string WF_NotPermisionForNextTime {
            get {
                return ResourceManager.GetString("WF_NotPermisionForNextTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This option is disabled.
        /// </summary>
        public static string WF_Opportunity {
            get {
                return ResourceManager.GetString("WF_Opportunity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remain can not be negative.
        /// </summary>
        public static string WF_RemainIsNegative {
            get {
                return ResourceManager.GetString("WF_RemainIsNegative", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Explain the reason for this request is required.
        /// </summary>
        public static string WF_RequiredDescription {
            get {
                return ResourceManager.GetString("WF_RequiredDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Revoke.
        /// </summary>
        public static string WF_Revoke {
            get {
                return ResourceManager.GetString("WF_Revoke", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start time is invalid.
        /// </summary>
        public static string WF_StartTimeNotValid {
            get {
                return ResourceManager.GetString("WF_StartTimeNotValid", resourceCulture);
            }
        }
    }
}
