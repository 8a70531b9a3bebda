#region Using
using System.Runtime.Serialization;


#endregion

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Result codes shared by every service and sent to clients in data contracts. WCF serializes
    /// an enum member by its name, not its number, so renaming a member changes what goes over the
    /// wire. A client built against an older copy of this enum cannot deserialize a name it does
    /// not know, so add new codes to server and clients together.
    /// </summary>
    [DataContract]
    public enum OperationResultStatus
    {
        #region General

        /// <summary>
        /// Zero is default(OperationResultStatus), so a status field that is never assigned reads
        /// as Successful. Any code that builds a failure result must set the status explicitly.
        /// </summary>
        [EnumMember]
        Successful=0,
        /// <summary>
        /// Generic failure code for cases that no specific code covers.
        /// </summary>
        [EnumMember]
        UnknownError=1,
        /// <summary>
        /// The codes from 2 to 7 cover general database outcomes: foreign key, timeout, log-on,
        /// availability, unique key and truncation. The more specific "already exist" codes in
        /// later regions describe duplicates for particular entities.
        /// </summary>
        [EnumMember]
        GeneralObjectHasForeignKeyConstraint=2,
        [EnumMember]
        GeneralObjectRequestTimeout=3,
        [EnumMember]
        GeneralObjectLogOnFailed=4,
        [EnumMember]
        GeneralObjectDatabaseNotAvailable=5,
        [EnumMember]
        GeneralObjectUniqueKeyConstraint=6,
        [EnumMember]
        GeneralStringOrBinaryMustBeTruncated=7,
        [EnumMember]
        GeneralObjectIsNull =8,
        [EnumMember]
        GeneralUserInformationIsRequired = 9,
        /// <summary>
        /// The validator works with property names, and this code is returned when a name matches
        /// no property it knows how to check.
        /// </summary>
        [EnumMember]
        GeneralCanNotValidateUnknownProperty =11,
        [EnumMember]
        GeneralPropertValueIsNotValid =12,
        /// <summary>
        /// This is returned when an update runs but changes no row.
        /// </summary>
        [EnumMember]
        GeneralNoRecordAffectedByUpdate =13,
        [EnumMember]
        GeneralMinuteIsNotInvalidRange = 14,
        [EnumMember]
        GeneralPredicateForSearchIsNotValid = 15,
        [EnumMember]
        GeneralSortExpressionIsNotValid = 16,
        [EnumMember]
        GeneralAccessDenied = 17,
        [EnumMember]
        GeneralServicePredicateBuilderIsNull = 18,
        [EnumMember]
        GeneralApplicationInformationIsRequired = 19,
        [EnumMember]
        CannotSetUserPicture = 20,
        /// <summary>
        /// A fault caused the cached data to be reset. Callers may have to reload anything they
        /// read from the cache before the fault.
        /// </summary>
        [EnumMember]
        GeneralFaultCausedCacheDataReset = 21,
        /// <summary>
        /// The "OrEqual" pair accepts equal start and end values. The plain pair below requires the
        /// end to be strictly later. For example, start 08:00 and end 08:00 passes the first rule
        /// and fails the second.
        /// </summary>
        [EnumMember]
        GeneralEndDateMustBeGreaterThanOrEqualStartDate = 22,
        [EnumMember]
        GeneralEndTimeMustBeGreaterThanOrEqualStartTime = 23,
        /// <summary>
        /// This is the strict form: the end date must be later than the start date, so equal dates
        /// fail.
        /// </summary>
        [EnumMember]
        GeneralEndDateMustBeGreaterThanStartDate = 24,
        [EnumMember]
        GeneralEndTimeMustBeGreaterThanStartTime = 25,
        [EnumMember]
        GeneralStartDateIsNotValid = 25,
        [EnumMember]
        GeneralEndDateIsNotValid = 25,
        [EnumMember]
        GeneralExpressionIsNull=26,
        [EnumMember]
        GeneralNoItemSelectedForReport=27,
        [EnumMember]
        GeneralNotSupported=28,
        [EnumMember]
        GeneralReportHasNoResult = 29,
        [EnumMember]
        GeneralApplicationSharedParameterIsRequired = 30,
        [EnumMember]
        GeneralUserInfoIsNotValid = 31,
        [EnumMember]
        GeneralApplicationIsNotValid = 32,
        [EnumMember]
        GeneralTokenIsNotValid = 33,
        [EnumMember]
        GeneralInputParamaterIsEmpty = 34,
        [EnumMember]
        GeneralSortingIsNotSupprtedForThisOperation = 35,
        [EnumMember]
        GeneralCloudIdIsNotValid = 36,
        [EnumMember]
        GeneralDatabaseConnectionStringIsNotValid = 37,
        /// <summary>
        /// Cloud-related codes: the cloud id, the database connection string and the cloud valid
        /// date are each checked separately.
        /// </summary>
        [EnumMember]
        GeneralCloudValidDateIsExpired = 38,
        [EnumMember]
        GeneralRequestClientIpIsRequired = 39,
       
        #endregion

        #region SpecialGroup

        /// <summary>
        /// SpecialGroup block, 200 to 204. SpecialGroupValue follows at 300.
        /// </summary>
        [EnumMember]
        SpecialGroupStatusSpecialGroupMustHaveTitle =200,
        [EnumMember]
        SpecialGroupStatusSpecialGroupCodeIsNotValid =201,
        [EnumMember]
        SpecialGroupStatusSpecialGroupNotFoundInDatabase =202,
        /// <summary>
        /// Adding and deleting special groups are refused as whole operations rather than for a
        /// particular record.
        /// </summary>
        [EnumMember]
        SpecialGroupStatusAddingNewSpecialGroupIsNotAllowed = 203,
        [EnumMember]
        SpecialGroupStatusDeleteingSpecialGroupIsNotAllowed = 204,
        #endregion

        #region SpecialGroupValue

        [EnumMember]
        SpecialGroupValueStatusGroupCodeIsNotValid = 300,
        [EnumMember]
        SpecialGroupValueStatusValueOfIsNotValid = 301,
        [EnumMember]
        SpecialGroupValueStatusNotFoundInDatabase =302,
        /// <summary>
        /// A merge needs two distinct value codes that both exist and belong to the same special
        /// group. Codes 303, 304 and 305 report each of these conditions.
        /// </summary>
        [EnumMember]
        SpecialGroupValueStatusSourceCodeAndDestinationCodeMustBeDifferentForMerge =303,
        [EnumMember]
        SpecialGroupValueStatusSourceOrDestiationCodeNotFoundInDatabaseForMerge = 304,
        [EnumMember]
        SpecialGroupValueStatusSourceOrDestiationMustBeInSameSpecialGroup = 305,
        #endregion

        #region Section

        /// <summary>
        /// Section block, 400 to 414.
        /// </summary>
        [EnumMember]
        SectionStatusSectionMustHaveTitle= 400,
        [EnumMember]
        SectionStatusSectionMustHaveBranchCode = 401,
        [EnumMember]
        SectionStatusSectionNumberIsNotValid = 402,
        [EnumMember]
        SectionStatusSectionManagerEmployeeNumberIsNotvalid=403,
        [EnumMember]
        SectionStatusParentIsNotvalid=404,
        [EnumMember]
        SectionStatusSectionNotFoundInDatabase=405,
        /// <summary>
        /// A section cannot be its own parent. Code 410 separately covers a parent chosen from
        /// within the section's own node hierarchy.
        /// </summary>
        [EnumMember]
        SectionStatusParentIsSameAsSectionCode=406,
        /// <summary>
        /// The "NotFound...OrYouAreNotAuthorized" codes give the same answer for a record that is
        /// missing and one the caller may not see. Separate "InDatabase" and "InCache" codes tell
        /// the two lookup paths apart.
        /// </summary>
        [EnumMember]
        SectionStatusSectionNotFoundOrYouAreNotAuthorizedToAccessIt = 407,
        [EnumMember]
        SectionStatusSectionNotFoundInCacheOrYouAreNotAuthorizedToAccessIt = 408,
        [EnumMember]
        SectionStatusSec_NoAlreadyExistInDatabase = 409,
        [EnumMember]
        SectionStatusParentSectionCanNotBeInNodeHeriarchy=410,
        /// <summary>
        /// A merge is refused when the parent would be merged into one of its children, and when
        /// the two sections belong to different branches.
        /// </summary>
        [EnumMember]
        SectionStatusCanNotMergeParentSectionInOneOfItsChilds=411,
        [EnumMember]
        SectionStatusCanNotMergeTowSectionInDefferentBranches=412,
        [EnumMember]
        SectionStatusCannotAssignRadehFromAnotherSection = 413,
        [EnumMember]
        SectionStatusShiftAccessIsNotSet = 414,
        #endregion

        #region Grade

        /// <summary>
        /// Grade block, 500 to 503.
        /// </summary>
        [EnumMember]
        GradeStatusGradeMustHaveTitle =500,
        [EnumMember]
        GradeStatusGradeNumberIsNotValid =501,
        [EnumMember]
        GradeStatusGradeNotFoundInDatabase =502,
        [EnumMember]
        GradeStatusGrade_NoAlreadyExistInDatabase = 503,
       

        #endregion

        #region Position

        /// <summary>
        /// Position block, 600 to 603.
        /// </summary>
        [EnumMember]
        PositionStatusPositionMustHaveTitle=600,
        [EnumMember]
        PositionStatusPositionNumberIsNotValid=601,
        [EnumMember]
        PositionStatusPositionNotFoundInDatabase=602,
        [EnumMember]
        PositionStatusPos_NoAlreadyExistInDatabase = 603,

        #endregion

        #region Service

        /// <summary>
        /// Service block, 700 to 705.
        /// </summary>
        [EnumMember]
        ServiceStatusServiceReachTimeIsNotValid=700,
        [EnumMember]
        ServiceStatusServiceMustHaveTitle=701,
        [EnumMember]
        ServiceStatusServiceBranchNumberIsNotValid=702,
        [EnumMember]
        ServiceStatusServiceNumberIsNotValid=703,
        [EnumMember]
        ServiceStatusServiceNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt = 704,
        [EnumMember]
        ServiceStatusServiceNumberAlreadyExistInDatabase = 705,
        #endregion

        #region EmpType

        /// <summary>
        /// EmpType block, 800 to 814. The AutoInc codes cover per-day, per-month and per-year
        /// increments, each with separate day and time checks.
        /// </summary>
        [EnumMember]
        EmpTypeStatusSavedMorIsNotValid=800,
        [EnumMember]
        EmpTypeStatusEmpTypeMustHaveTitle=801,
        [EnumMember]
        EmpTypeStatusEmpTypeNumberIsNotValid=802,
        [EnumMember]
        EmpTypeStatusDecCardexIsNotValid=803,
        [EnumMember]
        EmpTypeStatusDecCardexSecIsNotValid=804,
        [EnumMember]
        EmpTypeStatusEmpTypeNotFoundInDatabase=805,
        [EnumMember]
        EmpTypeStatusEmpType_NoAlreadyExistInDatabase = 806,
        [EnumMember]
        EmpTypeStatusAutoIncPerMonthDayIsNotValid = 807,
        [EnumMember]
        EmpTypeStatusAutoIncPerMonthTimeIsNotValid = 808,
        [EnumMember]
        EmpTypeStatusAutoIncPerYearDayIsNotValid = 809,
        [EnumMember]
        EmpTypeStatusAutoIncPerYearTimeIsNotValid = 810,
        [EnumMember]
        EmpTypeStatusCardexAutoIncTypeIsNotValid = 811,
        [EnumMember]
        EmpTypeStatusAutoIncPerDayTimeIsNotValid = 812,
        /// <summary>
        /// Employee types fixed by the system cannot be added or removed.
        /// </summary>
        [EnumMember]
        EmpTypeStatusCanNotAddOrRemoveSystemFixedEmpType = 813,
        [EnumMember]
        EmpTypeStatusSavedMorTypeIsNotValid = 814,
        #endregion

        #region MonthSpecTitle
        /// <summary>
        /// MonthSpecTitle block, 900 to 905. The default value must lie between the minimum and the
        /// maximum, and the maximum must be greater than or equal to the minimum. For example,
        /// minimum 0 and maximum 10 allow a default from 0 to 10.
        /// </summary>
        [EnumMember]
        MonthSpecTitleStatusDefaultValueMustBeBetweenMinValueAndMaxValue = 900,
        [EnumMember]
        MonthSpecTitleStatusSpecCodeIsNotValid = 901,
        [EnumMember]
        MonthSpecTitleStatusMonthSpecTitleMustHaveTitle = 902,
        [EnumMember]
        MonthSpecTitleStatusMonthSpecTitleMustHaveName = 903,
        [EnumMember]
        MonthSpecTitleStatusMaxValueMustBeGreaterThanOrEqualMinValue = 904,
        [EnumMember]
        MonthSpecTitleStatusMonthSpecTitleNotFoundInDatabase = 905,
        #endregion

        #region Gate

        /// <summary>
        /// Gate block, 1000 to 1005.
        /// </summary>
        [EnumMember]
        GateStatusGateMustHaveTitle = 1000,
        [EnumMember]
        GateStatusGateBranchNumberIsNotValid=1001,
        [EnumMember]
        GateStatusGateGateIdIsNotValid = 1002,
        [EnumMember]
        GateStatusGateNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt = 1003,
        [EnumMember]
        GateStatusGateIdAlreadyExistInDatabase = 1004,
        /// <summary>
        /// This is returned when an operation would leave no gate at all.
        /// </summary>
        [EnumMember]
        GateStatusAtLeastOneGateMustBeExists =1005,

        #endregion

        #region Employee
        /// <summary>
        /// Employee block, 1100 to 1223. The "IsNotValid" codes at the top each name the employee
        /// field that failed validation.
        /// </summary>
        [EnumMember]
        EmployeeStatusDelayTimeIsNotValid =1100,
        [EnumMember]
        EmployeeStatusHurryTimeIsNotValid= 1101,
        [EnumMember]
        EmployeeStatusDelayFloatingTimeIsNotValid= 1102,
        [EnumMember]
        EmployeeStatusHurryFloatingTimeIsNotValid= 1103,
        [EnumMember]
        EmployeeStatusExitFloatingTimeIsNotValid= 1104,
        [EnumMember]
        EmployeeStatusMaxFloatingTimeIsNotValid= 1105,
        [EnumMember]
        EmployeeStatusMaxDayOverIsNotValid= 1106,
        [EnumMember]
        EmployeeStatusMaxAfterOverIsNotValid= 1107,
        [EnumMember]
        EmployeeStatusMazad_TimeRzIsNotValid= 1108,
        [EnumMember]
        EmployeeStatusMJobranIsNotValid= 1109,
        [EnumMember]
        EmployeeStatusRJobranIsNotValid= 1110,
        [EnumMember]
        EmployeeStatusMin_ShabIsNotValid= 1111,
        [EnumMember]
        EmployeeStatusJanbaz_TimIsNotValid= 1112,
        [EnumMember]
        EmployeeStatusSabet_EzIsNotValid= 1115,
        [EnumMember]
        EmployeeStatusKarkerd3IsNotValid= 1116,
        [EnumMember]
        EmployeeStatusPrev_BNOverIsNotValid= 1117,
        [EnumMember]
        EmployeeStatusMazad_TimeIsNotValid= 1118,
        [EnumMember]
        EmployeeStatusAfter_BNOverIsNotValid= 1119,
        [EnumMember]
        EmployeeStatusBain_BNOverIsNotValid= 1120,
        [EnumMember]
        EmployeeStatusHoliday_BNOverIsNotValid= 1121,
        [EnumMember]
        EmployeeStatusHoliday_KasrEsthIsNotValid= 1122,
        [EnumMember]
        EmployeeStatusKasr_EsthIsNotValid= 1124,
        [EnumMember]
        EmployeeStatusMaxHolidOverIsNotValid= 1125,
        [EnumMember]
        EmployeeStatusMinHolidOverIsNotValid= 1126,
        [EnumMember]
        EmployeeStatusEmp_NoIsNotValid = 1127,
        [EnumMember]
        EmployeeStatusPers_NoIsNotValid= 1128,
        [EnumMember]
        EmployeeStatusEmployeeMustHaveFirstNameOrLastName = 1129,
        [EnumMember]
        EmployeeStatusNationalIdIsNotValid = 1130,
        [EnumMember]
        EmployeeStatusEmailIsNotValid = 1131,
        /// <summary>
        /// Per the name, the employment date must be later than the end date.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmpDateMustBeGreaterThanEndDate = 1133,
        [EnumMember]
        EmployeeStatusPos_NoIsNotValid= 1134,
        [EnumMember]
        EmployeeStatusSec_NoIsNotValid= 1135,
        [EnumMember]
        EmployeeStatusGrade_NoIsNotValid = 1136,
        [EnumMember]
        EmployeeStatusEmp_TypeIsNotValid= 1137,
        [EnumMember]
        EmployeeStatusGenderIsNotValid = 1138,
        [EnumMember]
        EmployeeStatusInformWayIsNotValid = 1139,
        [EnumMember]
        EmployeeStatusIs_KarmandIsNotValid = 1140,
        [EnumMember]
        EmployeeStatusNaftKhPlaceIsNotValid= 1141,
        [EnumMember]
        EmployeeStatusJanbaz_E_TIsNotValid= 1142,
        [EnumMember]
        EmployeeStatusFix_KarIsNotValid= 1143,
        [EnumMember]
        EmployeeStatusKasr_EsthTypeIsNotValid= 1144,
        [EnumMember]
        EmployeeStatusEz_TypeIsNotValid = 1145,
        [EnumMember]
        EmployeeStatusMaxFloatingCountIsNotValid = 1146,
        [EnumMember]
        EmployeeStatusGrp_NoIsNotValid= 1147,
        [EnumMember]
        EmployeeStatusPeldavia_PrsntIsNotValid= 1148,
        [EnumMember]
        EmployeeStatusServiceNumberIsNotValid= 1149,
        /// <summary>
        /// Per the name, the employee number must equal the personnel number.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmp_NoMustBeEqualToPers_No = 1150,
        [EnumMember]
        EmployeeStatusEmployeeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 1151,
        /// <summary>
        /// A new employee cannot be created in the cut state. Code 1154 requires a cut employee to
        /// have an end date.
        /// </summary>
        [EnumMember]
        EmployeeStatusNewEmployeeCanNotBeIsCut = 1152,
        [EnumMember]
        EmployeeStatusCutEmployeeMustHaveEndDate = 1154,
        [EnumMember]
        EmployeeStatusEmployeeNotFoundInCacheOrYouAreNotAuthorizedToAccessIt = 1156,
        [EnumMember]
        EmployeeStatusFieldNameIsNotValidForBulkUpdate = 1159,
        [EnumMember]
        EmployeeStatusIs_UniqIsNotValid= 1160,
        [EnumMember]
        EmployeeStatusEmp_NoAlreadyExistInDatabase = 1161,
        [EnumMember]
        EmployeeStatusMinPrevOverIsNotValid = 1162,
        [EnumMember]
        EmployeeStatusMinBainOverIsNotValid = 1163,
        [EnumMember]
        EmployeeStatusMinAfterOverIsNotValid = 1164,
        [EnumMember]
        EmployeeStatusMazad_TimeRIsNotValid = 1165,
        [EnumMember]
        EmployeeStatusFloatingTypeIsNotValid = 1166,
        [EnumMember]
        EmployeeStatusHoliday_KasrBhIsNotValid = 1167,
            
        [EnumMember]
        EmployeeStatusHospitalProductivityIsNotValid = 1169,
        [EnumMember]
        EmployeeStatusPers_NoAlreadyExistInDatabase = 1170,
        [EnumMember]
        EmployeeStatusEzTypeForHospotalProductivityMustBeDailyOverplus = 1171,
        [EnumMember]
        EmployeeStatusCalendarTypeIsNotWithGroup = 1173,
        [EnumMember]
        EmployeeStatusNoGroupIsDefinedForEmployee = 1174,
        [EnumMember]
        EmployeeStatusKastEsthCanNotSetToEqualToDailyOverplusBeacuseOfEzComputingTypeValue = 1175,
        [EnumMember]
        EmployeeStatusEndDateIsNotValid = 1176,
        /// <summary>
        /// A shift change between two employees requires them to be of the same type and not in the
        /// same group. The number of days for the change must also be valid.
        /// </summary>
        [EnumMember]
        EmployeeStatusForChangeShiftBothEmployeeMustBeSameType = 1177,
        [EnumMember]
        EmployeeStatusDayCountIsNotValidForChangeShift = 1178,
        [EnumMember]
        EmployeeStatusCannotChangeShiftForEmployeesThatAreInSameGroup = 1180,
        [EnumMember]
        EmployeeStatusThereIsNoWorkDataForEmployee = 1181,
        [EnumMember]
        EmployeeStatusEsteh_SaveIsNotValid = 1182,
        [EnumMember]
        EmployeeStatusFieldNameIsNotValidForGetStatistics=1183,
        [EnumMember]
        EmployeeStatusSpecialGroupCodeIsNotActive=1184,
        [EnumMember]
        EmployeeStatusHospitalProductivityIsNotActiveInSystem = 1185,
        [EnumMember]
        EmployeeStatusHardWorkPercentIsNotValid = 1186,
        [EnumMember]
        EmployeeStatusMonthOfKhedmatIsNotValid = 1187,
        [EnumMember]
        EmployeeStatusUnusualTurnShiftTimeIsNotValid = 1188,
        [EnumMember]
        EmployeeStatusMaxHardWorkMorsIsNotValid = 1189,
        /// <summary>
        /// Kardex date changes: the year must be valid, the new date must be later than the old
        /// one, and the new date must not be too near.
        /// </summary>
        [EnumMember]
        EmployeeStatusChangeKardexDateYearIsNotValid = 1190,
        [EnumMember]
        EmployeeStatusNewKardexDateMustBeGreaterThanOldKardexDate = 1191,
        [EnumMember]
        EmployeeStatusCanNotChangeKardexDateToSoNearDate = 1192,
        [EnumMember]
        EmployeeStatusNoBinaryDataAssignedTobusinessObject = 1193,
        [EnumMember]
        EmployeeStatusUserDevicePrivilageIsNotValid = 1194,
        [EnumMember]
        EmployeeStatusEjbari_MorIsNotValid = 1195,
        [EnumMember]
        EmployeeStatusThereIsNoValidFieldForBulkUpdate = 1196,
        [EnumMember]
        EmployeeStatusEnrollStandardIsNotValid = 1197,
        [EnumMember]
        EmployeeStatusEnrollTypeIsNotValid = 1198,
        [EnumMember]
        EmployeeStatusProducerIsNotValid = 1199,
        [EnumMember]
        EmployeeStatusMilkFeedingTimeIsNotValid = 1200,
        /// <summary>
        /// Milk-feeding start must be before its end date.
        /// </summary>
        [EnumMember]
        EmployeeStatusMilkFeedingStartMustBeLessThanEndDate = 1202,
        /// <summary>
        /// Codes 1203 and 1211 both concern limits on the number of employees.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmployeeCountIsMoreThanRegalValue = 1203,
        [EnumMember]
        EmployeeStatusNoFoundForBulkUpdate = 1204,
        [EnumMember]
        EmployeeStatusThereIsNoWorkDataForEmployeeOperationNotSupportedForHourlyContract = 1205,
        [EnumMember]
        EmployeeStatusFieldIsNotValidforUpdateInThisMethod = 1206,
        [EnumMember]
        EmployeeStatusThereIsNoFieldForUpdate = 1207,
        [EnumMember]
        EmployeeStatusEmailMustBeUnique = 1208,
        [EnumMember]
        EmployeeStatusCannotChangeEmployeeBranch = 1209,
        [EnumMember]
        EmployeeStatusLogEmployeeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 1210,
        [EnumMember]
        EmployeeStatusMaxEmployeeLimit = 1211,
        [EnumMember]
        EmployeeStatusEmpDateIsNotValid = 1212,
        [EnumMember]
        EmployeeStatusBranchInfoNotFound =1213,
        [EnumMember]
        EmployeeStatusEmpDateMustBeGreaterThanLastEndDate = 1214,
         /// <summary>
         /// An employee who holds a workflow role is reported with this code.
         /// </summary>
         [EnumMember]
        EmployeeStatusEmployeeHasWorkflowRole = 1215,
         [EnumMember]
        EmployeeStatusEmployeeIsStillInTableAndCannotRemoveFromCache = 1216,
         /// <summary>
         /// Codes 1217 and 1218 check that the employee's current state and end date match the
         /// latest log entry.
         /// </summary>
         [EnumMember]
        EmployeeStatusLastLogMustBeSameAsCurrentState = 1217,
         [EnumMember]
        EmployeeStatusEmployeeEndDateMustBeSameAsLogTable = 1218,
        [EnumMember]
        EmployeeStatusEmployeeCannotBeIsCut = 1219,
        [EnumMember]
        EmployeeStatusEmployeeCannotBeNotSysActive = 1220,
        [EnumMember]
        EmployeeStatusEmployeeCannotBeIsMehman = 1221,
        [EnumMember]
        EmployeeStatusEmployeeCannotBeHourly = 1222,
        [EnumMember]
        EmployeeStatusEmp_NoRegisteredAsVisitCard = 1223,
        #endregion

        #region Branch
        /// <summary>
        /// Branch block, 1500 to 1514, with the head-office code numbered 160.
        /// </summary>
        [EnumMember]
        BranchStatusBranchCodeIsNotValid       = 1500,
        [EnumMember]
        BranchStatusBranchTitleIsNotValid      = 1501,
        [EnumMember]
        BranchStatusBranchManagerEmp_NoIsNotValid = 1502,
        [EnumMember]
        BranchStatusEmailIsNotValid = 1503,
        [EnumMember]
        BranchStatusEjbariMorNotTakenForBranchInThisYear = 1504,
        [EnumMember]
        BranchStatusEjbariMorNotTakenForBranch=1505,
        /// <summary>
        /// Only one head office can be added.
        /// </summary>
        [EnumMember]
        BranchStatusOnlyOneHeadOfficeCanAdded = 160,
        [EnumMember]
        BranchStatusUsernameAssignedToBranchUserIsNotValid =1507,
        [EnumMember]
        BranchStatusUsernameAssignedToBranchPasswordIsNotValid =1508,
        [EnumMember]
        BranchStatusUsernameAssignedToBranchUserIsNotUinque = 1509,
        [EnumMember]
        BranchStatusCanNotFindBranchInCacheOrYouAreNotAuthorizedToAccessIt = 1510,
        [EnumMember]
        BranchStatusBranchNotFoundOrYouAreNotAuthorizedToAccessIt = 1511,
        /// <summary>
        /// This is returned for branch operations when the system runs as a single branch.
        /// </summary>
        [EnumMember]
        BranchStatusSystemIsSingleBranch = 1512,
        [EnumMember]
        BranchStatusBranchCodeAlreadyExistInDatabase = 1513,
        [EnumMember]
        BranchStatusNoHeadOfficeFoundInCacheOrOrYouAreNotAuthorizedToAccessIt = 1514,
        #endregion

        #region Location
        /// <summary>
        /// Location block, 1700 to 1707. Per the names, a polygon needs more than two points, any
        /// location needs at least one point, and circle mode takes exactly one point together with
        /// a radius.
        /// </summary>
        [EnumMember]
        LocationStatusLocationIdIsNotValid = 1700,
        [EnumMember]
        LocationStatusLocationMustHaveTitle = 1701,
        [EnumMember]
        LocationStatusLocationRadiusIsNotValid = 1702,
        [EnumMember]
        LocationStatusLocationNotFoundInDatabase = 1703,
        [EnumMember]
        LocationStatusLocationPointsShouldBeGreater_thanTwoPoints = 1704,
        [EnumMember]
        LocationStatusLocationPointsMustBeAtLeastOnePoint = 1705,
        [EnumMember]
        LocationStatusLocationPointsInCircleModeShouldBeEqualOnePoint = 1706,
        [EnumMember]
        LocationStatusALocationWithThisTitleHasAlreadyBeenRegisteredForThisPerson =1707,
        #endregion

        #region Reception
        /// <summary>
        /// Reception block, 1800 to 1806. The number of attendees must be greater than zero, and
        /// national ids must be unique within a reception.
        /// </summary>
        [EnumMember]
        ReceptionStatusIdIsNotValid = 1800,
        [EnumMember]
        ReceptionStatusReceptionNotFound = 1801,
        [EnumMember]
        ReceptionStatusRequestIdIsNotExist = 1802,
        [EnumMember]
        ReceptionStatusEntryDateTimeIsNotValid = 1803,
        [EnumMember]
        ReceptionStatusExitDateTimeIsNotValid = 1804,
        [EnumMember]
        ReceptionStatusNofAttendanceShouldGreaterThanZero = 1805,
        [EnumMember]
        ReceptionStatusNationalIdOfAttendanceShouldBeUnique = 1806,
        #endregion

        #region Person
        /// <summary>
        /// Person block, 1900 to 1904.
        /// </summary>
        [EnumMember]
        PersonStatusNationalIdIsNotValid = 1900,
        [EnumMember]
        PersonStatusPersonNotFound = 1901,
        [EnumMember]
        PersonStatusNameOrFamilyShouldCouldNotBeEmpty = 1902,
        [EnumMember]
        PersonStatusMobileNumberIsNotValid = 1903,
        [EnumMember]
        PersonStatusBlReasonCanNotBeEmpty = 1904,
        
        #endregion

        #region SoftwareVersion
        /// <summary>
        /// SoftwareVersion block, 2000 to 2005. These codes are returned when the licensed software
        /// edition lacks a feature, producer or service.
        /// </summary>
        [EnumMember]
        SoftwareVersionStatusYourSoftwareDoesNotSupportNowbatKari = 2000,
        [EnumMember]
        SoftwareVersionStatusYourSoftwareDoesNotSupportSpecialCalendar = 2001,
        [EnumMember]
        SoftwareVersionStatusYourSoftwareDoesNotSupportMultiBranch = 2002,
        [EnumMember]
        SoftwareVersionStatusYourSoftwareDoesNotSupportHospitalProductivity = 2003,
        [EnumMember]
        SoftwareVersionStatusThisProducerIsNotActiveInYourSoftware = 2004,
        [EnumMember]
        SoftwareVersionStatusThisServiceIsNotActiveInYourSoftware = 2005,
        #endregion

        #region Attendance
        /// <summary>
        /// Attendance block, 2100 to 2103. A person in the blacklist state cannot be accepted as an
        /// attendee.
        /// </summary>
        [EnumMember]
        AttendanceStatusIdIsNotValid = 2100,
        [EnumMember]
        AttendanceStatusAttendanceNotFound = 2101,
        [EnumMember]
        AttendanceStatusExitDateTimeIsNotValid = 2102,
        [EnumMember]
        AttendanceStatusPersonWithBlackListStateCanNotBeAcceptAsAttendance = 2103,
       
        #endregion

       #region GuestCar
        /// <summary>
        /// GuestCar block, 2200 to 2205.
        /// </summary>
        [EnumMember]
        GuestCarStatusIdIsNotValid = 2200,
        [EnumMember]
        GuestCarStatusGuestCarNotFound = 2201,
        [EnumMember]
        GuestCarStatusTypeIsNotValid = 2202,
        [EnumMember]
        GuestCarStatusUsageIsNotValid = 2203,
        [EnumMember]
        GuestCarStatusExitDateTimeIsNotValid = 2204,
        [EnumMember]
        GuestCarStatusPlateCanNotBeEmpty = 2205,
       
        #endregion 

       #region IncludedItem
        /// <summary>
        /// IncludedItem block, 2300 to 2306. The item's owner must be found, and must be in the
        /// attendance list of the related reception.
        /// </summary>
        [EnumMember]
        IncludedItemStatusIdIsNotValid = 2300,
        [EnumMember]
        IncludedItemStatusIncludedItemNotFound = 2301,
        [EnumMember]
        IncludedItemStatusTitleCanNotBeEmpty = 2302,
        [EnumMember]
        IncludedItemStatusCountShouldBeGreaterThanZero = 2303,
        [EnumMember]
        IncludedItemStatusExitDateTimeIsNotValid = 2304,
        [EnumMember]
        IncludedItemStatusOwnerNotFound = 2305,
        [EnumMember]
        IncludedItemStatusOwnerNotFoundInListOfAttendanceInRelativeReception = 2306,
        #endregion

        #region EmpYearSpec
        /// <summary>
        /// EmpYearSpec block, 2400 to 2406. Only the current, next and previous month can be
        /// updated.
        /// </summary>
        [EnumMember]
        EmpYearSpecStatusValueOfYearSpecIsNotValid = 2400,
        [EnumMember]
        EmpYearSpecStatusMonthSpecCodeIsNotvalid = 2401,
        [EnumMember]
        EmpYearSpecStatusEmployeeNumberIsNotvalid = 2402,
        [EnumMember]
        EmpYearSpecStatusYearIsNotvalid = 2403,
        [EnumMember]
        EmpYearSpecStatusMonthIsNotvalid = 2404,
        [EnumMember]
        EmpYearSpecOnlyCurrentNextAndPreviousMonthCanBeUpdated = 2405,
        [EnumMember]
        EmpYearSpecStatusCannotEditThisYear = 2406,
        #endregion 

        #region Substitute
        /// <summary>
        /// Substitute block, 2500 to 2505. The manager and the substitute must be different. A new
        /// substitute's dates must be today or later, and its date range must not overlap an active
        /// substitute.
        /// </summary>
        [EnumMember]
        SubstituteStatusManagerAndSubstituteShouldNotBeSame = 2500,
        [EnumMember]
        SubstituteStatusCanNotEditExpiredSubstitute = 2501,
        [EnumMember]
        SubstituteStatusEndDateShouldGreaterThanOrEqualStartDate = 2502,
        [EnumMember]
        SubstituteStatusStartAndEndDateOfNewSubstituteShouldGreaterThanOrEqualToday = 2503,
        [EnumMember]
        SubstituteStatusInThisDateRangeYouHaveActiveSubstitute = 2504,
        [EnumMember]
        SubstituteStatusManagerOrSubstituteWasNotFoundOrYouAreNotAuthorizedToAccess = 2505,
        #endregion

        #region Card
        /// <summary>
        /// Card block, 2600 to 2608.
        /// </summary>
        [EnumMember]
        CardStatusModifyingCardsIsNotAllowed=2600,       
        [EnumMember]
        CardStatusCardNotFoundOrYouAreNotAuthorizedToAccessIt=2601,
        [EnumMember]
        CardStatusCard_NoIsNotValid=  2602,
        [EnumMember]
        CardStatusBranchCodeIsNotValid = 2603,
        [EnumMember]
        CardStatusTitleIsNotValid=2604,
        [EnumMember]
        CardStatusOneTitleLenghtIsTooLarge=2605,
        [EnumMember]
        CardStatusSub_TitleLenghtIsTooLarge=2606,
        [EnumMember]
        CardStatusR_S_TypeIsNotValid=2607,
        [EnumMember]
        CardStatusCannotChangeRsTypeForThisCard=2608,
        #endregion

        #region Conferment
        /// <summary>
        /// Conferment block, 2700 to 2707. The rules mirror Substitute, plus a check that the
        /// action is not already assigned to another employee.
        /// </summary>
        [EnumMember]
        ConfermentStatusManagerAndConfermentShouldNotBeSame =2700,
        [EnumMember]
        ConfermentStatusCanNotEditExpiredConferment = 2701,
        [EnumMember]
        ConfermentStatusManagerOrConfermentWasNotFoundOrYouAreNotAuthorizedToAccess = 2702,
        [EnumMember]
        ConfermentStatusStartAndEndDateOfNewConfermentShouldGreaterThanOrEqualToday = 2703,
        [EnumMember]
        ConfermentStatusEndDateShouldGreaterThanOrEqualStartDate = 2704,
        [EnumMember]
        ConfermentStatusActionIsAssignedToAnotherEmployee = 2705,
        [EnumMember]
        ConfermentStatusSelectedActionNotFoundOrYouAreNotAuthorized = 2706,
        [EnumMember]
        ConfermentStatusConfermentNotFoundOrYouAreNotAuthorized = 2707,
        #endregion

        #region Gropu
        /// <summary>
        /// Group block, 2804 to 2845. Many codes repeat Employee field checks because the same
        /// settings exist at group level.
        /// </summary>
        [EnumMember]
        GroupStatusMinHolid_OverIsNotValid= 2804,
        [EnumMember]
        GroupStatusMaxHolid_OverIsNotValid= 2805,
        [EnumMember]
        GroupStatusHoliday_KasrEsthIsNotValid= 2806,
        [EnumMember]
        GroupStatusMaxHolidayWIsNotValid= 2808,
        [EnumMember]
        GroupStatusH_S_TimeIsNotValid= 2809,
        [EnumMember]
        GroupStatusH_E_TimeIsNotValid= 2810,
        [EnumMember]
        GroupStatusKasr_EsthIsNotValid= 2811,
        [EnumMember]
        GroupStatusHolidayMissionOvertimeIsNotValid= 2812,
        [EnumMember]
        GroupStatusHolidayOffOvertimeIsNotValid= 2813,
        [EnumMember]
        GroupStatusMaxFloatingCountIsNotValid = 2814,
        [EnumMember]
        GroupStatusGrp_NoIsNotValid= 2815,
        [EnumMember]
        GroupStatusP_SDateIsNotValid= 2816,
        [EnumMember]
        GroupStatusP_DaysIsNotValid = 2817,
        [EnumMember]
        GroupStatusP_TatIsNotValid = 2818,
        [EnumMember]
        GroupStatusEz_TypeIsNotValid = 2819,
        [EnumMember]
        GroupStatusKasr_EsthTypeIsNotValid= 2820,
        /// <summary>
        /// The holiday start time must be less than the holiday end time.
        /// </summary>
        [EnumMember]
        GroupStatusH_S_TimeMustBeLessThanH_E_Time = 2821,
        [EnumMember]
        GroupStatusBranchCodeIsNotValid = 2822,
        [EnumMember]
        GroupStatusOneOfShiftValueIsNotvalid = 2826,
        [EnumMember]
        GroupStatusGrp_NoAlreadyExistInDatabase= 2827,
        [EnumMember]
        GroupStatusMazad_TimeRzIsNotValid= 2828,
        [EnumMember]
        GroupStatusMazad_TimeIsNotValid= 2829,
        [EnumMember]
        GroupStatusMazad_TimeRIsNotValid= 2830,
        [EnumMember]
        GroupStatusFloatingTypeIsNotValid = 2831,
        [EnumMember]
        GroupStatusHoliday_KasrBhIsNotValid = 2832, 
        [EnumMember]
        GroupStatusTitleIsNotValid = 2833,
        [EnumMember]
        GroupStatusGroupNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 2834, 
        [EnumMember]
        GroupStatusH_E_TimeRzIsNotValid = 2835,
        [EnumMember]
        GroupStatusH_S_TimeRzIsNotValid = 2836,
        /// <summary>
        /// Every day in a cycle program must have a value. SampleProgram enforces the same rule
        /// with code 4605.
        /// </summary>
        [EnumMember]
        GroupStatusCycleProgramAllDaysInCycleProgramMustHaveValue = 2837,
        [EnumMember]
        GroupStatusPeldavia_PrsntIsNotValid = 2838,
        [EnumMember]
        GroupStatusCycleProgramIsNotDefinedForGroupAtspecificDate = 2839,
        [EnumMember]
        GroupStatusKastEsthCanNotSetToEqualToDailyOverplusBeacuseOfEzComputingTypeValue = 2840,
        
        [EnumMember]
        GroupStatusHolidayOtherMorTimeIsNotValid = 2841,
        [EnumMember]
        GroupStatusHolidayMissionTimeIsNotValid = 2842,
        [EnumMember]
        GroupStatusRasmiMissionOvertimeIsNotValid = 2843,
        [EnumMember]
        GroupStatusMinHolidOverIsNotValid = 2844,
        [EnumMember]
        GroupStatusMaxHolidOverIsNotValid = 2845,
        #endregion

        #region Shift

        /// <summary>
        /// Shift block, 3000 to 3081. The field codes come in sets of four, for the base field, its
        /// "5" form, its "Rz" form and its "5Rz" form, such as End_Time, End_Time5, End_TimeRz and
        /// End_Time5Rz.
        /// </summary>
        [EnumMember]
        ShiftStatusDelayTimeIsNotValid = 3000,
        [EnumMember]
        ShiftStatusHurryTimeIsNotValid= 3001,
        [EnumMember]
        ShiftStatusMaxShiftOverIsNotValid= 3002,
        [EnumMember]
        ShiftStatusMaxAbsSIsNotValid= 3003,
        [EnumMember]
        ShiftStatusMaxMorSIsNotValid= 3004,
        [EnumMember]
        ShiftStatusStart_TimeIsNotValid= 3005,
        [EnumMember]
        ShiftStatusStart_Time5IsNotValid= 3006,
        [EnumMember]
        ShiftStatusStart_Time5RzIsNotValid= 3007,
        [EnumMember]
        ShiftStatusStart_TimeRzIsNotValid= 3008,
        [EnumMember]
        ShiftStatusEnd_TimeIsNotValid= 3009,
        [EnumMember]
        ShiftStatusEnd_Time5IsNotValid= 3010,
        [EnumMember]
        ShiftStatusEnd_Time5RzIsNotValid= 3011,
        [EnumMember]
        ShiftStatusEnd_TimeRzIsNotValid= 3012,
        [EnumMember]
        ShiftStatusAddedDayIsNotValid= 3013,
        [EnumMember]
        ShiftStatusAddedDay5IsNotValid= 3014,
        [EnumMember]
        ShiftStatusAddedDay5RzIsNotValid= 3015,
        [EnumMember]
        ShiftStatusAddedDayRzIsNotValid= 3016,
        [EnumMember]
        ShiftStatusShift_TimeIsNotValid= 3017,
        [EnumMember]
        ShiftStatusShift_Time5IsNotValid= 3018,
        [EnumMember]
        ShiftStatusShift_Time5RzIsNotValid= 3019,
        [EnumMember]
        ShiftStatusShift_TimeRzIsNotValid= 3020,
        [EnumMember]
        ShiftStatusKasr_GhIsNotValid= 3021,
        [EnumMember]
        ShiftStatusKasr_Gh5IsNotValid= 3022,
        [EnumMember]
        ShiftStatusKasr_Gh5RzIsNotValid= 3023,
        [EnumMember]
        ShiftStatusKasr_GhRzIsNotValid= 3024,
        [EnumMember]
        ShiftStatusKasr_BhIsNotValid= 3025,
        [EnumMember]
        ShiftStatusKasr_Bh5IsNotValid= 3026,
        [EnumMember]
        ShiftStatusKasr_Bh5RzIsNotValid= 3027,
        [EnumMember]
        ShiftStatusKasr_BhRzIsNotValid= 3028,
        [EnumMember]
        ShiftStatusKasr_BimIsNotValid= 3029,
        [EnumMember]
        ShiftStatusKasr_Bim5IsNotValid= 3030,
        [EnumMember]
        ShiftStatusKasr_Bim5RzIsNotValid= 3031,
        [EnumMember]
        ShiftStatusKasr_BimRzIsNotValid= 3032,
        [EnumMember]
        ShiftStatusMinPrevOverIsNotValid= 3033,
        [EnumMember]
        ShiftStatusMinBainOverIsNotValid= 3034,
        [EnumMember]
        ShiftStatusMinAfterOverIsNotValid= 3035,
        [EnumMember]
        ShiftStatusMaxPrevOverIsNotValid= 3036,
        [EnumMember]
        ShiftStatusMaxBainOverIsNotValid= 3037,
        [EnumMember]
        ShiftStatusMaxAfterOverIsNotValid= 3038,
        [EnumMember]
        ShiftStatusShift_NoIsNotValid= 3039,
        [EnumMember]
        ShiftStatusShiftMustHaveTitle= 3040,
        /// <summary>
        /// When an end time falls on the next day, its added-day value must be greater than zero.
        /// For example, a shift from 22:00 to 06:00 needs an added day of 1.
        /// </summary>
        [EnumMember]
        ShiftStatusEnd_TimeIsInNextDayAndAddDayMustBeGreaterThanZero = 3041,
        [EnumMember]
        ShiftStatusEnd_Time5IsInNextDayAndAddDayMustBeGreaterThanZero = 3042,
        [EnumMember]
        ShiftStatusEnd_TimeRzIsInNextDayAndAddDayMustBeGreaterThanZero = 3043,
        [EnumMember]      
        ShiftStatusEnd_Time5RzIsInNextDayAndAddDayMustBeGreaterThanZero = 3044,
        [EnumMember]
        ShiftStatusShift_TypeIsNotValid = 3045,
        [EnumMember]
        ShiftStatusShiftIdIsNotValid = 3046,
        [EnumMember]
        ShiftStatusShift_NoAlreadyExistInDatabase = 3047,
        [EnumMember]
        ShiftStatusShiftBranchCodeIsNotValid = 3048,
        [EnumMember]
        ShiftStatusShiftIdLenghtIsNotValid = 3049,
        [EnumMember]
        ShiftStatusShiftCheckDependancyHasUnknownResult = 3050,
        [EnumMember]
        ShiftStatusShiftPartNotFoundInDatabase = 3051,
        [EnumMember]
        ShiftStatusShiftPartDayTypeIsNotValid = 3052,
        [EnumMember]
        ShiftStatusShiftNotFoundOrYouAreNotAuthorizedToAccessIt =3053,
        /// <summary>
        /// Shift parts must end after they start and must not overlap. Their delay and hurry times
        /// must each be less than the part's duration.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftPartEndTimeMustBeGreaterThanStartTime = 3054,
        [EnumMember]
        ShiftStatusShiftPartDelayTimeMustBeLessThanShiftPartDuration = 3055,
        [EnumMember]
        ShiftStatusShiftPartHurryTimeMustBeLessThanShiftPartDuration = 3056,
        [EnumMember]
        ShiftStatusShiftPartCanNotAddToShortDurationShifts = 3057,
        [EnumMember]
        ShiftStatusShiftPartsHaveOverlapWithEachOther = 3058,
        [EnumMember]
        ShiftStatusShiftPartCountOfShiftPartIsMoreThatLegalValue = 3059,
        [EnumMember]
        ShiftStatusShiftRestPartCountOfShiftPartIsMoreThatLegalValue = 3062,
        [EnumMember]
        ShiftStatusShiftRestPartsHaveOverlapWithEachOther = 3063,
        /// <summary>
        /// Rest parts must start and end within the shift's range and must not overlap each other.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftRestPartsStartTimeMustBeInRangeOfShift = 3064,
        [EnumMember]
        ShiftStatusShiftRestPartsEndTimeMustBeInRangeOfShift = 3065,
        [EnumMember]
        ShiftStatusShiftRestPartEndTimeMustBeGreaterThanStartTime = 3066,
        [EnumMember]
        ShiftStatusShiftRestPartNotFoundInDatabase = 3067,
        [EnumMember]
        ShiftStatusShiftRestPartDayTypeIsNotValid = 3068,
        [EnumMember]
        ShiftStatusShiftRestPartDurationIsNotValid = 3069,
        [EnumMember]
        ShiftStatusShift_LengthIsNotValid = 3070,
        [EnumMember]
        ShiftStatusShift_Length5IsNotValid = 3071,
        [EnumMember]
        ShiftStatusShift_Length5RzIsNotValid = 3072,
        [EnumMember]
        ShiftStatusShift_LengthRzIsNotValid = 3073,
        [EnumMember]
        ShiftStatusShiftOverTimeHaveOverlapWithEachOther = 3074,
        [EnumMember]
        ShiftStatusShiftOverTimeStartTimeIsNotValid = 3075,
        [EnumMember]
        ShiftStatusShiftOverTimeEndTimeIsNotValid = 3076,
        [EnumMember]
        ShiftStatusShiftOverTimeStartTimeMustBeLessThanEndTimeIsNotValid = 3077,
        [EnumMember]
        ShiftStatusShiftOverTimeStartAddedDayIsNotValid = 3078,
        [EnumMember]
        ShiftStatusShiftOverTimeEndAddedDayIsNotValid = 3079,
        [EnumMember]
        ShiftStatusShiftOverTimeNotFoundInDatabase = 3080,
        /// <summary>
        /// Shift overtime periods must not overlap each other or the shift's own time.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftOverTimeHaveOverlapWithShiftTime = 3081,

        #endregion

        #region UtilityTools

        /// <summary>
        /// UtilityTools block, 3300 to 3307. The SMTP codes are numbered out of declaration order,
        /// with 3305 declared before 3304.
        /// </summary>
        [EnumMember]
        UtilityToolsNotSufficientInformationToGetNextId = 3300,
        [EnumMember]
        UtilityToolsStatusNotSufficientInformationCheckId = 3301,
        [EnumMember]
        UtilityToolsNoSmtpAddressIsNotSet = 3303,
        [EnumMember]
        UtilityToolsNoSmtpPasswordIsNotSet = 3305,
        [EnumMember]
        UtilityToolsNoSmtpEmailIsNotSet = 3304,
        [EnumMember]
        UtilityToolsNoSmtpEmailPasswordIsNotSet = 3306,
        [EnumMember]
        UtilityToolsEmailAddressNotSet =3307,

        #endregion

        #region Calen

        /// <summary>
        /// Calen block, 3500 to 3505.
        /// </summary>
        [EnumMember]
        CalenStatusValueOfDayIsNotvalid=3500,
        [EnumMember]
        CalenStatusDaysIsNotValid=3501,
        [EnumMember]
        CalenStatusBranchCodeIsNotValid=3502,
        [EnumMember]
        CalenStatusYearIsNotValid=3503,
        [EnumMember]
        CalenStatusMonthIsNotValid=3504,
        /// <summary>
        /// This is returned when some calendar records were changed manually. GrpShift and EmpShift
        /// have matching codes, 4206 and 4810.
        /// </summary>
        [EnumMember]
       CalenStatusSomeCalenRecordsChangedManually= 3505,
        #endregion

        #region Accounting

        /// <summary>
        /// Accounting block, 3700 to 3797, covering users, access groups, functions, sections and
        /// verification.
        /// </summary>
        [EnumMember]
        AccountingStatusUserAccessGroupTitleIsNotValid =3700,
        [EnumMember]
        AccountingStatusUagWeekTimeDayNumberIsNotValid = 3701,
        /// <summary>
        /// An access group must have exactly seven week-time entries, one for each day number.
        /// </summary>
        [EnumMember]
        AccountingStatusUserAccessGroupMustHaveExacltySevenUagWeekTime = 3702,
        [EnumMember]
        AccountingStatusUserAccessGroupNotFoundInDatabase = 3703,
        [EnumMember]
        AccountingStatusUagWeekTimeNotFoundInDatabase = 3704,
        [EnumMember]
        AccountingStatusUserUserAccessGroupIdIsNotValid =3705,
        [EnumMember]
        AccountingStatusUserBranchCodeIsNotValid = 3706,
        [EnumMember]
        AccountingStatusUserParentIdIsNotValid = 3707,
        [EnumMember]
        AccountingStatusUserUserIdIsNotValid = 3708,
        [EnumMember]
        AccountingStatusUserAccessDomainIsNotValid = 3709,
        [EnumMember]
        AccountingStatusUserAccessLevelIsNotValid = 3710,
        [EnumMember]
        AccountingStatusUserAccessTimeIsNotValid = 3711,
        [EnumMember]
        AccountingStatusUserFreeStartTimeIsNotvalid = 3712,
        [EnumMember]
        AccountingStatusUserFreeEndTimeIsNotvalid = 3713,
        [EnumMember]
        AccountingStatusUserShiftStartToleranceIsNotValid =3714,
        [EnumMember]
        AccountingStatusUserShiftEndToleranceIsNotValid = 3715,
        [EnumMember]
        AccountingStatusUserEmployeeEmployeeNumberIsNotValid =3716,
        [EnumMember]
        AccountingStatusUserEmployeeUserIdIsNotValid =3717,
        [EnumMember]
        AccountingStatusUserFunctionFunctionIdIsNotValid = 3718,
        [EnumMember]
        AccountingStatusUserFunctionUserIdIsNotValid = 3719,
        [EnumMember]
        AccountingStatusUserFunctionAccessTypeIsNotValid = 3720,
        [EnumMember]
        AccountingStatusUserSectionSec_NoIsNotValid =3721,
        [EnumMember]
        AccountingStatusUserSectionUserIdIsNotValid =3722,
        /// <summary>
        /// The user's access domain decides whether the section and employee lists must be empty or
        /// must have values. Codes 3723 to 3726 report each case.
        /// </summary>
        [EnumMember]
        AccountingStatusUserSectionsMustBeEmptyBeacuseOfAccessDomainValue =3723,
        [EnumMember]
        AccountingStatusUserEmployeesMustBeEmptyBeacuseOfAccessDomainValue = 3724,
        [EnumMember]
        AccountingStatusUserEmployeesMustHaveValueBeacuseOfAccessDomainValue = 3725,
        [EnumMember]
        AccountingStatusUserSectionsMustHaveValueBeacuseOfAccessDomainValue = 3726,
        [EnumMember]
        AccountingStatusUserFunctionsUserIdIsNotValid = 3727,
        [EnumMember]
        AccountingStatusUserFunctionsAccessTypeIsNotValid = 3728,
        [EnumMember]
        AccountingStatusUserFunctionsFunctionIdIsNotValid = 3729,
        [EnumMember]
        AccountingStatusCurrentUserDoesNotAccessToSomeOfAssignedSectionOrSomeSectionAreInvalid = 3730,
        [EnumMember]
        AccountingStatusCurrentUserDoesNotAccessToSomeOfAssignedEmployeesOrSomeEmployeesAreInvalid = 3731,
        [EnumMember]
        AccountingStatusUserFunctionNotFoundInDatabase = 3732,
        [EnumMember]
        AccountingStatusUserSectionNotFoundInDatabase = 3733,
        [EnumMember]
        AccountingStatusUserEmployeeNotFoundInDatabase = 3734,
        [EnumMember]
        AccountingStatusUserUsernameIsNotValid = 3735,
        [EnumMember]
        AccountingStatusUserPasswordIsNotValid = 3736,
        [EnumMember]
        AccountingStatusCurrentUserNotFoundUserInCacheOrYouAreNotAuthorizedToAccessIt = 3739,
        [EnumMember]
        AccountingStatusUsernameMustBeUnique = 3740,
        [EnumMember]
        AccountingStatusYouAreNotAthorizedToAddUserToSpecifiedBranch = 3741,
        [EnumMember]
        AccountingStatusUserMustHaveEmp_No = 3742,
        [EnumMember]
        AccountingStatusUserProfileUserIdIsNotValid = 3743,
        [EnumMember]
        AccountingStatusUserProfileApplicationIdIsNotValid = 3744,
        [EnumMember]
        AccountingStatusUserProfileSettingCodeIsNotValid = 3745,
        [EnumMember]
        AccountingStatusUserNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 3746,
        [EnumMember]
        AccountingStatusUserActivityUserIdIsNotValid = 3747,
        [EnumMember]
        AccountingStatusUserActivityApplicationIdIsNotValid = 3748,
        [EnumMember]
        AccountingStatusUserActivityMenuCodeIsNotValid = 3749,
        [EnumMember]
        AccountingStatusUserActivityEntityIdIsNotValid = 3750,
        [EnumMember]
        AccountingStatusUserIsNotAuthorizedAtThisTime = 3751,
        [EnumMember]
        AccountingStatusUserIsNotActive = 3752,
        [EnumMember]
        AccountingStatusUserIsIsCut = 3753,
        [EnumMember]
        AccountingStatusUserIsNotAuthorizedAtThisDate = 3754,
        /// <summary>
        /// The "Verification" codes are a separate set for failures during user verification,
        /// repeating checks such as cut, inactive, date and time.
        /// </summary>
        [EnumMember]
        AccountingStatusUserVerificationUsernameIsNotValid = 3755,
        [EnumMember]
        AccountingStatusUserVerificationPasswordIsNotValid = 3756,
        [EnumMember]
        AccountingStatusUserVerificationUserIsModifiedManually = 3757,
        [EnumMember]
        AccountingStatusUserVerificationEmployeeNotFoundInCacheYouAreNotAuthorizedToAccessIt = 3758,
        [EnumMember]
        AccountingStatusUserVerificationUserIsIsCut = 3759,
        [EnumMember]
        AccountingStatusUserVerificationUserIsNotAuthorizedAtThisDate = 3760,
        [EnumMember]
        AccountingStatusUserVerificationUserIsNotAuthorizedAtThisTime = 3761,
        [EnumMember]
        AccountingStatusUserVerificationIsNotActive = 3762,
        /// <summary>
        /// Only one admin can be defined for each branch.
        /// </summary>
        [EnumMember]
        AccountingStatusUserOnlyOneAdminCanDefinedForEachBranch = 3763,
        [EnumMember]
        AccountingStatusUserVerificationUserIsExpired = 3765,
        [EnumMember]
        AccountingStatusSystemIsNotInActiveDirectoryMode = 3766,
        [EnumMember]
        AccountingStatusUserVerificationDominUsernameIsNotValid = 3767,
        [EnumMember]
        AccountingStatusUserSpecificedUsernameIActiveDirectoryForUserIsNotValid = 3768,
        [EnumMember]
        AccountingStatusCanNotChangeAnotherUserPassword = 3769,
        [EnumMember]
        AccountingStatusFieldNameIsNotValidForBulkUpdate = 3770,
        [EnumMember]
        AccountingStatusUserExpireDateIsNotValid = 3771,
        [EnumMember]
        AccountingStatusActiveDirectoryUsernameMustBeUnique = 3772,
        [EnumMember]
        AccountingStatusUserPastDataAccessMounthIsNotvalid = 3773,
        [EnumMember]
        AccountingStatusUserVerificationUserIsNotValidForThisApplication = 3774,
        [EnumMember]
       AccountingStatusMaxDalnoroUserLimitAccoured = 3776,
        [EnumMember]
        AccountingStatusUserWfAccessDomainIsNotValid = 3777,
        [EnumMember]
        AccountingStatusUserOldPasswordIsNotValid = 3778,
        [EnumMember]
        AccountingStatusUserNewPasswordIsNotValid = 3779,
        [EnumMember]
        AccountingStatusUserGateAccessTypeIsNotValid = 3780,
        /// <summary>
        /// A password cannot equal the username.
        /// </summary>
        [EnumMember]
        AccountingStatusPasswordCannotBeEqualToUsername = 3781,
        [EnumMember]
        AccountingStatusOnlyWorkflowUsersMustHaveAccessToWorkflowApplication = 3782,
        [EnumMember]
        AccountingStatusUserVerificationUserEmployeeIsNotActvieInSystem = 3783,
        [EnumMember]
        AccountingStatusUserAcc= 3784,
        [EnumMember]
        AccountingStatusUserVerificationNationalIdIsNotValid = 3785,
        [EnumMember]
        AccountingStatusUserNationalIdIsNotDefinedForAnyUser = 3786,
        [EnumMember]
        AccountingStatusUserAccessSettingIsNotValidforThisApp = 3787,
        [EnumMember]
        AccountingStatusUserApplicationAccessIsNotValidforThisApp = 3789,
        [EnumMember]
        AccountingStatusMaxMaxMobileUserLimit=3790,
        [EnumMember]
        AccountingStatusUserVerificationInformationIsNotValid=3791,
        [EnumMember]
        AccountingStatusUserActivityActionTypeIsNotValid=3792,
        [EnumMember]
        AccountingStatusUserActivityEntityTypeIsNotValid =3793,
        [EnumMember]
        AccountingStatusUserActivityClientIpIsNotValid =3794,
        [EnumMember]
        AccountingStatusUserAccessGroupSourceIsNotValid = 3795,
        [EnumMember]
        AccountingStatusUserAccessGroupDestinationIsNotValid = 3796,
        /// <summary>
        /// The source and destination access groups must differ.
        /// </summary>
        [EnumMember]
        AccountingStatusUserAccessGroupSourceAndDestinationNotBeEqual = 3797,



        #endregion

        #region HospitalProductivity
        /// <summary>
        /// HospitalProductivity block, 4000 to 4005.
        /// </summary>
        [EnumMember]
        HospitalProductivityStatusGTimeIsNotValid=4000,
        [EnumMember]
        HospitalProductivityStatusDefaultGTimeIsNotValid=4001,
        [EnumMember]
        HospitalProductivityStatusTitleIsNotValid = 4002,
        [EnumMember]
        HospitalProductivityStatusHospitalProductivityNotFoundInDatabase = 4003,
        [EnumMember]
        HospitalProductivityStatusNoHospitalProductivityForUpdate = 4004,
        [EnumMember]
        HospitalProductivityStatusYearIsNotvalid = 4005,
        #endregion

        #region Grp Shift

        /// <summary>
        /// GrpShift block, 4200 to 4210. Every day of the year must have a value.
        /// </summary>
        [EnumMember]
        GrpShiftStatusMonthIsNotValid = 4200,
        [EnumMember]
        GrpShiftStatusYearIsNotValid = 4201,
        [EnumMember]
        GrpShiftStatusGrp_NoIsNotValid = 4202,
        [EnumMember]
        GrpShiftStatusDaysIsNotValid = 4203,
        [EnumMember]
        GrpShiftStatusValueOfGrpShiftIsNotValid = 4204,
        [EnumMember]
        GrpShiftStatusGrpShiftNotFoundInDatabase = 4205,
        [EnumMember]
        GrpShiftStatusSomeGrpShiftRecordsChangedManually = 4206,
        /// <summary>
        /// A new GrpShift cannot be added while records already exist in the database.
        /// </summary>
        [EnumMember]
        GrpShiftStatusThereAreRecordsInDatabaseAndCnaNotAddNewOne = 4207,
        [EnumMember]
        GrpShiftStatusGrpShiftNotExistsForCurrentYear = 4208,
        [EnumMember]
        GrpShiftStatusGrpShiftExistsForNextYear = 4209,
        [EnumMember]
        GrpShiftStatusAllDaysOfYearMustHaveValue = 4210,
        #endregion

        #region SampleProgram

        /// <summary>
        /// SampleProgram block, 4600 to 4605.
        /// </summary>
        [EnumMember]
        SampleProgramStatusSampleCodeIsNotValid = 4600,
        [EnumMember]
        SampleProgramStatusSampleMustHaveTitle = 4601,
        [EnumMember]
        SampleProgramStatusSampleCodeAlreadyExistInDatabase = 4602,
        [EnumMember]
        SampleProgramStatusSampleNotFoundInDatbase = 4603,
        [EnumMember]
        SampleProgramStatusSampleTypeIsNotValid = 4604,
        [EnumMember]
        SampleProgramStatusCycleProgramAllDaysInCycleProgramMustHaveValue = 4605,
        #endregion


        #region EmpShift

        /// <summary>
        /// EmpShift block, 4800 to 4811. Per code 4807, an EmpShift can only be set for unique
        /// employees and productivity employees.
        /// </summary>
        [EnumMember]
        EmpShiftStatusValueOfEmpShiftIsNotValid = 4800,
        [EnumMember]
        EmpShiftStatusMonthIsNotValid = 4801,
        [EnumMember]
        EmpShiftStatusYearIsNotValid = 4802,
        [EnumMember]
        EmpShiftStatusEmp_NoIsNotValid = 4803,
        [EnumMember]
        EmpShiftStatusDaysIsNotValid = 4804,
        [EnumMember]
        EmpShiftStatusAllDaysOfYearMustHaveValue = 4805,
        [EnumMember]
        EmpShiftStatusThereAreRecordsInDatabaseAndCanNotAddNewOne = 4806,
        [EnumMember]
        EmpShiftStatusEmpShiftOnlyMustSetForUniqueAndProductivityEmployees = 4807,
        [EnumMember]
        EmpShiftStatusEmpShiftNotFoundInDatabase = 4808,
        [EnumMember]
        EmpShiftStatusAllDaysInPatternMustHaveValue = 4809,
        [EnumMember]
        EmpShiftStatusSomeEmpShiftRecordsChangedManually = 4810,
        [EnumMember]
        EmpShiftProgramIsNotDefinedForEmployeeAtspecificDate = 4811,
        #endregion

        #region EmpGroup

        /// <summary>
        /// EmpGroup block, 5000 to 5010. A day can hold only one record, and intervals must not
        /// overlap.
        /// </summary>
        [EnumMember]
        EmpGrpStatusEmployeeNumberIsNotvalid = 5000,
        [EnumMember]
        EmpGrpStatusGroupNumberIsNotvalid = 5001,
        [EnumMember]
        EmpGrpStatusYearIsNotvalid = 5002,
        [EnumMember]
        EmpGrpStatusThereIsARecordAtSelectedDay = 5005,
        [EnumMember]
        EmpGrpStatusIntervalHasOverlapWithOtherRecords = 5006,
        [EnumMember]
        EmpGrpStatusEmpGrpNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 5008,
        [EnumMember]
        EmpGrpStatusNoGroupIsDefinedforEmployeeAndCanNotChangeGroupfEmployee = 5009,
        [EnumMember]
        EmpGrpStatusAllDaysInIntervalMustHaveValue = 5010,

        #endregion 

        #region EmpShiftChanges

        /// <summary>
        /// EmpShiftChanges block, 5100 and 5101. Each of the two people must have a calendar in the
        /// selected interval.
        /// </summary>
        [EnumMember]
        EmpShiftStatusCalendarIsNotDefinedForFirstPersonInSelectedInterval = 5100,
        [EnumMember]
        EmpShiftStatusCalendarIsNotDefinedForSecondPersonInSelectedInterval = 5101,
        #endregion 

        #region Overs

        /// <summary>
        /// Overs block, 5200 to 5224.
        /// </summary>
        [EnumMember]
        OverStatusOverTimeIsNotValid = 5200,
        [EnumMember]
        OverStatusEmp_NoIsNotValid = 5201,
        [EnumMember]
        OverStatusUserIdIsNotValid = 5202,
        [EnumMember]
        OverStatusApplicationIdIsNotValid= 5204,
        [EnumMember]
        OverStatusOverTypeIsNotValid= 5207,
        /// <summary>
        /// The total overtime and the separate prev, bain and after times are mutually exclusive.
        /// If the total is zero, at least one separate time must have a value. If any separate time
        /// has a value, the total must be zero.
        /// </summary>
        [EnumMember]
        OverStatusOverTimeIsZeroSoAtLeastOneOfDenotativeOversMustHaveValue = 5208,
        [EnumMember]
        OverStatusAtLeastOneOfDenotativeOversHaveHalueAndSoOverTimeMustBeZero = 5209,
        [EnumMember]
        OverStatusIssueDateIsNotValid = 5210,
        [EnumMember]
        OverStatusSDateIsNotValid = 5211,
        [EnumMember]
        OverStatusEDateIsNotValid = 5212,
        [EnumMember]
        OverStatusOverNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt = 5213,
        [EnumMember]
        OverStatusInputOverHaveOverlapWithEachOther = 5214,
        [EnumMember]
        OverStatusMaxCountOfDaysInNotValid = 5216,
        [EnumMember]
        OverStatusPrevTimeIsNotValid = 5217,
        [EnumMember]
        OverStatusBainTimeIsNotValid = 5218,
        [EnumMember]
        OverStatusAfterTimeIsNotValid = 5219,
        [EnumMember]
        OverStatusOverTimeAndSeparationTimesCannotHaveValueAtTheSameTime = 5220,
        [EnumMember]
        OverStatusAtLeastOneTimeMustHaveValue = 5221,
        [EnumMember]
        OverStatusNoValidOverForDelete = 5222,
        [EnumMember]
        OverStatusOverIntervalIsTooLong = 5223,
        [EnumMember]
        OverStatusOutOfWorkIsNotValid = 5224,
        #endregion

        #region OverTime

        /// <summary>
        /// OverTime block, 5400 to 5406.
        /// </summary>
        [EnumMember]
        OverTimeStatusOverDateIsNotValid = 5400,
        [EnumMember]
        OverTimeStatusStartTimeIsNotValid = 5401,
        [EnumMember]
        OverTimeStatusEndTimeIsNotValid = 5402,
        [EnumMember]
        OverTimeStatusAddedIsNotValid = 5403,
        [EnumMember]
        OverTimeStatusOverTimeHasOverlapWithExisting = 5404,
        [EnumMember]
        OverTimeStatusOverTimeNotFoundOrYouAreNotAuthorizedToAccessIt = 5405,
        [EnumMember]
        OverTimeStatusEmployeeIsNotValid = 5406,
        #endregion

        #region Mormam
        /// <summary>
        /// Mormam block, 5501 to 5525. Depending on the case, the end date and the inc type are
        /// each either required or forbidden.
        /// </summary>
        [EnumMember]
        MorMamStatuEndDateMustHaveValue = 5501,
        [EnumMember]
        MorMamStatusIncTypeMustHaveValue = 5502,
        [EnumMember]
        MorMamStatusIncTypeCanNotHaveValue = 5503,
        [EnumMember]
        MorMamStatusEndDateMustBeGreaterOrEqualToStartDate = 5504,
        [EnumMember]
        MorMamStatusMorMamHasOverlap = 5505,
        /// <summary>
        /// The yearly and monthly ceilings are checked separately.
        /// </summary>
        [EnumMember]
        MorMamStatusEstelajiIsMoreThanYearlyValidCeiling = 5506,
        [EnumMember]
        MorMamStatusEstelajiIsMoreThanMonthlyValidCeiling = 5507,
        [EnumMember]
        MorMamStatusIncTypeIsNotValid = 5508,
        [EnumMember]
        MorMamStatuEndDateCanNotHaveValue = 5509,
        [EnumMember]
        MorMamStatusMorMamNotFoundInDatabaseOryouAreNotAuthorizedToAccess = 5510,
        [EnumMember]
        MorMamStatusCannotRegisterMorMamAfterEndDate = 5511,
        [EnumMember]
        MorMamStatusCardTypeIsNotValid = 5512,
        [EnumMember]
        MorMamStatusEstehghaghiTypeIsNotValid = 5513,
        [EnumMember]
        MorMamStatuEstelajiMorMamIntervalIsTooLong = 5514,
        [EnumMember]
        MorMamStatuCanNotAddOrEditMorMamBeforeMMDate = 5515,
        [EnumMember]
        MorMamStatusCannotCalculateDisplayParameters = 5516,
        [EnumMember]
        MorMamStatuCanNotChangeDailyMorMamToManualIncreamentAndDecreament = 5517,
        /// <summary>
        /// An increment cannot be turned into a decrement or the reverse. An employee cannot have
        /// both a manual increment and a manual decrement on the same day.
        /// </summary>
        [EnumMember]
        MorMamStatuCanNotChangeIncreamentToDecreamentOrViceVersa = 5518,
        [EnumMember]
        MorMamStatuManualIncreamentAndDecreamentValueIsNotValid = 5519,
        [EnumMember]
        MorMamStatusEmployeeHaveManuallIncreamentAndDecreamentInSameDay = 5520,
        [EnumMember]
        MorMamStatusNewDateMustBeGreaterThanKardexDate = 5521,
        [EnumMember]
        MorMamStatusNoMorMamExistInDatabaseWithThisCondition = 5522,
        [EnumMember]
        MorMamStatusCannotChangeManualIncreamentOrDecreamentType = 5523,
        [EnumMember]
       MorMamStatusHigherRemainingKardexMustBeGreaterThanOrEqualLowerRemainingKardex = 5524,
        [EnumMember]
        MorMamStatusMorMamAddManualDurationIsNotValid=5525,
        #endregion

        #region DataFile
        /// <summary>
        /// DataFile block, 5800 to 5812.
        /// </summary>
        [EnumMember]
        DataFileStatusEmpolyeeNumber = 5800,
        [EnumMember]
        DataFileStatusYearIsNotValid = 5801,
        [EnumMember]
        DataFileStatusTimeIsNotValid = 5802,
        [EnumMember]
        DataFileStatusDeviceNumberIsNotValid = 5803,
        [EnumMember]
        DataFileStatusDurationIsNotValid = 5804,
        [EnumMember]
        DataFileStatusStatusIsNotvalid = 5805,
        [EnumMember]
        DataFileStatusThisDataFileNotBelongToCurrentEmployee = 5806,
        [EnumMember]
        DataFileStatusFileIsNotValid = 5807,
        /// <summary>
        /// All DataFile checks passed, but the save still did not succeed.
        /// </summary>
        [EnumMember]
        DataFileStatusEverythingIsOkAboutDataFileButForUnknownReasonSaveIsNotSuccessful = 5808,
        [EnumMember]
        DataFileStatusDataFileAlreadyExist = 5809,
        [EnumMember]
        DataFileStatusPreviousOrCurrentStatusMustBeNormal = 5810,
        [EnumMember]
        DataFileStatusNewStatusMustBeValidDelay = 5811,
        [EnumMember]
        DataFileStatusDataFileChangedAndCannotBeInsertedAgain = 5812,

        #endregion

        #region ParamFile

        #region ParamFileMonthly
        /// <summary>
        /// ParamFileMonthly block, 6001 to 6054.
        /// </summary>
        [EnumMember]
        ParamFileStatusParamFileMonthlyNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt=6001,
        [EnumMember]
        ParamFileStatusParamFileMonthlyNotFoundInCacheOrYouAreNotAuthorizedToAccessIt=6002,
        [EnumMember]
        ParamFileStatusParamFileMonthlyAlreadyExist=6003,
        [EnumMember]
        ParamFileStatusMonthIsNotValid=6004,
        [EnumMember]
        ParamFileStatusStart_DayIsNotValid=6005,
        [EnumMember]
        ParamFileStatusMorning_SIsNotValid=6006,
        [EnumMember]
        ParamFileStatusAfternon_SIsNotValid=6007,
        [EnumMember]
        ParamFileStatusNight_SIsNotValid=6008,
        [EnumMember]
        ParamFileStatusMin_Abs2RIsNotValid=6009,
        [EnumMember]
        ParamFileStatusMin_Mor2RIsNotValid=6010,
        [EnumMember]
        ParamFileStatusMaxMonthlyEsteIsNotValid=6011,
        [EnumMember]
        ParamFileStatusMaxYearlyEsteIsNotValid=6012,
        [EnumMember]
        ParamFileStatusLunch_TimeIsNotValid=6013,
        [EnumMember]
        ParamFileStatusDiner_TimeIsNotValid=6014,
        [EnumMember]
        ParamFileStatusBreakFast_TimeIsNotValid=6015,
        [EnumMember]
        ParamFileStatusMinShabkarIsNotValid=6016,
        [EnumMember]
        ParamFileStatusMaxShabkarIsNotValid=6017,
        [EnumMember]
        ParamFileStatusBreakfast_SIsNotValid=6018,
        [EnumMember]
        ParamFileStatusBreakfast_EIsNotValid=6019,
        [EnumMember]
        ParamFileStatusLunch_SIsNotValid=6020,
        [EnumMember]
        ParamFileStatusLunch_EIsNotValid=6021,
        [EnumMember]
        ParamFileStatusDiner_SIsNotValid=6022,
        [EnumMember]
        ParamFileStatusDiner_EIsNotValid=6023,
        [EnumMember]
        ParamFileStatusMaxHolidayWIsNotValid=6024,
        [EnumMember]
        ParamFileStatusMax_Ezafe1IsNotValid=6025,
        [EnumMember]
        ParamFileStatusMin_Ezafe1IsNotValid=6026,
        [EnumMember]
        ParamFileStatusMax_Mo_ShaIsNotValid=6027,
        [EnumMember]
        ParamFileStatusPrev_Min_EzIsNotValid=6028,
        [EnumMember]
        ParamFileStatusMaxHolidOverIsNotValid=6029,
        [EnumMember]
        ParamFileStatusMinHolidOverIsNotValid=6030,
        [EnumMember]
        ParamFileStatusH_S_TimeIsNotValid=6031,
        [EnumMember]
        ParamFileStatusH_E_TimeIsNotValid=6032,
        [EnumMember]
        ParamFileStatusH_S_TimeRzIsNotValid=6033,
        [EnumMember]
        ParamFileStatusH_E_TimeRzIsNotValid=6034,
        [EnumMember]
        ParamFileStatusEstehDayTimeRzIsNotValid=6036,
        [EnumMember]
        ParamFileStatusMonthAbsJobranTypeIsNotValid=6037,
        [EnumMember]
        ParamFileStatusDailyDelayJobranTypeIsNotValid=6038,
        /// <summary>
        /// Rounding settings are validated separately for daily and monthly values.
        /// </summary>
        [EnumMember]
        ParamFileStatusDayEzRoundingIsNotValid=6039,
        [EnumMember]
        ParamFileStatusDayAbsRoundingIsNotValid=6040,
        [EnumMember]
        ParamFileStatusDayMorRoundingIsNotValid=6041,
        [EnumMember]
        ParamFileStatusDayShabKariRoundingIsNotValid=6042,
        [EnumMember]
        ParamFileStatusDayMamRoundingIsNotValid=6043,
        [EnumMember]
        ParamFileStatusMonthEzRoundingIsNotValid=6044,
        [EnumMember]
        ParamFileStatusMonthAbsRoundingIsNotValid=6045,
        [EnumMember]
        ParamFileStatusMonthShabKariRoundingIsNotValid=6046,
        [EnumMember]
        ParamFileStatusMonthMorRoundingIsNotValid=6047,
        [EnumMember]
        ParamFileStatusMonthMamRoundingIsNotValid=6048,
        [EnumMember]
        ParamFileStatusMissionWorkIsNotValid=6049,
        [EnumMember]
        ParamFileStatusMin_Nbt_ShIsNotValid=6050,
        [EnumMember]
        ParamFileStatusNof_ServiceIsNotValid=6051,
        [EnumMember]
        ParamFileStatusDailyDelayJobranIsNotValid=6052,
        [EnumMember]
        ParamFileStatusHolidayOffOvertimeIsNotValid=6053,
        [EnumMember]
        ParamFileStatusHolidayMissionOverTimeIsNotValid=6054,
        
        #endregion

        #region ParamFileYearly

        /// <summary>
        /// ParamFileYearly and branch-config codes, 6055 to 6100, plus ConfigStatus at 6408.
        /// </summary>
        [EnumMember]
        ParamFileStatusParamFileYearlyNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt=6055,
        [EnumMember]
        ParamFileStatusParamFileYearlyNotFoundInCacheOrYouAreNotAuthorizedToAccessIt=6056,
        [EnumMember]
        ParamFileStatusParamFileYearlyAlreadyExist=6057,
        [EnumMember]
        ParamFileStatusHolidayW_TypeIsNotValid=6058,
        [EnumMember]
        ParamFileStatusNofGatesIsNotValid=6060,
        [EnumMember]
        ParamFileStatusRamezanSDateIsNotValid=6061,
        [EnumMember]
        ParamFileStatusRamezanEDateIsNotValid=6062,
        [EnumMember]
        ParamFileStatusMorWorkIsNotValid=6063,
        
      
        [EnumMember]
        ParamFileStatusOneCardAbsTypeIsNotValid=6065,

        
        /// <summary>
        /// Per the name, M_M_Date_Main must be less than M_M_Date.
        /// </summary>
        [EnumMember]
        ConfigStatusM_M_Date_MainMustBeLessThanM_M_Date = 6408,
        
        [EnumMember]
        ParamFileStatusBranchConfigNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 6055,
        [EnumMember]
        ParamFileStatusBranchConfigNotFoundInCacheOrYouAreNotAuthorizedToAccessIt = 6056,
        [EnumMember]
        ParamFileStatusTime_ServiceIsNotValid = 6057,

        [EnumMember]
        ParamFileStatusGetMazadDayIsNotValid = 6058,
        [EnumMember]
        ParamFileStatusDayHolidayWorkingRoundingIsNotValid = 6059,
        [EnumMember]
        ParamFileStatusDayDelayRoundingIsNotValid = 6060,
        [EnumMember]
        ParamFileStatusMonthHolidayWorkingRoundingIsNotValid = 6061,
        [EnumMember]
        ParamFileStatusMonthDelayRoundingIsNotValid = 6062,
        [EnumMember]
        ParamFileStatusKarkerdRoundingIsNotValid = 6063,
        [EnumMember]
        ParamFileStatusNowbatRoundingIsNotValid = 6064,

        [EnumMember]
        ParamFileStatusM_M_Date_MainYearIsNotValid = 6065,
        [EnumMember]
        ParamFileGeneralStatusM_M_DateIsNotValid = 6066,

        /// <summary>
        /// The morning, afternoon and night start values must all differ from each other.
        /// </summary>
        [EnumMember]
        ParamFileStatusMorningAfternoonAndNightStartMustBeDifferentWithEachOther = 6067,

        [EnumMember]
        ParamFileGeneralStatusMazad_YearIsNotValid = 6068,

        [EnumMember]
        ParamFileStatusHospitalProductivityIsNotValid=6069,
        [EnumMember]
        ParamFileStatusNega_MorIsNotValid = 6070,
        [EnumMember]
        ParamFileStatusServiceAssianmentIsNotValid =6071,
        [EnumMember]
        ParamFileStatusPayFieldDelimeterTypeIsNotValid = 6072,
        [EnumMember]
        ParamFileStatusPayFieldDelimeterLengthIsNotValid = 6073,
        [EnumMember]
        ParamFileStatusPayTimeDelimeterLengthIsNotValid = 6074,
        [EnumMember]
        ParamFileStatusPayFieldDelimeterMustHaveValue = 6075,

        [EnumMember]
        ParamFileStatusPayWorthlessZeroIsNotValid = 6076,

         [EnumMember]
        ParamFileStatusPay_FormatIsNotValid =6077,

        /// <summary>
        /// The pay time delimiter is validated together with the worthless-zero setting.
        /// </summary>
        [EnumMember]
        ParamFileStatusPayTimeDelimeterIsInConfilictWithPayWorthlessZeroEnumLengthIsNotValid=6078,

        [EnumMember]
        ParamFileStatusRasmiMissionOverTimeIsNotValid =6079,

        [EnumMember]
        ParamFileStatusDailyOverShowTypeIsNotValid = 6080,

                [EnumMember]
        ParamFileStatusEmailIsNotValid =6081,
        [EnumMember]
        ParamFileStatusManagerPrevMonthAccess = 6082,
        [EnumMember]
        ParamFileStatusFinancialYearIsNotValid = 6083,
        [EnumMember]
        ParamFileStatusMorKasrViaAbsIsNotValid = 6084,
        [EnumMember]
        ParamFileStatusEmpPrevMonthAccess = 6085,
        [EnumMember]
        ParamFileStatusCalculationItemPerPage = 6086,
        [EnumMember]
        ParamFileStatusCalculationBeforeShiftTelorance = 6087,
        [EnumMember]
        ParamFileStatusTimeoutForDeviceConnectIsNotValid = 6088,
        [EnumMember]
        ParamFileStatusDalnoroViewDurationIsNotValid = 6089,
        [EnumMember]
        ParamFileStatusDalnoroViewPrevMonthIsNotValid = 6090,
        [EnumMember]
        ParamFileStatusDalnoroConfigNotFoundInDatabase = 6091,
        [EnumMember]
        ParamFileStatusMor_DebtIsNotValid = 6092,

        /// <summary>
        /// Each device family has its own port setting, and each is validated on its own.
        /// </summary>
        [EnumMember]
        ParamFileStatusKaPortIsNotValid = 6093,
        [EnumMember]
        ParamFileStatusSlPortIsNotValid = 6094,
        [EnumMember]
        ParamFileStatusSuPortIsNotValid = 6095,
        [EnumMember]
        ParamFileStatusZkPortIsNotValid = 6096,
        [EnumMember]
        ParamFileStatusPwPortIsNotValid = 6097,
        [EnumMember]
        ParamFileStatusVirdiPortIsNotValid = 6098,
        [EnumMember]
        ParamFileStatusEstehDayTimeIsNotValid =6099,
        [EnumMember]
        ParamFileStatusRamezanDurationIsNotValid=6100,
        #endregion

        #endregion

        #region Payroll

        /// <summary>
        /// Payroll block, 6300 to 6310.
        /// </summary>
        [EnumMember]
        PayrollStatusFieldTypeIsNotValid = 6300,
        [EnumMember]
        PayrollStatusPayFormatIsNotValid = 6301,
        [EnumMember]
        PayrollStatusLengthIsNotValid = 6302,
        [EnumMember]
        PayrollStatusExpressionIsNotValid = 6303,
        [EnumMember]
        PayrollStatusFieldNameIsNotValid = 6304,
        [EnumMember]
        PayrollStatusNotPayStructureFoundForThisPayFormat = 6305,
        [EnumMember]
        PayrollStatusNoEmpoyeeSelectedForExport = 6306,
        [EnumMember]
        PayrollStatusPayrollStructureIsNotValid =6307,
        [EnumMember]
        PayrollStatusFieldNameMustBeUnique = 6308,
        [EnumMember]
        PayrollStatusPayrollServiceIsNotActivated = 6309,
        [EnumMember]
        PayrollStatusOutputTypeIsNotValid = 6310,

        #endregion

        #region Lock
        /// <summary>
        /// Lock block, 6500 to 6523, for the licence lock.
        /// </summary>
        [EnumMember]
        LockStatusLockIpIsNotValid =6500,
        [EnumMember]
        LockStatusValidPortNumberListIsEmptyIsNotValid =6501,
        /// <summary>
        /// Port numbers must all be greater than zero, and the list of valid ports must not be
        /// empty.
        /// </summary>
        [EnumMember]
        LockStatusValidAllPortNumbersMustBeGreaterThanZero =6502,
        [EnumMember]
        LockStatusLockResponseTimeoutIsNotValid =6503,
        [EnumMember]
        LockStatusLockQueryTableIsNotValid = 6504,
        [EnumMember]
        LockStatusLockIsNotConnected =6505,
        [EnumMember]
        LockStatusErrorOnQuery =6506,
        [EnumMember]
        LockStatusLockIsShare = 6507,
        [EnumMember]
        LockStatusLockDataIsNotValid=6508,
        [EnumMember]
        LockStatusErrorOnReadData = 6509,
        [EnumMember]
        LockStatusErrorOnActiveX = 6510,
        [EnumMember]
        LockStatusCountOfUsersIsNotValid =6511,
        [EnumMember]
        LockStatusCannotConnectToServer = 6512,
        [EnumMember]
        LockStatusServerAddressIsNotValid = 6513,
        [EnumMember]
        LockStatusErrorOnWriteData = 6514,
        [EnumMember]
        LockStatusRestartTinyService = 6515,
        [EnumMember]
        LockStatusResponseToQueryIsNotValid=6516,

        [EnumMember]
        LockStatusUserKeyIsNotValid=6517,
        [EnumMember]
        LockStatusSafeKey1IsNotValid=6518,

        [EnumMember]
        LockStatusSafeKey2IsNotValid=6519,
        [EnumMember]
        LockStatusLockTypeIsNotValid=6520,

        [EnumMember]
        LockStatusErrorOnLockAuthentication=6521,

        [EnumMember]
        LockStatusErrorOnSafeNetInitialization=6522,

        [EnumMember]
        LockStatusSoftwareLockIsNotValid=6523,

    #endregion

        #region Radeh

        /// <summary>
        /// Radeh block, 6700 to 6704.
        /// </summary>
        [EnumMember]
        RadehStatusRadehMustHaveTitle =6700,
        [EnumMember]
        RadehStatusRadehBranchNumberIsNotValid =6701,
        [EnumMember]
        RadehStatusRadehNumberIsNotValid = 6702,
        [EnumMember]
        RadehStatusRadehNumberMustBeUnique = 6703,
        [EnumMember]
        RadehStatusRadehNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt = 6704,

        #endregion

        #region DataOrganizer
        /// <summary>
        /// DataOrganizer block, 7001 to 7007. The failures here mirror the first CalculationProcess
        /// codes, 8001 to 8005.
        /// </summary>
        [EnumMember]
        DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay=7001,
        [EnumMember]
        DataOrganizerStatusAssignedShiftToEmployeeIsNotValid=7002,
        [EnumMember]
        DataOrganizerStatusAssignedShiftToGroupIsNotValidShiftIsNotValid=7003,
        [EnumMember]
        DataOrganizerStatusGroupHasNoCalendarInDay=7004,
        [EnumMember]
        DataOrganizerStatusWithEmployeeHasNoGroupInDay=7005,
        [EnumMember]
        DataOrganizerOrganizationCalendarIsNotDefinedInThisDay = 7006,
        [EnumMember]
        DataOrganizerCurrentDayIsInInvalidMonthToViewOrEdit = 7007,
        #endregion

        #region CalculationProcess
        /// <summary>
        /// CalculationProcess block, 8001 to 8018. Codes 8007 to 8010 show which stage failed:
        /// load, preprocess, process or save.
        /// </summary>
        [EnumMember]
        CalculationProcessStatusUniqueEmployeeHasNoCalendarInDay=8001,
        [EnumMember]
        CalculationProcessStatusAssignedShiftToEmployeeIsNotValid=8002,
        [EnumMember]
        CalculationProcessStatusAssignedShiftToGroupIsNotValidShiftIsNotValid=8003,
        [EnumMember]
        CalculationProcessStatusGroupHasNoCalendarInDay=8004,
        [EnumMember]
        CalculationProcessStatusWithEmployeeHasNoGroupInDay=8005,
        /// <summary>
        /// This is returned when the previous shift covers the whole calculation interval.
        /// </summary>
        [EnumMember]
        CalculationProcessStatusPreviousShiftIsSoGreatThatCoverAlCalculationInterval=8006,
        [EnumMember]
        CalculationProcessStatusUnknownErrorOnLoadData = 8007,
        [EnumMember]
        CalculationProcessStatusUnknownErrorOnPreprocess = 8008,
        [EnumMember]
        CalculationProcessStatusUnknownErrorOnProcess =8009,
        [EnumMember]
        CalculationProcessStatusUnknownErrorOnSaveDataProcess = 8010,
        [EnumMember]
        CalculationProcessStatusEmployeeIsHourlyContract =8012,
        [EnumMember]
        CalculationProcessStatusEmployeeIsNotHourlyContract = 8013,
        [EnumMember]
        CalculationProcessStatusProductivityIsNotActiveInSystem = 8014,
        [EnumMember]
        CalculationProcessStatusUniqueIsNotActiveForThisTypeOfSoftware = 8015,
        [EnumMember]
        CalculationProcessStatusProductivityIsNotActiveForThisTypeOfSoftware = 8016,
        [EnumMember]
        CalculationProcessStatusHandworkPersonelHasNoHandworkInfo=8017,

        /// <summary>
        /// A calculation cannot start after the current date.
        /// </summary>
        [EnumMember]
        CalculationProcessStatusStartDateIsGreaterThanCurrentDate=8018,
        #endregion

        #region CalculationDataOrganizer
        /// <summary>
        /// CalculationDataOrganizer codes check that every day in the interval has a calendar,
        /// every year has yearly params and every month has monthly params.
        /// </summary>
        [EnumMember]
        CalculationDataOrganizerStatusAtLeastOneDayInIntervalHasNoCalendar = 8500,
        [EnumMember]
        CalculationDataOrganizerStatusAtLeastOneYearInIntervalHasNoParamFileYearly = 8501,
        [EnumMember]
        CalculationDataOrganizerStatusAtLeastOneMonthInIntervalHasNoParamFileMonthly = 8502,
        /// <summary>
        /// Per the name, all branches must have a branch config.
        /// </summary>
        [EnumMember]
        CalculationDataOrganizerAllBranchedMustHaveBranchConfig = 8053,


        #endregion

        #region Notification

        /// <summary>
        /// Notification block, 8800 to 8807. A send-to-all notification cannot list receivers, any
        /// other notification must list at least one, and a receiver may appear only once.
        /// </summary>
        [EnumMember]
        NotificationStatusNotificationNotFoundOrYouAreNotAuthorizedToAccessIt = 8800,
        [EnumMember]
        NotificationstatusNotificationNumberIsNotValid = 8801,
        [EnumMember]
        NotificationstatusNotificationTitleIsNotValid = 8802,
        [EnumMember]
        NotificationstatusNotificationStartDateMustBeGreaterThanEndDate = 8803,
        [EnumMember]
        NotificationstatusSendToAllNotificationsCannotHaveReciever = 8804,
        [EnumMember]
        NotificationstatusNotificationIsNotSendToAllAndMustHaveReciever = 8805,
        [EnumMember]
        NotificationStatusRecieverEmployeeIsRepeatative = 8806,
        [EnumMember]
        NotificationstatusAttachmentNameIsNotValid = 8807,
        #endregion

        #region EmployeeSelects

        /// <summary>
        /// EmployeeSelects block, starting at 9001. At least one field name must be passed to the
        /// method.
        /// </summary>
        [EnumMember]
        KardkerdStatusReportIntervalIsSoWide= 9001,
        [EnumMember]
        KardkerdStatusAtLeaseOneFieldNameMustPassedToMethod = 9002,
        [EnumMember]
        KardkerdStatusGroupingFieldForKarkerdSummaryInfoIsNotValid = 9003,
        [EnumMember]
        KardkerdStatusFieldNameIsNotValid = 9003,


        #endregion
        #region Part Time Work
        /// <summary>
        /// Part Time Work block, 11001 to 11019. Part-time records can only be added for part-time
        /// personnel.
        /// </summary>
        [EnumMember]
        PartTimeStatusYearIsNotValid = 11001,
        [EnumMember]
        PartTimeStatusMonthIsNotValid = 11002,
        [EnumMember]
        PartTimeStatusLunchIsNotValid = 11003,
        [EnumMember]
        PartTimeStatusDinerIsNotValid = 11004,
        [EnumMember]
        PartTimeStatusBreakfastIsNotValid = 11006,
        [EnumMember]
        PartTimeStatusPartTimeWorkInformationAlreadyExistsInDatabase = 11007,
        [EnumMember]
        PartTimeStatusPartTimeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 11008,
        [EnumMember]
        PartTimeStatusPartTimeWorkInformationCanOnlyAddForPartTimePersonel = 11009,
        [EnumMember]
        PartTimeStatusHozoorIsNotValid = 11010,
        [EnumMember]
        PartTimeStatusMovazafIsNotValid =11011,
        [EnumMember]
        PartTimeStatusKasr_EsthIsNotValid =11012,
        [EnumMember]
        PartTimeStatusSabetIsNotValid = 11013,
        [EnumMember]
        PartTimeStatusR_MamIsNotValid = 11014,
        [EnumMember]
        PartTimeStatusR_MorIsNotValid = 11015,
        [EnumMember]
        PartTimeStatusKarkardIsNotValid = 11016,
        [EnumMember]
        PartTimeStatusR2T_MamIsNotValid = 11017,
        [EnumMember]
        PartTimeStatusR2T_MorIsNotValid = 11018,
        [EnumMember]
        PartTimeStatusEzafe_TIsNotValid = 11019,
        #endregion

        #region Product

        /// <summary>
        /// Product block, 11100 to 11105.
        /// </summary>
        [EnumMember]
        ProductStatusProducerNoIsNotValid = 11100,
        [EnumMember]
        ProductStatusProductNumberIsNotValid = 11101,
        [EnumMember]
        ProductStatusBrandNameIsNotValid = 11102,
        [EnumMember]
        ProductStatusTitleIsNotValid = 11103,
        [EnumMember]
        ProductStatusProductNumberAlreadyExistInDatabase = 11104,
        [EnumMember]
        ProductStatusProductNotFoundInDatabase = 11105,

        #endregion

        #region Device

        /// <summary>
        /// Device block, 11200 to 11228.
        /// </summary>
        [EnumMember]
        DeviceStatuConnectionTypeIsNotValid = 11200,
        [EnumMember]
        DeviceStatuBaudRateIsNotValid = 11201,
        [EnumMember]
        DeviceStatuDeviceTypeIsNotValid = 11202,
        [EnumMember]
        DeviceStatuRetryIsNotValid = 11203,
        [EnumMember]
        DeviceStatuTcpPortIsNotValid = 11204,
        [EnumMember]
        DeviceStatusDeviceNumberIsNotValid = 11205,
        [EnumMember]
        DeviceStatusTitleIsNotValid = 11206,
        [EnumMember]
        DeviceStatusProductNotFoundInDatbase = 11207,
        [EnumMember]
        DeviceStatusDeviceNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 11208,
        [EnumMember]
        DeviceStatusComPortIsNotValid = 11209,
        [EnumMember]
        DeviceStatusDeviceIpIsNotValid = 11210,
        [EnumMember]
        DeviceStatusDeviceNumberAlreadyExistInDatabase = 11211,
        [EnumMember]
        DeviceStatuDevicePasswordIsNotValid = 11212,
        [EnumMember]
        DeviceStatusSourceDeviceAndDestionationDeviceAreNotSame = 11213,
        [EnumMember]
        DeviceStatusUserIsNotDefinedInDevice = 11214,
        [EnumMember]
        DeviceStatusNoTemplateDefinedForThisEmployeeInDatabase = 11215,
        [EnumMember]
        DeviceStatusDeviceNotFoundInCacheOrYouAreNotAuthorizedToAccessIt = 11216,
        /// <summary>
        /// A device in the monitoring state cannot also be put in the auto-collect state.
        /// </summary>
        [EnumMember]
        DeviceStatusDeviceIsInMonitoringStateAndCannotSetInAutoCollectState = 11217,
        [EnumMember]
        DeviceStatusDeviceDeactiveTimeStartTimeIsNotValid = 11218,
        [EnumMember]
        DeviceStatusDeviceDeactiveTimeEndTimeIsNotValid = 11219,
        /// <summary>
        /// The end of a deactive period must be greater than or equal to its start.
        /// </summary>
        [EnumMember]
        DeviceStatusDeviceDeactiveEndTimeMustBeGreaterThatOrEqualStartTime =11220,

        [EnumMember]
        DeviceStatuDeviceOldPasswordIsNotValid=11221,

         [EnumMember]
        DeviceDeactiveTimeStatusDeviceDeactiveTimeNotFoundInDatabase=11222,
        [EnumMember]
        DeviceStatuLastReadTimeToSaveDataBaseError = 11223,

        [EnumMember]
        DeviceStatuIsAutoCollectActiveIsNotValid=11224,
        [EnumMember]
        DeviceChangeStatusIsAutoCollectActiveNotComplete = 11225,
        [EnumMember]
        DeviceStatusIpExistInSelfSystem = 11226,
        [EnumMember]
        DeviceStatusIpIsDuplicated = 11227,
        [EnumMember]
        DeviceStatusDeviceDoesNotReadRFSerial = 11228,

        #endregion

        #region SDK

        /// <summary>
        /// SDK codes start at 12000. This photo code sits ahead of the Common sub-block.
        /// </summary>
        [EnumMember]
        PhotoAlreadyRegisteredForAnotherPerson = 12000,

        #region Common

        /// <summary>
        /// Codes shared by all device SDKs, 12001 to 12020. Code 12002 reports a connected state
        /// rather than an error.
        /// </summary>
        [EnumMember]
        CommunicationStatusCannotConnect = 12001,
        [EnumMember]
        CommunicationStatusConnected = 12002,
        [EnumMember]
        CommunicationStatusLengthIsNotValid = 12003,
        [EnumMember]
        CommunicationStatusNotSupport = 12006,
        [EnumMember]
        CommunicationStatusParametersIsNotValid = 12007,
        [EnumMember]
        CommunicationStatusIpIsNotValid = 12008,
        [EnumMember]
        CommunicationStatusTcpPortIsNotValid = 12009,
        [EnumMember]
        CommunicationStatusSerialPortIsNotValid = 12010,
        [EnumMember]
        CommunicationStatusMachineNumberIsNotValid = 12011,
        [EnumMember]
        CommunicationStatusBuadrateIsNotValid = 12012,
        [EnumMember]
        CommunicationStatusConnectTheDeviceFirst = 12013,
        [EnumMember]
        CommunicationStatusNoDataForUpload = 12014,
        [EnumMember]
        CommunicationStatusOver20IsNotSupport = 12015,
        [EnumMember]
        CommunicationStatusArgNotValid = 12016,
        [EnumMember]
        CommunicationStatusFileNotExist = 12017,
        [EnumMember]
        CommunicationStatusCantAllocateSdkContext = 12018,
        [EnumMember]
        CommunicationStatusCannotOpenInternalUdpSocket = 12019,
        [EnumMember]
        CommunicationStatusUserNotFound = 12020,

        #endregion

        #region Virdi

        #region FingerDriver

        /// <summary>
        /// Virdi codes, 12500 to 12553. The names follow the device SDK's own error names.
        /// </summary>
        [EnumMember]
        CommunicationStatus_Virdi_InvalidPointer = 12500,
        [EnumMember]
        CommunicationStatus_Virdi_InvalidType = 12501,
        [EnumMember]
        CommunicationStatus_Virdi_InvalidParameter = 12502,
        [EnumMember]
        CommunicationStatus_Virdi_InvalidData = 12503,
        [EnumMember]
        CommunicationStatus_Virdi_FunctionFail =12504,
        [EnumMember]
        CommunicationStatus_Virdi_NotServerActive=12505,
        [EnumMember]
        CommunicationStatus_Virdi_InvalidTerminal = 12506,
        [EnumMember]
        CommunicationStatus_Virdi_ProcessFail = 12507,
        [EnumMember]
        CommunicationStatus_Virdi_UserCancel = 12508,
        [EnumMember]
        CommunicationStatus_Virdi_UnknownReason = 12509,
        [EnumMember]
        CommunicationStatus_Virdi_CodeSize  = 12510,
        [EnumMember]
        CommunicationStatus_Virdi_UserIdSize = 12511,
        [EnumMember]
        CommunicationStatus_Virdi_UserNameSize = 12512,
        [EnumMember]
        CommunicationStatus_Virdi_UniqueIdSize = 12513,
        [EnumMember]
        CommunicationStatus_Virdi_InvalidSecurityLevel = 12514,
        [EnumMember]
        CommunicationStatus_Virdi_PasswordSize = 12515,
        [EnumMember]
        CommunicationStatus_Virdi_PictureSize = 12516,
        [EnumMember]
        CommunicationStatus_Virdi_InvalidPictureType = 12517,
        [EnumMember]
        CommunicationStatus_Virdi_RfidSize = 12518,
        [EnumMember]
        CommunicationStatus_Virdi_InvalidIndex = 12519,
        [EnumMember]
        CommunicationStatus_Virdi_MaxCardNumber = 12520,
        [EnumMember]
        CommunicationStatus_Virdi_MaxFingerNumber = 12521,
        [EnumMember]
        CommunicationStatus_Virdi_MaxTimezoneNumber = 12522,
        [EnumMember]
        CommunicationStatus_Virdi_MaxHolidayNumber = 12523,
        [EnumMember]
        CommunicationStatus_Virdi_MaxAccessTimeNumber = 12524,
        [EnumMember]
        CommunicationStatus_Virdi_MaxAccessGroupNumber = 12525,
        [EnumMember]
        CommunicationStatus_Virdi_InvalidUser = 12526,
        [EnumMember]
        CommunicationStatus_Virdi_Unauthorized  = 12527,
        [EnumMember]
        CommunicationStatus_Virdi_Permission = 12528,
        [EnumMember]
        CommunicationStatus_Virdi_FingerCaptureFail = 12529,
        [EnumMember]
        CommunicationStatus_Virdi_DupAuthenticaion = 12530,
        [EnumMember]
        CommunicationStatus_Virdi_Antipassbsck = 12531,
        [EnumMember]
        CommunicationStatus_Virdi_Network = 12532,
        [EnumMember]
        CommunicationStatus_Virdi_ServerBusy = 12533,
        [EnumMember]
        CommunicationStatus_Virdi_FaceDetection = 12534,
        [EnumMember]
        CommunicationStatus_Virdi_Blacklist = 12535,
        [EnumMember]
        CommunicationStatus_Virdi_MealPay = 12536,
        [EnumMember]
        CommunicationStatus_Virdi_MealType = 12537,
        [EnumMember]
        CommunicationStatus_Virdi_MealCode = 12538,
        [EnumMember]
        CommunicationStatus_Virdi_Period = 12539,
        [EnumMember]
        CommunicationStatus_Virdi_MealLimit = 12540,
        [EnumMember]
        CommunicationStatus_Virdi_DayLimit  = 12541,
        [EnumMember]
        CommunicationStatus_Virdi_MonthLimit = 12542,
        [EnumMember]
        CommunicationStatus_Virdi_SoftPassback = 12543,
        [EnumMember]
        CommunicationStatus_Virdi_DuressFinger = 12544,
        [EnumMember]
        CommunicationStatus_Virdi_UserRegistration = 12545,
        [EnumMember]
        CommunicationStatus_Virdi_FwResource = 12546,
        [EnumMember]
        CommunicationStatus_Virdi_FwUpgrade = 12547,
        [EnumMember]
        CommunicationStatus_Virdi_FwVersion = 12548,
        [EnumMember]
        CommunicationStatus_Virdi_FreshMemory = 12549,
        [EnumMember]
        CommunicationStatus_Virdi_NotFoundUser = 12550,
        [EnumMember]
        CommunicationStatus_Virdi_SimilarFp = 12551,
        [EnumMember]
        CommunicationStatus_Virdi_DuplicateUser = 12552,
        [EnumMember]
        CommunicationStatus_Virdi_DuplicateRfid = 12553,


        #endregion
        #endregion

        #region Powertech SDK

        /// <summary>
        /// Powertech codes, 12600 to 12658. Member names keep the SDK's error identifiers so they
        /// can be matched directly.
        /// </summary>
        [EnumMember]
        CommunicationStatusPwLogsDoesNotExist = 12600,
        [EnumMember]
        CommunicationStatusPwERR_LINK_TO   = 12601,
        [EnumMember]
        CommunicationStatusPwERR_BAUD_SET  = 12602,
        [EnumMember]
        CommunicationStatusPwERR_BAD_MODEM_ID = 12603,
        [EnumMember]
        CommunicationStatusPwERR_BONES_CREATE = 12604,
        [EnumMember]
        CommunicationStatusPwERR_BONES_OPEN   = 12605,
        [EnumMember]
        CommunicationStatusPwERR_BONES_WRITE        = 12606,
        [EnumMember]
        CommunicationStatusPwERR_NOT_EQUAL_LEN      = 12607,
        [EnumMember]
        CommunicationStatusPwERR_TEXT_CREATE        = 12608,
        [EnumMember]
        CommunicationStatusPwERR_FILE_CREATE        = 12609,
        [EnumMember]
        CommunicationStatusPwERR_BAD_SUB            = 12610,
        [EnumMember]
        CommunicationStatusPwERR_BAD_PTRS           = 12611,
        [EnumMember]
        CommunicationStatusPwERR_FILE_OPEN          = 12612,
        [EnumMember]
        CommunicationStatusPwERR_TEXT_FILE          = 12613,
        [EnumMember]
        CommunicationStatusPwERR_MORE_RECORDS       = 12614,
        [EnumMember]
        CommunicationStatusPwERR_SEND_DATA          = 12615,
        [EnumMember]
        CommunicationStatusPwERR_SOCKET_GET         = 12616,
        [EnumMember]
        CommunicationStatusPwERR_SOCKET_SEND        = 12617,
        [EnumMember]
        CommunicationStatusPwERR_BAD_DEVICE         = 12618,
        [EnumMember]
        CommunicationStatusPwERR_OLD_VERSION        = 12619,
        [EnumMember]
        CommunicationStatusPwERR_GET_DAYS_FAILED    = 12620,
        [EnumMember]
        CommunicationStatusPwERR_BAD_DATA_LEN       = 12621,
        [EnumMember]
        CommunicationStatusPwERR_SAVE_IN_STRUCT     = 12622,
        [EnumMember]
        CommunicationStatusPwERR_BAD_COOL_LEN       = 12623,
        [EnumMember]
        CommunicationStatusPwERR_EMPTY_COOLDISK_FILE    = 12624,
        [EnumMember]
        CommunicationStatusPwERR_MEDIA_OPEN_ERROR       = 12625,
        [EnumMember]
        CommunicationStatusPwERR_MEDIA_CLOSE_ERROR      = 12626,
        [EnumMember]
        CommunicationStatusPwERR_BAD_SEQ_VALUE          = 12627,
        [EnumMember]
        CommunicationStatusPwERR_BAD_FILE_LEN           = 12628,
        [EnumMember]
        CommunicationStatusPwERR_REGISTERED             = 12629,
        [EnumMember]
        CommunicationStatusPwERR_BAD_TMPL_LEN           = 12630,
        [EnumMember]
        CommunicationStatusPwERR_INVALID_FILE           = 12631,
        [EnumMember]
        CommunicationStatusPwERR_NOT_REGISTERED         = 12632,
        [EnumMember]
        CommunicationStatusPwERR_BAD_REPEAT_SECS        = 12633,
        [EnumMember]
        CommunicationStatusPwERR_NO_ITEMS_TO_SEND       = 12634,
        [EnumMember]
        CommunicationStatusPwERR_BAD_GRP_CODE           = 12635,
        [EnumMember]
        CommunicationStatusPwerrInvalidId               = 12636,
        [EnumMember]
        CommunicationStatusPwerrInvalidIndex            = 12637,
        [EnumMember]
        CommunicationStatusPwerrReadingData             = 12638,
        [EnumMember]
        CommunicationStatusPwERR_MV_TIMEOUT  = 12639,
        [EnumMember]
        CommunicationStatusPwERR_FILE_CHKSUM=12640,
        [EnumMember]
        CommunicationStatusPwERR_FILE_NAME_LEN =12641,
        [EnumMember]
        CommunicationStatusPwERR_FILE_FNO_LEN =12642,
        [EnumMember]
        CommunicationStatusPwERR_FILE_CHK_LEN =12643,
        [EnumMember]
        CommunicationStatusPwERR_FILE_BAD_AMOUNT=12644,
        [EnumMember]
        CommunicationStatusPwERR_NOT_EQUAL_CHK=12645,
        [EnumMember]
        CommunicationStatusPwERR_NOT_EQUAL_FNO =12650,
        [EnumMember]
        CommunicationStatusPwERR_BAD_COOLDISK_FILE = 12651,
        [EnumMember]
        CommunicationStatusPwERR_POOR_Security = 12652,
        [EnumMember]
        CommunicationStatusPwERR_Authentication_Needed  = 12653,
        [EnumMember]
        CommunicationStatusPwERR_Authentication_Pass_Needed  = 12654,
        [EnumMember]
        CommunicationStatusPwERR_Change_Default_Key          = 12655,
        [EnumMember]
        CommunicationStatusPwERR_Authentication_Max_Tries    = 12656,
        [EnumMember]
        CommunicationStatusPwERR_Authentication_Failed       = 12657,
        [EnumMember]
        CommunicationStatusPwERR_Invalid_Key_Amount          = 12658,

        
      
        #endregion

        #region SupremaSDK2
        /// <summary>
        /// CannotEnrollTheUser is at 12700. The SupremaSDK2 codes then run from 12800 to 12932.
        /// </summary>
        [EnumMember]
        CommunicationStatusCannotEnrollTheUser = 12700,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_OPEN_SOCKET  = 12800,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_CONNECT_SOCKET = 12801,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_LISTEN_SOCKET= 12802,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_ACCEPT_SOCKET= 12803,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_READ_SOCKET = 12804,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_WRITE_SOCKET = 12805,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_SOCKET_IS_NOT_CONNECTED = 12806,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_SOCKET_IS_NOT_OPEN = 12807,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_SOCKET_IS_NOT_LISTENED = 12808,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_SOCKET_IN_PROGRESS = 12809,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_PARAM  = 12810,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_PACKET = 12811,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_DEVICE_ID = 12812,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_DEVICE_TYPE = 12813,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_PACKET_CHECKSUM = 12814,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_PACKET_INDEX = 12815,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_PACKET_COMMAND = 12816,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_PACKET_SEQUENCE = 12817,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NO_PACKET = 12818,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_EXTRACTION_FAIL = 12819,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_VERIFY_FAIL  = 12820,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_IDENTIFY_FAIL = 12821,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_FINGERPRINT_CAPTURE_FAIL = 12822,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_FINGERPRINT_SCAN_TIMEOUT = 12823,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_FINGERPRINT_SCAN_CANCELLED = 12824,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NOT_SAME_FINGERPRINT = 12825,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_EXTRACTION_LOW_QUALITY = 12826,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CAPTURE_LOW_QUALITY = 12827,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_FINGERPRINT = 12828,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_OPEN_DIR = 12829,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_OPEN_FILE = 12830,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_WRITE_FILE  = 12840,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_SEEK_FILE = 12841,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_READ_FILE = 12842,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_GET_STAT  = 12843,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_GET_SYSINFO = 12844,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DATA_MISMATCH = 12845,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NOT_SUPPORTED = 12846,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_TIMEOUT = 12847,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_DATA_FILE = 12848,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_SLOT_NO = 12849,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_SLOT_DATA = 12850,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_INIT_DB = 12851,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DUPLICATE_ID = 12852,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_USER_FULL = 12853,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_FINGERPRINT_FULL = 12854,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DUPLICATE_CARD = 12855,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CARD_FULL = 12856,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NO_VALID_HDR_FILE = 12857,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_LOG_FILE = 12858,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_USER = 12859,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_ACCESS_LEVEL_FULL = 12860,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_USER_ID = 12861,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_BLACKLIST_FULL = 12862,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_USER_NAME_FULL = 12863,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_USER_IMAGE_FULL = 12864,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_USER_IMAGE_SIZE_TOO_BIG = 12865,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_SLOT_DATA_CHECKSUM = 12866,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_UPDATE_FINGERPRINT = 12867,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DOOR_SCHEDULE_FULL = 12868,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DB_SLOT_FULL = 12869,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_ACCESS_GROUP_FULL = 12870,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_HOLIDAY_GROUP_FULL = 12871,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_HOLIDAY_FULL = 12872,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_TIME_PERIOD_FULL = 12873,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NO_BIOMETRIC_CREDENTIAL = 12874,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NO_PIN_CREDENTIAL = 12875,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NO_BIOMETRIC_PIN_CREDENTIAL = 12876,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NO_USER_IMAGE = 12877,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_OPERATOR_FULL = 12878,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_CONFIG = 12879,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_CONFIG_DATA = 12880,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_CONFIG_INDEX = 12881,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_SCAN_FINGER  = 12882,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_SCAN_CARD = 12883,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_DEVICE = 12884,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_DOOR = 12885,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DOOR_FULL = 12886,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_LOCK_DOOR = 12887,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_UNLOCK_DOOR = 12888,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_ACCESS_RULE_VIOLATION = 12889,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DISABLED  = 12890,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NOT_YET_VALID = 12891,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_EXPIRED = 12892,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_BLACKLIST = 12893,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_ACCESS_GROUP = 12894,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_ACCESS_LEVEL = 12895,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_ACCESS_SCHEDULE = 12896,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_HOLIDAY_GROUP = 12897,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_AUTH_TIMEOUT  = 12898,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DUAL_AUTH_TIMEOUT  = 12899,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_INVALID_AUTH_MODE  = 12900,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_AUTH_UNEXPECTED_USER  = 12901,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_AUTH_UNEXPECTED_CREDENTIAL  = 12902,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DUAL_AUTH_FAIL  = 12903,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_BIOMETRIC_AUTH_REQUIRED  = 12904,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_PIN_AUTH_REQUIRED  = 12905,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_BIOMETRIC_OR_PIN_AUTH_REQUIRED  = 12906,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_TNA_CODE_REQUIRED  = 12907,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_ZONE  = 12908,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_ZONE_FULL  = 12909,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_HARD_APB_VIOLATION  = 12910,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_SOFT_APB_VIOLATION  = 12911,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_HARD_TIMED_APB_VIOLATION  = 12912,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_SOFT_TIMED_APB_VIOLATION  = 12913,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_FORCED_LOCK_VIOLATION   = 12914,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_FORCED_UNLOCK_VIOLATION = 12915,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_SET_FIRE_ALARM = 12916,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CARD_IO        = 12917,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CARD_CANNOT_READ_DATA  = 12918,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CARD_CANNOT_WRITE_DATA = 12919,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CARD_READ_TIMEOUT = 12920,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CARD_READ_CANCELLED = 12921,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_FIND_CARD = 12922,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_ALLOC_MEM = 12923,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_UPGRADE  = 12924,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_NULL_POINTER = 12925,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_UNINITIALIZED = 12926,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANNOT_RUN_SERVICE = 12927,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_CANCELED  = 12928,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_EXIST= 12929,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_ENCRYPT  = 12930,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DECRYPT = 12931,
        [EnumMember]
        CommunicationStatus_SupremaSDK2_ERROR_DEVICE_BUSY = 12932,
        #endregion

        #region Timmy
        /// <summary>
        /// Timmy codes continue straight after SupremaSDK2, from 12933 to 12938.
        /// </summary>
        [EnumMember]
        CommunicationStatusTimmyWriteFail= 12933,
        [EnumMember]
        CommunicationStatusTimmyReadFail = 12934,
        [EnumMember]
        CommunicationStatusTimmyNonCarryOut = 12935,
        [EnumMember]
        CommunicationStatusTimmyLogEnded = 12936,
        [EnumMember]
        CommunicationStatusTimmyMemoryError = 12937,
        [EnumMember]
        CommunicationStatusTimmyMultiUserError = 12938,
        #endregion
        #endregion

        #region CardType

        /// <summary>
        /// CardType block, 15000 to 15003. Adding and deleting card types are refused as whole
        /// operations.
        /// </summary>
        [EnumMember]
        CardTypeStatusCanNotDeleteCardType = 15000,
        [EnumMember]
        CardTypeStatusCanNotAddNewCardType = 15001,
        [EnumMember]
        CardTypeStatusCardTypeNotFoundOrYouAreNotAuthorizedToAccessIt = 15002,
        [EnumMember]
        CardTypeStatusTitleIsNotValid = 15003,

        #endregion

        #region WorkflowCardType

        /// <summary>
        /// WorkflowCardType block, 15200 to 15203.
        /// </summary>
        [EnumMember]
        WorkflowCardTypeStatusTitleIsNotValid = 15200,
        [EnumMember]
        WorkflowCardTypeStatusRequestValidDaysIsNotValid = 15201,
        [EnumMember]
        WorkflowCardTypeStatusLimitCountIsNotValid = 15202,
        [EnumMember]
        WorkflowCardTypeStatusWorkflowCardTypeNotFoundOrYouAreNotAuthorizedToAccessIt = 15203,
        #endregion

        #region Handwork

        /// <summary>
        /// Handwork block, 16000 to 16035.
        /// </summary>
        [EnumMember]
        HandworkStatusMonthIsNotValid = 16000,
        [EnumMember]
        HandworkStatusNakhlesIsNotValid = 16001,
        [EnumMember]
        HandworkStatusAdiIsNotValid = 16002,
        [EnumMember]
        HandworkStatusAbs_DaysIsNotValid = 16003,
        [EnumMember]
        HandworkStatusR_BimIsNotValid = 16004,
        [EnumMember]
        HandworkStatusR_BhIsNotValid = 16005,
        [EnumMember]
        HandworkStatusR_EsthIsNotValid = 16006,
        [EnumMember]
        HandworkStatusR_Mam1IsNotValid = 16007,
        [EnumMember]
        HandworkStatusR_Mam2IsNotValid = 16008,
        [EnumMember]
        HandworkStatusR_Mam3IsNotValid = 16009,
        [EnumMember]
        HandworkStatusR_Mam4IsNotValid = 16010,
        [EnumMember]
        HandworkStatusR_Mam5IsNotValid = 16011,
        [EnumMember]
        HandworkStatusR_Mam6IsNotValid = 16012,
        [EnumMember]
        HandworkStatusKasr_AbsIsNotValid = 16013,
        [EnumMember]
        HandworkStatusKasr_BhIsNotValid = 16014,
        [EnumMember]
        HandworkStatusKasr_BimIsNotValid = 16015,
        [EnumMember]
        HandworkStatusKasr_EsthIsNotValid = 16016,
        [EnumMember]
        HandworkStatusS_AbsIsNotValid = 16017,
        [EnumMember]
        HandworkStatusS_BhIsNotValid = 16018,
        [EnumMember]
        HandworkStatusS_EsthIsNotValid = 16019,
        [EnumMember]
        HandworkStatusNowbatIsNotValid = 16020,
        [EnumMember]
        HandworkStatusShabkariIsNotValid = 16021,
        [EnumMember]
        HandworkStatusEzafe1IsNotValid = 16022,
        [EnumMember]
        HandworkStatusHoliday_WIsNotValid = 16023,
        [EnumMember]
        HandworkStatusEz_JanbazIsNotValid = 16024,
        [EnumMember]
        HandworkStatusServiceIsNotValid = 16025,
        [EnumMember]
        HandworkStatusDinnerIsNotValid = 16026,
        [EnumMember]
        HandworkStatusLunchIsNotValid = 16027,
        [EnumMember]
        HandworkStatusBreakfastIsNotValid = 16028,
        [EnumMember]
        HandworkStatusYearIsNotValid = 16029,
        [EnumMember]
        HandworkStatusPeldavia_PrsntIsNotValid = 16030,
        [EnumMember]
        HandworkStatusParamFileMonthlyAlreadyExist = 16031,
        [EnumMember]
        HandworkStatusHandworkNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 16032,
        /// <summary>
        /// The sum of daily certifications cannot exceed the number of days in the month. For
        /// example, a 30-day month allows at most 30.
        /// </summary>
        [EnumMember]
        HandworkStatusSumOfDailyCertificationCannotBeGreaterThanDayCountOfMonth = 16033,
        [EnumMember]
        HandworkStatusSumOfHourlyCertificationIsNotValid = 16034,

        [EnumMember]
        HandworkStatusNoEmployeeSelectedForHandworkInsert = 16035,
        #endregion

        #region E x t e r n a l   S e r v i c e s 
        /// <summary>
        /// ExternalServices codes, 17001 and 17002.
        /// </summary>
        [EnumMember]
        ExternalServicesDataFileNotFound = 17001,
        [EnumMember]
        ExternalServicesNoKardexInformationFound = 17002,
        #endregion

        #region  EzReason
        /// <summary>
        /// EzReason block, 18000 to 18003.
        /// </summary>
        [EnumMember]
        EzReasonStatusEzReasonMustHaveTitle = 18000,
        [EnumMember]
        EzReasonStatusReasonCodeIsNotValid = 18001,
        [EnumMember]
        EzReasonStatusEzReasoCodeAlreadyExistInDatabase = 18002,
        [EnumMember]
        EzReasonStatusEzReasonNotFoundInDatabase=18003,
        #endregion
 
       
        #region  ReportSubtitle
        /// <summary>
        /// ReportSubtitle block, 18200 to 18203.
        /// </summary>
        [EnumMember]
        ReportSubtitleStatusReportSubtitleWithSameCodeAlreadyExists=18200,
        [EnumMember]
        ReportSubtitleStatusReportSubtitleMustHaveTitle = 18201,
        [EnumMember]
        ReportSubtitleStatusReportSubtitleCodeIsNotValid = 18202,
        [EnumMember]
        ReportSubtitleStatusReportSubtitleNotFoundInDatabase =18203,
        #endregion

        #region Message

        /// <summary>
        /// Message block, 18400 to 18404. A user cannot add messages for other users, and sender
        /// and receiver must differ.
        /// </summary>
        [EnumMember]
        MessageStatusCannotAddMessageForOtherUsers = 18400,
        [EnumMember]
        MessageStatuseMessageMustHaveTitle = 18401,
        [EnumMember]
        MessageStatuseMessageMustHaveBody = 18402,
        [EnumMember]
        MessageStatusMessageNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt = 18403,
        [EnumMember]
        MessageStatusCannotHaveSameSenderAndReciever=18404,

        #endregion

        #region ShortMessage
        /// <summary>
        /// ShortMessage block, 18600 to 18609.
        /// </summary>
        [EnumMember]
        ShortMessageStatusShortMessageMustHaveNumber = 18600,
        [EnumMember]
        ShortMessageStatusShortMessageMustHaveBody = 18601,
        [EnumMember]
        ShortMessageStatusShortMessageMustHaveIdentifier = 18602,
        [EnumMember]
        ShortMessageStatusShortMessageMustHaveValidNumber = 18603,
        [EnumMember]
        ShortMessageStatusShortMessageCouldNotSent = 18604,
        [EnumMember]
        ShortMessageStatusClientPasswordIsNotValid = 18605,
        [EnumMember]
        ShortMessageStatusApplicationIdIsNotValid = 18606,
        [EnumMember]
        ShortMessageStatusShortMessageProviderIsNotValid = 18607,
        [EnumMember]
        ShortMessageStatusShortMessageUserNameOrPasswordIsNotValid = 18608,
        [EnumMember]
        ShortMessageStatusShortMessageSenderNumberIsNotValid = 18609,
        #endregion

        #region SurveyServ
        /// <summary>
        /// SurveyServ block, 18700 to 18703. A survey's end date cannot be earlier than today.
        /// </summary>
        [EnumMember]
        SurveyServStatusSurveyServTypeIsNotValid = 18700,
        [EnumMember]
        SurveyServStatusSurveyServEndDateCanNotLowerthanToday = 18701,
        [EnumMember]
        SurveyServStatusSurveyServMustHaveTitle = 18702,
        [EnumMember]
        SurveyServStatusSurveyServNotFoundInDatabase = 18703,
        #endregion

        #region ServOpinion
        /// <summary>
        /// ServOpinion block, 18800 to 18803. Opinions can only be registered by the employee
        /// themselves, on an enabled survey, and not by a cut employee.
        /// </summary>
        [EnumMember]
        ServOpinionStatusServOpinionPointIsNotValid = 18800,
        [EnumMember]
        ServOpinionStatusServOpinionCannotRegisterOpinionForAnyoneElse = 18801,
        [EnumMember]
        ServOpinionStatusServOpinionCannotRegisterOpinionForDisabledSurvay = 18802,
        [EnumMember]
        ServOpinionStatusServOpinionCannotRegisterOpinionForCutEmployee = 18803,
        #endregion

        #region Self
        /// <summary>
        /// Self block, 20000 to 20021, with the second meal price code numbered 200008.
        /// </summary>
        [EnumMember]
        SelfStatusEmployeeMaxMealsIsNotValid=20000,
        [EnumMember]
        SelfStatusEmployeeFirstMealsIsNotValid=20001,
        [EnumMember]
        SelfStatusEmployeeSecondMealsIsNotValid=20002,
        [EnumMember]
        SelfStatusEmployeeThirdMealsIsNotValid=20003,
        [EnumMember]
        SelfStatusEmployeeFirstLunchPriceIsNotValid=20004,
        [EnumMember]
        SelfStatusEmployeeSecondLunchPriceIsNotValid=20005,
        [EnumMember]
        SelfStatusEmployeeThirdLunchPriceIsNotValid=20006,
        [EnumMember]
        SelfStatusEmployeeFirstMealPriceIsNotValid=20007,
        [EnumMember]
        SelfStatusEmployeeSecondMealPriceIsNotValid = 200008,
        [EnumMember]
        SelfStatusEmployeeThirdMealPriceIsNotValid = 20009,
        [EnumMember]
        SelfStatusEmployeeIoControlIsNotValid = 20010,
        [EnumMember]
        SelfStatusEmployeeSelfUsernameIsNotValid = 20011,
        [EnumMember]
        SelfStatusEmployeeSelfPasswordsNotValid = 20012,
        [EnumMember]
        SelfStatusEmployeeSelfUsernameMuseBeUnique = 20013,
        [EnumMember]
        SelfStatusEmployeeMinHozoor4MealIsNotValid = 20014,
        [EnumMember]
        SelfStatusDataOrganizerNoShiftFoundForEmployeeAtDate = 20015,
        /// <summary>
        /// This operation is allowed only for a Dalnoro user.
        /// </summary>
        [EnumMember]
        ThisOperationIsOnlyAllowedForDalnoroUser = 20016,
        [EnumMember]
        SelfStatusEmployeeWeightIsNotValid = 20017,
        [EnumMember]
        SelfStatusEmployeeHeightIsNotValid = 20018,
        [EnumMember]
        SelfStatusEmployeeMaxDessertIsNotValid = 20019,
        [EnumMember]
        SelfStatusShiftToleranceInTermIsNotValid = 20020,
        [EnumMember]
        SelfStatusEmployeeIfNoPresaleIsNotValid = 20021,

        #endregion

        #region Workflow

        /// <summary>
        /// Workflow block, 30000 to 30032. These members use a WF_ prefix instead of a "Status"
        /// infix.
        /// </summary>
        [EnumMember]
        WF_EmployeeNotExist = 30000,
        [EnumMember]
        WF_NotExistManager = 30002,
        [EnumMember]
        WF_Opportunity = 30003,
        [EnumMember]
        WF_LimitDuration = 30004,
        [EnumMember]
        WF_LimitCountDay = 30005,
        [EnumMember]
        WF_Revoke = 30006,
        [EnumMember]
        WF_Delete =  30007,
        [EnumMember]
        WF_ExpireDate = 30008,
        [EnumMember]
        WF_NotPermisionForNextTime = 30009,
        [EnumMember]
        WF_NeedToAcceptParallel = 30010,
        [EnumMember]
        WF_StartTimeNotValid = 30011,
        
        [EnumMember]
        WF_EndTimeNotValid = 30012,
        [EnumMember]
        WF_NotExistDataFile = 30013,
        [EnumMember]
        WF_DontSaveToDalnoro = 30014,
        [EnumMember]
        WF_EndDateNotValid = 30015,
        [EnumMember]
        WF_ExistOverLap = 30016,
        [EnumMember]
        WF_NotExitCycleProgram = 30017,
        [EnumMember]
        WF_NotExistEmployee = 30018,
        [EnumMember]
        WF_DurationNotValid = 30019,
        [EnumMember]
        Wf_MaxEsteNotValid = 30020,
        [EnumMember]
        WF_LimitEste = 30021,
        [EnumMember]
        WF_RemainIsNegative = 30022,
        [EnumMember]
        WF_EndDateLessThanStartDate = 30023,
        [EnumMember]
        WF_CardNoNotValid = 30024,
        [EnumMember]
        WF_RequiredDescription = 30025,
        [EnumMember]
        WF_ExistDailyRequest = 30026,
        [EnumMember]
        WF_NotAccessToCardNo = 30027,
        [EnumMember]
        WF_ExistRequest = 30028,
        [EnumMember]
        WF_ActionNotValid = 30029,
        [EnumMember]
        WF_AttachmentIsNotValid = 30030,
        [EnumMember]
        WF_AttachmentSizeIsNotValid = 30031,
        [EnumMember]
        WF_EmploeeIsManager = 30032,

        #endregion

        #region VisitCard

        /// <summary>
        /// VisitCard block, 31000 to 31007.
        /// </summary>
        [EnumMember]
        VisitCardStatusVisitCardNumberIsNotValid = 31000,
        [EnumMember]
        VisitCardStatusRestCodeIsNotValid = 31001,
        [EnumMember]
        VisitCardStatusTermNoIsNotValid = 31002,
        [EnumMember]
        VisitCardStatusMealCodeIsNotValid = 31003,
        [EnumMember]
        VisitCardStatusEmp_NoIsNotValid = 31004,
        [EnumMember]
        VisitCardStatusVisitDateIsNotValid = 31005,
        [EnumMember]
        VisitCardStatusVisitCardNotFoundInDatabase = 31006,
        [EnumMember]
        VisitCardStatusDeliveredCountIsNotValid = 31007,

        #endregion

        #region Visitor

        /// <summary>
        /// Visitor has a single code, 31505.
        /// </summary>
        [EnumMember]
        VisitorStatusVisitorNotFoundInDatabase=31505,

        #endregion
    }
}
