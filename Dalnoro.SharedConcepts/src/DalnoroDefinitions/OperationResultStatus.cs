/*
 * Declares the result codes that services put in their replies. Each outcome is one named,
 * explicitly numbered int value: zero means success, and every other value is a particular failure
 * or device state. The values fall into blocks by subject. General checks sit below 42, entity
 * validation starts at 200, then come licensing, calculation and device codes in the thousands,
 * and a last block starts at 300000 whose values rise with the ordinal order of the names. Every
 * member carries EnumMember, so any named value can cross a data contract. The enum has no
 * methods, no shared state and no required call order. Because every value is written out, moving
 * a member in the source changes nothing.
 */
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
        /// <summary>
        /// Timeout is 3 and database not available is 5. They share no bit, and the enum has no
        /// Flags attribute, so one status holds exactly one code. A caller that wants to handle
        /// both the same way must test for each value, or compare against the 2 to 7 range itself.
        /// </summary>
        [EnumMember]
        GeneralObjectRequestTimeout=3,
        [EnumMember]
        GeneralObjectLogOnFailed=4,
        /// <summary>
        /// Log-on failure is 4. Code 8, just above the database range, is a general null check
        /// rather than a database outcome, so a range test for database codes has to stop at 7.
        /// </summary>
        [EnumMember]
        GeneralObjectDatabaseNotAvailable=5,
        /// <summary>
        /// Code 5 reports that the database cannot be reached, while 37 rejects the connection
        /// string used to reach it. A bad setting and an unreachable server are therefore told
        /// apart by value.
        /// </summary>
        [EnumMember]
        GeneralObjectUniqueKeyConstraint=6,
        /// <summary>
        /// Code 6 is the general unique-key form. Most entity blocks below have their own
        /// "AlreadyExist" code, such as 503 for a grade number. The last block adds DuplicateKey
        /// (300344) and UniqueFieldViolation (301577), each a separate value, so a test for 6
        /// matches none of them.
        /// </summary>
        [EnumMember]
        GeneralStringOrBinaryMustBeTruncated=7,
        /// <summary>
        /// GeneralObjectIsNull, 8, is one of many null codes. EntityIsNull (300462), ObjectIsNull
        /// (301111) and NullEntity (301088) in the last block each have their own value, so
        /// matching 8 does not catch them.
        /// </summary>
        [EnumMember]
        GeneralObjectIsNull =8,
        /// <summary>
        /// Codes 9 and 19 report that user and application information is missing. Codes 31 and 32
        /// report the same information as present but not valid, so presence and validity are
        /// separate answers.
        /// </summary>
        [EnumMember]
        GeneralUserInformationIsRequired = 9,
        /// <summary>
        /// The validator works with property names, and this code is returned when a name matches
        /// no property it knows how to check.
        /// </summary>
        [EnumMember]
        GeneralCanNotValidateUnknownProperty =11,
        /// <summary>
        /// Number 10 has no member. Casting 10 to this enum gives a value that Enum.IsDefined
        /// reports as false, and the data contract serializer throws on it rather than sending a
        /// bare number. Code 12 goes with 11: 11 is for a property name the validator does not
        /// know, and 12 is for a known property whose value fails.
        /// </summary>
        [EnumMember]
        GeneralPropertValueIsNotValid =12,
        /// <summary>
        /// This is returned when an update runs but changes no row.
        /// </summary>
        [EnumMember]
        GeneralNoRecordAffectedByUpdate =13,
        /// <summary>
        /// Minutes have one general range check, 14. NumberOfMinutesOverflowsTheAllowedLimit at
        /// 301106 and NumberOfDaysOverflowsTheAllowedLimit at 301105 are separate values with a
        /// related meaning by name.
        /// </summary>
        [EnumMember]
        GeneralMinuteIsNotInvalidRange = 14,
        /// <summary>
        /// Codes 15, 16 and 18 concern the inputs of a search: the predicate, the sort expression
        /// and the predicate builder. Code 35 covers a sort given to an operation that takes none.
        /// A sort can therefore fail as badly formed (16) or as not allowed at all (35).
        /// </summary>
        [EnumMember]
        GeneralPredicateForSearchIsNotValid = 15,
        /// <summary>
        /// The sort check at 16 has no counterpart in the last block, but the predicate check at 15
        /// does. PredicateIsNull (301239), PredicateCanNotBeNull (301235) and SearchPredicateIsNul
        /// (301334) there are all separate values.
        /// </summary>
        [EnumMember]
        GeneralSortExpressionIsNotValid = 16,
        /// <summary>
        /// GeneralAccessDenied is 17. AccessDenied (300007), Access_Denied (300012),
        /// FailedAccessDenied (300542) and UserAccessDenied (301608) in the last block are separate
        /// values, so a test for 17 alone matches none of them.
        /// </summary>
        [EnumMember]
        GeneralAccessDenied = 17,
        /// <summary>
        /// Code 18 reports a missing service predicate builder.
        /// ServicePredicateBuilderIsRequiredMessage at 301362 and ErrorInvalidPredicateBuilder at
        /// 300491 are further values for the same input under other numbers.
        /// </summary>
        [EnumMember]
        GeneralServicePredicateBuilderIsNull = 18,
        /// <summary>
        /// Code 19 pairs with 9. ApplicationIdIsNull (300030) and ApplicationIdNotSpecified
        /// (300031) are separate values with a similar meaning by name, and
        /// RequiredInputParameterApplicationIdIsNull adds a third at 301303.
        /// </summary>
        [EnumMember]
        GeneralApplicationInformationIsRequired = 19,
        /// <summary>
        /// CannotSetUserPicture, at 20, is the only member of the general block without the General
        /// prefix, so a search by that prefix misses it. PictureSettingFaield at 301226 is a
        /// separate value.
        /// </summary>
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
        /// <summary>
        /// The time rules 23 and 25 mirror the date rules 22 and 24. Because one status holds a
        /// single code, a date and a time that both fail cannot be reported in one value, and only
        /// one of the two codes comes back.
        /// </summary>
        [EnumMember]
        GeneralEndTimeMustBeGreaterThanOrEqualStartTime = 23,
        /// <summary>
        /// This is the strict form: the end date must be later than the start date, so equal dates
        /// fail.
        /// </summary>
        [EnumMember]
        GeneralEndDateMustBeGreaterThanStartDate = 24,
        /// <summary>
        /// Codes 40 and 41 are declared after this member, although 26 to 39 come after it in
        /// value. Explicit values ignore source order, and Enum.GetValues lists members by value,
        /// so 40 and 41 come after 39 there.
        /// </summary>
        [EnumMember]
        GeneralEndTimeMustBeGreaterThanStartTime = 25,
        /// <summary>
        /// Codes 40 and 41 reject a start or end date on its own, apart from the ordering rules at
        /// 22 and 24. The Employee, Over and Substitute blocks carry their own date codes, so a
        /// date in those areas may fail under a block-specific number instead.
        /// </summary>
        [EnumMember]
        GeneralStartDateIsNotValid = 40,
        /// <summary>
        /// Code 41 is the general form for the end date. InvalidStartDateOrEndDate (300808) and
        /// DateEndIsNotValid (300261) in the last block are separate values with overlapping
        /// meaning by name.
        /// </summary>
        [EnumMember]
        GeneralEndDateIsNotValid = 41,
        /// <summary>
        /// GeneralExpressionIsNull, 26, has a counterpart named ExpressionIsNull at 300523. They
        /// are distinct values, so handling one does not handle the other.
        /// </summary>
        [EnumMember]
        GeneralExpressionIsNull=26,
        /// <summary>
        /// By the names, 27 is returned when nothing is selected for a report, and 29 when a report
        /// runs but has no result. The two are numbered two apart, with GeneralNotSupported at 28
        /// between them.
        /// </summary>
        [EnumMember]
        GeneralNoItemSelectedForReport=27,
        /// <summary>
        /// GeneralNotSupported is 28. NotSupported at 301076 and CommunicationStatusNotSupport at
        /// 12006 are separate codes with similar names.
        /// </summary>
        [EnumMember]
        GeneralNotSupported=28,
        /// <summary>
        /// Code 29 reports a report with no result. NoResultFound (301048) and SearchResultIsNull
        /// (301335) in the last block are separate values for empty results elsewhere.
        /// </summary>
        [EnumMember]
        GeneralReportHasNoResult = 29,
        /// <summary>
        /// Code 30 marks the shared parameter as required. The last block has several more codes
        /// for the same input, among them SharedParametersIsNull (301371), InvalidSharedParameters
        /// (300806) and SharedParametersHasToBeSupplied (301370).
        /// </summary>
        [EnumMember]
        GeneralApplicationSharedParameterIsRequired = 30,
        /// <summary>
        /// Code 31 rejects user information that was given. GeneralUserInformationIsRequired, 9, is
        /// the code for the same information when it is absent.
        /// </summary>
        [EnumMember]
        GeneralUserInfoIsNotValid = 31,
        /// <summary>
        /// Code 32 rejects the application. ApplicationIsNotSupported at 300033 and
        /// InvalidApplicationCode at 300718 are separate values in the last block.
        /// </summary>
        [EnumMember]
        GeneralApplicationIsNotValid = 32,
        /// <summary>
        /// Code 33 rejects a token. Codes 31 and 32 reject user info and the application when they
        /// are present; 9 and 19 cover them when they are missing.
        /// </summary>
        [EnumMember]
        GeneralTokenIsNotValid = 33,
        /// <summary>
        /// Code 34 covers an empty input parameter. The last block holds many similar codes, for
        /// example NullOrEmptyParameter (301092) and InputParameterIsNull (300694), each with a
        /// different value.
        /// </summary>
        [EnumMember]
        GeneralInputParamaterIsEmpty = 34,
        /// <summary>
        /// Code 35 refuses sorting for an operation. Code 16 is returned when the sort expression
        /// itself fails.
        /// </summary>
        [EnumMember]
        GeneralSortingIsNotSupprtedForThisOperation = 35,
        /// <summary>
        /// Code 36 rejects the cloud id. Codes 37 and 38 check the connection string and the valid
        /// date of the same cloud entry, each under its own number.
        /// </summary>
        [EnumMember]
        GeneralCloudIdIsNotValid = 36,
        /// <summary>
        /// Code 37 rejects the connection string itself. It differs from 4 and 5, which report
        /// failing to log on to or reach a database.
        /// </summary>
        [EnumMember]
        GeneralDatabaseConnectionStringIsNotValid = 37,
        /// <summary>
        /// Cloud-related codes: the cloud id, the database connection string and the cloud valid
        /// date are each checked separately.
        /// </summary>
        [EnumMember]
        GeneralCloudValidDateIsExpired = 38,
        /// <summary>
        /// Code 39 requires the client IP of a request. UserActivityClientIpIsNotValid at 3794
        /// rejects an IP given for a user activity. Numbers 42 to 199 hold only one member, 160,
        /// which is declared in the Branch region.
        /// </summary>
        [EnumMember]
        GeneralRequestClientIpIsRequired = 39,
       
        #endregion

        #region SpecialGroup

        /// <summary>
        /// SpecialGroup block, 200 to 204. SpecialGroupValue follows at 300.
        /// </summary>
        [EnumMember]
        SpecialGroupStatusSpecialGroupMustHaveTitle =200,
        /// <summary>
        /// Code 201 rejects the code as given. Code 202 reports a code that matches no stored
        /// group, so a client can tell bad input from missing data.
        /// </summary>
        [EnumMember]
        SpecialGroupStatusSpecialGroupCodeIsNotValid =201,
        /// <summary>
        /// Code 202 is a plain not-found and says nothing about authorization, unlike the joined
        /// not-found codes used by Section, Service and Gate.
        /// </summary>
        [EnumMember]
        SpecialGroupStatusSpecialGroupNotFoundInDatabase =202,
        /// <summary>
        /// Adding and deleting special groups are refused as whole operations rather than for a
        /// particular record.
        /// </summary>
        [EnumMember]
        SpecialGroupStatusAddingNewSpecialGroupIsNotAllowed = 203,
        /// <summary>
        /// The block uses 200 to 204 and leaves 205 to 299 empty. SpecialGroupIsNotEmpty (301458)
        /// and SpecialGroupIsNotPublic (301459) in the last block are further special group codes
        /// under other numbers.
        /// </summary>
        [EnumMember]
        SpecialGroupStatusDeleteingSpecialGroupIsNotAllowed = 204,
        #endregion

        #region SpecialGroupValue

        /// <summary>
        /// SpecialGroupValue codes start at 300, one hundred above SpecialGroup. Code 300 rejects
        /// the group code that a value refers to, and 301 rejects the value itself.
        /// </summary>
        [EnumMember]
        SpecialGroupValueStatusGroupCodeIsNotValid = 300,
        /// <summary>
        /// Code 301 rejects the value. SpecialGroupValuesAreNotValid at 301461 and
        /// SpecialGroupValueIdOutOfRange at 301460 are separate values in the last block.
        /// </summary>
        [EnumMember]
        SpecialGroupValueStatusValueOfIsNotValid = 301,
        /// <summary>
        /// Code 302 is the not-found code for a value. It is distinct from 202 for the group, so
        /// the reply names which of the two was missing.
        /// </summary>
        [EnumMember]
        SpecialGroupValueStatusNotFoundInDatabase =302,
        /// <summary>
        /// A merge needs two distinct value codes that both exist and belong to the same special
        /// group. Codes 303, 304 and 305 report each of these conditions.
        /// </summary>
        [EnumMember]
        SpecialGroupValueStatusSourceCodeAndDestinationCodeMustBeDifferentForMerge =303,
        /// <summary>
        /// Code 303 can be decided from the two codes given, while 304 and 305 depend on the stored
        /// records. The last block has PROC_SPARSPECIALGROUPVALUEMERGE codes from 301158 to 301160
        /// for merge failures under other names.
        /// </summary>
        [EnumMember]
        SpecialGroupValueStatusSourceOrDestiationCodeNotFoundInDatabaseForMerge = 304,
        /// <summary>
        /// Code 305 is the last SpecialGroupValue code; 306 to 399 are unassigned.
        /// </summary>
        [EnumMember]
        SpecialGroupValueStatusSourceOrDestiationMustBeInSameSpecialGroup = 305,
        #endregion

        #region Section

        /// <summary>
        /// Section block, 400 to 414.
        /// </summary>
        [EnumMember]
        SectionStatusSectionMustHaveTitle= 400,
        /// <summary>
        /// Codes 400 to 403 each reject one field of a section: the title, the branch code, the
        /// section number and the manager's employee number.
        /// </summary>
        [EnumMember]
        SectionStatusSectionMustHaveBranchCode = 401,
        /// <summary>
        /// Code 402 rejects the section number. SourceSectionNumberIsWrong (301455) and
        /// DestinationSectionNumberIsWrong (300297) in the last block are separate section-number
        /// codes.
        /// </summary>
        [EnumMember]
        SectionStatusSectionNumberIsNotValid = 402,
        /// <summary>
        /// Code 403 rejects the manager's employee number for a section. Branch uses 1502 for the
        /// same check on a branch manager.
        /// </summary>
        [EnumMember]
        SectionStatusSectionManagerEmployeeNumberIsNotvalid=403,
        /// <summary>
        /// Code 404 rejects the parent reference itself. Codes 406 and 410 cover a parent that is
        /// valid on its own but placed wrongly in the tree. FatherSectionIsNotValid at 300563 is a
        /// separate value.
        /// </summary>
        [EnumMember]
        SectionStatusParentIsNotvalid=404,
        /// <summary>
        /// Code 405 names only the database lookup and says nothing about authorization, unlike 407
        /// and 408.
        /// </summary>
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
        /// <summary>
        /// Code 408 is the cache form of 407. The same database and cache split appears for
        /// branches (1511, 1510), employees (1151, 1156), monthly parameter files (6001, 6002),
        /// yearly parameter files (6055, 6056) and devices (11208, 11216).
        /// </summary>
        [EnumMember]
        SectionStatusSectionNotFoundInCacheOrYouAreNotAuthorizedToAccessIt = 408,
        /// <summary>
        /// Code 409 is the duplicate section number. SectionNumberIsDuplicate at 301344 in the last
        /// block is a separate value for the same case by name.
        /// </summary>
        [EnumMember]
        SectionStatusSec_NoAlreadyExistInDatabase = 409,
        /// <summary>
        /// For example, with section 5 under section 2, making 2 a child of 5 would place a parent
        /// inside its own subtree, which 410 refuses. Making 2 its own parent is reported as 406
        /// instead.
        /// </summary>
        [EnumMember]
        SectionStatusParentSectionCanNotBeInNodeHeriarchy=410,
        /// <summary>
        /// A merge is refused when the parent would be merged into one of its children, and when
        /// the two sections belong to different branches.
        /// </summary>
        [EnumMember]
        SectionStatusCanNotMergeParentSectionInOneOfItsChilds=411,
        /// <summary>
        /// Code 412 refuses a merge across branches. SecLevelOfTwoSectionAreNotEqual (301337) and
        /// DestinationSectionAlreadyExistInTheChild (300295) are other section checks with their
        /// own values.
        /// </summary>
        [EnumMember]
        SectionStatusCanNotMergeTowSectionInDefferentBranches=412,
        /// <summary>
        /// Code 413 refuses assigning a Radeh from another section. The Radeh records themselves
        /// have codes 6700 to 6704.
        /// </summary>
        [EnumMember]
        SectionStatusCannotAssignRadehFromAnotherSection = 413,
        /// <summary>
        /// Code 414 is the last Section code; 415 to 499 are unassigned.
        /// </summary>
        [EnumMember]
        SectionStatusShiftAccessIsNotSet = 414,
        #endregion

        #region Grade

        /// <summary>
        /// Grade block, 500 to 503.
        /// </summary>
        [EnumMember]
        GradeStatusGradeMustHaveTitle =500,
        /// <summary>
        /// Grade codes have the same four shapes as Position's 600 to 603: missing title, bad
        /// number, not found and number already taken. For example, the not-found code is 502 for a
        /// grade and 602 for a position.
        /// </summary>
        [EnumMember]
        GradeStatusGradeNumberIsNotValid =501,
        /// <summary>
        /// Code 502 is a plain not-found. An employee that refers to a grade reports a bad
        /// reference as 1136, not as 501 or 502.
        /// </summary>
        [EnumMember]
        GradeStatusGradeNotFoundInDatabase =502,
        /// <summary>
        /// Code 503 is the last Grade code. NewGradeNumberCanNotBeLessThanThree (301028) and
        /// GradeTitleIsNRR (300615) are grade codes in the last block with their own values; by the
        /// first name, a grade number of 2 fails and 3 passes.
        /// </summary>
        [EnumMember]
        GradeStatusGrade_NoAlreadyExistInDatabase = 503,
       

        #endregion

        #region Position

        /// <summary>
        /// Position block, 600 to 603.
        /// </summary>
        [EnumMember]
        PositionStatusPositionMustHaveTitle=600,
        /// <summary>
        /// Code 601 rejects a position number. ErrorPositionNumberWasNotValid (300496) and
        /// PositionNumberInvalidError (301228) in the last block are separate values for the same
        /// field by name.
        /// </summary>
        [EnumMember]
        PositionStatusPositionNumberIsNotValid=601,
        /// <summary>
        /// Code 602 is a plain not-found. An employee's position number fails as 1134, not as 601
        /// or 602.
        /// </summary>
        [EnumMember]
        PositionStatusPositionNotFoundInDatabase=602,
        /// <summary>
        /// Code 603 is the duplicate position number; 604 to 699 are unassigned.
        /// </summary>
        [EnumMember]
        PositionStatusPos_NoAlreadyExistInDatabase = 603,

        #endregion

        #region Service

        /// <summary>
        /// Service block, 700 to 705.
        /// </summary>
        [EnumMember]
        ServiceStatusServiceReachTimeIsNotValid=700,
        /// <summary>
        /// The Service block checks reach time first, at 700, then the title at 701. The blocks
        /// above start with the title.
        /// </summary>
        [EnumMember]
        ServiceStatusServiceMustHaveTitle=701,
        /// <summary>
        /// Code 702 rejects the branch number of a service, and 703 rejects the service number.
        /// Employees refer to a service number with their own code, 1149.
        /// </summary>
        [EnumMember]
        ServiceStatusServiceBranchNumberIsNotValid=702,
        /// <summary>
        /// Code 703 rejects the number on the service record itself. Handwork has
        /// HandworkStatusServiceIsNotValid at 16025 for a service field in handwork data.
        /// </summary>
        [EnumMember]
        ServiceStatusServiceNumberIsNotValid=703,
        /// <summary>
        /// Code 704 folds not-found and not-authorized into one answer, as Section does at 407,
        /// while Grade and Position report only not found.
        /// </summary>
        [EnumMember]
        ServiceStatusServiceNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt = 704,
        /// <summary>
        /// Code 705 is the duplicate service number. DuplicateServiceNumber (300350) and
        /// WrongServiceNumber (301709) have similar names and different values.
        /// </summary>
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
        /// <summary>
        /// Codes 801 and 802 check the title and number of an employee type. EmpTypeTitleIsNull
        /// (300398) and EmpTypeNumberIsWrong (300397) in the last block are separate values.
        /// </summary>
        [EnumMember]
        EmpTypeStatusEmpTypeMustHaveTitle=801,
        /// <summary>
        /// Code 802 rejects the type number, while 806 reports a valid number that is already
        /// taken.
        /// </summary>
        [EnumMember]
        EmpTypeStatusEmpTypeNumberIsNotValid=802,
        /// <summary>
        /// Codes 803 and 804 check the cardex settings DecCardex and DecCardexSec, each under its
        /// own number.
        /// </summary>
        [EnumMember]
        EmpTypeStatusDecCardexIsNotValid=803,
        [EnumMember]
        EmpTypeStatusDecCardexSecIsNotValid=804,
        /// <summary>
        /// Code 805 is a plain not-found. GeneralEmpTypeCanNotDelete at 300605 is another
        /// employee-type code in the last block.
        /// </summary>
        [EnumMember]
        EmpTypeStatusEmpTypeNotFoundInDatabase=805,
        /// <summary>
        /// Code 806 is the duplicate employee-type number.
        /// </summary>
        [EnumMember]
        EmpTypeStatusEmpType_NoAlreadyExistInDatabase = 806,
        /// <summary>
        /// Auto-increment codes come in pairs of day and time: 807 and 808 per month, 809 and 810
        /// per year. The per-day setting has only a time check, 812. The last block has
        /// CardexAutoInc codes from 300151 to 300154 for the same settings.
        /// </summary>
        [EnumMember]
        EmpTypeStatusAutoIncPerMonthDayIsNotValid = 807,
        [EnumMember]
        EmpTypeStatusAutoIncPerMonthTimeIsNotValid = 808,
        /// <summary>
        /// For example, a per-year auto-increment whose day passes and whose time fails returns
        /// 810, not 809.
        /// </summary>
        [EnumMember]
        EmpTypeStatusAutoIncPerYearDayIsNotValid = 809,
        [EnumMember]
        EmpTypeStatusAutoIncPerYearTimeIsNotValid = 810,
        /// <summary>
        /// Code 811 rejects the auto-increment type itself, apart from the day and time values at
        /// 807 to 812.
        /// </summary>
        [EnumMember]
        EmpTypeStatusCardexAutoIncTypeIsNotValid = 811,
        /// <summary>
        /// Code 812 is the per-day time check, declared after the type check 811 although it
        /// belongs with the day and time pairs.
        /// </summary>
        [EnumMember]
        EmpTypeStatusAutoIncPerDayTimeIsNotValid = 812,
        /// <summary>
        /// Employee types fixed by the system cannot be added or removed.
        /// </summary>
        [EnumMember]
        EmpTypeStatusCanNotAddOrRemoveSystemFixedEmpType = 813,
        /// <summary>
        /// Code 814 rejects the type of SavedMor, while 800 rejects its value. SavedMorTypeIsWrong
        /// at 301331 is a separate code.
        /// </summary>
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
        /// <summary>
        /// Code 901 rejects the spec code, and 905 reports a valid code that matches no stored
        /// title.
        /// </summary>
        [EnumMember]
        MonthSpecTitleStatusSpecCodeIsNotValid = 901,
        /// <summary>
        /// Code 902 requires a title. TitleIsRequired (301548) and TitleIsNullOrEmpty (301547) in
        /// the last block are general title codes with other values.
        /// </summary>
        [EnumMember]
        MonthSpecTitleStatusMonthSpecTitleMustHaveTitle = 902,
        /// <summary>
        /// Codes 902 and 903 are separate checks, so a spec title needs both a title and a name.
        /// MonthSpecTitleFieldNameIsEmpty (300968) is a separate code for an empty name field.
        /// </summary>
        [EnumMember]
        MonthSpecTitleStatusMonthSpecTitleMustHaveName = 903,
        /// <summary>
        /// Code 904 is tested on the two bounds alone. For example, minimum 10 and maximum 5 fails
        /// 904, while minimum 0, maximum 10 and default 12 passes 904 and fails 900.
        /// OvertimeTitleMaxValueMustBeGreaterOrEqualThanMinValue (301148) states the same rule for
        /// another entity.
        /// </summary>
        [EnumMember]
        MonthSpecTitleStatusMaxValueMustBeGreaterThanOrEqualMinValue = 904,
        /// <summary>
        /// Code 905 is the last MonthSpecTitle code; 906 to 999 are unassigned.
        /// </summary>
        [EnumMember]
        MonthSpecTitleStatusMonthSpecTitleNotFoundInDatabase = 905,
        #endregion

        #region Gate

        /// <summary>
        /// Gate block, 1000 to 1005.
        /// </summary>
        [EnumMember]
        GateStatusGateMustHaveTitle = 1000,
        /// <summary>
        /// Codes 1001 and 1002 check the branch number and the gate id. GateIdCouldnotEmpty
        /// (300601) is a separate code for an empty id.
        /// </summary>
        [EnumMember]
        GateStatusGateBranchNumberIsNotValid=1001,
        /// <summary>
        /// Code 1002 rejects the gate id, and 1004 reports a valid id already taken.
        /// </summary>
        [EnumMember]
        GateStatusGateGateIdIsNotValid = 1002,
        /// <summary>
        /// Code 1003 joins not found and not authorized, as Service does at 704. GateNotFoundError
        /// at 300602 is another not-found code for gates.
        /// </summary>
        [EnumMember]
        GateStatusGateNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt = 1003,
        /// <summary>
        /// Code 1004 is the duplicate gate id. NofGatesIsNotValid, 6060 in the yearly parameters,
        /// checks the number of gates as a setting.
        /// </summary>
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
        /// <summary>
        /// Delay and hurry each have a plain check (1100, 1101) and a floating check (1102, 1103).
        /// Exit and the maximum have only a floating check (1104, 1105). The last block has range
        /// codes for the same fields, such as DelayTimeRangeIsNotValid (300287) and
        /// ExitFloatingTimeRangeIsNotValid (300519).
        /// </summary>
        [EnumMember]
        EmployeeStatusHurryTimeIsNotValid= 1101,
        /// <summary>
        /// For example, an employee whose plain delay passes but whose floating delay fails gets
        /// 1102, not 1100.
        /// </summary>
        [EnumMember]
        EmployeeStatusDelayFloatingTimeIsNotValid= 1102,
        [EnumMember]
        EmployeeStatusHurryFloatingTimeIsNotValid= 1103,
        [EnumMember]
        EmployeeStatusExitFloatingTimeIsNotValid= 1104,
        [EnumMember]
        EmployeeStatusMaxFloatingTimeIsNotValid= 1105,
        /// <summary>
        /// Codes 1106 and 1107 check the maximum day overtime and after overtime. The shift block
        /// checks the prev, bain and after maximums at 3036 to 3038, and MaxDayOverRangeIsNotValid
        /// (300914) is a range code in the last block.
        /// </summary>
        [EnumMember]
        EmployeeStatusMaxDayOverIsNotValid= 1106,
        [EnumMember]
        EmployeeStatusMaxAfterOverIsNotValid= 1107,
        /// <summary>
        /// Mazad_Time has three forms: Rz at 1108, plain at 1118 and R at 1165. Group repeats them
        /// at 2828, 2829 and 2830. The last block has mazadTimeRIsNotValid (301728) and
        /// mazadTimeRzIsNotValid (301729).
        /// </summary>
        [EnumMember]
        EmployeeStatusMazad_TimeRzIsNotValid= 1108,
        /// <summary>
        /// MJobran and RJobran are checked at 1109 and 1110. MJobranRangeIsNotValid (300896) and
        /// RJobranRangeIsNotValid (301266) are separate range codes.
        /// </summary>
        [EnumMember]
        EmployeeStatusMJobranIsNotValid= 1109,
        [EnumMember]
        EmployeeStatusRJobranIsNotValid= 1110,
        /// <summary>
        /// Code 1111 checks Min_Shab and 1112 checks Janbaz_Tim. Min_ShabRangeIsNotValid (300951)
        /// and Janbaz_TimRangeIsNotValid (300838) are their range codes in the last block.
        /// </summary>
        [EnumMember]
        EmployeeStatusMin_ShabIsNotValid= 1111,
        [EnumMember]
        EmployeeStatusJanbaz_TimIsNotValid= 1112,
        /// <summary>
        /// Numbers 1113 and 1114 are unassigned. Casting either to this enum gives a value with no
        /// name, which Enum.IsDefined reports as false and the data contract serializer refuses to
        /// write. Sabet_Ez at 1115 has the range code Sabet_EzRangeIsNotValid at 301325.
        /// </summary>
        [EnumMember]
        EmployeeStatusSabet_EzIsNotValid= 1115,
        /// <summary>
        /// Code 1116 checks Karkerd3. KarkerdRangeIsNotValid at 300845 is a separate range code.
        /// </summary>
        [EnumMember]
        EmployeeStatusKarkerd3IsNotValid= 1116,
        /// <summary>
        /// The BNOver fields come as prev (1117), after (1119), bain (1120) and holiday (1121).
        /// Prev_BNOverRangeIsNotValid (301245), After_BNOverRangeIsNotValid (300023),
        /// Bain_BNOverRangeIsNotValid (300066) and Holiday_BNOverRangeIsNotValid (300633) are range
        /// codes in the last block.
        /// </summary>
        [EnumMember]
        EmployeeStatusPrev_BNOverIsNotValid= 1117,
        /// <summary>
        /// The plain Mazad_Time at 1118 is the middle of the three forms. It sits apart from its Rz
        /// and R forms at 1108 and 1165.
        /// </summary>
        [EnumMember]
        EmployeeStatusMazad_TimeIsNotValid= 1118,
        [EnumMember]
        EmployeeStatusAfter_BNOverIsNotValid= 1119,
        [EnumMember]
        EmployeeStatusBain_BNOverIsNotValid= 1120,
        [EnumMember]
        EmployeeStatusHoliday_BNOverIsNotValid= 1121,
        /// <summary>
        /// Code 1122 checks the holiday Kasr_Esth and 1167 the holiday Kasr_Bh. Group has both at
        /// 2806 and 2832.
        /// </summary>
        [EnumMember]
        EmployeeStatusHoliday_KasrEsthIsNotValid= 1122,
        /// <summary>
        /// Number 1123 is unassigned. Kasr_Esth is checked as a value at 1124 and as a type at
        /// 1144, so the two failures come back under different numbers.
        /// </summary>
        [EnumMember]
        EmployeeStatusKasr_EsthIsNotValid= 1124,
        /// <summary>
        /// Max holiday over is 1125 and min is 1126. That is the reverse of Group, where min is
        /// 2804 and max is 2805.
        /// </summary>
        [EnumMember]
        EmployeeStatusMaxHolidOverIsNotValid= 1125,
        [EnumMember]
        EmployeeStatusMinHolidOverIsNotValid= 1126,
        /// <summary>
        /// Codes 1127 and 1128 check the employee and personnel numbers separately. Code 1150 then
        /// requires them to be equal, and 1161 and 1170 report each one as already taken.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmp_NoIsNotValid = 1127,
        [EnumMember]
        EmployeeStatusPers_NoIsNotValid= 1128,
        /// <summary>
        /// By the name, either a first name or a last name passes, and 1129 is returned only when
        /// both are missing.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmployeeMustHaveFirstNameOrLastName = 1129,
        /// <summary>
        /// Code 1130 checks an employee's national id. Person has its own code, 1900, and
        /// EmployeeNationalCodeIsNotNumeric at 300415 is another separate value.
        /// </summary>
        [EnumMember]
        EmployeeStatusNationalIdIsNotValid = 1130,
        /// <summary>
        /// Code 1131 rejects the format of an email, and 1208 then requires it to be unique. Branch
        /// uses 1503 and the yearly parameters 6081 for their own email fields.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmailIsNotValid = 1131,
        /// <summary>
        /// Per the name, the employment date must be later than the end date.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmpDateMustBeGreaterThanEndDate = 1133,
        /// <summary>
        /// Number 1132 is unassigned. Codes 1134 to 1137 reject references from an employee to a
        /// position, section, grade and employee type, each of which has its own block at 600, 400,
        /// 500 and 800.
        /// </summary>
        [EnumMember]
        EmployeeStatusPos_NoIsNotValid= 1134,
        [EnumMember]
        EmployeeStatusSec_NoIsNotValid= 1135,
        [EnumMember]
        EmployeeStatusGrade_NoIsNotValid = 1136,
        [EnumMember]
        EmployeeStatusEmp_TypeIsNotValid= 1137,
        /// <summary>
        /// Codes 1138 to 1143 reject coded fields: gender, inform way, Is_Karmand, NaftKhPlace,
        /// Janbaz_E_T and Fix_Kar. The last block adds an Enumeration code for each of the six,
        /// such as GenderEnumerationIsNotValid (300603) and FixKarEnumerationIsNotVlid (300575).
        /// </summary>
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
        /// <summary>
        /// Code 1145 rejects Ez_Type for an employee, and Group has the same check at 2819.
        /// </summary>
        [EnumMember]
        EmployeeStatusEz_TypeIsNotValid = 1145,
        /// <summary>
        /// MaxFloatingCount is 1146 for an employee and 2814 for a group.
        /// MaxFloatingCountRangeIsNotValid at 300915 is a separate range code.
        /// </summary>
        [EnumMember]
        EmployeeStatusMaxFloatingCountIsNotValid = 1146,
        /// <summary>
        /// Code 1147 rejects the group number an employee refers to, while a group record's own
        /// number fails as 2815.
        /// </summary>
        [EnumMember]
        EmployeeStatusGrp_NoIsNotValid= 1147,
        /// <summary>
        /// Peldavia_Prsnt is checked for employees at 1148, for groups at 2838 and in handwork at
        /// 16030.
        /// </summary>
        [EnumMember]
        EmployeeStatusPeldavia_PrsntIsNotValid= 1148,
        /// <summary>
        /// Code 1149 rejects the service number an employee refers to. Code 703 rejects that number
        /// on the service record itself.
        /// </summary>
        [EnumMember]
        EmployeeStatusServiceNumberIsNotValid= 1149,
        /// <summary>
        /// Per the name, the employee number must equal the personnel number.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmp_NoMustBeEqualToPers_No = 1150,
        /// <summary>
        /// Code 1151 joins not found and not authorized. Code 1156, the cache form, gives the same
        /// joined answer from the cache.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmployeeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 1151,
        /// <summary>
        /// A new employee cannot be created in the cut state. Code 1154 requires a cut employee to
        /// have an end date.
        /// </summary>
        [EnumMember]
        EmployeeStatusNewEmployeeCanNotBeIsCut = 1152,
        /// <summary>
        /// Number 1153 is unassigned, between the two cut-state codes 1152 and 1154.
        /// </summary>
        [EnumMember]
        EmployeeStatusCutEmployeeMustHaveEndDate = 1154,
        /// <summary>
        /// Number 1155 is unassigned, between the database form 1151 and this cache form.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmployeeNotFoundInCacheOrYouAreNotAuthorizedToAccessIt = 1156,
        /// <summary>
        /// Numbers 1157 and 1158 are unassigned. Bulk updates have several codes: 1159 for a field
        /// name bulk update does not accept, 1196 when no field is valid, and 1204 when nothing was
        /// found to update.
        /// </summary>
        [EnumMember]
        EmployeeStatusFieldNameIsNotValidForBulkUpdate = 1159,
        /// <summary>
        /// Code 1160 rejects Is_Uniq. EmpShift code 4807 limits EmpShift records to unique and
        /// productivity employees.
        /// </summary>
        [EnumMember]
        EmployeeStatusIs_UniqIsNotValid= 1160,
        /// <summary>
        /// Code 1161 is the duplicate employee number and 1170 the duplicate personnel number.
        /// EmployeeEmpNoExist (300402) and EmployeeWithPersonnelCodeAlreadyExists (300426) are
        /// further separate values.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmp_NoAlreadyExistInDatabase = 1161,
        /// <summary>
        /// Min prev, bain and after overtime are 1162 to 1164 for an employee and 3033 to 3035 for
        /// a shift. MinPrevOverRangeIsNotValid (300950) is a range code in the last block.
        /// </summary>
        [EnumMember]
        EmployeeStatusMinPrevOverIsNotValid = 1162,
        [EnumMember]
        EmployeeStatusMinBainOverIsNotValid = 1163,
        [EnumMember]
        EmployeeStatusMinAfterOverIsNotValid = 1164,
        [EnumMember]
        EmployeeStatusMazad_TimeRIsNotValid = 1165,
        /// <summary>
        /// FloatingType is 1166 for an employee and 2831 for a group.
        /// FloatingTypeEnumerationIsNotVlid (300576) is another code for it.
        /// </summary>
        [EnumMember]
        EmployeeStatusFloatingTypeIsNotValid = 1166,
        [EnumMember]
        EmployeeStatusHoliday_KasrBhIsNotValid = 1167,
            
        /// <summary>
        /// Number 1168 is unassigned. Hospital productivity is checked at 1169 as a value, at 1171
        /// for the Ez type it needs, and at 1185 when it is not active in the system.
        /// </summary>
        [EnumMember]
        EmployeeStatusHospitalProductivityIsNotValid = 1169,
        [EnumMember]
        EmployeeStatusPers_NoAlreadyExistInDatabase = 1170,
        /// <summary>
        /// For example, an employee with hospital productivity and an Ez type other than daily
        /// overplus is refused with 1171, even when each field passes on its own.
        /// </summary>
        [EnumMember]
        EmployeeStatusEzTypeForHospotalProductivityMustBeDailyOverplus = 1171,
        /// <summary>
        /// Number 1172 is unassigned. Codes 1173 and 1174 both concern an employee's group link: a
        /// calendar type that is not with a group, or no group at all.
        /// </summary>
        [EnumMember]
        EmployeeStatusCalendarTypeIsNotWithGroup = 1173,
        [EnumMember]
        EmployeeStatusNoGroupIsDefinedForEmployee = 1174,
        /// <summary>
        /// Group has the same Kast_Esth rule at 2840, so the rule fails with a different number
        /// depending on where the setting is held.
        /// </summary>
        [EnumMember]
        EmployeeStatusKastEsthCanNotSetToEqualToDailyOverplusBeacuseOfEzComputingTypeValue = 1175,
        /// <summary>
        /// Code 1176 rejects an employee's end date on its own, while 1154 requires one for a cut
        /// employee.
        /// </summary>
        [EnumMember]
        EmployeeStatusEndDateIsNotValid = 1176,
        /// <summary>
        /// A shift change between two employees requires them to be of the same type and not in the
        /// same group. The number of days for the change must also be valid.
        /// </summary>
        [EnumMember]
        EmployeeStatusForChangeShiftBothEmployeeMustBeSameType = 1177,
        /// <summary>
        /// Code 1178 rejects the day count for a shift change. The last block has shift-change
        /// codes under other names, 300161 to 300164.
        /// </summary>
        [EnumMember]
        EmployeeStatusDayCountIsNotValidForChangeShift = 1178,
        /// <summary>
        /// Number 1179 is unassigned, between the two shift-change checks.
        /// </summary>
        [EnumMember]
        EmployeeStatusCannotChangeShiftForEmployeesThatAreInSameGroup = 1180,
        /// <summary>
        /// Codes 1181 and 1205 both report no work data for an employee; 1205 adds that the
        /// operation is not supported for an hourly contract. EmployeeHasNoWorkData at 300408 is a
        /// separate value.
        /// </summary>
        [EnumMember]
        EmployeeStatusThereIsNoWorkDataForEmployee = 1181,
        /// <summary>
        /// Code 1182 checks Esteh_Save. The yearly parameters check EstehDayTime at 6099 and its Rz
        /// form at 6036.
        /// </summary>
        [EnumMember]
        EmployeeStatusEsteh_SaveIsNotValid = 1182,
        /// <summary>
        /// Code 1183 rejects a field name for statistics, as 1159 does for bulk update.
        /// </summary>
        [EnumMember]
        EmployeeStatusFieldNameIsNotValidForGetStatistics=1183,
        /// <summary>
        /// Code 1184 reports a special group code that exists but is not active, unlike 200 to 202,
        /// which reject the code or report it missing.
        /// </summary>
        [EnumMember]
        EmployeeStatusSpecialGroupCodeIsNotActive=1184,
        [EnumMember]
        EmployeeStatusHospitalProductivityIsNotActiveInSystem = 1185,
        /// <summary>
        /// HardWorkPercent is 1186 and MaxHardWorkMors 1189. The last block has
        /// HardWorkPercentRangeIsNotValid (300624) and MaxHardWorkMorsRangeIsNotValid (300917).
        /// </summary>
        [EnumMember]
        EmployeeStatusHardWorkPercentIsNotValid = 1186,
        /// <summary>
        /// Code 1187 checks MonthOfKhedmat, and MonthOfKhedmatRangeIsNotValid at 300965 is its
        /// range code.
        /// </summary>
        [EnumMember]
        EmployeeStatusMonthOfKhedmatIsNotValid = 1187,
        /// <summary>
        /// Code 1188 checks the unusual turn-shift time.
        /// </summary>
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
        /// <summary>
        /// For a kardex date change, 1191 refuses a new date that is not later than the old one,
        /// and 1192 refuses a later date that is still too near. The enum holds no threshold for
        /// "too near".
        /// </summary>
        [EnumMember]
        EmployeeStatusNewKardexDateMustBeGreaterThanOldKardexDate = 1191,
        [EnumMember]
        EmployeeStatusCanNotChangeKardexDateToSoNearDate = 1192,
        [EnumMember]
        EmployeeStatusNoBinaryDataAssignedTobusinessObject = 1193,
        /// <summary>
        /// Code 1194 rejects the device privilege of a user. ClockPrivilegeEnumerationIsNotVlid
        /// (300171) and ClockPrivilegeIsNotDefined (300172) are other privilege codes.
        /// </summary>
        [EnumMember]
        EmployeeStatusUserDevicePrivilageIsNotValid = 1194,
        /// <summary>
        /// Code 1195 checks Ejbari_Mor for an employee. Branch reports Ejbari Mor not taken at 1504
        /// and 1505.
        /// </summary>
        [EnumMember]
        EmployeeStatusEjbari_MorIsNotValid = 1195,
        /// <summary>
        /// Code 1196 is returned when a bulk update carries no field that passes, as opposed to
        /// 1159 for one bad field name.
        /// </summary>
        [EnumMember]
        EmployeeStatusThereIsNoValidFieldForBulkUpdate = 1196,
        /// <summary>
        /// Codes 1197 to 1199 reject the enroll standard, enroll type and producer. The last block
        /// has IsNotDefined codes for the same three at 300448, 300449 and 301249.
        /// </summary>
        [EnumMember]
        EmployeeStatusEnrollStandardIsNotValid = 1197,
        [EnumMember]
        EmployeeStatusEnrollTypeIsNotValid = 1198,
        [EnumMember]
        EmployeeStatusProducerIsNotValid = 1199,
        /// <summary>
        /// Number 1201 is unassigned, between the milk-feeding time check and the order check at
        /// 1202. MilkFeedingTimeRangeIsNotValid at 300943 is a separate range code.
        /// </summary>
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
        /// <summary>
        /// Code 1204 reports that a bulk update found nothing to update.
        /// </summary>
        [EnumMember]
        EmployeeStatusNoFoundForBulkUpdate = 1204,
        [EnumMember]
        EmployeeStatusThereIsNoWorkDataForEmployeeOperationNotSupportedForHourlyContract = 1205,
        /// <summary>
        /// Codes 1206 and 1207 cover single-record updates: a field this method does not update, or
        /// no field at all.
        /// </summary>
        [EnumMember]
        EmployeeStatusFieldIsNotValidforUpdateInThisMethod = 1206,
        [EnumMember]
        EmployeeStatusThereIsNoFieldForUpdate = 1207,
        [EnumMember]
        EmployeeStatusEmailMustBeUnique = 1208,
        /// <summary>
        /// Code 1209 refuses moving an employee to another branch. EmployeeFromDiffrentBranch at
        /// 300404 is a separate code.
        /// </summary>
        [EnumMember]
        EmployeeStatusCannotChangeEmployeeBranch = 1209,
        /// <summary>
        /// Code 1210 covers employee log records, separate from the employee itself at 1151.
        /// LogEmployeeNotFoundWithStartDate at 300859 is another log lookup code.
        /// </summary>
        [EnumMember]
        EmployeeStatusLogEmployeeNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 1210,
        /// <summary>
        /// Code 1211 is a limit on employees, and 1203 compares the count with a "regal value".
        /// Users have their own limits at 3776 and 3790.
        /// </summary>
        [EnumMember]
        EmployeeStatusMaxEmployeeLimit = 1211,
        /// <summary>
        /// Code 1212 rejects an employment date on its own. EmploymentDateIsNotValid at 300431 is a
        /// separate value for it.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmpDateIsNotValid = 1212,
        /// <summary>
        /// Code 1213 reports missing branch information for an employee. The Branch block has its
        /// own lookups at 1510 and 1511.
        /// </summary>
        [EnumMember]
        EmployeeStatusBranchInfoNotFound =1213,
        /// <summary>
        /// Code 1214 compares the employment date with the last end date, while 1133 compares it
        /// with the end date.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmpDateMustBeGreaterThanLastEndDate = 1214,
         /// <summary>
         /// An employee who holds a workflow role is reported with this code.
         /// </summary>
         [EnumMember]
        EmployeeStatusEmployeeHasWorkflowRole = 1215,
         /// <summary>
         /// Code 1216 refuses removing an employee from the cache while the employee is still in
         /// the table.
         /// </summary>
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
        /// <summary>
        /// Codes 1219 to 1222 each refuse one employee state: IsCut, not SysActive, IsMehman and
        /// hourly.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmployeeCannotBeIsCut = 1219,
        [EnumMember]
        EmployeeStatusEmployeeCannotBeNotSysActive = 1220,
        [EnumMember]
        EmployeeStatusEmployeeCannotBeIsMehman = 1221,
        [EnumMember]
        EmployeeStatusEmployeeCannotBeHourly = 1222,
        /// <summary>
        /// Code 1223 is the last Employee code, and 1224 to 1499 are unassigned.
        /// EmployeeVisitCardAlreadyExists at 300424 is a related visit-card code in the last block.
        /// </summary>
        [EnumMember]
        EmployeeStatusEmp_NoRegisteredAsVisitCard = 1223,
        #endregion

        #region Branch
        /// <summary>
        /// Branch block, 1500 to 1514, with the head-office code numbered 160.
        /// </summary>
        [EnumMember]
        BranchStatusBranchCodeIsNotValid       = 1500,
        /// <summary>
        /// Codes 1500 and 1501 check the branch code and title. BranchCodeIsNotValid (300073),
        /// BranchCodeIsInvalid (300072) and InvalidBranchCode (300725) in the last block are
        /// separate values for the code.
        /// </summary>
        [EnumMember]
        BranchStatusBranchTitleIsNotValid      = 1501,
        /// <summary>
        /// Code 1502 rejects the manager's employee number of a branch; 403 is the same check for a
        /// section.
        /// </summary>
        [EnumMember]
        BranchStatusBranchManagerEmp_NoIsNotValid = 1502,
        /// <summary>
        /// Code 1503 rejects a branch email. ParamFileStatusEmailIsNotValid at 6081 is a separate
        /// email code.
        /// </summary>
        [EnumMember]
        BranchStatusEmailIsNotValid = 1503,
        /// <summary>
        /// Ejbari Mor not taken is reported as 1504 within the year and as 1505 without one.
        /// </summary>
        [EnumMember]
        BranchStatusEjbariMorNotTakenForBranchInThisYear = 1504,
        [EnumMember]
        BranchStatusEjbariMorNotTakenForBranch=1505,
        /// <summary>
        /// Only one head office can be added.
        /// </summary>
        [EnumMember]
        BranchStatusOnlyOneHeadOfficeCanAdded = 160,
        /// <summary>
        /// Number 1506 is unassigned, and the head-office rule is 160, far below this block. Codes
        /// 1507 to 1509 check the username and password of the branch user and the uniqueness of
        /// the username.
        /// </summary>
        [EnumMember]
        BranchStatusUsernameAssignedToBranchUserIsNotValid =1507,
        [EnumMember]
        BranchStatusUsernameAssignedToBranchPasswordIsNotValid =1508,
        [EnumMember]
        BranchStatusUsernameAssignedToBranchUserIsNotUinque = 1509,
        /// <summary>
        /// Code 1510 is the cache lookup of a branch and 1511 the general one. BranchNotFound
        /// (300085) and BranchCodeNotFound (300075) are other separate codes.
        /// </summary>
        [EnumMember]
        BranchStatusCanNotFindBranchInCacheOrYouAreNotAuthorizedToAccessIt = 1510,
        [EnumMember]
        BranchStatusBranchNotFoundOrYouAreNotAuthorizedToAccessIt = 1511,
        /// <summary>
        /// This is returned for branch operations when the system runs as a single branch.
        /// </summary>
        [EnumMember]
        BranchStatusSystemIsSingleBranch = 1512,
        /// <summary>
        /// Code 1513 is the duplicate branch code.
        /// </summary>
        [EnumMember]
        BranchStatusBranchCodeAlreadyExistInDatabase = 1513,
        /// <summary>
        /// Code 1514 is the last Branch code; 1515 to 1699 are unassigned.
        /// </summary>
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
        /// <summary>
        /// Codes 1700 and 1701 reject the id and title of a location. Code 1707 refuses a title
        /// already used for the same person.
        /// </summary>
        [EnumMember]
        LocationStatusLocationMustHaveTitle = 1701,
        /// <summary>
        /// Code 1702 rejects the radius on its own, apart from the point counts at 1704 to 1706.
        /// </summary>
        [EnumMember]
        LocationStatusLocationRadiusIsNotValid = 1702,
        [EnumMember]
        LocationStatusLocationNotFoundInDatabase = 1703,
        /// <summary>
        /// For example, a polygon of two points gets 1704, a circle with two points gets 1706, and
        /// a location with no points gets 1705.
        /// </summary>
        [EnumMember]
        LocationStatusLocationPointsShouldBeGreater_thanTwoPoints = 1704,
        [EnumMember]
        LocationStatusLocationPointsMustBeAtLeastOnePoint = 1705,
        [EnumMember]
        LocationStatusLocationPointsInCircleModeShouldBeEqualOnePoint = 1706,
        /// <summary>
        /// Code 1707 is the last Location code. CircuitLocationIsNotValid (300169),
        /// StartLocationIsNotValid (301467) and EndLocationIsNotValid (300441) are other location
        /// codes.
        /// </summary>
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
        /// <summary>
        /// Code 1800 rejects a reception id, 1801 reports a reception not found, and 1802 reports a
        /// request id that does not exist.
        /// </summary>
        [EnumMember]
        ReceptionStatusReceptionNotFound = 1801,
        [EnumMember]
        ReceptionStatusRequestIdIsNotExist = 1802,
        /// <summary>
        /// Entry and exit times are checked separately at 1803 and 1804. Attendance (2102),
        /// GuestCar (2204) and IncludedItem (2304) each have an exit time code of their own.
        /// </summary>
        [EnumMember]
        ReceptionStatusEntryDateTimeIsNotValid = 1803,
        [EnumMember]
        ReceptionStatusExitDateTimeIsNotValid = 1804,
        /// <summary>
        /// For example, a reception with zero attendees gets 1805.
        /// </summary>
        [EnumMember]
        ReceptionStatusNofAttendanceShouldGreaterThanZero = 1805,
        /// <summary>
        /// Code 1806 is the last Reception code; 1807 to 1899 are unassigned.
        /// </summary>
        [EnumMember]
        ReceptionStatusNationalIdOfAttendanceShouldBeUnique = 1806,
        #endregion

        #region Person
        /// <summary>
        /// Person block, 1900 to 1904.
        /// </summary>
        [EnumMember]
        PersonStatusNationalIdIsNotValid = 1900,
        /// <summary>
        /// Code 1901 reports a person not found. PersonNotExist (301218), Person_Person_NotFound
        /// (301220) and PersonnelIsNotFound (301222) are separate values.
        /// </summary>
        [EnumMember]
        PersonStatusPersonNotFound = 1901,
        /// <summary>
        /// Code 1902 rejects a person with an empty name or family.
        /// </summary>
        [EnumMember]
        PersonStatusNameOrFamilyShouldCouldNotBeEmpty = 1902,
        /// <summary>
        /// Code 1903 rejects a mobile number. PhoneNotValid at 301225 is a separate code.
        /// </summary>
        [EnumMember]
        PersonStatusMobileNumberIsNotValid = 1903,
        /// <summary>
        /// Code 1904 rejects an empty BlReason and is the last Person code; 1905 to 1999 are
        /// unassigned.
        /// </summary>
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
        /// <summary>
        /// Each of 2000 to 2003 names one feature the edition lacks, so a client can show which
        /// feature was refused.
        /// </summary>
        [EnumMember]
        SoftwareVersionStatusYourSoftwareDoesNotSupportSpecialCalendar = 2001,
        /// <summary>
        /// Code 2002 refuses multi-branch for the edition, while 1512 refuses it because the system
        /// is set as a single branch.
        /// </summary>
        [EnumMember]
        SoftwareVersionStatusYourSoftwareDoesNotSupportMultiBranch = 2002,
        /// <summary>
        /// Hospital productivity can be refused at several levels: 2003 for the edition, 1185 for
        /// the system, and 8014 and 8016 during calculation.
        /// </summary>
        [EnumMember]
        SoftwareVersionStatusYourSoftwareDoesNotSupportHospitalProductivity = 2003,
        /// <summary>
        /// Codes 2004 and 2005 refuse a producer or a service not active in the edition, while 1199
        /// rejects a producer value on an employee.
        /// </summary>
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
        /// <summary>
        /// Code 2100 rejects the id of an attendance, and 2101 reports it not found.
        /// </summary>
        [EnumMember]
        AttendanceStatusAttendanceNotFound = 2101,
        /// <summary>
        /// Code 2102 rejects the exit time of an attendance.
        /// </summary>
        [EnumMember]
        AttendanceStatusExitDateTimeIsNotValid = 2102,
        /// <summary>
        /// Code 2103 is the last Attendance code; 2104 to 2199 are unassigned.
        /// </summary>
        [EnumMember]
        AttendanceStatusPersonWithBlackListStateCanNotBeAcceptAsAttendance = 2103,
       
        #endregion

       #region GuestCar
        /// <summary>
        /// GuestCar block, 2200 to 2205.
        /// </summary>
        [EnumMember]
        GuestCarStatusIdIsNotValid = 2200,
        /// <summary>
        /// Codes 2200 and 2201 are the id and not-found codes of a guest car.
        /// </summary>
        [EnumMember]
        GuestCarStatusGuestCarNotFound = 2201,
        /// <summary>
        /// Codes 2202 and 2203 reject the car type and its usage.
        /// </summary>
        [EnumMember]
        GuestCarStatusTypeIsNotValid = 2202,
        [EnumMember]
        GuestCarStatusUsageIsNotValid = 2203,
        /// <summary>
        /// Code 2204 rejects the exit time of a guest car.
        /// </summary>
        [EnumMember]
        GuestCarStatusExitDateTimeIsNotValid = 2204,
        /// <summary>
        /// Code 2205 rejects an empty plate.
        /// </summary>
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
        /// <summary>
        /// Codes 2300 and 2301 are the id and not-found codes of an included item.
        /// </summary>
        [EnumMember]
        IncludedItemStatusIncludedItemNotFound = 2301,
        /// <summary>
        /// Code 2302 rejects an empty title.
        /// </summary>
        [EnumMember]
        IncludedItemStatusTitleCanNotBeEmpty = 2302,
        /// <summary>
        /// For example, an included item with count 0 gets 2303.
        /// </summary>
        [EnumMember]
        IncludedItemStatusCountShouldBeGreaterThanZero = 2303,
        /// <summary>
        /// Code 2304 rejects the exit time of an item.
        /// </summary>
        [EnumMember]
        IncludedItemStatusExitDateTimeIsNotValid = 2304,
        /// <summary>
        /// Code 2305 is returned when the owner is not found at all, and 2306 when the owner exists
        /// but is not in the reception's attendance list.
        /// </summary>
        [EnumMember]
        IncludedItemStatusOwnerNotFound = 2305,
        /// <summary>
        /// Code 2306 is the last IncludedItem code; 2307 to 2399 are unassigned.
        /// </summary>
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
        /// <summary>
        /// Code 2400 rejects the value of a year spec, 2401 its month spec code and 2402 the
        /// employee number.
        /// </summary>
        [EnumMember]
        EmpYearSpecStatusMonthSpecCodeIsNotvalid = 2401,
        [EnumMember]
        EmpYearSpecStatusEmployeeNumberIsNotvalid = 2402,
        /// <summary>
        /// Codes 2403 and 2404 reject the year and month.
        /// </summary>
        [EnumMember]
        EmpYearSpecStatusYearIsNotvalid = 2403,
        [EnumMember]
        EmpYearSpecStatusMonthIsNotvalid = 2404,
        /// <summary>
        /// For example, with the current month 5, months 4, 5 and 6 can be updated, and month 3
        /// gets 2405. This member has no Status infix, unlike its neighbours, so a search for
        /// EmpYearSpecStatus misses it.
        /// </summary>
        [EnumMember]
        EmpYearSpecOnlyCurrentNextAndPreviousMonthCanBeUpdated = 2405,
        /// <summary>
        /// Code 2406 refuses editing a whole year.
        /// </summary>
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
        /// <summary>
        /// Code 2501 refuses editing a substitute that has expired.
        /// </summary>
        [EnumMember]
        SubstituteStatusCanNotEditExpiredSubstitute = 2501,
        /// <summary>
        /// Code 2502 accepts equal dates. For example, a substitute from day 10 to day 10 passes,
        /// and one from day 10 to day 9 fails.
        /// </summary>
        [EnumMember]
        SubstituteStatusEndDateShouldGreaterThanOrEqualStartDate = 2502,
        /// <summary>
        /// For example, a new substitute that starts yesterday fails 2503 even if it ends next
        /// week.
        /// </summary>
        [EnumMember]
        SubstituteStatusStartAndEndDateOfNewSubstituteShouldGreaterThanOrEqualToday = 2503,
        /// <summary>
        /// Code 2504 refuses a date range that overlaps an active substitute.
        /// </summary>
        [EnumMember]
        SubstituteStatusInThisDateRangeYouHaveActiveSubstitute = 2504,
        /// <summary>
        /// Code 2505 joins not found and not authorized for either the manager or the substitute.
        /// The reply does not say which of the two it was.
        /// </summary>
        [EnumMember]
        SubstituteStatusManagerOrSubstituteWasNotFoundOrYouAreNotAuthorizedToAccess = 2505,
        #endregion

        #region Card
        /// <summary>
        /// Card block, 2600 to 2608.
        /// </summary>
        [EnumMember]
        CardStatusModifyingCardsIsNotAllowed=2600,       
        /// <summary>
        /// Code 2600 refuses modifying cards as a whole operation, before any field is checked.
        /// </summary>
        [EnumMember]
        CardStatusCardNotFoundOrYouAreNotAuthorizedToAccessIt=2601,
        /// <summary>
        /// Code 2601 joins not found and not authorized. The last block has card codes from 300134
        /// to 300150 for other card checks.
        /// </summary>
        [EnumMember]
        CardStatusCard_NoIsNotValid=  2602,
        /// <summary>
        /// Code 2602 rejects the card number and 2603 the branch code of a card.
        /// </summary>
        [EnumMember]
        CardStatusBranchCodeIsNotValid = 2603,
        /// <summary>
        /// Code 2604 rejects the title, while 2605 and 2606 reject OneTitle and Sub_Title as too
        /// long.
        /// </summary>
        [EnumMember]
        CardStatusTitleIsNotValid=2604,
        [EnumMember]
        CardStatusOneTitleLenghtIsTooLarge=2605,
        [EnumMember]
        CardStatusSub_TitleLenghtIsTooLarge=2606,
        /// <summary>
        /// Code 2607 rejects R_S_Type, and 2608 refuses changing it for a particular card.
        /// </summary>
        [EnumMember]
        CardStatusR_S_TypeIsNotValid=2607,
        /// <summary>
        /// Code 2608 is the last Card code; 2609 to 2699 are unassigned.
        /// </summary>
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
        /// <summary>
        /// Each Conferment code has a Substitute counterpart: 2700 with 2500, 2701 with 2501, 2702
        /// with 2505, 2703 with 2503 and 2704 with 2502. The two sets are numbered in different
        /// orders, so the offset between them is not constant.
        /// </summary>
        [EnumMember]
        ConfermentStatusCanNotEditExpiredConferment = 2701,
        /// <summary>
        /// Code 2702 joins not found and not authorized for the manager or the conferment, without
        /// saying which.
        /// </summary>
        [EnumMember]
        ConfermentStatusManagerOrConfermentWasNotFoundOrYouAreNotAuthorizedToAccess = 2702,
        [EnumMember]
        ConfermentStatusStartAndEndDateOfNewConfermentShouldGreaterThanOrEqualToday = 2703,
        /// <summary>
        /// Code 2704 accepts equal start and end dates, as 2502 does.
        /// </summary>
        [EnumMember]
        ConfermentStatusEndDateShouldGreaterThanOrEqualStartDate = 2704,
        /// <summary>
        /// Code 2705 refuses an action already assigned to another employee. AnotherConfermentExist
        /// at 300029 is a separate code.
        /// </summary>
        [EnumMember]
        ConfermentStatusActionIsAssignedToAnotherEmployee = 2705,
        /// <summary>
        /// Code 2706 concerns the selected action and 2707 the conferment record; each joins not
        /// found and not authorized.
        /// </summary>
        [EnumMember]
        ConfermentStatusSelectedActionNotFoundOrYouAreNotAuthorized = 2706,
        /// <summary>
        /// Code 2707 is the last Conferment code; 2708 to 2803 are unassigned.
        /// </summary>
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
        /// <summary>
        /// Min and max holiday over appear twice in this block: as Holid_Over at 2804 and 2805, and
        /// as HolidOver at 2844 and 2845.
        /// </summary>
        [EnumMember]
        GroupStatusMaxHolid_OverIsNotValid= 2805,
        /// <summary>
        /// Code 2806 checks the holiday Kasr_Esth and 2811 the plain Kasr_Esth. Number 2807 is
        /// unassigned.
        /// </summary>
        [EnumMember]
        GroupStatusHoliday_KasrEsthIsNotValid= 2806,
        /// <summary>
        /// Code 2808 checks MaxHolidayW, and the monthly parameters check the same name at 6024.
        /// </summary>
        [EnumMember]
        GroupStatusMaxHolidayWIsNotValid= 2808,
        /// <summary>
        /// Holiday start and end times, H_S_Time and H_E_Time, are checked at 2809 and 2810, their
        /// Rz forms at 2836 and 2835, and their order at 2821.
        /// </summary>
        [EnumMember]
        GroupStatusH_S_TimeIsNotValid= 2809,
        [EnumMember]
        GroupStatusH_E_TimeIsNotValid= 2810,
        /// <summary>
        /// Code 2811 checks Kasr_Esth and 2820 checks its type, as Employee does at 1124 and 1144.
        /// </summary>
        [EnumMember]
        GroupStatusKasr_EsthIsNotValid= 2811,
        /// <summary>
        /// Holiday overtime is checked by kind: mission at 2812, off at 2813 and rasmi mission at
        /// 2843. The monthly parameters use 6054, 6053 and 6079 for similar names.
        /// </summary>
        [EnumMember]
        GroupStatusHolidayMissionOvertimeIsNotValid= 2812,
        [EnumMember]
        GroupStatusHolidayOffOvertimeIsNotValid= 2813,
        /// <summary>
        /// Code 2814 is MaxFloatingCount for a group; employees use 1146.
        /// </summary>
        [EnumMember]
        GroupStatusMaxFloatingCountIsNotValid = 2814,
        /// <summary>
        /// Code 2815 rejects the group number and 2827 reports it taken. GROUP_NUMBER_IS_REQUIRED
        /// (300595) and InvalidGroupNo (300747) are separate values in the last block.
        /// </summary>
        [EnumMember]
        GroupStatusGrp_NoIsNotValid= 2815,
        /// <summary>
        /// The P_ fields of a group are checked at 2816 to 2818: P_SDate, P_Days and P_Tat. The
        /// last block has T_P_SDate (301503) and T_P_Tat (301504) under other numbers.
        /// </summary>
        [EnumMember]
        GroupStatusP_SDateIsNotValid= 2816,
        [EnumMember]
        GroupStatusP_DaysIsNotValid = 2817,
        [EnumMember]
        GroupStatusP_TatIsNotValid = 2818,
        /// <summary>
        /// Codes 2819 and 2820 reject Ez_Type and Kasr_EsthType for a group. BadEzTypeGroup
        /// (300060) and BadKasrEsthType (300062) are separate values.
        /// </summary>
        [EnumMember]
        GroupStatusEz_TypeIsNotValid = 2819,
        [EnumMember]
        GroupStatusKasr_EsthTypeIsNotValid= 2820,
        /// <summary>
        /// The holiday start time must be less than the holiday end time.
        /// </summary>
        [EnumMember]
        GroupStatusH_S_TimeMustBeLessThanH_E_Time = 2821,
        /// <summary>
        /// Code 2822 rejects the branch code of a group, and 2823 to 2825 are unassigned.
        /// </summary>
        [EnumMember]
        GroupStatusBranchCodeIsNotValid = 2822,
        /// <summary>
        /// Code 2826 reports that one shift value of a group fails, without naming which.
        /// </summary>
        [EnumMember]
        GroupStatusOneOfShiftValueIsNotvalid = 2826,
        /// <summary>
        /// Code 2827 is the duplicate group number.
        /// </summary>
        [EnumMember]
        GroupStatusGrp_NoAlreadyExistInDatabase= 2827,
        /// <summary>
        /// Group repeats the three Mazad_Time forms of Employee: Rz at 2828, plain at 2829 and R at
        /// 2830, against 1108, 1118 and 1165.
        /// </summary>
        [EnumMember]
        GroupStatusMazad_TimeRzIsNotValid= 2828,
        [EnumMember]
        GroupStatusMazad_TimeIsNotValid= 2829,
        [EnumMember]
        GroupStatusMazad_TimeRIsNotValid= 2830,
        /// <summary>
        /// Codes 2831 and 2832 reject FloatingType and the holiday Kasr_Bh; they are the group
        /// forms of 1166 and 1167.
        /// </summary>
        [EnumMember]
        GroupStatusFloatingTypeIsNotValid = 2831,
        [EnumMember]
        GroupStatusHoliday_KasrBhIsNotValid = 2832, 
        /// <summary>
        /// Code 2833 rejects the group title.
        /// </summary>
        [EnumMember]
        GroupStatusTitleIsNotValid = 2833,
        /// <summary>
        /// Code 2834 joins not found and not authorized for a group. GroupNotFound at 300616 is a
        /// separate value.
        /// </summary>
        [EnumMember]
        GroupStatusGroupNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 2834, 
        /// <summary>
        /// The Rz forms of the holiday end and start times are 2835 and 2836, listed end first.
        /// </summary>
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
        /// <summary>
        /// Code 2838 is the group form of Peldavia_Prsnt, which employees check at 1148.
        /// </summary>
        [EnumMember]
        GroupStatusPeldavia_PrsntIsNotValid = 2838,
        /// <summary>
        /// Code 2839 reports no cycle program for a group at a date. EmpShift code 4811 is the same
        /// check for an employee.
        /// </summary>
        [EnumMember]
        GroupStatusCycleProgramIsNotDefinedForGroupAtspecificDate = 2839,
        [EnumMember]
        GroupStatusKastEsthCanNotSetToEqualToDailyOverplusBeacuseOfEzComputingTypeValue = 2840,
        
        /// <summary>
        /// Codes 2841 and 2842 check the holiday other-Mor time and the holiday mission time.
        /// </summary>
        [EnumMember]
        GroupStatusHolidayOtherMorTimeIsNotValid = 2841,
        [EnumMember]
        GroupStatusHolidayMissionTimeIsNotValid = 2842,
        /// <summary>
        /// Code 2843 checks rasmi mission overtime, and 2844 and 2845 are the second pair for min
        /// and max holiday over.
        /// </summary>
        [EnumMember]
        GroupStatusRasmiMissionOvertimeIsNotValid = 2843,
        [EnumMember]
        GroupStatusMinHolidOverIsNotValid = 2844,
        /// <summary>
        /// Code 2845 is the last Group code; 2846 to 2999 are unassigned.
        /// </summary>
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
        /// <summary>
        /// Code 3000 checks a shift's delay time and 3001 its hurry time. Employee uses 1100 and
        /// 1101 for the same names.
        /// </summary>
        [EnumMember]
        ShiftStatusHurryTimeIsNotValid= 3001,
        /// <summary>
        /// Codes 3002 to 3004 check MaxShiftOver, MaxAbsS and MaxMorS. The last block has
        /// Shift_property range codes for each at 301431, 301426 and 301429.
        /// </summary>
        [EnumMember]
        ShiftStatusMaxShiftOverIsNotValid= 3002,
        [EnumMember]
        ShiftStatusMaxAbsSIsNotValid= 3003,
        [EnumMember]
        ShiftStatusMaxMorSIsNotValid= 3004,
        /// <summary>
        /// Start_Time is the first set of four: plain at 3005, 5 at 3006, 5Rz at 3007 and Rz at
        /// 3008. Within each set the two Rz forms come in the order 5Rz then Rz.
        /// </summary>
        [EnumMember]
        ShiftStatusStart_TimeIsNotValid= 3005,
        [EnumMember]
        ShiftStatusStart_Time5IsNotValid= 3006,
        [EnumMember]
        ShiftStatusStart_Time5RzIsNotValid= 3007,
        [EnumMember]
        ShiftStatusStart_TimeRzIsNotValid= 3008,
        /// <summary>
        /// End_Time is the second set, 3009 to 3012, in the same plain, 5, 5Rz, Rz order.
        /// </summary>
        [EnumMember]
        ShiftStatusEnd_TimeIsNotValid= 3009,
        [EnumMember]
        ShiftStatusEnd_Time5IsNotValid= 3010,
        [EnumMember]
        ShiftStatusEnd_Time5RzIsNotValid= 3011,
        [EnumMember]
        ShiftStatusEnd_TimeRzIsNotValid= 3012,
        /// <summary>
        /// AddedDay is 3013 to 3016. Each End_Time form pairs with the AddedDay form of the same
        /// suffix, and 3041 to 3044 link each pair.
        /// </summary>
        [EnumMember]
        ShiftStatusAddedDayIsNotValid= 3013,
        [EnumMember]
        ShiftStatusAddedDay5IsNotValid= 3014,
        [EnumMember]
        ShiftStatusAddedDay5RzIsNotValid= 3015,
        [EnumMember]
        ShiftStatusAddedDayRzIsNotValid= 3016,
        /// <summary>
        /// Shift_Time is 3017 to 3020, in the same order as the sets before it.
        /// </summary>
        [EnumMember]
        ShiftStatusShift_TimeIsNotValid= 3017,
        [EnumMember]
        ShiftStatusShift_Time5IsNotValid= 3018,
        [EnumMember]
        ShiftStatusShift_Time5RzIsNotValid= 3019,
        [EnumMember]
        ShiftStatusShift_TimeRzIsNotValid= 3020,
        /// <summary>
        /// Kasr_Gh is 3021 to 3024, Kasr_Bh 3025 to 3028 and Kasr_Bim 3029 to 3032, each in the
        /// plain, 5, 5Rz, Rz order.
        /// </summary>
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
        /// <summary>
        /// The overtime bounds come as min prev, bain and after at 3033 to 3035, and max prev, bain
        /// and after at 3036 to 3038.
        /// </summary>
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
        /// <summary>
        /// Code 3039 rejects the shift number, and 3040 a missing title.
        /// </summary>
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
        /// <summary>
        /// Codes 3042 to 3044 are the 5, Rz and 5Rz forms of 3041. For example, an End_Time5Rz of
        /// 02:00 after a 5Rz start of 20:00 needs its own AddedDay5Rz above zero, whatever the
        /// plain AddedDay holds.
        /// </summary>
        [EnumMember]
        ShiftStatusEnd_Time5IsInNextDayAndAddDayMustBeGreaterThanZero = 3042,
        [EnumMember]
        ShiftStatusEnd_TimeRzIsInNextDayAndAddDayMustBeGreaterThanZero = 3043,
        [EnumMember]      
        ShiftStatusEnd_Time5RzIsInNextDayAndAddDayMustBeGreaterThanZero = 3044,
        /// <summary>
        /// Code 3045 rejects Shift_Type. ShiftTypeIsNotValid (301392) and ShiftTypeNotDefined
        /// (301393) are separate values.
        /// </summary>
        [EnumMember]
        ShiftStatusShift_TypeIsNotValid = 3045,
        /// <summary>
        /// Code 3046 rejects a shift id and 3049 its length. ShiftCodeDataLengthIsNotValid at
        /// 301376 is separate.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftIdIsNotValid = 3046,
        /// <summary>
        /// Code 3047 is the duplicate shift number. DuplicateShift (300351) and
        /// ShiftAlreadyExistsInRepository (301375) are separate values.
        /// </summary>
        [EnumMember]
        ShiftStatusShift_NoAlreadyExistInDatabase = 3047,
        /// <summary>
        /// Code 3048 rejects the branch code of a shift.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftBranchCodeIsNotValid = 3048,
        [EnumMember]
        ShiftStatusShiftIdLenghtIsNotValid = 3049,
        /// <summary>
        /// Code 3050 reports a dependency check whose result is unknown, which is distinct from a
        /// check that found a dependency; HasDependency at 300625 is a separate value.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftCheckDependancyHasUnknownResult = 3050,
        /// <summary>
        /// Codes 3051 and 3052 cover a shift part: not found, or its day type not valid.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftPartNotFoundInDatabase = 3051,
        [EnumMember]
        ShiftStatusShiftPartDayTypeIsNotValid = 3052,
        /// <summary>
        /// Code 3053 joins not found and not authorized for a shift.
        /// </summary>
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
        /// <summary>
        /// Code 3057 refuses adding a part to a shift that is too short.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftPartCanNotAddToShortDurationShifts = 3057,
        [EnumMember]
        ShiftStatusShiftPartsHaveOverlapWithEachOther = 3058,
        /// <summary>
        /// Code 3059 limits the number of shift parts and 3062 the number of rest parts; 3060 and
        /// 3061 are unassigned.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftPartCountOfShiftPartIsMoreThatLegalValue = 3059,
        [EnumMember]
        ShiftStatusShiftRestPartCountOfShiftPartIsMoreThatLegalValue = 3062,
        /// <summary>
        /// Code 3063 refuses rest parts that overlap each other; 3058 is the same rule for shift
        /// parts.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftRestPartsHaveOverlapWithEachOther = 3063,
        /// <summary>
        /// Rest parts must start and end within the shift's range and must not overlap each other.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftRestPartsStartTimeMustBeInRangeOfShift = 3064,
        [EnumMember]
        ShiftStatusShiftRestPartsEndTimeMustBeInRangeOfShift = 3065,
        /// <summary>
        /// Code 3066 requires a rest part to end after it starts, and 3054 is the same rule for a
        /// shift part.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftRestPartEndTimeMustBeGreaterThanStartTime = 3066,
        [EnumMember]
        ShiftStatusShiftRestPartNotFoundInDatabase = 3067,
        /// <summary>
        /// Codes 3067 and 3068 mirror 3051 and 3052 for rest parts, and 3069 rejects a rest part's
        /// duration.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftRestPartDayTypeIsNotValid = 3068,
        [EnumMember]
        ShiftStatusShiftRestPartDurationIsNotValid = 3069,
        /// <summary>
        /// Shift_Length is another set of four, 3070 to 3073, in the plain, 5, 5Rz, Rz order used
        /// by the sets above.
        /// </summary>
        [EnumMember]
        ShiftStatusShift_LengthIsNotValid = 3070,
        [EnumMember]
        ShiftStatusShift_Length5IsNotValid = 3071,
        [EnumMember]
        ShiftStatusShift_Length5RzIsNotValid = 3072,
        [EnumMember]
        ShiftStatusShift_LengthRzIsNotValid = 3073,
        /// <summary>
        /// Shift overtime codes run from 3074 to 3081. For example, an overtime from 18:00 to 20:00
        /// on a shift ending at 19:00 gets 3081.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftOverTimeHaveOverlapWithEachOther = 3074,
        [EnumMember]
        ShiftStatusShiftOverTimeStartTimeIsNotValid = 3075,
        [EnumMember]
        ShiftStatusShiftOverTimeEndTimeIsNotValid = 3076,
        /// <summary>
        /// Code 3077 requires an overtime to start before its end.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftOverTimeStartTimeMustBeLessThanEndTimeIsNotValid = 3077,
        /// <summary>
        /// The start and end of an overtime each carry an added day, checked at 3078 and 3079.
        /// </summary>
        [EnumMember]
        ShiftStatusShiftOverTimeStartAddedDayIsNotValid = 3078,
        [EnumMember]
        ShiftStatusShiftOverTimeEndAddedDayIsNotValid = 3079,
        /// <summary>
        /// Code 3080 is not found for an overtime. Codes 3082 to 3299 are unassigned.
        /// </summary>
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
        /// <summary>
        /// Code 3301 is the check-id form of 3300, and 3302 is unassigned.
        /// </summary>
        [EnumMember]
        UtilityToolsStatusNotSufficientInformationCheckId = 3301,
        /// <summary>
        /// The SMTP codes cover the address (3303), the email (3304), the password (3305) and the
        /// email password (3306).
        /// </summary>
        [EnumMember]
        UtilityToolsNoSmtpAddressIsNotSet = 3303,
        [EnumMember]
        UtilityToolsNoSmtpPasswordIsNotSet = 3305,
        [EnumMember]
        UtilityToolsNoSmtpEmailIsNotSet = 3304,
        [EnumMember]
        UtilityToolsNoSmtpEmailPasswordIsNotSet = 3306,
        /// <summary>
        /// Code 3307 is returned when no email address is set. The last block has Mail_SendFailed
        /// codes 300900 to 300903 for empty mail settings.
        /// </summary>
        [EnumMember]
        UtilityToolsEmailAddressNotSet =3307,

        #endregion

        #region Calen

        /// <summary>
        /// Calen block, 3500 to 3505.
        /// </summary>
        [EnumMember]
        CalenStatusValueOfDayIsNotvalid=3500,
        /// <summary>
        /// Code 3500 rejects the value of a day and 3501 the days as a whole.
        /// </summary>
        [EnumMember]
        CalenStatusDaysIsNotValid=3501,
        /// <summary>
        /// Codes 3502 to 3504 reject the branch code, year and month of a calendar.
        /// </summary>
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
        /// <summary>
        /// Code 3701 rejects the day number of a week-time entry, and 3702 requires seven of them.
        /// UagWeekTimeErrorAtMinimumHasNot7Exception at 301554 is a separate value for the count.
        /// </summary>
        [EnumMember]
        AccountingStatusUagWeekTimeDayNumberIsNotValid = 3701,
        /// <summary>
        /// An access group must have exactly seven week-time entries, one for each day number.
        /// </summary>
        [EnumMember]
        AccountingStatusUserAccessGroupMustHaveExacltySevenUagWeekTime = 3702,
        /// <summary>
        /// Codes 3703 and 3704 are the not-found codes for an access group and a week-time entry.
        /// UserAccessGroupNotFound at 301611 is separate.
        /// </summary>
        [EnumMember]
        AccountingStatusUserAccessGroupNotFoundInDatabase = 3703,
        [EnumMember]
        AccountingStatusUagWeekTimeNotFoundInDatabase = 3704,
        /// <summary>
        /// Codes 3705 to 3715 each reject one user field: access group id, branch code, parent id,
        /// user id, access domain, access level, access time, free start and end time, and shift
        /// start and end tolerance.
        /// </summary>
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
        /// <summary>
        /// Codes 3716 and 3717 reject a user-employee link: the employee number and the user id.
        /// </summary>
        [EnumMember]
        AccountingStatusUserEmployeeEmployeeNumberIsNotValid =3716,
        [EnumMember]
        AccountingStatusUserEmployeeUserIdIsNotValid =3717,
        /// <summary>
        /// Codes 3718 to 3720 reject a user-function link. Codes 3727 to 3729 cover the same three
        /// fields in another order: user id, access type, function id.
        /// </summary>
        [EnumMember]
        AccountingStatusUserFunctionFunctionIdIsNotValid = 3718,
        [EnumMember]
        AccountingStatusUserFunctionUserIdIsNotValid = 3719,
        [EnumMember]
        AccountingStatusUserFunctionAccessTypeIsNotValid = 3720,
        /// <summary>
        /// Codes 3721 and 3722 reject a user-section link.
        /// </summary>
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
        /// <summary>
        /// Sections and employees are checked in mirror pairs: empty sections 3723 and empty
        /// employees 3724, employees with values 3725 and sections with values 3726.
        /// </summary>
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
        /// <summary>
        /// Codes 3730 and 3731 refuse assigning sections or employees that the current user cannot
        /// access or that are invalid; the reply does not say which.
        /// </summary>
        [EnumMember]
        AccountingStatusCurrentUserDoesNotAccessToSomeOfAssignedSectionOrSomeSectionAreInvalid = 3730,
        [EnumMember]
        AccountingStatusCurrentUserDoesNotAccessToSomeOfAssignedEmployeesOrSomeEmployeesAreInvalid = 3731,
        /// <summary>
        /// Codes 3732 to 3734 are not-found codes for a user's function, section and employee
        /// links.
        /// </summary>
        [EnumMember]
        AccountingStatusUserFunctionNotFoundInDatabase = 3732,
        [EnumMember]
        AccountingStatusUserSectionNotFoundInDatabase = 3733,
        [EnumMember]
        AccountingStatusUserEmployeeNotFoundInDatabase = 3734,
        /// <summary>
        /// Codes 3735 and 3736 reject a username and a password; 3737 and 3738 are unassigned.
        /// </summary>
        [EnumMember]
        AccountingStatusUserUsernameIsNotValid = 3735,
        [EnumMember]
        AccountingStatusUserPasswordIsNotValid = 3736,
        /// <summary>
        /// Code 3739 is the cache lookup of the current user, and 3746 is the general user lookup.
        /// </summary>
        [EnumMember]
        AccountingStatusCurrentUserNotFoundUserInCacheOrYouAreNotAuthorizedToAccessIt = 3739,
        /// <summary>
        /// Code 3740 requires a unique username, and 3772 requires a unique directory username.
        /// </summary>
        [EnumMember]
        AccountingStatusUsernameMustBeUnique = 3740,
        /// <summary>
        /// Code 3741 refuses adding a user to a branch the caller may not use.
        /// </summary>
        [EnumMember]
        AccountingStatusYouAreNotAthorizedToAddUserToSpecifiedBranch = 3741,
        /// <summary>
        /// Code 3742 requires a user to have an employee number.
        /// </summary>
        [EnumMember]
        AccountingStatusUserMustHaveEmp_No = 3742,
        /// <summary>
        /// Codes 3743 to 3745 reject a user profile's user id, application id and setting code.
        /// </summary>
        [EnumMember]
        AccountingStatusUserProfileUserIdIsNotValid = 3743,
        [EnumMember]
        AccountingStatusUserProfileApplicationIdIsNotValid = 3744,
        [EnumMember]
        AccountingStatusUserProfileSettingCodeIsNotValid = 3745,
        [EnumMember]
        AccountingStatusUserNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 3746,
        /// <summary>
        /// Codes 3747 to 3750 reject a user activity's user id, application id, menu code and
        /// entity id. Codes 3792 to 3794 add action type, entity type and client IP.
        /// </summary>
        [EnumMember]
        AccountingStatusUserActivityUserIdIsNotValid = 3747,
        [EnumMember]
        AccountingStatusUserActivityApplicationIdIsNotValid = 3748,
        [EnumMember]
        AccountingStatusUserActivityMenuCodeIsNotValid = 3749,
        [EnumMember]
        AccountingStatusUserActivityEntityIdIsNotValid = 3750,
        /// <summary>
        /// Codes 3751 to 3754 refuse a user by state: wrong time, not active, IsCut and wrong date.
        /// Codes 3759 to 3762 are the verification forms of the same four.
        /// </summary>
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
        /// <summary>
        /// Code 3757 refuses a user that was modified manually.
        /// </summary>
        [EnumMember]
        AccountingStatusUserVerificationUserIsModifiedManually = 3757,
        /// <summary>
        /// Code 3758 refuses when the user's employee is not in the cache or not visible to the
        /// caller.
        /// </summary>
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
        /// <summary>
        /// Number 3764 is unassigned. Code 3765 refuses an expired user, while 3771 rejects the
        /// expire date itself.
        /// </summary>
        [EnumMember]
        AccountingStatusUserVerificationUserIsExpired = 3765,
        /// <summary>
        /// Codes 3766 to 3768 concern directory mode: not enabled, a domain username that fails, or
        /// a directory username that fails for the user.
        /// </summary>
        [EnumMember]
        AccountingStatusSystemIsNotInActiveDirectoryMode = 3766,
        [EnumMember]
        AccountingStatusUserVerificationDominUsernameIsNotValid = 3767,
        [EnumMember]
        AccountingStatusUserSpecificedUsernameIActiveDirectoryForUserIsNotValid = 3768,
        /// <summary>
        /// Code 3769 refuses changing another user's password. Codes 3778 and 3779 reject the old
        /// and new password.
        /// </summary>
        [EnumMember]
        AccountingStatusCanNotChangeAnotherUserPassword = 3769,
        /// <summary>
        /// Code 3770 rejects a field name for bulk update of users, as 1159 does for employees.
        /// </summary>
        [EnumMember]
        AccountingStatusFieldNameIsNotValidForBulkUpdate = 3770,
        [EnumMember]
        AccountingStatusUserExpireDateIsNotValid = 3771,
        [EnumMember]
        AccountingStatusActiveDirectoryUsernameMustBeUnique = 3772,
        /// <summary>
        /// Code 3773 rejects the past-data access month. User_PastDataAccessMounth_IsNotInRange at
        /// 301655 is separate.
        /// </summary>
        [EnumMember]
        AccountingStatusUserPastDataAccessMounthIsNotvalid = 3773,
        /// <summary>
        /// Code 3774 refuses a user for this application. Codes 3787 and 3789 cover access settings
        /// for the application, and 3788 is unassigned between them.
        /// </summary>
        [EnumMember]
        AccountingStatusUserVerificationUserIsNotValidForThisApplication = 3774,
        /// <summary>
        /// Codes 3776 and 3790 are user limits, and 3775 is unassigned.
        /// </summary>
        [EnumMember]
       AccountingStatusMaxDalnoroUserLimitAccoured = 3776,
        /// <summary>
        /// Code 3777 rejects the workflow access domain. Code 3782 requires that only workflow
        /// users reach the workflow application.
        /// </summary>
        [EnumMember]
        AccountingStatusUserWfAccessDomainIsNotValid = 3777,
        [EnumMember]
        AccountingStatusUserOldPasswordIsNotValid = 3778,
        [EnumMember]
        AccountingStatusUserNewPasswordIsNotValid = 3779,
        /// <summary>
        /// Code 3780 rejects the gate access type of a user.
        /// </summary>
        [EnumMember]
        AccountingStatusUserGateAccessTypeIsNotValid = 3780,
        /// <summary>
        /// A password cannot equal the username.
        /// </summary>
        [EnumMember]
        AccountingStatusPasswordCannotBeEqualToUsername = 3781,
        [EnumMember]
        AccountingStatusOnlyWorkflowUsersMustHaveAccessToWorkflowApplication = 3782,
        /// <summary>
        /// Code 3783 refuses a user whose employee is not active in the system.
        /// </summary>
        [EnumMember]
        AccountingStatusUserVerificationUserEmployeeIsNotActvieInSystem = 3783,
        [EnumMember]
        AccountingStatusUserAcc= 3784,
        /// <summary>
        /// Codes 3785 and 3786 concern national ids: one that fails verification, and one defined
        /// for no user. CouldNotFindSpecifiedNationalId at 300189 is separate.
        /// </summary>
        [EnumMember]
        AccountingStatusUserVerificationNationalIdIsNotValid = 3785,
        [EnumMember]
        AccountingStatusUserNationalIdIsNotDefinedForAnyUser = 3786,
        [EnumMember]
        AccountingStatusUserAccessSettingIsNotValidforThisApp = 3787,
        [EnumMember]
        AccountingStatusUserApplicationAccessIsNotValidforThisApp = 3789,
        /// <summary>
        /// Code 3790 is the mobile user limit. FreeMobileUserProfileIsFull at 300590 is separate.
        /// </summary>
        [EnumMember]
        AccountingStatusMaxMaxMobileUserLimit=3790,
        /// <summary>
        /// Code 3791 rejects the verification information as a whole.
        /// </summary>
        [EnumMember]
        AccountingStatusUserVerificationInformationIsNotValid=3791,
        [EnumMember]
        AccountingStatusUserActivityActionTypeIsNotValid=3792,
        [EnumMember]
        AccountingStatusUserActivityEntityTypeIsNotValid =3793,
        [EnumMember]
        AccountingStatusUserActivityClientIpIsNotValid =3794,
        /// <summary>
        /// Codes 3795 and 3796 reject the source and destination access groups, and 3797 requires
        /// them to differ.
        /// </summary>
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
        /// <summary>
        /// Codes 4000 and 4001 reject GTime and the default GTime. The last block has
        /// HospitalProductivity_GTimeMustBeIn400To900 (300638) and
        /// HospitalProductivity_DefaultGTimeMustBeIn400To900 (300637), whose names give the range;
        /// for example, a GTime of 950 falls outside it.
        /// </summary>
        [EnumMember]
        HospitalProductivityStatusDefaultGTimeIsNotValid=4001,
        [EnumMember]
        HospitalProductivityStatusTitleIsNotValid = 4002,
        /// <summary>
        /// Code 4003 is not found, and 4004 reports nothing to update.
        /// </summary>
        [EnumMember]
        HospitalProductivityStatusHospitalProductivityNotFoundInDatabase = 4003,
        [EnumMember]
        HospitalProductivityStatusNoHospitalProductivityForUpdate = 4004,
        /// <summary>
        /// Code 4005 rejects the year; 4006 to 4199 are unassigned.
        /// </summary>
        [EnumMember]
        HospitalProductivityStatusYearIsNotvalid = 4005,
        #endregion

        #region Grp Shift

        /// <summary>
        /// GrpShift block, 4200 to 4210. Every day of the year must have a value.
        /// </summary>
        [EnumMember]
        GrpShiftStatusMonthIsNotValid = 4200,
        /// <summary>
        /// Codes 4200 to 4202 reject month, year and group number, and 4203 and 4204 reject the
        /// days and the value.
        /// </summary>
        [EnumMember]
        GrpShiftStatusYearIsNotValid = 4201,
        [EnumMember]
        GrpShiftStatusGrp_NoIsNotValid = 4202,
        [EnumMember]
        GrpShiftStatusDaysIsNotValid = 4203,
        [EnumMember]
        GrpShiftStatusValueOfGrpShiftIsNotValid = 4204,
        /// <summary>
        /// Code 4205 is not found for a GrpShift. UpdateGrpShift_RecordNotFound at 301597 is
        /// separate.
        /// </summary>
        [EnumMember]
        GrpShiftStatusGrpShiftNotFoundInDatabase = 4205,
        /// <summary>
        /// Code 4206 reports manually changed records, as Calen does at 3505 and EmpShift at 4810.
        /// </summary>
        [EnumMember]
        GrpShiftStatusSomeGrpShiftRecordsChangedManually = 4206,
        /// <summary>
        /// A new GrpShift cannot be added while records already exist in the database.
        /// </summary>
        [EnumMember]
        GrpShiftStatusThereAreRecordsInDatabaseAndCnaNotAddNewOne = 4207,
        /// <summary>
        /// Codes 4208 and 4209 concern a year: no GrpShift exists for the current year, or one
        /// already exists for the next.
        /// </summary>
        [EnumMember]
        GrpShiftStatusGrpShiftNotExistsForCurrentYear = 4208,
        [EnumMember]
        GrpShiftStatusGrpShiftExistsForNextYear = 4209,
        /// <summary>
        /// Code 4210 requires every day of the year to have a value, and EmpShift has the same rule
        /// at 4805.
        /// </summary>
        [EnumMember]
        GrpShiftStatusAllDaysOfYearMustHaveValue = 4210,
        #endregion

        #region SampleProgram

        /// <summary>
        /// SampleProgram block, 4600 to 4605.
        /// </summary>
        [EnumMember]
        SampleProgramStatusSampleCodeIsNotValid = 4600,
        /// <summary>
        /// Code 4601 requires a title, and 4602 is the duplicate code. SampleCodeExist (301328) and
        /// SampleCodeNotExist (301329) are separate values.
        /// </summary>
        [EnumMember]
        SampleProgramStatusSampleMustHaveTitle = 4601,
        [EnumMember]
        SampleProgramStatusSampleCodeAlreadyExistInDatabase = 4602,
        /// <summary>
        /// Code 4603 is not found, and 4604 rejects the type.
        /// SampleTypeEnumeration_EnumIsNotDefined at 301330 is a similar check under another
        /// number.
        /// </summary>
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
        /// <summary>
        /// Codes 4801 to 4804 reject month, year, employee number and days.
        /// </summary>
        [EnumMember]
        EmpShiftStatusMonthIsNotValid = 4801,
        [EnumMember]
        EmpShiftStatusYearIsNotValid = 4802,
        [EnumMember]
        EmpShiftStatusEmp_NoIsNotValid = 4803,
        [EnumMember]
        EmpShiftStatusDaysIsNotValid = 4804,
        /// <summary>
        /// Code 4805 requires a value for every day of the year, and 4809 for every day in a
        /// pattern.
        /// </summary>
        [EnumMember]
        EmpShiftStatusAllDaysOfYearMustHaveValue = 4805,
        /// <summary>
        /// Code 4806 refuses adding while records exist; GrpShift has 4207.
        /// </summary>
        [EnumMember]
        EmpShiftStatusThereAreRecordsInDatabaseAndCanNotAddNewOne = 4806,
        [EnumMember]
        EmpShiftStatusEmpShiftOnlyMustSetForUniqueAndProductivityEmployees = 4807,
        /// <summary>
        /// Code 4808 is not found for an EmpShift.
        /// </summary>
        [EnumMember]
        EmpShiftStatusEmpShiftNotFoundInDatabase = 4808,
        [EnumMember]
        EmpShiftStatusAllDaysInPatternMustHaveValue = 4809,
        [EnumMember]
        EmpShiftStatusSomeEmpShiftRecordsChangedManually = 4810,
        /// <summary>
        /// Code 4811 has no Status infix. Group has the same check at 2839.
        /// </summary>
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
        /// <summary>
        /// Codes 5000 to 5002 reject employee number, group number and year; 5003 and 5004 are
        /// unassigned.
        /// </summary>
        [EnumMember]
        EmpGrpStatusGroupNumberIsNotvalid = 5001,
        [EnumMember]
        EmpGrpStatusYearIsNotvalid = 5002,
        /// <summary>
        /// For example, a record on day 3 blocks another record on day 3 with 5005. An interval
        /// from 1 to 10 next to one from 8 to 12 gets 5006.
        /// </summary>
        [EnumMember]
        EmpGrpStatusThereIsARecordAtSelectedDay = 5005,
        [EnumMember]
        EmpGrpStatusIntervalHasOverlapWithOtherRecords = 5006,
        /// <summary>
        /// Number 5007 is unassigned. Code 5008 joins not found and not authorized.
        /// </summary>
        [EnumMember]
        EmpGrpStatusEmpGrpNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 5008,
        /// <summary>
        /// Code 5009 refuses changing the group of an employee who has none.
        /// </summary>
        [EnumMember]
        EmpGrpStatusNoGroupIsDefinedforEmployeeAndCanNotChangeGroupfEmployee = 5009,
        /// <summary>
        /// Code 5010 requires every day in the interval to have a value.
        /// </summary>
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
        /// <summary>
        /// Code 5101 is the second-person form of 5100. These codes use the EmpShiftStatus prefix
        /// of the EmpShift block, although they sit in their own block.
        /// </summary>
        [EnumMember]
        EmpShiftStatusCalendarIsNotDefinedForSecondPersonInSelectedInterval = 5101,
        #endregion 

        #region Overs

        /// <summary>
        /// Overs block, 5200 to 5224.
        /// </summary>
        [EnumMember]
        OverStatusOverTimeIsNotValid = 5200,
        /// <summary>
        /// Codes 5201, 5202 and 5204 reject employee number, user id and application id; 5203, 5205
        /// and 5206 are unassigned.
        /// </summary>
        [EnumMember]
        OverStatusEmp_NoIsNotValid = 5201,
        [EnumMember]
        OverStatusUserIdIsNotValid = 5202,
        [EnumMember]
        OverStatusApplicationIdIsNotValid= 5204,
        /// <summary>
        /// Code 5207 rejects the over type. OverStatusTypeIsNotValid (301136) and
        /// OverStatusTypeNotDefined (301137) are separate.
        /// </summary>
        [EnumMember]
        OverStatusOverTypeIsNotValid= 5207,
        /// <summary>
        /// The total overtime and the separate prev, bain and after times are mutually exclusive.
        /// If the total is zero, at least one separate time must have a value. If any separate time
        /// has a value, the total must be zero.
        /// </summary>
        [EnumMember]
        OverStatusOverTimeIsZeroSoAtLeastOneOfDenotativeOversMustHaveValue = 5208,
        /// <summary>
        /// For example, a total of 0 with prev, bain and after all 0 gets 5208, and a total of 30
        /// with prev 15 gets 5209.
        /// </summary>
        [EnumMember]
        OverStatusAtLeastOneOfDenotativeOversHaveHalueAndSoOverTimeMustBeZero = 5209,
        /// <summary>
        /// Codes 5210 to 5212 reject the issue, start and end dates.
        /// </summary>
        [EnumMember]
        OverStatusIssueDateIsNotValid = 5210,
        [EnumMember]
        OverStatusSDateIsNotValid = 5211,
        [EnumMember]
        OverStatusEDateIsNotValid = 5212,
        /// <summary>
        /// Code 5213 joins not found and not authorized.
        /// </summary>
        [EnumMember]
        OverStatusOverNotFoundInDatbaseOrYouAreNotAuthorizedToAccessIt = 5213,
        /// <summary>
        /// Code 5214 refuses input overs that overlap each other; 5215 is unassigned.
        /// </summary>
        [EnumMember]
        OverStatusInputOverHaveOverlapWithEachOther = 5214,
        /// <summary>
        /// Code 5216 rejects a count of days, and 5223 refuses an interval that is too long.
        /// </summary>
        [EnumMember]
        OverStatusMaxCountOfDaysInNotValid = 5216,
        /// <summary>
        /// Codes 5217 to 5219 reject the prev, bain and after times one by one.
        /// </summary>
        [EnumMember]
        OverStatusPrevTimeIsNotValid = 5217,
        [EnumMember]
        OverStatusBainTimeIsNotValid = 5218,
        [EnumMember]
        OverStatusAfterTimeIsNotValid = 5219,
        /// <summary>
        /// Codes 5220 and 5221 state the rules of 5209 and 5208 in general form under their own
        /// numbers.
        /// </summary>
        [EnumMember]
        OverStatusOverTimeAndSeparationTimesCannotHaveValueAtTheSameTime = 5220,
        [EnumMember]
        OverStatusAtLeastOneTimeMustHaveValue = 5221,
        /// <summary>
        /// Code 5222 is returned when no over qualifies for delete.
        /// </summary>
        [EnumMember]
        OverStatusNoValidOverForDelete = 5222,
        [EnumMember]
        OverStatusOverIntervalIsTooLong = 5223,
        /// <summary>
        /// Code 5224 rejects OutOfWork and is the last Overs code.
        /// </summary>
        [EnumMember]
        OverStatusOutOfWorkIsNotValid = 5224,
        #endregion

        #region OverTime

        /// <summary>
        /// OverTime block, 5400 to 5406.
        /// </summary>
        [EnumMember]
        OverTimeStatusOverDateIsNotValid = 5400,
        /// <summary>
        /// Codes 5401 and 5402 reject start and end times, and 5403 rejects the added day.
        /// </summary>
        [EnumMember]
        OverTimeStatusStartTimeIsNotValid = 5401,
        [EnumMember]
        OverTimeStatusEndTimeIsNotValid = 5402,
        [EnumMember]
        OverTimeStatusAddedIsNotValid = 5403,
        /// <summary>
        /// Code 5404 refuses an overlap with an existing overtime. DuplicateOverTime at 300347 is
        /// separate.
        /// </summary>
        [EnumMember]
        OverTimeStatusOverTimeHasOverlapWithExisting = 5404,
        [EnumMember]
        OverTimeStatusOverTimeNotFoundOrYouAreNotAuthorizedToAccessIt = 5405,
        /// <summary>
        /// Code 5406 rejects the employee. ForOverTimeEmployeeNumberMustBeGreaterThanZero at 300578
        /// is separate.
        /// </summary>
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
        /// <summary>
        /// Codes 5502 and 5503 are opposites for the inc type, as are 5501 and 5509 for the end
        /// date.
        /// </summary>
        [EnumMember]
        MorMamStatusIncTypeMustHaveValue = 5502,
        [EnumMember]
        MorMamStatusIncTypeCanNotHaveValue = 5503,
        /// <summary>
        /// Code 5504 accepts equal dates, so a one-day MorMam passes.
        /// </summary>
        [EnumMember]
        MorMamStatusEndDateMustBeGreaterOrEqualToStartDate = 5504,
        /// <summary>
        /// Code 5505 refuses an overlap. DuplicateMorMam (300345) and MorMamDuplicateTime (300974)
        /// are separate.
        /// </summary>
        [EnumMember]
        MorMamStatusMorMamHasOverlap = 5505,
        /// <summary>
        /// The yearly and monthly ceilings are checked separately.
        /// </summary>
        [EnumMember]
        MorMamStatusEstelajiIsMoreThanYearlyValidCeiling = 5506,
        /// <summary>
        /// For example, an estelaji total within the yearly ceiling can still exceed the monthly
        /// one and get 5507.
        /// </summary>
        [EnumMember]
        MorMamStatusEstelajiIsMoreThanMonthlyValidCeiling = 5507,
        /// <summary>
        /// Code 5508 rejects the inc type. MorMamIncTypeCannotBeNull at 300975 is separate.
        /// </summary>
        [EnumMember]
        MorMamStatusIncTypeIsNotValid = 5508,
        [EnumMember]
        MorMamStatuEndDateCanNotHaveValue = 5509,
        /// <summary>
        /// Code 5510 joins not found and not authorized.
        /// </summary>
        [EnumMember]
        MorMamStatusMorMamNotFoundInDatabaseOryouAreNotAuthorizedToAccess = 5510,
        /// <summary>
        /// Code 5511 refuses registering after the end date.
        /// </summary>
        [EnumMember]
        MorMamStatusCannotRegisterMorMamAfterEndDate = 5511,
        /// <summary>
        /// Codes 5512 and 5513 reject the card type and the Estehghaghi type.
        /// </summary>
        [EnumMember]
        MorMamStatusCardTypeIsNotValid = 5512,
        [EnumMember]
        MorMamStatusEstehghaghiTypeIsNotValid = 5513,
        /// <summary>
        /// Code 5514 refuses an estelaji interval that is too long.
        /// </summary>
        [EnumMember]
        MorMamStatuEstelajiMorMamIntervalIsTooLong = 5514,
        /// <summary>
        /// Code 5515 refuses adding or editing before the MM date.
        /// ConfigStatusM_M_Date_MainMustBeLessThanM_M_Date at 6408 checks the related setting.
        /// </summary>
        [EnumMember]
        MorMamStatuCanNotAddOrEditMorMamBeforeMMDate = 5515,
        /// <summary>
        /// Code 5516 reports that display parameters cannot be calculated.
        /// FailedNewMorMamComponentRemainKardexDisplayParametersNotFound at 300549 is separate.
        /// </summary>
        [EnumMember]
        MorMamStatusCannotCalculateDisplayParameters = 5516,
        /// <summary>
        /// Code 5517 refuses changing a daily MorMam to manual increment or decrement.
        /// </summary>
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
        /// <summary>
        /// Code 5520 refuses an increment and a decrement on the same day.
        /// </summary>
        [EnumMember]
        MorMamStatusEmployeeHaveManuallIncreamentAndDecreamentInSameDay = 5520,
        /// <summary>
        /// Code 5521 requires a new date later than the kardex date.
        /// </summary>
        [EnumMember]
        MorMamStatusNewDateMustBeGreaterThanKardexDate = 5521,
        /// <summary>
        /// Code 5522 reports that nothing matches the condition.
        /// </summary>
        [EnumMember]
        MorMamStatusNoMorMamExistInDatabaseWithThisCondition = 5522,
        [EnumMember]
        MorMamStatusCannotChangeManualIncreamentOrDecreamentType = 5523,
        /// <summary>
        /// Code 5524 requires the higher remaining kardex to be at least the lower one, so equal
        /// values pass.
        /// </summary>
        [EnumMember]
       MorMamStatusHigherRemainingKardexMustBeGreaterThanOrEqualLowerRemainingKardex = 5524,
        /// <summary>
        /// Code 5525 rejects the duration of a manual add.
        /// </summary>
        [EnumMember]
        MorMamStatusMorMamAddManualDurationIsNotValid=5525,
        #endregion

        #region DataFile
        /// <summary>
        /// DataFile block, 5800 to 5812.
        /// </summary>
        [EnumMember]
        DataFileStatusEmpolyeeNumber = 5800,
        /// <summary>
        /// Code 5800 concerns the employee number, and 5801 to 5805 reject year, time, device
        /// number, duration and status.
        /// </summary>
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
        /// <summary>
        /// Code 5806 refuses a data file that belongs to another employee.
        /// </summary>
        [EnumMember]
        DataFileStatusThisDataFileNotBelongToCurrentEmployee = 5806,
        /// <summary>
        /// Code 5807 rejects the file as a whole.
        /// </summary>
        [EnumMember]
        DataFileStatusFileIsNotValid = 5807,
        /// <summary>
        /// All DataFile checks passed, but the save still did not succeed.
        /// </summary>
        [EnumMember]
        DataFileStatusEverythingIsOkAboutDataFileButForUnknownReasonSaveIsNotSuccessful = 5808,
        /// <summary>
        /// Code 5809 is returned for a data file that already exists, and 5812 for one that changed
        /// and so cannot be inserted again.
        /// </summary>
        [EnumMember]
        DataFileStatusDataFileAlreadyExist = 5809,
        /// <summary>
        /// Code 5810 requires the previous or current status to be normal, and 5811 requires the
        /// new status to be a valid delay.
        /// </summary>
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
        /// <summary>
        /// Codes 6001 and 6002 are the database and cache forms of the monthly lookup.
        /// </summary>
        [EnumMember]
        ParamFileStatusParamFileMonthlyNotFoundInCacheOrYouAreNotAuthorizedToAccessIt=6002,
        /// <summary>
        /// Code 6003 is the duplicate monthly parameter file.
        /// </summary>
        [EnumMember]
        ParamFileStatusParamFileMonthlyAlreadyExist=6003,
        /// <summary>
        /// Codes 6004 and 6005 reject the month and Start_Day.
        /// </summary>
        [EnumMember]
        ParamFileStatusMonthIsNotValid=6004,
        [EnumMember]
        ParamFileStatusStart_DayIsNotValid=6005,
        /// <summary>
        /// Morning, afternoon and night start values are 6006 to 6008, and 6067 requires them to
        /// differ.
        /// </summary>
        [EnumMember]
        ParamFileStatusMorning_SIsNotValid=6006,
        [EnumMember]
        ParamFileStatusAfternon_SIsNotValid=6007,
        [EnumMember]
        ParamFileStatusNight_SIsNotValid=6008,
        /// <summary>
        /// Codes 6009 and 6010 check Min_Abs2R and Min_Mor2R.
        /// </summary>
        [EnumMember]
        ParamFileStatusMin_Abs2RIsNotValid=6009,
        [EnumMember]
        ParamFileStatusMin_Mor2RIsNotValid=6010,
        /// <summary>
        /// Codes 6011 and 6012 are the monthly and yearly Este maximums.
        /// ParamFileYearly_MaxMonthlyEste_IsNotValid (301175) and
        /// ParamFileYearly_MaxYearlyEste_IsNotValid (301176) are separate.
        /// </summary>
        [EnumMember]
        ParamFileStatusMaxMonthlyEsteIsNotValid=6011,
        [EnumMember]
        ParamFileStatusMaxYearlyEsteIsNotValid=6012,
        /// <summary>
        /// Meal times are checked as a length (6013 to 6015) and as a start and end (6018 to 6023).
        /// </summary>
        [EnumMember]
        ParamFileStatusLunch_TimeIsNotValid=6013,
        [EnumMember]
        ParamFileStatusDiner_TimeIsNotValid=6014,
        [EnumMember]
        ParamFileStatusBreakFast_TimeIsNotValid=6015,
        /// <summary>
        /// Codes 6016 and 6017 are the min and max Shabkar.
        /// </summary>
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
        /// <summary>
        /// Code 6024 checks MaxHolidayW, as Group does at 2808.
        /// </summary>
        [EnumMember]
        ParamFileStatusMaxHolidayWIsNotValid=6024,
        /// <summary>
        /// Codes 6025 and 6026 are max and min Ezafe1, in that order.
        /// </summary>
        [EnumMember]
        ParamFileStatusMax_Ezafe1IsNotValid=6025,
        [EnumMember]
        ParamFileStatusMin_Ezafe1IsNotValid=6026,
        /// <summary>
        /// Code 6027 checks Max_Mo_Sha and 6028 checks Prev_Min_Ez.
        /// </summary>
        [EnumMember]
        ParamFileStatusMax_Mo_ShaIsNotValid=6027,
        [EnumMember]
        ParamFileStatusPrev_Min_EzIsNotValid=6028,
        /// <summary>
        /// Codes 6029 and 6030 are max and min holiday over, in the same order as Employee's 1125
        /// and 1126.
        /// </summary>
        [EnumMember]
        ParamFileStatusMaxHolidOverIsNotValid=6029,
        [EnumMember]
        ParamFileStatusMinHolidOverIsNotValid=6030,
        /// <summary>
        /// Codes 6031 to 6034 check the holiday start and end times and their Rz forms; 6035 is
        /// unassigned.
        /// </summary>
        [EnumMember]
        ParamFileStatusH_S_TimeIsNotValid=6031,
        [EnumMember]
        ParamFileStatusH_E_TimeIsNotValid=6032,
        [EnumMember]
        ParamFileStatusH_S_TimeRzIsNotValid=6033,
        [EnumMember]
        ParamFileStatusH_E_TimeRzIsNotValid=6034,
        /// <summary>
        /// Code 6036 is the Rz form of EstehDayTime, which is checked at 6099.
        /// </summary>
        [EnumMember]
        ParamFileStatusEstehDayTimeRzIsNotValid=6036,
        /// <summary>
        /// Codes 6037 and 6038 reject the jobran types for monthly absence and daily delay, and
        /// 6052 rejects the daily delay jobran value.
        /// </summary>
        [EnumMember]
        ParamFileStatusMonthAbsJobranTypeIsNotValid=6037,
        [EnumMember]
        ParamFileStatusDailyDelayJobranTypeIsNotValid=6038,
        /// <summary>
        /// Rounding settings are validated separately for daily and monthly values.
        /// </summary>
        [EnumMember]
        ParamFileStatusDayEzRoundingIsNotValid=6039,
        /// <summary>
        /// Daily rounding is 6039 to 6043 and monthly rounding 6044 to 6048, for Ez, Abs, Mor,
        /// ShabKari and Mam. The two orders differ: daily puts Mor before ShabKari, monthly the
        /// reverse.
        /// </summary>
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
        /// <summary>
        /// Code 6049 rejects MissionWork, 6050 Min_Nbt_Sh and 6051 Nof_Service.
        /// </summary>
        [EnumMember]
        ParamFileStatusMissionWorkIsNotValid=6049,
        [EnumMember]
        ParamFileStatusMin_Nbt_ShIsNotValid=6050,
        [EnumMember]
        ParamFileStatusNof_ServiceIsNotValid=6051,
        [EnumMember]
        ParamFileStatusDailyDelayJobranIsNotValid=6052,
        /// <summary>
        /// Codes 6053 and 6054 reject holiday off and holiday mission overtime, matching Group's
        /// 2813 and 2812.
        /// </summary>
        [EnumMember]
        ParamFileStatusHolidayOffOvertimeIsNotValid=6053,
        [EnumMember]
        ParamFileStatusHolidayMissionOverTimeIsNotValid=6054,
        
        #endregion

        #region ParamFileYearly

        /// <summary>
        /// ParamFileYearly and branch-config codes, 6055 to 6109, plus ConfigStatus at 6408.
        /// </summary>
        [EnumMember]
        ParamFileStatusParamFileYearlyNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt=6055,
        /// <summary>
        /// Codes 6055 and 6056 are the database and cache forms of the yearly lookup.
        /// </summary>
        [EnumMember]
        ParamFileStatusParamFileYearlyNotFoundInCacheOrYouAreNotAuthorizedToAccessIt=6056,
        [EnumMember]
        ParamFileStatusParamFileYearlyAlreadyExist=6057,
        /// <summary>
        /// Code 6058 rejects HolidayW_Type. Code 6059, its neighbour in value, is declared further
        /// down.
        /// </summary>
        [EnumMember]
        ParamFileStatusHolidayW_TypeIsNotValid=6058,
        /// <summary>
        /// Code 6060 checks the number of gates.
        /// </summary>
        [EnumMember]
        ParamFileStatusNofGatesIsNotValid=6060,
        /// <summary>
        /// Ramezan start and end dates are 6061 and 6062, and 6100 checks the duration.
        /// RamezanRangeMustBe25_33Days at 301273 names a range; for example, 24 days falls outside
        /// it.
        /// </summary>
        [EnumMember]
        ParamFileStatusRamezanSDateIsNotValid=6061,
        [EnumMember]
        ParamFileStatusRamezanEDateIsNotValid=6062,
        /// <summary>
        /// Code 6063 checks MorWork. Code 6064, next in value, is declared further down as
        /// NowbatRounding.
        /// </summary>
        [EnumMember]
        ParamFileStatusMorWorkIsNotValid=6063,
        
      
        /// <summary>
        /// Code 6065 checks OneCardAbsType.
        /// </summary>
        [EnumMember]
        ParamFileStatusOneCardAbsTypeIsNotValid=6065,

        
        /// <summary>
        /// Per the name, M_M_Date_Main must be less than M_M_Date.
        /// </summary>
        [EnumMember]
        ConfigStatusM_M_Date_MainMustBeLessThanM_M_Date = 6408,
        
        /// <summary>
        /// Codes 6101 and 6102 are the database and cache forms of the branch config lookup, and
        /// 8053 requires every branch to have one.
        /// </summary>
        [EnumMember]
        ParamFileStatusBranchConfigNotFoundInDatabaseOrYouAreNotAuthorizedToAccessIt = 6101,
        [EnumMember]
        ParamFileStatusBranchConfigNotFoundInCacheOrYouAreNotAuthorizedToAccessIt = 6102,
        /// <summary>
        /// Code 6103 rejects Time_Service and 6104 rejects GetMazadDay.
        /// </summary>
        [EnumMember]
        ParamFileStatusTime_ServiceIsNotValid = 6103,

        [EnumMember]
        ParamFileStatusGetMazadDayIsNotValid = 6104,
        /// <summary>
        /// Day and month rounding for holiday working and delay are 6059 and 6105 for the day, and
        /// 6106 and 6107 for the month. Enum.GetValues puts 6059 right after 6058.
        /// </summary>
        [EnumMember]
        ParamFileStatusDayHolidayWorkingRoundingIsNotValid = 6059,
        [EnumMember]
        ParamFileStatusDayDelayRoundingIsNotValid = 6105,
        [EnumMember]
        ParamFileStatusMonthHolidayWorkingRoundingIsNotValid = 6106,
        [EnumMember]
        ParamFileStatusMonthDelayRoundingIsNotValid = 6107,
        /// <summary>
        /// Code 6108 is karkerd rounding and 6064 is nowbat rounding.
        /// </summary>
        [EnumMember]
        ParamFileStatusKarkerdRoundingIsNotValid = 6108,
        [EnumMember]
        ParamFileStatusNowbatRoundingIsNotValid = 6064,

        /// <summary>
        /// Code 6109 rejects the M_M_Date_Main year, and 6066 rejects the M_M_Date.
        /// </summary>
        [EnumMember]
        ParamFileStatusM_M_Date_MainYearIsNotValid = 6109,
        [EnumMember]
        ParamFileGeneralStatusM_M_DateIsNotValid = 6066,

        /// <summary>
        /// The morning, afternoon and night start values must all differ from each other.
        /// </summary>
        [EnumMember]
        ParamFileStatusMorningAfternoonAndNightStartMustBeDifferentWithEachOther = 6067,

        /// <summary>
        /// Code 6068 rejects Mazad_Year.
        /// </summary>
        [EnumMember]
        ParamFileGeneralStatusMazad_YearIsNotValid = 6068,

        /// <summary>
        /// Code 6069 rejects the hospital productivity setting in the parameters.
        /// </summary>
        [EnumMember]
        ParamFileStatusHospitalProductivityIsNotValid=6069,
        /// <summary>
        /// Code 6070 rejects Nega_Mor.
        /// </summary>
        [EnumMember]
        ParamFileStatusNega_MorIsNotValid = 6070,
        /// <summary>
        /// Code 6071 rejects ServiceAssianment.
        /// </summary>
        [EnumMember]
        ParamFileStatusServiceAssianmentIsNotValid =6071,
        /// <summary>
        /// Pay output settings run from 6072 to 6078: delimiter type, delimiter length, time
        /// delimiter length, a required delimiter, worthless zero and Pay_Format.
        /// </summary>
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

        /// <summary>
        /// Code 6079 checks rasmi mission overtime.
        /// </summary>
        [EnumMember]
        ParamFileStatusRasmiMissionOverTimeIsNotValid =6079,

        /// <summary>
        /// Code 6080 rejects DailyOverShowType.
        /// </summary>
        [EnumMember]
        ParamFileStatusDailyOverShowTypeIsNotValid = 6080,

                /// <summary>
                /// Code 6081 rejects a parameter email.
                /// </summary>
                [EnumMember]
        ParamFileStatusEmailIsNotValid =6081,
        /// <summary>
        /// Codes 6082 and 6085 concern previous-month access for managers and for employees.
        /// </summary>
        [EnumMember]
        ParamFileStatusManagerPrevMonthAccess = 6082,
        /// <summary>
        /// Code 6083 rejects the financial year and 6084 rejects MorKasrViaAbs.
        /// </summary>
        [EnumMember]
        ParamFileStatusFinancialYearIsNotValid = 6083,
        [EnumMember]
        ParamFileStatusMorKasrViaAbsIsNotValid = 6084,
        [EnumMember]
        ParamFileStatusEmpPrevMonthAccess = 6085,
        /// <summary>
        /// Codes 6086 and 6087 check the calculation items per page and the before-shift tolerance.
        /// </summary>
        [EnumMember]
        ParamFileStatusCalculationItemPerPage = 6086,
        [EnumMember]
        ParamFileStatusCalculationBeforeShiftTelorance = 6087,
        /// <summary>
        /// Code 6088 rejects the device connect timeout.
        /// </summary>
        [EnumMember]
        ParamFileStatusTimeoutForDeviceConnectIsNotValid = 6088,
        /// <summary>
        /// Codes 6089 to 6091 cover view duration, view previous month and a config not found.
        /// </summary>
        [EnumMember]
        ParamFileStatusDalnoroViewDurationIsNotValid = 6089,
        [EnumMember]
        ParamFileStatusDalnoroViewPrevMonthIsNotValid = 6090,
        [EnumMember]
        ParamFileStatusDalnoroConfigNotFoundInDatabase = 6091,
        /// <summary>
        /// Code 6092 rejects Mor_Debt.
        /// </summary>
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
        /// <summary>
        /// Code 6099 checks EstehDayTime and 6100 the Ramezan duration.
        /// </summary>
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
        /// <summary>
        /// Code 6301 rejects the pay format, as 6077 does in the parameters. PayStructure_PayFormat
        /// codes 301210 to 301212 are separate.
        /// </summary>
        [EnumMember]
        PayrollStatusPayFormatIsNotValid = 6301,
        [EnumMember]
        PayrollStatusLengthIsNotValid = 6302,
        [EnumMember]
        PayrollStatusExpressionIsNotValid = 6303,
        [EnumMember]
        PayrollStatusFieldNameIsNotValid = 6304,
        /// <summary>
        /// Code 6305 reports no pay structure for the format. PayStructureInUse at 301209 is
        /// separate.
        /// </summary>
        [EnumMember]
        PayrollStatusNotPayStructureFoundForThisPayFormat = 6305,
        [EnumMember]
        PayrollStatusNoEmpoyeeSelectedForExport = 6306,
        [EnumMember]
        PayrollStatusPayrollStructureIsNotValid =6307,
        /// <summary>
        /// Code 6308 requires field names to be unique.
        /// </summary>
        [EnumMember]
        PayrollStatusFieldNameMustBeUnique = 6308,
        [EnumMember]
        PayrollStatusPayrollServiceIsNotActivated = 6309,
        /// <summary>
        /// Code 6310 rejects the output type. Codes 6311 to 6407 are unassigned, and 6408 is
        /// declared in the yearly region.
        /// </summary>
        [EnumMember]
        PayrollStatusOutputTypeIsNotValid = 6310,

        #endregion

        #region Lock
        /// <summary>
        /// Lock block, 6500 to 6523, for the licence lock.
        /// </summary>
        [EnumMember]
        LockStatusLockIpIsNotValid =6500,
        /// <summary>
        /// Code 6500 rejects the lock IP and 6501 an empty port list.
        /// </summary>
        [EnumMember]
        LockStatusValidPortNumberListIsEmptyIsNotValid =6501,
        /// <summary>
        /// Port numbers must all be greater than zero, and the list of valid ports must not be
        /// empty.
        /// </summary>
        [EnumMember]
        LockStatusValidAllPortNumbersMustBeGreaterThanZero =6502,
        /// <summary>
        /// Codes 6503 and 6504 reject the response timeout and the query table.
        /// </summary>
        [EnumMember]
        LockStatusLockResponseTimeoutIsNotValid =6503,
        [EnumMember]
        LockStatusLockQueryTableIsNotValid = 6504,
        /// <summary>
        /// Code 6505 reports no connection. Two members in the last block end in _6505 but have the
        /// values 300801 and 301314, so neither equals this code.
        /// </summary>
        [EnumMember]
        LockStatusLockIsNotConnected =6505,
        /// <summary>
        /// Codes 6506 and 6509 report errors on a query and a read, and 6514 on a write.
        /// </summary>
        [EnumMember]
        LockStatusErrorOnQuery =6506,
        /// <summary>
        /// Code 6507 reports a shared lock, and 6508 lock data that is not valid.
        /// </summary>
        [EnumMember]
        LockStatusLockIsShare = 6507,
        [EnumMember]
        LockStatusLockDataIsNotValid=6508,
        [EnumMember]
        LockStatusErrorOnReadData = 6509,
        /// <summary>
        /// Code 6510 reports an ActiveX error.
        /// </summary>
        [EnumMember]
        LockStatusErrorOnActiveX = 6510,
        /// <summary>
        /// Code 6511 rejects the count of users.
        /// </summary>
        [EnumMember]
        LockStatusCountOfUsersIsNotValid =6511,
        /// <summary>
        /// Codes 6512 and 6513 report that the server cannot be reached or that its address fails.
        /// InvalidSoftwareLockConnection_6512 at 300807 carries 6512 only in its name.
        /// </summary>
        [EnumMember]
        LockStatusCannotConnectToServer = 6512,
        [EnumMember]
        LockStatusServerAddressIsNotValid = 6513,
        [EnumMember]
        LockStatusErrorOnWriteData = 6514,
        /// <summary>
        /// Code 6515 asks for a restart of the Tiny service.
        /// </summary>
        [EnumMember]
        LockStatusRestartTinyService = 6515,
        /// <summary>
        /// Code 6516 rejects a response to a query. InvalidTinyLockConnection_6516 at 300811 is a
        /// separate value.
        /// </summary>
        [EnumMember]
        LockStatusResponseToQueryIsNotValid=6516,

        /// <summary>
        /// Codes 6517 to 6519 reject the user key and the two safe keys. Three members in the last
        /// block end in _6517, _6518 and _6519 but have values from 301307 to 301309.
        /// </summary>
        [EnumMember]
        LockStatusUserKeyIsNotValid=6517,
        [EnumMember]
        LockStatusSafeKey1IsNotValid=6518,

        [EnumMember]
        LockStatusSafeKey2IsNotValid=6519,
        /// <summary>
        /// Code 6520 rejects the lock type. NotSupportedLockType_6504 at 301077 carries a different
        /// number in its name.
        /// </summary>
        [EnumMember]
        LockStatusLockTypeIsNotValid=6520,

        /// <summary>
        /// Code 6521 reports an authentication error. InvalidTinyLockConnection_6521 at 300812 is a
        /// separate value.
        /// </summary>
        [EnumMember]
        LockStatusErrorOnLockAuthentication=6521,

        /// <summary>
        /// Code 6522 reports an initialization error.
        /// </summary>
        [EnumMember]
        LockStatusErrorOnSafeNetInitialization=6522,

        /// <summary>
        /// Code 6523 is the last Lock code; 6524 to 6699 are unassigned.
        /// </summary>
        [EnumMember]
        LockStatusSoftwareLockIsNotValid=6523,

    #endregion

        #region Radeh

        /// <summary>
        /// Radeh block, 6700 to 6704.
        /// </summary>
        [EnumMember]
        RadehStatusRadehMustHaveTitle =6700,
        /// <summary>
        /// Codes 6701 and 6702 reject the branch number and the Radeh number. RadehIdIsRequired
        /// (301270) and RadehIdAlreadyExists (301269) are separate.
        /// </summary>
        [EnumMember]
        RadehStatusRadehBranchNumberIsNotValid =6701,
        [EnumMember]
        RadehStatusRadehNumberIsNotValid = 6702,
        /// <summary>
        /// Code 6703 requires a unique number.
        /// </summary>
        [EnumMember]
        RadehStatusRadehNumberMustBeUnique = 6703,
        /// <summary>
        /// Code 6704 joins not found and not authorized. RadehDoesntBelongToThisBranchCode at
        /// 301268 is separate.
        /// </summary>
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
        /// <summary>
        /// Each DataOrganizer code is 1000 below its CalculationProcess twin: 7001 and 8001, 7002
        /// and 8002, and so on up to 7005 and 8005.
        /// </summary>
        [EnumMember]
        DataOrganizerStatusAssignedShiftToEmployeeIsNotValid=7002,
        [EnumMember]
        DataOrganizerStatusAssignedShiftToGroupIsNotValidShiftIsNotValid=7003,
        [EnumMember]
        DataOrganizerStatusGroupHasNoCalendarInDay=7004,
        [EnumMember]
        DataOrganizerStatusWithEmployeeHasNoGroupInDay=7005,
        /// <summary>
        /// Codes 7006 and 7007 have no Status infix: organization calendar not defined, and a day
        /// in a month not open to view or edit.
        /// </summary>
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
        /// <summary>
        /// The four stage codes 8007 to 8010 differ from UnknownError, 1, so a caller testing for 1
        /// alone misses them. Number 8011 is unassigned.
        /// </summary>
        [EnumMember]
        CalculationProcessStatusUnknownErrorOnLoadData = 8007,
        [EnumMember]
        CalculationProcessStatusUnknownErrorOnPreprocess = 8008,
        [EnumMember]
        CalculationProcessStatusUnknownErrorOnProcess =8009,
        [EnumMember]
        CalculationProcessStatusUnknownErrorOnSaveDataProcess = 8010,
        /// <summary>
        /// Codes 8012 and 8013 are opposites: the employee is, or is not, on an hourly contract.
        /// </summary>
        [EnumMember]
        CalculationProcessStatusEmployeeIsHourlyContract =8012,
        [EnumMember]
        CalculationProcessStatusEmployeeIsNotHourlyContract = 8013,
        /// <summary>
        /// Codes 8014 and 8015 concern activation in the system and in the edition, and 8016 is the
        /// productivity form of 8015.
        /// </summary>
        [EnumMember]
        CalculationProcessStatusProductivityIsNotActiveInSystem = 8014,
        [EnumMember]
        CalculationProcessStatusUniqueIsNotActiveForThisTypeOfSoftware = 8015,
        [EnumMember]
        CalculationProcessStatusProductivityIsNotActiveForThisTypeOfSoftware = 8016,
        /// <summary>
        /// Code 8017 refuses handwork personnel with no handwork info.
        /// </summary>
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
        /// <summary>
        /// For example, an interval spanning two years needs yearly params for both, or 8501 is
        /// returned.
        /// </summary>
        [EnumMember]
        CalculationDataOrganizerStatusAtLeastOneYearInIntervalHasNoParamFileYearly = 8501,
        /// <summary>
        /// Code 8502 is the monthly form of 8501. The next member has the value 8053, so
        /// Enum.GetValues lists it between 8018 and 8500.
        /// </summary>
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
        /// <summary>
        /// Codes 8801 and 8802 reject the number and title. NotificationNumberIsRequired (301083)
        /// and NotificationTitleIsRequired (301084) are separate.
        /// </summary>
        [EnumMember]
        NotificationstatusNotificationNumberIsNotValid = 8801,
        [EnumMember]
        NotificationstatusNotificationTitleIsNotValid = 8802,
        /// <summary>
        /// By its name, 8803 requires the start date to be greater than the end date.
        /// </summary>
        [EnumMember]
        NotificationstatusNotificationStartDateMustBeGreaterThanEndDate = 8803,
        /// <summary>
        /// Codes 8804 and 8805 are opposites decided by the send-to-all flag.
        /// SendToAllWithRecipients (301351) and RecipientsAreRequired (301275) are separate values
        /// for the same cases.
        /// </summary>
        [EnumMember]
        NotificationstatusSendToAllNotificationsCannotHaveReciever = 8804,
        [EnumMember]
        NotificationstatusNotificationIsNotSendToAllAndMustHaveReciever = 8805,
        /// <summary>
        /// Code 8806 refuses a repeated receiver. DuplicateRecipient at 300348 is separate.
        /// </summary>
        [EnumMember]
        NotificationStatusRecieverEmployeeIsRepeatative = 8806,
        /// <summary>
        /// Code 8807 rejects an attachment name.
        /// </summary>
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
        /// <summary>
        /// Code 9002 requires at least one field name.
        /// </summary>
        [EnumMember]
        KardkerdStatusAtLeaseOneFieldNameMustPassedToMethod = 9002,
        [EnumMember]
        KardkerdStatusGroupingFieldForKarkerdSummaryInfoIsNotValid = 9003,
        [EnumMember]
        KardkerdStatusFieldNameIsNotValid = 9004,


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

        #region Codes the services, lock checkers and validators return

        /// <summary>
        /// Success_0 is the zero code under the name the lock checkers use; the other codes take
        /// numbers from 300000 up so that none of them repeats a code above.
        /// </summary>
        [EnumMember]
        ACCESS_SETTING_INVALID_THEM = 300000,
        [EnumMember]
        ACCESS_SETTING_INVALID_UDA = 300001,
        [EnumMember]
        ARING_NobatIsGreaterthanBAYAD_Nobat = 300002,
        [EnumMember]
        AUTH_020_IncompatibleCallSecurityContext = 300003,
        [EnumMember]
        AbsenceDaysInvalidValue = 300004,
        [EnumMember]
        AbsenceRoundingStep = 300005,
        [EnumMember]
        AbsenceRoundingType = 300006,
        [EnumMember]
        AccessDenied = 300007,
        [EnumMember]
        AccessDenied_YouAreNotAllowToAddDataForInputEmployee = 300008,
        [EnumMember]
        AccessSettingError = 300009,
        [EnumMember]
        AccessToBranchDeny = 300010,
        [EnumMember]
        AccessToTheStoreManagementIsNotPossibleProfileOrDateIssueMessage = 300011,
        [EnumMember]
        Access_Denied = 300012,
        [EnumMember]
        AccessingDeviceFailed = 300013,
        [EnumMember]
        ActiveDirectoryUsernameCouldNotBeNull = 300014,
        [EnumMember]
        ActiveDirectoryUsernameNotExist = 300015,
        [EnumMember]
        AddDalnoroEntityError = 300016,
        [EnumMember]
        AddError = 300017,
        [EnumMember]
        AddNewEntityToAnotherDbFailed = 300018,
        [EnumMember]
        AddSuccessed = 300019,
        [EnumMember]
        AddingDefaultRecordIsNotAllowed = 300020,
        [EnumMember]
        AfterPulatIsNotValid = 300021,
        [EnumMember]
        After_BNOverNotValid = 300022,
        [EnumMember]
        After_BNOverRangeIsNotValid = 300023,
        [EnumMember]
        AllExtraWorkingHoursInvalidValue = 300024,
        [EnumMember]
        AlreadyExist = 300025,
        [EnumMember]
        AlreadyExists = 300026,
        [EnumMember]
        AmlakProceduresHadError = 300027,
        [EnumMember]
        AmountsAreNotValid = 300028,
        [EnumMember]
        AnotherConfermentExist = 300029,
        [EnumMember]
        ApplicationIdIsNull = 300030,
        [EnumMember]
        ApplicationIdNotSpecified = 300031,
        [EnumMember]
        ApplicationInternalError = 300032,
        [EnumMember]
        ApplicationIsNotSupported = 300033,
        [EnumMember]
        ApplicationProblemNoApplication = 300034,
        [EnumMember]
        ApplicationProblemParameters = 300035,
        [EnumMember]
        ApplicationProblemUserExpire = 300036,
        [EnumMember]
        ApplicationTypeIsNotDefined = 300037,
        [EnumMember]
        ApplicationZeroFoult = 300038,
        [EnumMember]
        ArgumentCannotBeNullException_Update = 300039,
        [EnumMember]
        ArgumentCannotBeNullException_ValidateDeviceDeactiveTimeForCreate = 300040,
        [EnumMember]
        ArgumentIsNull = 300041,
        [EnumMember]
        ArgumentIsNullOrEmpty = 300042,
        [EnumMember]
        ArgumentNotValid = 300043,
        [EnumMember]
        ArgumentNull = 300044,
        [EnumMember]
        ArgumentNullError = 300045,
        [EnumMember]
        ArgumentNullException = 300046,
        [EnumMember]
        ArgumentNullParameter = 300047,
        [EnumMember]
        ArgumentOutOfRangeException = 300048,
        [EnumMember]
        AtLeastOneBoundaryDontInWorkTime = 300049,
        [EnumMember]
        AttachmentIsInvalid = 300050,
        [EnumMember]
        AttemptToSetNonPositiveId = 300051,
        [EnumMember]
        AttemptToUseExistedCode = 300052,
        [EnumMember]
        AttemptToWorkWitNullEntity = 300053,
        [EnumMember]
        AttendWorkingDaysInvalidValue = 300054,
        [EnumMember]
        AttendanceDownloadListIsNull = 300055,
        [EnumMember]
        AttendanceDownloaded = 300056,
        [EnumMember]
        AttendanceServiceIsOffline = 300057,
        [EnumMember]
        BadAffType = 300058,
        [EnumMember]
        BadEntityData = 300059,
        [EnumMember]
        BadEzTypeGroup = 300060,
        [EnumMember]
        BadInputRequest = 300061,
        [EnumMember]
        BadKasrEsthType = 300062,
        [EnumMember]
        BadMazadType = 300063,
        [EnumMember]
        BadRequest = 300064,
        [EnumMember]
        BadStartEndTime = 300065,
        [EnumMember]
        Bain_BNOverRangeIsNotValid = 300066,
        [EnumMember]
        BedsCountFromPersonnelIsLessThanZero = 300067,
        [EnumMember]
        BeforePulatIsNotValid = 300068,
        [EnumMember]
        BenefitsIntegratedWorkingDaysInvalidValue = 300069,
        [EnumMember]
        BranchCardPredicateCannotBeNull = 300070,
        [EnumMember]
        BranchCodeCouldnotEmpty = 300071,
        [EnumMember]
        BranchCodeIsInvalid = 300072,
        [EnumMember]
        BranchCodeIsNotValid = 300073,
        [EnumMember]
        BranchCodeListContainsCodesWhichBranchesOfThemAreNotExist = 300074,
        [EnumMember]
        BranchCodeNotFound = 300075,
        [EnumMember]
        BranchCodeNotValid = 300076,
        [EnumMember]
        BranchCodesDoesNotExisist = 300077,
        [EnumMember]
        BranchConfigForRequestedBranchWasNotDefined = 300078,
        [EnumMember]
        BranchConfigNotFoundInParameterFiles = 300079,
        [EnumMember]
        BranchConfigTableIsEmpty = 300080,
        [EnumMember]
        BranchDataNotFound = 300081,
        [EnumMember]
        BranchDefenitionDoesNotExistInDB = 300082,
        [EnumMember]
        BranchIdIsRequired = 300083,
        [EnumMember]
        BranchNotAccessible = 300084,
        [EnumMember]
        BranchNotFound = 300085,
        [EnumMember]
        BranchUserPasswordInvalid = 300086,
        [EnumMember]
        BranchUsernameExistence = 300087,
        [EnumMember]
        BranchUsernameInvalid = 300088,
        [EnumMember]
        BulkShiftChange_MaximumAvailableBoundCount = 300089,
        [EnumMember]
        BusinessError = 300090,
        [EnumMember]
        BusinessProblemFormatData = 300091,
        [EnumMember]
        BusinessRuleConflicted_InvalidDateInterval = 300092,
        [EnumMember]
        BusinessRuleValidation = 300093,
        [EnumMember]
        BusinessRuleValidationFailed = 300094,
        [EnumMember]
        BusinessRulesNotMet = 300095,
        [EnumMember]
        CAN_NOT_FETCH_PROJECT_INFO = 300096,
        [EnumMember]
        CAN_NOT_READ_EMPLOYEE_BRANCH = 300097,
        [EnumMember]
        CAN_NOT_READ_SERVICE_YEAR = 300098,
        [EnumMember]
        CAN_NOT_READ_USER_EMPLOYEE = 300099,
        [EnumMember]
        CFCardCode = 300100,
        [EnumMember]
        COR = 300101,
        [EnumMember]
        CachUpdateError = 300102,
        [EnumMember]
        CacheExceptionOccured = 300103,
        [EnumMember]
        CacheNotWork = 300104,
        [EnumMember]
        CacheUpdateFailed = 300105,
        [EnumMember]
        CalculatedMonthlyCostInvalidValue = 300106,
        [EnumMember]
        CalculationConfigurationException = 300107,
        [EnumMember]
        CalenInfoIsNotValid = 300108,
        [EnumMember]
        CalenIsNull = 300109,
        [EnumMember]
        CalenTypeIsNotSupportedInThisSituation = 300110,
        [EnumMember]
        CalendarNotCompelete = 300111,
        [EnumMember]
        CalendarNotFound = 300112,
        [EnumMember]
        CalendarParameterForBranchAndDayDoesNotDefined = 300113,
        [EnumMember]
        CalendarStandardFormatNotFound = 300114,
        [EnumMember]
        CalengencyTimeMustBeDaysNotDateTime = 300115,
        [EnumMember]
        CallerIdNotFound = 300116,
        [EnumMember]
        CanNotAccessStoreManagement = 300117,
        [EnumMember]
        CanNotBeCalculateProductivity = 300118,
        [EnumMember]
        CanNotBeSame = 300119,
        [EnumMember]
        CanNotDeleteIsnullObject = 300120,
        [EnumMember]
        CanNotDetermind = 300121,
        [EnumMember]
        CanNotDoContinuesProcess = 300122,
        [EnumMember]
        CanNotDoTask = 300123,
        [EnumMember]
        CanNotFindAnyBranchCode = 300124,
        [EnumMember]
        CanNotFindNeedDataInDbTable = 300125,
        [EnumMember]
        CannotAcquireAccessInformationForViewingData = 300126,
        [EnumMember]
        CannotConvertValueOfCurrentDalnoroGroup = 300127,
        [EnumMember]
        CantFindTheRelatedRecordForGivenParameters = 300128,
        [EnumMember]
        CantInsertZeroKeyToTable = 300129,
        [EnumMember]
        CantLoadInformationForCurrentBranch = 300130,
        [EnumMember]
        CantReCalculateBecauseMskNotConfigured_DF = 300131,
        [EnumMember]
        CardCountInMonthHardayIsNotWithRange = 300132,
        [EnumMember]
        CardCountInMonthIsNotWithRange = 300133,
        [EnumMember]
        CardData_Card_No_LessThan_InRange = 300134,
        [EnumMember]
        CardData_Card_No_LessThan_IsRange = 300135,
        [EnumMember]
        CardData_Card_No_NullOrEmpty = 300136,
        [EnumMember]
        CardData_ExportUsed_IsRange = 300137,
        [EnumMember]
        CardData_ImportUsed_IsRange = 300138,
        [EnumMember]
        CardInputEntityIsinvalid = 300139,
        [EnumMember]
        CardMatchingFailed = 300140,
        [EnumMember]
        CardNotRecognizingOrNull = 300141,
        [EnumMember]
        CardTypeIsNotValid = 300142,
        [EnumMember]
        CardTypePermissionError = 300143,
        [EnumMember]
        CardType_CardTypeInfo_NullOrEmpty = 300144,
        [EnumMember]
        CardType_OPR_PredictNullValue = 300145,
        [EnumMember]
        Card_OPR_BranchCode_NotDefine = 300146,
        [EnumMember]
        Card_OPR_Card_No_NotDefine = 300147,
        [EnumMember]
        Card_OPR_PredictNullValue = 300148,
        [EnumMember]
        Card_OPR_UnDefineHeadOffice = 300149,
        [EnumMember]
        Card_OPR_UserIdNotExist = 300150,
        [EnumMember]
        CardexAutoIncIsWrong = 300151,
        [EnumMember]
        CardexAutoIncPerDayTimeIsWrong = 300152,
        [EnumMember]
        CardexAutoIncPerMonthDayIsWrong = 300153,
        [EnumMember]
        CardexAutoIncPerYearDayIsWrong = 300154,
        [EnumMember]
        CaseTypeIsInvalid = 300155,
        [EnumMember]
        CaseValueIsRequired = 300156,
        [EnumMember]
        ChangeMorTBecauseOfAdmin = 300157,
        [EnumMember]
        ChangeMorTBecauseOfFinger = 300158,
        [EnumMember]
        ChangeOptionOutOfRange = 300159,
        [EnumMember]
        ChangePasswordOperationResult_Failed_AccountIsEmpty = 300160,
        [EnumMember]
        ChangeShift_ChangeInDifferentEmployeesWithTheSameGroups = 300161,
        [EnumMember]
        ChangeShift_DayCountValueUnderMinimumAllowedValue = 300162,
        [EnumMember]
        ChangeShift_NotEqualIsUniqueEnumeration = 300163,
        [EnumMember]
        ChangeShift_NotTheSameDayCountWithGetEmployeeShiftsStandardResult = 300164,
        [EnumMember]
        ChangeTypeIsNotValid = 300165,
        [EnumMember]
        ChangeTypeNotDefined = 300166,
        [EnumMember]
        ChangingPasswordIsNotSupported = 300167,
        [EnumMember]
        ChildrenCountIsNotValid = 300168,
        [EnumMember]
        CircuitLocationIsNotValid = 300169,
        [EnumMember]
        CityDivisionNotDefined = 300170,
        [EnumMember]
        ClockPrivilegeEnumerationIsNotVlid = 300171,
        [EnumMember]
        ClockPrivilegeIsNotDefined = 300172,
        [EnumMember]
        CodeNotFoundForWork = 300173,
        [EnumMember]
        CollectionPropertyIsNull = 300174,
        [EnumMember]
        CommentWasEmpty = 300175,
        [EnumMember]
        CommissionPercentMustBeMultipleOfZeroPointTwoFive = 300176,
        [EnumMember]
        CommunicationFailed = 300177,
        [EnumMember]
        CommunicationFaults = 300178,
        [EnumMember]
        CommunicationServiceException = 300179,
        [EnumMember]
        ConcurrentUsersModificationError = 300180,
        [EnumMember]
        ConnectionFailError = 300181,
        [EnumMember]
        ContractDateRangeIsNotValid = 300182,
        [EnumMember]
        ContractTypeDivisionNotDefined = 300183,
        [EnumMember]
        CoreAccountIdInvalidId = 300184,
        [EnumMember]
        CorrectOldKey = 300185,
        [EnumMember]
        CouldFindEmployee = 300186,
        [EnumMember]
        CouldNotFind = 300187,
        [EnumMember]
        CouldNotFindPathOrFile = 300188,
        [EnumMember]
        CouldNotFindSpecifiedNationalId = 300189,
        [EnumMember]
        CouldNotFindSpecifiedUsername = 300190,
        [EnumMember]
        CouldNotSavedEmployeeOfOverTimeNotExists = 300191,
        [EnumMember]
        Could_Not_Locate_Entity = 300192,
        [EnumMember]
        CountersIsOutOfRange = 300193,
        [EnumMember]
        CreateSectionInCarException = 300194,
        [EnumMember]
        Create_Failed = 300195,
        [EnumMember]
        CriticalError = 300196,
        [EnumMember]
        CurrentPersonnelIdOrBranchParameterNotSet = 300197,
        [EnumMember]
        CurrentSectionDoesNotExist = 300198,
        [EnumMember]
        CurrentUserIdIsNull = 300199,
        [EnumMember]
        CustomBusinessRuleValidationFailed = 300200,
        [EnumMember]
        Custom_Unexpected_Issue = 300201,
        [EnumMember]
        CutDateIsBeforeEmploymentDate = 300202,
        [EnumMember]
        CutDateIsNotValid = 300203,
        [EnumMember]
        CutDateIsRequired = 300204,
        [EnumMember]
        CycleIsNotDifferedForEmployee = 300205,
        [EnumMember]
        CycleIsNotDifferedForGroup = 300206,
        [EnumMember]
        DIGITAL_FAX_USER_NOT_DELIEVER_FAX = 300207,
        [EnumMember]
        DOCUMENT_CLASS_WAS_NOT_FOUND = 300208,
        [EnumMember]
        DSRE = 300209,
        [EnumMember]
        DT = 300210,
        [EnumMember]
        DTONotFound = 300211,
        [EnumMember]
        DailyAbsJobranType = 300212,
        [EnumMember]
        DailyAbsenceRoundingType = 300213,
        [EnumMember]
        DailyMissionRoundingType = 300214,
        [EnumMember]
        DailyMorkhasiRoundingType = 300215,
        [EnumMember]
        DailyOverShow = 300216,
        [EnumMember]
        DailyOvertimeRoundingType = 300217,
        [EnumMember]
        DailyShortageRoundingType = 300218,
        [EnumMember]
        DalnoroCardCountNoMealInputIsNotWithRange = 300219,
        [EnumMember]
        DalnoroCardCountNoWorkInputIsNotWithRange = 300220,
        [EnumMember]
        DalnoroCoefficientFavatEzterariIsNotWithRange = 300221,
        [EnumMember]
        DalnoroCoefficientInputChefIsNotWithRange = 300222,
        [EnumMember]
        DalnoroCoefficientMamoriyatInputIsNotWithRange = 300223,
        [EnumMember]
        DalnoroCoefficientTaghirBarghInputIsNotWithRange = 300224,
        [EnumMember]
        DalnoroCoefficientTasviehSanadInputIsNotWithRange = 300225,
        [EnumMember]
        DalnoroCoefficientTatilKariInputIsNotWithRange = 300226,
        [EnumMember]
        DalnoroCurrentUserIdIsNotValid = 300227,
        [EnumMember]
        DalnoroDayInMonthLenghtIsLessThanOrEqualToZero = 300228,
        [EnumMember]
        DalnoroDeviceIsNotFound = 300229,
        [EnumMember]
        DalnoroEmployeeCodeOrNameNotFilled = 300230,
        [EnumMember]
        DalnoroError = 300231,
        [EnumMember]
        DalnoroErrorInProcedure = 300232,
        [EnumMember]
        DalnoroErrorOperation = 300233,
        [EnumMember]
        DalnoroFailedReadingDevicesDataOperationFailed = 300234,
        [EnumMember]
        DalnoroHardwareDeviceOperationFailedIncompleteData = 300235,
        [EnumMember]
        DalnoroInvalidTargetData = 300236,
        [EnumMember]
        DalnoroNoCapableToDeleteOrModify = 300237,
        [EnumMember]
        DalnoroPredicateIsNull = 300238,
        [EnumMember]
        DalnoroSetToBackwardOrForwardClockOperationFailed = 300239,
        [EnumMember]
        DalnoroUserNotFound = 300240,
        [EnumMember]
        DataAccessProblemNoSpecialPermission = 300241,
        [EnumMember]
        DataAlreadyChanged = 300242,
        [EnumMember]
        DataCannotBeFound = 300243,
        [EnumMember]
        DataCouldNotBeRetreved = 300244,
        [EnumMember]
        DataFileCantReCalculateBecauseFinger = 300245,
        [EnumMember]
        DataFileErrorInSaveToDatabase = 300246,
        [EnumMember]
        DataFileIsNotSavable = 300247,
        [EnumMember]
        DataIsNotLatest = 300248,
        [EnumMember]
        DataIsNotReachable = 300249,
        [EnumMember]
        DataIsNull = 300250,
        [EnumMember]
        DataNotExist = 300251,
        [EnumMember]
        DataNotFound = 300252,
        [EnumMember]
        DataNotFoundForUpdate = 300253,
        [EnumMember]
        DataRemoveFailed = 300254,
        [EnumMember]
        DataRepositoryUniqueConstraintViolated = 300255,
        [EnumMember]
        DataUnknown = 300256,
        [EnumMember]
        Data_Not_Found = 300257,
        [EnumMember]
        DatabaseAccessFailed = 300258,
        [EnumMember]
        DatabaseNoRecordFound = 300259,
        [EnumMember]
        DatabaseRecordHasNotFound = 300260,
        [EnumMember]
        DateEndIsNotValid = 300261,
        [EnumMember]
        DateIsNotFromCurrentMonth = 300262,
        [EnumMember]
        DateIsNotValid = 300263,
        [EnumMember]
        DateRangeHasAlreadyBeenRegistered = 300264,
        [EnumMember]
        DateRangeHasArealyBeenRegistered = 300265,
        [EnumMember]
        DateToShouldBeGreaterThanDateFrom = 300266,
        [EnumMember]
        DateValidationFailed = 300267,
        [EnumMember]
        Day_Bread = 300268,
        [EnumMember]
        Day_Daily = 300269,
        [EnumMember]
        Day_Drive = 300270,
        [EnumMember]
        Day_Friday = 300271,
        [EnumMember]
        Day_Holiday = 300272,
        [EnumMember]
        Day_Hourly = 300273,
        [EnumMember]
        Day_Morn = 300274,
        [EnumMember]
        Day_Night = 300275,
        [EnumMember]
        Day_Overtime = 300276,
        [EnumMember]
        Day_Prayer = 300277,
        [EnumMember]
        Day_Seventh = 300278,
        [EnumMember]
        Day_Sport = 300279,
        [EnumMember]
        Day_Toilet = 300280,
        [EnumMember]
        Day_Vip = 300281,
        [EnumMember]
        DaysOfMonthIsNotValid = 300282,
        [EnumMember]
        DecermentIsInvalid = 300283,
        [EnumMember]
        DeductionPrioritiesAreDuplicate = 300284,
        [EnumMember]
        DelayFloatingTimeRangeIsNotValid = 300285,
        [EnumMember]
        DelayHoursInvalidValue = 300286,
        [EnumMember]
        DelayTimeRangeIsNotValid = 300287,
        [EnumMember]
        DeletableItemNotFound = 300288,
        [EnumMember]
        DeleteRecordNotFound = 300289,
        [EnumMember]
        DependentRecordNotFound = 300290,
        [EnumMember]
        DescriptionIsEmpty = 300291,
        [EnumMember]
        DestinationBranchActivityNotificationError = 300292,
        [EnumMember]
        DestinationCardNuberMustBeGreatherThanZero = 300293,
        [EnumMember]
        DestinationCardNuberMustBeLowerThanInt16 = 300294,
        [EnumMember]
        DestinationSectionAlreadyExistInTheChild = 300295,
        [EnumMember]
        DestinationSectionDoesNotExist = 300296,
        [EnumMember]
        DestinationSectionNumberIsWrong = 300297,
        [EnumMember]
        DeveloperKey = 300298,
        [EnumMember]
        DeviceChangeCommunicationKeyPasswordFormatError = 300299,
        [EnumMember]
        DeviceConnectionEstablished = 300300,
        [EnumMember]
        DeviceConnectionFailed = 300301,
        [EnumMember]
        DeviceConnectionStatusFail = 300302,
        [EnumMember]
        DeviceDoesntHavePingAccessibility = 300303,
        [EnumMember]
        DeviceFailedResponse = 300304,
        [EnumMember]
        DeviceInitializationError = 300305,
        [EnumMember]
        DeviceInvalidProductNumber = 300306,
        [EnumMember]
        DeviceIpIsNotSet = 300307,
        [EnumMember]
        DeviceIsDisabled = 300308,
        [EnumMember]
        DeviceMachineNumberIsNotSet = 300309,
        [EnumMember]
        DeviceMeasureInEditMode_Update = 300310,
        [EnumMember]
        DeviceNotAvailable = 300311,
        [EnumMember]
        DeviceNotConnected = 300312,
        [EnumMember]
        DeviceNotExist = 300313,
        [EnumMember]
        DeviceNotFound = 300314,
        [EnumMember]
        DeviceNotStarted = 300315,
        [EnumMember]
        DevicePasswordIsNotSupported = 300316,
        [EnumMember]
        DevicePhotoNotSupported = 300317,
        [EnumMember]
        DevicePortNumberIsNotSet = 300318,
        [EnumMember]
        DeviceSendPhotoFailed = 300319,
        [EnumMember]
        DeviceStartDateIsBiggerThanEndDate = 300320,
        [EnumMember]
        DeviceTryEnableUnknownDevice = 300321,
        [EnumMember]
        DeviceTryGetInvalidDateRangeData = 300322,
        [EnumMember]
        Device_ComportRequired = 300323,
        [EnumMember]
        Device_IdRequired = 300324,
        [EnumMember]
        Device_InvalidDeviceIp = 300325,
        [EnumMember]
        Device_IpRequired = 300326,
        [EnumMember]
        Device_NameRequired = 300327,
        [EnumMember]
        Disable = 300328,
        [EnumMember]
        DivisionLessThanEight = 300329,
        [EnumMember]
        DoNotSave = 300330,
        [EnumMember]
        Done = 300331,
        [EnumMember]
        DontFindEmployeeOnDevice = 300332,
        [EnumMember]
        DriverDateRangeNotCorrect = 300333,
        [EnumMember]
        DriverDeviceIsNotOpened = 300334,
        [EnumMember]
        DriverMachineNumberNotInitialized = 300335,
        [EnumMember]
        DriverPersonnelInfoIsNull = 300336,
        [EnumMember]
        Duplicate = 300337,
        [EnumMember]
        DuplicateAssegmentOfOverTimeType = 300338,
        [EnumMember]
        DuplicateDataFind = 300339,
        [EnumMember]
        DuplicateData_You_Cannot_Save_Or_Change_It = 300340,
        [EnumMember]
        DuplicateEntry = 300341,
        [EnumMember]
        DuplicateHandwork = 300342,
        [EnumMember]
        DuplicateInputDay = 300343,
        [EnumMember]
        DuplicateKey = 300344,
        [EnumMember]
        DuplicateMorMam = 300345,
        [EnumMember]
        DuplicateObjectFound = 300346,
        [EnumMember]
        DuplicateOverTime = 300347,
        [EnumMember]
        DuplicateRecipient = 300348,
        [EnumMember]
        DuplicateRecord = 300349,
        [EnumMember]
        DuplicateServiceNumber = 300350,
        [EnumMember]
        DuplicateShift = 300351,
        [EnumMember]
        DuplicatedRequest = 300352,
        [EnumMember]
        DuplicationOfInformation = 300353,
        [EnumMember]
        ENTITY_TO_UPDATE_NOT_FOUND = 300354,
        [EnumMember]
        ENUM_DAILY_DELAY_JOBRAN_TYPE = 300355,
        [EnumMember]
        ENUM_DAILY_OVER_SHOW_TYPE = 300356,
        [EnumMember]
        ENUM_DAY_ABS_ROUNDING = 300357,
        [EnumMember]
        ENUM_DAY_DELAY_ROUNDING = 300358,
        [EnumMember]
        ENUM_DAY_EZ_ROUNDING = 300359,
        [EnumMember]
        ENUM_DAY_HOLIDAY_WORKING_ROUNDING = 300360,
        [EnumMember]
        ENUM_DAY_MAM_ROUNDING = 300361,
        [EnumMember]
        ENUM_DAY_MOR_ROUNDING = 300362,
        [EnumMember]
        ENUM_DAY_SHABKARI_ROUNDING = 300363,
        [EnumMember]
        ENUM_HOLIDAYW_TYPE = 300364,
        [EnumMember]
        ENUM_HOSPITAL_PRODUCTIVITY = 300365,
        [EnumMember]
        ENUM_KARKERD_ROUNDING = 300366,
        [EnumMember]
        ENUM_MISSION_WORK_TYPE = 300367,
        [EnumMember]
        ENUM_MONTH_ABS_JOBRAN_TYPE = 300368,
        [EnumMember]
        ENUM_MONTH_ABS_ROUNDING = 300369,
        [EnumMember]
        ENUM_MONTH_DELAY_ROUNDING = 300370,
        [EnumMember]
        ENUM_MONTH_EZ_ROUNDING = 300371,
        [EnumMember]
        ENUM_MONTH_HOLIDAY_WORKING_ROUNDING = 300372,
        [EnumMember]
        ENUM_MONTH_MAM_ROUNDING = 300373,
        [EnumMember]
        ENUM_MONTH_MOR_ROUNDING = 300374,
        [EnumMember]
        ENUM_MONTH_SHABKARI_ROUNDING = 300375,
        [EnumMember]
        ENUM_NEGATIVE_MORKHASI = 300376,
        [EnumMember]
        ENUM_NOWBAT_ROUNDING = 300377,
        [EnumMember]
        ENUM_ONE_CARD_ABS_TYPE = 300378,
        [EnumMember]
        ENUM_SERVICE_ASSIANMENT = 300379,
        [EnumMember]
        ERR_111000_FORBIDDEN_ACCESS = 300380,
        [EnumMember]
        ERR_111300_INCONSISTENT_DATA = 300381,
        [EnumMember]
        ERR_200050_INPUT_IS_NULL = 300382,
        [EnumMember]
        ERR_200060_LOOKUP_NOT_FOUND = 300383,
        [EnumMember]
        ERR_200102_INVALID_APPLICATION_TYPE = 300384,
        [EnumMember]
        ERR_200110_INVALID_RANGE = 300385,
        [EnumMember]
        ERR_200130_DUPLICATE_EXIST = 300386,
        [EnumMember]
        ERR_201000_RECORD_NOT_FOUND = 300387,
        [EnumMember]
        EarlyDepartureRoundingStep = 300388,
        [EnumMember]
        EarlyDepartureRoundingType = 300389,
        [EnumMember]
        EarlyDepartureTolerance = 300390,
        [EnumMember]
        EarlyLeaveHoursInvalidValue = 300391,
        [EnumMember]
        EditSectionInCarException = 300392,
        [EnumMember]
        EffectTimeGreaterThanNineDaysComparedToCreationTime = 300393,
        [EnumMember]
        EffectTimeMaximumSevenDaysComparedToCreationTime = 300394,
        [EnumMember]
        EmailFormatIsWrong = 300395,
        [EnumMember]
        EmpGrp_DataDoesNotExist_Error = 300396,
        [EnumMember]
        EmpTypeNumberIsWrong = 300397,
        [EnumMember]
        EmpTypeTitleIsNull = 300398,
        [EnumMember]
        EmployeeAlreadyHasGroup = 300399,
        [EnumMember]
        EmployeeCannotHaveSpecificFlexibleValue = 300400,
        [EnumMember]
        EmployeeCodeIsNotValid = 300401,
        [EnumMember]
        EmployeeEmpNoExist = 300402,
        [EnumMember]
        EmployeeEnrollsEmpty = 300403,
        [EnumMember]
        EmployeeFromDiffrentBranch = 300404,
        [EnumMember]
        EmployeeGroupIsNotValid = 300405,
        [EnumMember]
        EmployeeGroupIsNull = 300406,
        [EnumMember]
        EmployeeGrpNoNotExist = 300407,
        [EnumMember]
        EmployeeHasNoWorkData = 300408,
        [EnumMember]
        EmployeeIdIsLessThanZero = 300409,
        [EnumMember]
        EmployeeInformationNotFound = 300410,
        [EnumMember]
        EmployeeInvalidDate = 300411,
        [EnumMember]
        EmployeeInvalidEmpCurrVer = 300412,
        [EnumMember]
        EmployeeInvalidEmpVersions = 300413,
        [EnumMember]
        EmployeeMinCodeCheck = 300414,
        [EnumMember]
        EmployeeNationalCodeIsNotNumeric = 300415,
        [EnumMember]
        EmployeeNoNotExist = 300416,
        [EnumMember]
        EmployeeNotExist = 300417,
        [EnumMember]
        EmployeeNotExistsOrIsNotValid = 300418,
        [EnumMember]
        EmployeeNotFound = 300419,
        [EnumMember]
        EmployeeNotFoundWithGivenIdentifier = 300420,
        [EnumMember]
        EmployeeNumberDoesNotFind = 300421,
        [EnumMember]
        EmployeeRelatedToTheSpecifiedRemainKardexRecordCanNotBeFind = 300422,
        [EnumMember]
        EmployeeTemplateNotExist = 300423,
        [EnumMember]
        EmployeeVisitCardAlreadyExists = 300424,
        [EnumMember]
        EmployeeWithNationalCodeAlreadyExists = 300425,
        [EnumMember]
        EmployeeWithPersonnelCodeAlreadyExists = 300426,
        [EnumMember]
        Employee_DataNotFound = 300427,
        [EnumMember]
        Employee_EmpNoNotExists = 300428,
        [EnumMember]
        Employee_RepetetiveSave = 300429,
        [EnumMember]
        Employee_UndefinedViewSave = 300430,
        [EnumMember]
        EmploymentDateIsNotValid = 300431,
        [EnumMember]
        EmploymentStatusCodeOfEmployeeNumberIsNotValid = 300432,
        [EnumMember]
        EmptyDateInterval = 300433,
        [EnumMember]
        EmptyInputForInsert = 300434,
        [EnumMember]
        EmptyInputForUpdate = 300435,
        [EnumMember]
        EmptyRequestParameterMessage = 300436,
        [EnumMember]
        EmptyWaitLength = 300437,
        [EnumMember]
        Enable = 300438,
        [EnumMember]
        EnableNuSupport = 300439,
        [EnumMember]
        EndCodeLessThanStartCode = 300440,
        [EnumMember]
        EndLocationIsNotValid = 300441,
        [EnumMember]
        EndShiftEndTypeIsNotValid = 300442,
        [EnumMember]
        EndShiftEndTypeNotDefined = 300443,
        [EnumMember]
        EndTimeIsLessThanZero = 300444,
        [EnumMember]
        EndTimeIsNotFilled = 300445,
        [EnumMember]
        EndTimeIsNotValid = 300446,
        [EnumMember]
        EnrollStandardEnumeration_EnumIsNotDefined = 300447,
        [EnumMember]
        EnrollStandardIsNotDefined = 300448,
        [EnumMember]
        EnrollTypeIsNotDefined = 300449,
        [EnumMember]
        EnrollType_EnumIsNotDefined = 300450,
        [EnumMember]
        EnteredFailed = 300451,
        [EnumMember]
        EnteredKeyProblematic = 300452,
        [EnumMember]
        EnteredRecordAlreadyExist = 300453,
        [EnumMember]
        EntityAlreadyExist = 300454,
        [EnumMember]
        EntityAlreadyExistsInDB = 300455,
        [EnumMember]
        EntityCanNotBeNull = 300456,
        [EnumMember]
        EntityDuplication = 300457,
        [EnumMember]
        EntityExpireProblem = 300458,
        [EnumMember]
        EntityIdNotExist = 300459,
        [EnumMember]
        EntityIsNoValidForOperation = 300460,
        [EnumMember]
        EntityIsNotFound = 300461,
        [EnumMember]
        EntityIsNull = 300462,
        [EnumMember]
        EntityIsNullOrEmpty = 300463,
        [EnumMember]
        EntityIsProtected = 300464,
        [EnumMember]
        EntityIsProtectedAgainstDeletion = 300465,
        [EnumMember]
        EntityNonValid = 300466,
        [EnumMember]
        EntityNotExist = 300467,
        [EnumMember]
        EntityNotFound = 300468,
        [EnumMember]
        EntityNotFoundException_Update = 300469,
        [EnumMember]
        EntityNotFoundInDB = 300470,
        [EnumMember]
        EntityPrimaryKeyIsInvalide = 300471,
        [EnumMember]
        EntityRelatException = 300472,
        [EnumMember]
        EntityTitleIsNullError = 300473,
        [EnumMember]
        EntityToUpdateIsNotFound = 300474,
        [EnumMember]
        EntityWithSpecifiedArgumentsCannotBeFound = 300475,
        [EnumMember]
        Entity_Null = 300476,
        [EnumMember]
        EntryTypeIsNotInEntryModeSetOnShift = 300477,
        [EnumMember]
        Err_ConfigNotFound = 300478,
        [EnumMember]
        Err_PasswordNotFound = 300479,
        [EnumMember]
        Err_UserNameNotFound = 300480,
        [EnumMember]
        Err_UserNotFound = 300481,
        [EnumMember]
        Err_WrongPassword = 300482,
        [EnumMember]
        Error = 300483,
        [EnumMember]
        Error009 = 300484,
        [EnumMember]
        ErrorFound = 300485,
        [EnumMember]
        ErrorInAddOrUpdateParamFile = 300486,
        [EnumMember]
        ErrorInConnectingToDevice = 300487,
        [EnumMember]
        ErrorInInputValidation = 300488,
        [EnumMember]
        ErrorInResetDevice = 300489,
        [EnumMember]
        ErrorInputParameter = 300490,
        [EnumMember]
        ErrorInvalidPredicateBuilder = 300491,
        [EnumMember]
        ErrorOccurred = 300492,
        [EnumMember]
        ErrorOccurredInTheOperation = 300493,
        [EnumMember]
        ErrorOnCsvFileHeader = 300494,
        [EnumMember]
        ErrorOperationFailure = 300495,
        [EnumMember]
        ErrorPositionNumberWasNotValid = 300496,
        [EnumMember]
        ErrorProcessFailed = 300497,
        [EnumMember]
        ErrorWhileDatabaseOperation = 300498,
        [EnumMember]
        ErrorWithAdditionalServiceAccess = 300499,
        [EnumMember]
        Exception = 300500,
        [EnumMember]
        ExceptionOccurred = 300501,
        [EnumMember]
        ExceptionThrown = 300502,
        [EnumMember]
        ExceptionToBeIgnore = 300503,
        [EnumMember]
        ExcpectedMonthlyBasicSalaryInvalidValue = 300504,
        [EnumMember]
        ExcpectedMonthlyBasicSalaryOutOfLegalRange = 300505,
        [EnumMember]
        ExcpectedMonthlyCostInvalidValue = 300506,
        [EnumMember]
        ExecuteDayCountInvalid = 300507,
        [EnumMember]
        ExecuteDayCountOutOfRange = 300508,
        [EnumMember]
        ExecuteTimeGreaterThanNineDaysComparedToCreationTime = 300509,
        [EnumMember]
        ExecuteTimeGreaterThanNineDaysComparedToEffectTime = 300510,
        [EnumMember]
        ExecuteTimeGreaterThanNineDaysComparedToLetterTime = 300511,
        [EnumMember]
        ExecuteTimeMaximumSevenDaysComparedToCreationTime = 300512,
        [EnumMember]
        ExecuteTimeMaximumSevenDaysComparedToEffectTime = 300513,
        [EnumMember]
        ExecuteTimeMaximumSevenDaysComparedToLetterTime = 300514,
        [EnumMember]
        ExecuteTimeNotMultipleOfFifteen = 300515,
        [EnumMember]
        ExecuteTimeZero = 300516,
        [EnumMember]
        ExistentPrimaryKey = 300517,
        [EnumMember]
        ExistingGapsBetweenShifts = 300518,
        [EnumMember]
        ExitFloatingTimeRangeIsNotValid = 300519,
        [EnumMember]
        ExpenceSaveTimeExpired = 300520,
        [EnumMember]
        ExpenceSaveWeightExpired = 300521,
        [EnumMember]
        ExpiredPassword = 300522,
        [EnumMember]
        ExpressionIsNull = 300523,
        [EnumMember]
        ExtraDailyMealsNumberForManagersInvalidValue = 300524,
        [EnumMember]
        EzReasonNotExist = 300525,
        [EnumMember]
        EzTypeForEmployeeEnumerationIsNotVlid = 300526,
        [EnumMember]
        EzTypeGroupOutOfRange = 300527,
        [EnumMember]
        FAILED_IS_CURRENT_USER_NULL = 300528,
        [EnumMember]
        FAIL_OPERATION_STAT_GLOBAL_CALENDARFILE_ISINVALID = 300529,
        [EnumMember]
        FAIL_OPERATION_STAT_REALATIVE_OVERALL_PARAM_FILE_MONTHLY = 300530,
        [EnumMember]
        FAIL_OPERATION_STAT_REALATIVE_OVERALL_PARAM_FILE_YEARLY = 300531,
        [EnumMember]
        FUEDT = 300532,
        [EnumMember]
        Fail = 300533,
        [EnumMember]
        FailDueToOtherUserChange = 300534,
        [EnumMember]
        FailInCacheRefresh = 300535,
        [EnumMember]
        FailWithouthExceptionDuplicateData = 300536,
        [EnumMember]
        FailWithouthExceptionRecordAlreadyExists = 300537,
        [EnumMember]
        Fail_MayDeviceAttendanceLogIsNotUnicode = 300538,
        [EnumMember]
        Fail_general = 300539,
        [EnumMember]
        Faild = 300540,
        [EnumMember]
        Failed = 300541,
        [EnumMember]
        FailedAccessDenied = 300542,
        [EnumMember]
        FailedBecauseNoDataForUpdateIsSent = 300543,
        [EnumMember]
        FailedDeviceOperation = 300544,
        [EnumMember]
        FailedDueToDataConcurrencyConflict = 300545,
        [EnumMember]
        FailedEmptyPairedData = 300546,
        [EnumMember]
        FailedExceptionRised = 300547,
        [EnumMember]
        FailedNewMorMamComponentDateNotHasDeclare = 300548,
        [EnumMember]
        FailedNewMorMamComponentRemainKardexDisplayParametersNotFound = 300549,
        [EnumMember]
        FailedOnDeviceNumnuberNotExist = 300550,
        [EnumMember]
        FailedSave = 300551,
        [EnumMember]
        FailedSaveEmptyBranch = 300552,
        [EnumMember]
        FailedSaveForNoBranchRoleDefined = 300553,
        [EnumMember]
        FailedServiceFilterInvalid = 300554,
        [EnumMember]
        FailedSystemError = 300555,
        [EnumMember]
        FailedUserNotAuthenticated = 300556,
        [EnumMember]
        Failed_1 = 300557,
        [EnumMember]
        Failed_OrganizationLocked = 300558,
        [EnumMember]
        Failed_Other = 300559,
        [EnumMember]
        Failure = 300560,
        [EnumMember]
        FalseOverTime = 300561,
        [EnumMember]
        FamilyMembersNumberInvalidValue = 300562,
        [EnumMember]
        FatherSectionIsNotValid = 300563,
        [EnumMember]
        FeatureHandworkCantNotHaveFuture = 300564,
        [EnumMember]
        FeatureHandworkCostConformityCoefficienttInvalidValue = 300565,
        [EnumMember]
        FeatureHandworkWorkingDaysInvalidValue = 300566,
        [EnumMember]
        FieldAndValueForUpdateIsNull = 300567,
        [EnumMember]
        FieldDoesnotHasValue = 300568,
        [EnumMember]
        FileAmend_IOError = 300569,
        [EnumMember]
        FileNotFound = 300570,
        [EnumMember]
        FilePathNotFound = 300571,
        [EnumMember]
        FileSystemFailed = 300572,
        [EnumMember]
        FirstDeductionPriority = 300573,
        [EnumMember]
        FiscalYearLessThanCurrentYear = 300574,
        [EnumMember]
        FixKarEnumerationIsNotVlid = 300575,
        [EnumMember]
        FloatingTypeEnumerationIsNotVlid = 300576,
        [EnumMember]
        FmIWLE = 300577,
        [EnumMember]
        ForOverTimeEmployeeNumberMustBeGreaterThanZero = 300578,
        [EnumMember]
        ForOverTimeEndDayOffsetIsNotValid = 300579,
        [EnumMember]
        ForOverTimeEndTimeFormatIsNotValid = 300580,
        [EnumMember]
        ForOverTimeEndTimeIsNotValid = 300581,
        [EnumMember]
        ForOverTimeEndTimeMustBeGreaterThanStartTime = 300582,
        [EnumMember]
        ForOverTimeOvtDateFormatIsNotValid = 300583,
        [EnumMember]
        ForOverTimeStartTimeFormatIsNotValid = 300584,
        [EnumMember]
        ForOverTimeStartTimeIsNotValid = 300585,
        [EnumMember]
        ForThisIdYouCanNotDeleteOverTimeBecauseOverTimeSearchTermEncountersWithProblem = 300586,
        [EnumMember]
        ForThisIdYoucanNotEditOverTimeBecauseOverTimeSearchTermEncountersWithProblem = 300587,
        [EnumMember]
        ForThisStateCardShouldBeOne = 300588,
        [EnumMember]
        Forbidden = 300589,
        [EnumMember]
        FreeMobileUserProfileIsFull = 300590,
        [EnumMember]
        FromDateIsGreaterThanENDDate = 300591,
        [EnumMember]
        FromDateIsGreaterThanToDate = 300592,
        [EnumMember]
        FunctionalitySuccessful = 300593,
        [EnumMember]
        FurtherReferenceNotFound = 300594,
        [EnumMember]
        GROUP_NUMBER_IS_REQUIRED = 300595,
        [EnumMember]
        G_CommOut = 300596,
        [EnumMember]
        G_EnutallType = 300597,
        [EnumMember]
        G_EzTypeGroup = 300598,
        [EnumMember]
        G_Ezt = 300599,
        [EnumMember]
        G_KasrEsthType = 300600,
        [EnumMember]
        GateIdCouldnotEmpty = 300601,
        [EnumMember]
        GateNotFoundError = 300602,
        [EnumMember]
        GenderEnumerationIsNotValid = 300603,
        [EnumMember]
        GenderIsNotDefined = 300604,
        [EnumMember]
        GeneralEmpTypeCanNotDelete = 300605,
        [EnumMember]
        GeneralFailed = 300606,
        [EnumMember]
        GeneralFailure = 300607,
        [EnumMember]
        General_WrongValues = 300608,
        [EnumMember]
        GenericBadInputData = 300609,
        [EnumMember]
        GetGrpShift = 300610,
        [EnumMember]
        GetObjectPredicateNotSet = 300611,
        [EnumMember]
        Get_NoItemFound = 300612,
        [EnumMember]
        GlobalUsernameIsNotValid = 300613,
        [EnumMember]
        GradeActivated = 300614,
        [EnumMember]
        GradeTitleIsNRR = 300615,
        [EnumMember]
        GroupNotFound = 300616,
        [EnumMember]
        GrpShiftStructureObj_Null = 300617,
        [EnumMember]
        GrpShiftStructureObj_ShiftEndUTCTime_Null = 300618,
        [EnumMember]
        GrpShiftStructureObj_ShiftStartUTCTime_Null = 300619,
        [EnumMember]
        Grp_Overlap = 300620,
        [EnumMember]
        Grp_Wrong_GrpIds = 300621,
        [EnumMember]
        Grp_Wrong_ShiftId = 300622,
        [EnumMember]
        HEAD_ID_MATCHES_LENGTH_ZERO = 300623,
        [EnumMember]
        HardWorkPercentRangeIsNotValid = 300624,
        [EnumMember]
        HasDependency = 300625,
        [EnumMember]
        HireRelDateOfEmployeeNumberIsGreateThanNow = 300626,
        [EnumMember]
        HistoryFromOrHistoryToIsInvalid = 300627,
        [EnumMember]
        HolidayWType = 300628,
        [EnumMember]
        HolidayWorkHoursInvalidValue = 300629,
        [EnumMember]
        HolidayWorkRoundingStep = 300630,
        [EnumMember]
        HolidayWorkRoundingType = 300631,
        [EnumMember]
        HolidayWorkingDaysInvalidValue = 300632,
        [EnumMember]
        Holiday_BNOverRangeIsNotValid = 300633,
        [EnumMember]
        Holiday_KasrBhRangeIsNotValid = 300634,
        [EnumMember]
        Holiday_KasrEsthRangeIsNotValid = 300635,
        [EnumMember]
        HospitalProductivity = 300636,
        [EnumMember]
        HospitalProductivity_DefaultGTimeMustBeIn400To900 = 300637,
        [EnumMember]
        HospitalProductivity_GTimeMustBeIn400To900 = 300638,
        [EnumMember]
        HourlyAbsJobranType = 300639,
        [EnumMember]
        HurryFloatingTimeRangeIsNotValid = 300640,
        [EnumMember]
        HurryTimeRangeIsNotValid = 300641,
        [EnumMember]
        IDT = 300642,
        [EnumMember]
        INPUT_ERROR_STAT_DATE_MORE_THAN_END_DATE = 300643,
        [EnumMember]
        INVALID_INPUT_GROUP = 300644,
        [EnumMember]
        INVALID_USERACTIVITY_ACTIVITYCODE_LENGTH = 300645,
        [EnumMember]
        INVALID_USERACTIVITY_EXECUTIONTIME_NULL = 300646,
        [EnumMember]
        INVALID_USERACTIVITY_NAME_NULL = 300647,
        [EnumMember]
        INVALID_USERACTIVITY_TRYORDER_LESSTHANONE = 300648,
        [EnumMember]
        INVALID_USERPROFILE_APPLICATIONENUM_NOTDEFINED = 300649,
        [EnumMember]
        INVALID_USERPROFILE_SALECODE_LESSTHANSEVENDIGITS = 300650,
        [EnumMember]
        INVALID_USERPROFILE_USERID_ISEMPTY = 300651,
        [EnumMember]
        INVALID_VALUE = 300652,
        [EnumMember]
        IPCannotBePinged = 300653,
        [EnumMember]
        IS_POINTER_NULL = 300654,
        [EnumMember]
        IdCanotBeZero = 300655,
        [EnumMember]
        IdIsRequired = 300656,
        [EnumMember]
        IdNotInitializeToZero = 300657,
        [EnumMember]
        IdNotValid = 300658,
        [EnumMember]
        IdentifierNotFound = 300659,
        [EnumMember]
        IdentifierNotUnique = 300660,
        [EnumMember]
        IllegalNull = 300661,
        [EnumMember]
        IllegalRequest = 300662,
        [EnumMember]
        IllegalValueWasGivenToOperationMethod = 300663,
        [EnumMember]
        ImpremastLocationIsNotValid = 300664,
        [EnumMember]
        InInvalidOperationException = 300665,
        [EnumMember]
        InMoreThanOneShiftPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftDurations = 300666,
        [EnumMember]
        InMoreThanOneShiftRestPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftRestDurations = 300667,
        [EnumMember]
        InShiftExist = 300668,
        [EnumMember]
        InValidInput = 300669,
        [EnumMember]
        IncorrectContractEmpShift = 300670,
        [EnumMember]
        IncorrectDataPassed = 300671,
        [EnumMember]
        IncorrectFileName = 300672,
        [EnumMember]
        IncorrectOperationWithMessage = 300673,
        [EnumMember]
        IncorrectPassword = 300674,
        [EnumMember]
        IncorrectSharedParametersEntered = 300675,
        [EnumMember]
        InformWayEnumerationIsNotVlid = 300676,
        [EnumMember]
        InformWayTypeIsNotDefined = 300677,
        [EnumMember]
        InformationIsNotComplete = 300678,
        [EnumMember]
        InformationNotFoundInSystem = 300679,
        [EnumMember]
        InformationNullOrEmpty = 300680,
        [EnumMember]
        InputDataForPutStatusMustBeGraterThanFive = 300681,
        [EnumMember]
        InputDataInvalid = 300682,
        [EnumMember]
        InputDataInvalid_EzReasonIsNull = 300683,
        [EnumMember]
        InputDataInvalid_PredicateIsNull = 300684,
        [EnumMember]
        InputDayValueIsNotValid = 300685,
        [EnumMember]
        InputEntityIsNull = 300686,
        [EnumMember]
        InputIsNull = 300687,
        [EnumMember]
        InputItemIsNull = 300688,
        [EnumMember]
        InputLenStrDoOutOfRange = 300689,
        [EnumMember]
        InputLenStrYekOutOfRange = 300690,
        [EnumMember]
        InputListIsNull = 300691,
        [EnumMember]
        InputNullArgument = 300692,
        [EnumMember]
        InputParameterIsNotValid = 300693,
        [EnumMember]
        InputParameterIsNull = 300694,
        [EnumMember]
        InputParameterOverTimeIsNull = 300695,
        [EnumMember]
        InputParameterSharedParametersIsNull = 300696,
        [EnumMember]
        InputParameterValidationError = 300697,
        [EnumMember]
        InputParameterValidationFailed = 300698,
        [EnumMember]
        InputParameterWasNull = 300699,
        [EnumMember]
        InputParametersNull = 300700,
        [EnumMember]
        InputParametersValidationError = 300701,
        [EnumMember]
        InputStringValueLessThanMinimumLength = 300702,
        [EnumMember]
        InputStringValueMoreThanMaximumLength = 300703,
        [EnumMember]
        InputValueLessThanOrEqualZero = 300704,
        [EnumMember]
        Input_Value_Mandatory = 300705,
        [EnumMember]
        InsertDatabaseIssueFaildbShiftOrderNumberIsOutOfRange = 300706,
        [EnumMember]
        InsufficientInformation = 300707,
        [EnumMember]
        InsufficientParameter = 300708,
        [EnumMember]
        Insufficient_input_Data = 300709,
        [EnumMember]
        InsuranceCodeIsNotValid = 300710,
        [EnumMember]
        InsuranceDaysInvalidValue = 300711,
        [EnumMember]
        InsuranceOrTaxTypeIsRequired = 300712,
        [EnumMember]
        InterestRateisNull = 300713,
        [EnumMember]
        InternalError = 300714,
        [EnumMember]
        InternalErrorWhenCreatingDefaultParamFileMonthly = 300715,
        [EnumMember]
        InternalException = 300716,
        [EnumMember]
        InternelException = 300717,
        [EnumMember]
        InvalidApplicationCode = 300718,
        [EnumMember]
        InvalidArgument = 300719,
        [EnumMember]
        InvalidArgumentSupplied = 300720,
        [EnumMember]
        InvalidAttachmentFileLengthEntered = 300721,
        [EnumMember]
        InvalidBackTime = 300722,
        [EnumMember]
        InvalidBaseOperationOnExistDataForDelete = 300723,
        [EnumMember]
        InvalidBaseOperationOnExistDataForUpdate = 300724,
        [EnumMember]
        InvalidBranchCode = 300725,
        [EnumMember]
        InvalidBranchId = 300726,
        [EnumMember]
        InvalidCyWeight = 300727,
        [EnumMember]
        InvalidData = 300728,
        [EnumMember]
        InvalidDataForRequestedOperation = 300729,
        [EnumMember]
        InvalidDate = 300730,
        [EnumMember]
        InvalidDateRange = 300731,
        [EnumMember]
        InvalidDayNumber = 300732,
        [EnumMember]
        InvalidDayStatus = 300733,
        [EnumMember]
        InvalidDescriptionLength = 300734,
        [EnumMember]
        InvalidEmpNo = 300735,
        [EnumMember]
        InvalidEmployeeId = 300736,
        [EnumMember]
        InvalidEmployeeInformationCode = 300737,
        [EnumMember]
        InvalidEmployeeNationalId = 300738,
        [EnumMember]
        InvalidEmployeeNo = 300739,
        [EnumMember]
        InvalidEntity = 300740,
        [EnumMember]
        InvalidEntityId = 300741,
        [EnumMember]
        InvalidFilter = 300742,
        [EnumMember]
        InvalidFilteringParameters = 300743,
        [EnumMember]
        InvalidFromDateFilter = 300744,
        [EnumMember]
        InvalidGrossWeight = 300745,
        [EnumMember]
        InvalidGroup = 300746,
        [EnumMember]
        InvalidGroupNo = 300747,
        [EnumMember]
        InvalidGroupStartDate = 300748,
        [EnumMember]
        InvalidINI = 300749,
        [EnumMember]
        InvalidIdentifier = 300750,
        [EnumMember]
        InvalidIdentityValue = 300751,
        [EnumMember]
        InvalidInformation = 300752,
        [EnumMember]
        InvalidInput = 300753,
        [EnumMember]
        InvalidInputData = 300754,
        [EnumMember]
        InvalidInputParamMissingTypeInformation = 300755,
        [EnumMember]
        InvalidInputValueForProcess = 300756,
        [EnumMember]
        InvalidInput_StartDateAndEndDateMustEqual = 300757,
        [EnumMember]
        InvalidInput_YouAreNotAllowToAddDataForActiveEmployees = 300758,
        [EnumMember]
        InvalidInput_YouAreNotAllowToAddDataForExitedEmployees = 300759,
        [EnumMember]
        InvalidInput_YouAreNotAllowToAddDataForNotExitedEmployees = 300760,
        [EnumMember]
        InvalidInventoryIdentifier = 300761,
        [EnumMember]
        InvalidKarat = 300762,
        [EnumMember]
        InvalidKarkerdFieldInfo = 300763,
        [EnumMember]
        InvalidListCheckCounter = 300764,
        [EnumMember]
        InvalidMonthNumber = 300765,
        [EnumMember]
        InvalidNetWeight = 300766,
        [EnumMember]
        InvalidNewPartTimeForAdd = 300767,
        [EnumMember]
        InvalidNewPartTimeForUpdate = 300768,
        [EnumMember]
        InvalidOnAddEmployeePartTimeCantHaveStep = 300769,
        [EnumMember]
        InvalidOnAddKarkardFixedBuffer = 300770,
        [EnumMember]
        InvalidOnAddKarkardPercentOfFixedBuffer = 300771,
        [EnumMember]
        InvalidOnAddKarkardPercentOfTotalBuffer = 300772,
        [EnumMember]
        InvalidOnAddMaxKarkardFixedMinute = 300773,
        [EnumMember]
        InvalidOnAddMaxKarkardPercentOfFixedMinute = 300774,
        [EnumMember]
        InvalidOnAddMaxKarkardPercentOfTotalMinute = 300775,
        [EnumMember]
        InvalidOnAddOverTimePercent = 300776,
        [EnumMember]
        InvalidOnAddPartTimeExistInThisMonth = 300777,
        [EnumMember]
        InvalidOnAddPersianMonth = 300778,
        [EnumMember]
        InvalidOnAddPersianYear = 300779,
        [EnumMember]
        InvalidOnAddRequiredKarkardFixedMinute = 300780,
        [EnumMember]
        InvalidOnAddRequiredKarkardPercentOfFixedMinute = 300781,
        [EnumMember]
        InvalidOnAddRequiredKarkardPercentOfTotalMinute = 300782,
        [EnumMember]
        InvalidOperation = 300783,
        [EnumMember]
        InvalidOperationOverCard = 300784,
        [EnumMember]
        InvalidOperation_28 = 300785,
        [EnumMember]
        InvalidOverTimeConfiguration = 300786,
        [EnumMember]
        InvalidOverTimeDate = 300787,
        [EnumMember]
        InvalidOverTimeFormat = 300788,
        [EnumMember]
        InvalidOwnerMessage = 300789,
        [EnumMember]
        InvalidParam = 300790,
        [EnumMember]
        InvalidParameter = 300791,
        [EnumMember]
        InvalidParameterGiven = 300792,
        [EnumMember]
        InvalidParameterPassed = 300793,
        [EnumMember]
        InvalidParameterTimeInterval = 300794,
        [EnumMember]
        InvalidParameterValueSpecified = 300795,
        [EnumMember]
        InvalidParameters = 300796,
        [EnumMember]
        InvalidPassedValueForMethodParameters = 300797,
        [EnumMember]
        InvalidPayrollStructure = 300798,
        [EnumMember]
        InvalidPlatinumWeight = 300799,
        [EnumMember]
        InvalidRequestParameters = 300800,
        [EnumMember]
        InvalidSafeNetLockConnectionError_6505 = 300801,
        [EnumMember]
        InvalidSec = 300802,
        [EnumMember]
        InvalidSelectStringForKarkerdCalculation = 300803,
        [EnumMember]
        InvalidServiceLayerMessage = 300804,
        [EnumMember]
        InvalidSessionInformationOnDBContext = 300805,
        [EnumMember]
        InvalidSharedParameters = 300806,
        [EnumMember]
        InvalidSoftwareLockConnection_6512 = 300807,
        [EnumMember]
        InvalidStartDateOrEndDate = 300808,
        [EnumMember]
        InvalidStateForOperation = 300809,
        [EnumMember]
        InvalidTimeInterval = 300810,
        [EnumMember]
        InvalidTinyLockConnection_6516 = 300811,
        [EnumMember]
        InvalidTinyLockConnection_6521 = 300812,
        [EnumMember]
        InvalidUserId = 300813,
        [EnumMember]
        InvalidValue = 300814,
        [EnumMember]
        InvalidValueForDeviceType = 300815,
        [EnumMember]
        InvalidValueList = 300816,
        [EnumMember]
        InvalidWorkshopName = 300817,
        [EnumMember]
        InvalidYearNumber = 300818,
        [EnumMember]
        Invalidated = 300819,
        [EnumMember]
        IpAddressIsUsed = 300820,
        [EnumMember]
        IpNotValid = 300821,
        [EnumMember]
        IsKarmandEnumerationIsNotVlid = 300822,
        [EnumMember]
        IsKarmandIsNotDefined = 300823,
        [EnumMember]
        IsMahianeOutOfRange = 300824,
        [EnumMember]
        IsParentDayPaymentCoversWrkngHrsIsWrong = 300825,
        [EnumMember]
        IsParentDayPaymentNotAffectWrong = 300826,
        [EnumMember]
        IsParentTransAndRightSuspendedIsWrong = 300827,
        [EnumMember]
        IsRadifActiveOutOfRange = 300828,
        [EnumMember]
        IsUnable_To_Delete = 300829,
        [EnumMember]
        IsUniqueEnumerationIsNotValid = 300830,
        [EnumMember]
        IsUniqueIsNotDefined = 300831,
        [EnumMember]
        ItemCantBeaddDuplicate = 300832,
        [EnumMember]
        ItemNotFound = 300833,
        [EnumMember]
        ItemNotFoundInDatabase = 300834,
        [EnumMember]
        ItemWithThisIdIsExistBefore = 300835,
        [EnumMember]
        JanbazEtEnumerationIsNotVlid = 300836,
        [EnumMember]
        JanbazEtIsNotDefined = 300837,
        [EnumMember]
        Janbaz_TimRangeIsNotValid = 300838,
        [EnumMember]
        JobIsNotValid = 300839,
        [EnumMember]
        JobranRoundingType = 300840,
        [EnumMember]
        JustOperationWithMainGroupIsPossible = 300841,
        [EnumMember]
        K_ObjectNotFound = 300842,
        [EnumMember]
        K_Report_NullParameterError = 300843,
        [EnumMember]
        K_Report_Null_Predicate_Error = 300844,
        [EnumMember]
        KarkerdRangeIsNotValid = 300845,
        [EnumMember]
        KasrEsthTypeEnumerationIsNotVlid = 300846,
        [EnumMember]
        KasrEsthTypeOutOfRange = 300847,
        [EnumMember]
        Kasr_EsthRangeIsNotValid = 300848,
        [EnumMember]
        LastModifyTimeCanNotBeGreaterThanCurrentTime = 300849,
        [EnumMember]
        LateArrivalRoundingStep = 300850,
        [EnumMember]
        LateArrivalRoundingType = 300851,
        [EnumMember]
        LateArrivalTolerance = 300852,
        [EnumMember]
        LeftFromNormalIntervalInAssignedShift = 300853,
        [EnumMember]
        LenOutOfRange = 300854,
        [EnumMember]
        LockConnectionFailed = 300855,
        [EnumMember]
        LockFailed = 300856,
        [EnumMember]
        LockFeatureIsNotSupported = 300857,
        [EnumMember]
        LockVerificationFailed = 300858,
        [EnumMember]
        LogEmployeeNotFoundWithStartDate = 300859,
        [EnumMember]
        LpgEmailIsNotValid = 300860,
        [EnumMember]
        MIN_MAX_ABSHOURLY_MIN = 300861,
        [EnumMember]
        MIN_MAX_AFTERNON_TIME = 300862,
        [EnumMember]
        MIN_MAX_BFAST_END = 300863,
        [EnumMember]
        MIN_MAX_BFAST_START = 300864,
        [EnumMember]
        MIN_MAX_BFAST_TIME = 300865,
        [EnumMember]
        MIN_MAX_DAILYDELAY_JOBRAN = 300866,
        [EnumMember]
        MIN_MAX_DINER_END = 300867,
        [EnumMember]
        MIN_MAX_DINER_START = 300868,
        [EnumMember]
        MIN_MAX_DINER_TIME = 300869,
        [EnumMember]
        MIN_MAX_HOLIDAYMISSION_OVERTIME = 300870,
        [EnumMember]
        MIN_MAX_HOLIDAYOFF_OVERTIME = 300871,
        [EnumMember]
        MIN_MAX_H_E_TIME = 300872,
        [EnumMember]
        MIN_MAX_H_E_TIMERZ = 300873,
        [EnumMember]
        MIN_MAX_H_S_TIME = 300874,
        [EnumMember]
        MIN_MAX_H_S_TIMERZ = 300875,
        [EnumMember]
        MIN_MAX_LUNCH_END = 300876,
        [EnumMember]
        MIN_MAX_LUNCH_START = 300877,
        [EnumMember]
        MIN_MAX_LUNCH_TIME = 300878,
        [EnumMember]
        MIN_MAX_MAX_EZAFE_1 = 300879,
        [EnumMember]
        MIN_MAX_MAX_HOLIDAY_W = 300880,
        [EnumMember]
        MIN_MAX_MAX_HOLID_OVER = 300881,
        [EnumMember]
        MIN_MAX_MAX_MO_SHA = 300882,
        [EnumMember]
        MIN_MAX_MAX_SHABKAR = 300883,
        [EnumMember]
        MIN_MAX_MIN_EZAFE_1 = 300884,
        [EnumMember]
        MIN_MAX_MIN_HOLID_OVER = 300885,
        [EnumMember]
        MIN_MAX_MIN_SHABKAR = 300886,
        [EnumMember]
        MIN_MAX_MONTH = 300887,
        [EnumMember]
        MIN_MAX_MORHOURLY_MIN = 300888,
        [EnumMember]
        MIN_MAX_MORKASR_VIAABS = 300889,
        [EnumMember]
        MIN_MAX_MORKHASI = 300890,
        [EnumMember]
        MIN_MAX_MORNING_TIME = 300891,
        [EnumMember]
        MIN_MAX_NIGHT_TIME = 300892,
        [EnumMember]
        MIN_MAX_PREV_MIN_EZ = 300893,
        [EnumMember]
        MIN_MAX_RASMIMISSION_OVERTIME = 300894,
        [EnumMember]
        MIN_MAX_SERVICE_TIME = 300895,
        [EnumMember]
        MJobranRangeIsNotValid = 300896,
        [EnumMember]
        MablaghMarjaOutOfRange = 300897,
        [EnumMember]
        MablaghSenfOutOfRange = 300898,
        [EnumMember]
        MablaghTypeOutOfRange = 300899,
        [EnumMember]
        Mail_SendFailed_MailServerAddressIsEmpty = 300900,
        [EnumMember]
        Mail_SendFailed_MailServerIpIsEmpty = 300901,
        [EnumMember]
        Mail_SendFailed_MailServerPasswordIsEmpty = 300902,
        [EnumMember]
        Mail_SendFailed_ToAddressIsEmpty = 300903,
        [EnumMember]
        MamCountIsRequired = 300904,
        [EnumMember]
        MamRadifIsRequired = 300905,
        [EnumMember]
        MandatoryInputNotFound = 300906,
        [EnumMember]
        MasterOfFestivalSetNightCountMonthValidationNotFill = 300907,
        [EnumMember]
        MaxDailyEarlyDeparture = 300908,
        [EnumMember]
        MaxDailyLateArrival = 300909,
        [EnumMember]
        MaxDailyMission = 300910,
        [EnumMember]
        MaxDailyMorkhasi = 300911,
        [EnumMember]
        MaxDailyOvertime = 300912,
        [EnumMember]
        MaxDailyShortage = 300913,
        [EnumMember]
        MaxDayOverRangeIsNotValid = 300914,
        [EnumMember]
        MaxFloatingCountRangeIsNotValid = 300915,
        [EnumMember]
        MaxFloatingTimeRangeIsNotValid = 300916,
        [EnumMember]
        MaxHardWorkMorsRangeIsNotValid = 300917,
        [EnumMember]
        MaxHolidOverRangeIsNotValid = 300918,
        [EnumMember]
        MaxHolidayWork = 300919,
        [EnumMember]
        MaxMonthlyAbsence = 300920,
        [EnumMember]
        MaxMonthlyEarlyDeparture = 300921,
        [EnumMember]
        MaxMonthlyJobran = 300922,
        [EnumMember]
        MaxMonthlyLateArrival = 300923,
        [EnumMember]
        MaxMonthlyMission = 300924,
        [EnumMember]
        MaxMonthlyMorkhasi = 300925,
        [EnumMember]
        MaxMonthlyOvertime = 300926,
        [EnumMember]
        MaxMonthlyShortage = 300927,
        [EnumMember]
        MaxNightWork = 300928,
        [EnumMember]
        MaxShiftWork = 300929,
        [EnumMember]
        MaximumAuthenticationCountReached = 300930,
        [EnumMember]
        MaximumRequestCountExceed = 300931,
        [EnumMember]
        MazadDay = 300932,
        [EnumMember]
        MazadEndTimeOutOfRange = 300933,
        [EnumMember]
        MazadStartTimeOutOfRange = 300934,
        [EnumMember]
        Mazad_TimeRangeIsNotValid = 300935,
        [EnumMember]
        MemberIsNotValid = 300936,
        [EnumMember]
        MessageApplicationIsNotValid = 300937,
        [EnumMember]
        MessageBodyIsNotEnter = 300938,
        [EnumMember]
        MessageDefined = 300939,
        [EnumMember]
        MessageSubjectIsNotEnter = 300940,
        [EnumMember]
        MethodParametersNotEntered = 300941,
        [EnumMember]
        MethodUsageInvalid = 300942,
        [EnumMember]
        MilkFeedingTimeRangeIsNotValid = 300943,
        [EnumMember]
        MinAfterOverRangeIsNotValid = 300944,
        [EnumMember]
        MinBainOverRangeIsNotValid = 300945,
        [EnumMember]
        MinHolidOverRangeIsNotValid = 300946,
        [EnumMember]
        MinMissionDuration = 300947,
        [EnumMember]
        MinMorkhasiDuration = 300948,
        [EnumMember]
        MinOvertimeDuration = 300949,
        [EnumMember]
        MinPrevOverRangeIsNotValid = 300950,
        [EnumMember]
        Min_ShabRangeIsNotValid = 300951,
        [EnumMember]
        MinimumWorkHoursIsGreaterThanMaximum = 300952,
        [EnumMember]
        MissingEntityData = 300953,
        [EnumMember]
        MissingOrNullParameter = 300954,
        [EnumMember]
        MissingPredicateData = 300955,
        [EnumMember]
        MissionDaysInvalidValue = 300956,
        [EnumMember]
        MissionRoundingStep = 300957,
        [EnumMember]
        MissionRoundingType = 300958,
        [EnumMember]
        MissionWorkType = 300959,
        [EnumMember]
        ModelCanotBeNull = 300960,
        [EnumMember]
        ModifiableItemNotFound = 300961,
        [EnumMember]
        MonthEndDay = 300962,
        [EnumMember]
        MonthIsNotValid = 300963,
        [EnumMember]
        MonthMustBeBetweenOneToTweleve = 300964,
        [EnumMember]
        MonthOfKhedmatRangeIsNotValid = 300965,
        [EnumMember]
        MonthSpecOrYearValue_IspmoValueIsNotValid = 300966,
        [EnumMember]
        MonthSpecOrYearValue_SOFPmoValueIsNotValid = 300967,
        [EnumMember]
        MonthSpecTitleFieldNameIsEmpty = 300968,
        [EnumMember]
        MonthSpecTitleOutofCardCounterBaseValueMustBeinRange = 300969,
        [EnumMember]
        MonthStartDay = 300970,
        [EnumMember]
        MonthValueIsOutOfRange = 300971,
        [EnumMember]
        MorMamCouldNotBeNull = 300972,
        [EnumMember]
        MorMamCountMoreThanFileInfoInMonth = 300973,
        [EnumMember]
        MorMamDuplicateTime = 300974,
        [EnumMember]
        MorMamIncTypeCannotBeNull = 300975,
        [EnumMember]
        MorMamMamNumCannotBeNull = 300976,
        [EnumMember]
        MorMamNotInTheSameYear = 300977,
        [EnumMember]
        MorMamRegTypeCannotBeNull = 300978,
        [EnumMember]
        MorMamTimeCannotBeNull = 300979,
        [EnumMember]
        MorMamValueMoreThanDeternminedInParamFile = 300980,
        [EnumMember]
        MorMamVtsServSTimeDCannotBeNull = 300981,
        [EnumMember]
        MorMam_CardNumberEnumeration_Is_Not_Valid = 300982,
        [EnumMember]
        MorMam_HasLeaveCapacityByParam_NoConflict = 300983,
        [EnumMember]
        MorMam_HasLeaveCapacityByParam_YearRangeExceeded = 300984,
        [EnumMember]
        MorMam_HasLeaveCapacityByParam_YearlyMahamoriatRasmi_MothlyHourExceeded = 300985,
        [EnumMember]
        MorMam_HasLeaveCapacityByParam_YearlyMahamoriatRasmi_YearlyHourExceeded = 300986,
        [EnumMember]
        MorMam_HasLeaveCapacityByParam_YearlyRowNotHaveRecords = 300987,
        [EnumMember]
        MorWorkType = 300988,
        [EnumMember]
        Mor_Mam_BranchConfigCache_IsNull = 300989,
        [EnumMember]
        Mor_Mam_CardNumberEnumeration_Can_Not_Be_None = 300990,
        [EnumMember]
        Mor_Mam_Count_CanNotBeNull = 300991,
        [EnumMember]
        Mor_Mam_Count_MustBeLessThanMaxRow = 300992,
        [EnumMember]
        Mor_Mam_IncUnit_Is_Not_Valid = 300993,
        [EnumMember]
        Mor_Mam_ShiftRowNumber_Must_Be_Negative = 300994,
        [EnumMember]
        Mor_Mam_ShiftRowNumber_Must_No_Be_Negative = 300995,
        [EnumMember]
        Mor_Mam_Time_LessThanBranchMinimumDailyWorkTime = 300996,
        [EnumMember]
        MorkhasiRoundingStep = 300997,
        [EnumMember]
        MorkhasiRoundingType = 300998,
        [EnumMember]
        MultipleShiftPartsOfTheGivenTypeHaveBeenDefinedForThisShift = 300999,
        [EnumMember]
        MultipleShiftRestPartsOfTheGivenTypeHaveBeenDefinedForThisShift = 301000,
        [EnumMember]
        MustCallGetEmployees = 301001,
        [EnumMember]
        MustFirstRegisteredYearRamezan = 301002,
        [EnumMember]
        NEW = 301003,
        [EnumMember]
        NaftKhPlaceEnumerationIsNotVlid = 301004,
        [EnumMember]
        NaftKhPlaceIsNotDefined = 301005,
        [EnumMember]
        NameCantBeNull = 301006,
        [EnumMember]
        NameCouldnotEmpty = 301007,
        [EnumMember]
        NameOfBulkOperationFieldsAreNotValid = 301008,
        [EnumMember]
        Napazirofteie_For_This_Card = 301009,
        [EnumMember]
        NationalCodeIsNotValid = 301010,
        [EnumMember]
        NationalIdNullOrEmpty = 301011,
        [EnumMember]
        NecessaryErrorsExistInNewEzReason = 301012,
        [EnumMember]
        NecessaryErrorsExistInNewOver = 301013,
        [EnumMember]
        NeedActivationKey = 301014,
        [EnumMember]
        NeedAdditionalDataByUser = 301015,
        [EnumMember]
        NeedUpdatingLicense = 301016,
        [EnumMember]
        NegativeMorkhasi = 301017,
        [EnumMember]
        NetInvalidPortNumberException = 301018,
        [EnumMember]
        NetSetAddressFailedException = 301019,
        [EnumMember]
        NetWorldAddressNotSetException = 301020,
        [EnumMember]
        NewDalnoroUserIsNotValid = 301021,
        [EnumMember]
        NewEntityHasIvalidShift = 301022,
        [EnumMember]
        NewEntityHasNewArticle = 301023,
        [EnumMember]
        NewEntityInvalidId = 301024,
        [EnumMember]
        NewEntityInvalidName = 301025,
        [EnumMember]
        NewEntityIsNull = 301026,
        [EnumMember]
        NewError = 301027,
        [EnumMember]
        NewGradeNumberCanNotBeLessThanThree = 301028,
        [EnumMember]
        NewPassWordIsInvalidItShouldBeBetweenSixAndNineteenCharactor = 301029,
        [EnumMember]
        NewUserCreationProblem_DuplicateUsernameFoundCreationProblem = 301030,
        [EnumMember]
        NewUserCreationProblem_ExclusiveParentUserGlobalUnitExistsProblem = 301031,
        [EnumMember]
        NewUtilityComponent_CheckLock_UnsuccessfulLockCheck = 301032,
        [EnumMember]
        NightWorkHoursInvalidValue = 301033,
        [EnumMember]
        NightWorkRoundingStep = 301034,
        [EnumMember]
        NightWorkRoundingType = 301035,
        [EnumMember]
        NoAccessForGetFile = 301036,
        [EnumMember]
        NoAccessToHours = 301037,
        [EnumMember]
        NoAccessToNetworkAddress = 301038,
        [EnumMember]
        NoBranchHasBeenDefinedForSelectionProcess = 301039,
        [EnumMember]
        NoCardIsNotValid = 301040,
        [EnumMember]
        NoCriteriaDefined = 301041,
        [EnumMember]
        NoData = 301042,
        [EnumMember]
        NoDeviceFound = 301043,
        [EnumMember]
        NoEntityFound = 301044,
        [EnumMember]
        NoError = 301045,
        [EnumMember]
        NoRelatedDataFound = 301046,
        [EnumMember]
        NoRelatedRecordFound = 301047,
        [EnumMember]
        NoResultFound = 301048,
        [EnumMember]
        NoTimeSpentInformationIsNotAvailable = 301049,
        [EnumMember]
        NoUserLogedIn = 301050,
        [EnumMember]
        NobranchselectedbyuserEror = 301051,
        [EnumMember]
        NonAccess = 301052,
        [EnumMember]
        NonSpecified = 301053,
        [EnumMember]
        None = 301054,
        [EnumMember]
        NotAllowNullValue = 301055,
        [EnumMember]
        NotAllowPayBad = 301056,
        [EnumMember]
        NotAllowedToModifyData = 301057,
        [EnumMember]
        NotAllowed_To_LogIn = 301058,
        [EnumMember]
        NotAuthorized_NotAccessToOtherEmployeeShift = 301059,
        [EnumMember]
        NotEnoughPermission = 301060,
        [EnumMember]
        NotExisitsEmployeeId = 301061,
        [EnumMember]
        NotExistedRecord = 301062,
        [EnumMember]
        NotFound = 301063,
        [EnumMember]
        NotFoundForDelete = 301064,
        [EnumMember]
        NotFoundForUpdate = 301065,
        [EnumMember]
        NotFoundMorMamMinDate = 301066,
        [EnumMember]
        NotFoundParamFileYearly = 301067,
        [EnumMember]
        NotFoundRelatedData = 301068,
        [EnumMember]
        NotImplementException = 301069,
        [EnumMember]
        NotImplemented = 301070,
        [EnumMember]
        NotPermittedOperationOnDeletedEmployee = 301071,
        [EnumMember]
        NotPermittedOperationOnNotActiveEmployee = 301072,
        [EnumMember]
        NotPermittedOperationOnPPEmployee = 301073,
        [EnumMember]
        NotSet = 301074,
        [EnumMember]
        NotSpreaded = 301075,
        [EnumMember]
        NotSupported = 301076,
        [EnumMember]
        NotSupportedLockType_6504 = 301077,
        [EnumMember]
        NotValid = 301078,
        [EnumMember]
        NotValidBranch = 301079,
        [EnumMember]
        Not_Enough_Visit_Card_In_Visit_Cards_For_Delivery = 301080,
        [EnumMember]
        Not_Found_Visit_Card_With_This_Number = 301081,
        [EnumMember]
        Not_Found_Visitor_For_This_VisitCard = 301082,
        [EnumMember]
        NotificationNumberIsRequired = 301083,
        [EnumMember]
        NotificationTitleIsRequired = 301084,
        [EnumMember]
        Null = 301085,
        [EnumMember]
        NullArgumentException = 301086,
        [EnumMember]
        NullArguments = 301087,
        [EnumMember]
        NullEntity = 301088,
        [EnumMember]
        NullEntryIsNotValid = 301089,
        [EnumMember]
        NullInputParameter = 301090,
        [EnumMember]
        NullObjectFound = 301091,
        [EnumMember]
        NullOrEmptyParameter = 301092,
        [EnumMember]
        NullOrEmptyParameterSent = 301093,
        [EnumMember]
        NullParameter = 301094,
        [EnumMember]
        NullParameterNotAcceptable = 301095,
        [EnumMember]
        NullParameterPassed = 301096,
        [EnumMember]
        NullParameterPassedToMethod = 301097,
        [EnumMember]
        NullParameterValue = 301098,
        [EnumMember]
        NullPropertyFound = 301099,
        [EnumMember]
        NullReference = 301100,
        [EnumMember]
        NullReferenceException = 301101,
        [EnumMember]
        NullValue = 301102,
        [EnumMember]
        Null_DeviceNumber = 301103,
        [EnumMember]
        NumberNotValid = 301104,
        [EnumMember]
        NumberOfDaysOverflowsTheAllowedLimit = 301105,
        [EnumMember]
        NumberOfMinutesOverflowsTheAllowedLimit = 301106,
        [EnumMember]
        OK = 301107,
        [EnumMember]
        ONE_OCURENCE_OF_UNIT_EXPECTED_IN_CURRENT_PERSONNEL_GROUP = 301108,
        [EnumMember]
        ObjectCanNotBeNull = 301109,
        [EnumMember]
        ObjectIdentificationIsNotGiven = 301110,
        [EnumMember]
        ObjectIsNull = 301111,
        [EnumMember]
        ObjectNotFound = 301112,
        [EnumMember]
        ObjectValidationNULL = 301113,
        [EnumMember]
        Ok = 301114,
        [EnumMember]
        OldEntityNotFound = 301115,
        [EnumMember]
        OldPasswordMustNotBeEmpty = 301116,
        [EnumMember]
        OnCallWorkDayLenghtIsLessThanOrEqualToZero = 301117,
        [EnumMember]
        OneCardAbsType = 301118,
        [EnumMember]
        OnlyUserCanChangeMessageSender = 301119,
        [EnumMember]
        OperationAdditionalValidationFail = 301120,
        [EnumMember]
        OperationAtThisModeIsNotAllowed = 301121,
        [EnumMember]
        OperationCanNotBePerformedForDifferentDeviceProviders = 301122,
        [EnumMember]
        OperationCompleteSuccessfully = 301123,
        [EnumMember]
        OperationFailed = 301124,
        [EnumMember]
        OperationFailedDueToInvalidEntity = 301125,
        [EnumMember]
        OperationFinishedWithOutputNull = 301126,
        [EnumMember]
        OperationInternalError = 301127,
        [EnumMember]
        OperationSuccessfull = 301128,
        [EnumMember]
        OperationWithErrors = 301129,
        [EnumMember]
        Operation_Completed_Successfully = 301130,
        [EnumMember]
        OrganizationForeignEmployeesNumberInvalidValue = 301131,
        [EnumMember]
        OtherCause = 301132,
        [EnumMember]
        OtherDependency = 301133,
        [EnumMember]
        OverAmountCanNotBeLessThanZero = 301134,
        [EnumMember]
        OverDurationShouldBeGreaterThanZero = 301135,
        [EnumMember]
        OverStatusTypeIsNotValid = 301136,
        [EnumMember]
        OverStatusTypeNotDefined = 301137,
        [EnumMember]
        OverTimeOutDuty1 = 301138,
        [EnumMember]
        OverTimeYearOutOfRange = 301139,
        [EnumMember]
        OverTimringTimeBiggerThanShiftWorkingRegularTime = 301140,
        [EnumMember]
        OversTotalDateIsMore = 301141,
        [EnumMember]
        Oversize = 301142,
        [EnumMember]
        OvertimeHoursInvalidValue = 301143,
        [EnumMember]
        OvertimeRoundingStep = 301144,
        [EnumMember]
        OvertimeRoundingType = 301145,
        [EnumMember]
        OvertimeTitleCanNotBeNu = 301146,
        [EnumMember]
        OvertimeTitleComputerTimerCounterIDmustSetAreadyInDetailMode = 301147,
        [EnumMember]
        OvertimeTitleMaxValueMustBeGreaterOrEqualThanMinValue = 301148,
        [EnumMember]
        PARAM_IS_NULL = 301149,
        [EnumMember]
        PARTNER_ACCESS_INVALID = 301150,
        [EnumMember]
        PDMaleMustGreaterThanZero = 301151,
        [EnumMember]
        PLEASE_LOGIN_AGAIN = 301152,
        [EnumMember]
        PREDICATE_DID_NOT_FOUND = 301153,
        [EnumMember]
        PROC_SPARSPECIALGROUPUPDATE_NOTFOUND_INPUTID = 301154,
        [EnumMember]
        PROC_SPARSPECIALGROUPUPDATE_NULLREFRENCE_ENTITY = 301155,
        [EnumMember]
        PROC_SPARSPECIALGROUPVALUEADD_NULLREFRENCE_ENTITY = 301156,
        [EnumMember]
        PROC_SPARSPECIALGROUPVALUEDELETE_NOTFOUND_INPUTID = 301157,
        [EnumMember]
        PROC_SPARSPECIALGROUPVALUEMERGE_DIFFERENTGROUPID_DESTINATION = 301158,
        [EnumMember]
        PROC_SPARSPECIALGROUPVALUEMERGE_INPUTCOUNT_ERROR = 301159,
        [EnumMember]
        PROC_SPARSPECIALGROUPVALUEMERGE_SOURCE_DESTINATION_DUPLICATED = 301160,
        [EnumMember]
        PROC_SPARSPECIALGROUPVALUEUPDATE_INVALID_INPUTNAME = 301161,
        [EnumMember]
        PROC_SPARSPECIALGROUPVALUEUPDATE_NOTFOUND_INPUTID = 301162,
        [EnumMember]
        PROC_SPARSPECIALGROUPVALUEUPDATE_NULLREFRENCE_ENTITY = 301163,
        [EnumMember]
        PROC_SPECIALGROUPVALUEUPDATED_ISNULLORWHITESPACE = 301164,
        [EnumMember]
        PROC_SPECIALGROUPVALUEUPDATED_ISWRONG = 301165,
        [EnumMember]
        P_CodeIsTakenBefore = 301166,
        [EnumMember]
        P_InputEntityWasNull = 301167,
        [EnumMember]
        PaidLeaveDaysInvalidValue = 301168,
        [EnumMember]
        ParamFileMonthlyForBranchAndMonthDoesNotDefined = 301169,
        [EnumMember]
        ParamFileMonthlyForSelectedTimeRangeAppliedForSelectedBranchesDidNotExist = 301170,
        [EnumMember]
        ParamFileMonthlyNotFound = 301171,
        [EnumMember]
        ParamFileNotFound = 301172,
        [EnumMember]
        ParamFileYearlyForBranchAndYearDoesNotDefined = 301173,
        [EnumMember]
        ParamFileYearlyNotFound = 301174,
        [EnumMember]
        ParamFileYearly_MaxMonthlyEste_IsNotValid = 301175,
        [EnumMember]
        ParamFileYearly_MaxYearlyEste_IsNotValid = 301176,
        [EnumMember]
        ParamFile_UndefinedParamFile = 301177,
        [EnumMember]
        ParamNullOrEmpty = 301178,
        [EnumMember]
        ParameterCanNotBeNull = 301179,
        [EnumMember]
        ParameterException = 301180,
        [EnumMember]
        ParameterIsNull = 301181,
        [EnumMember]
        ParameterIsRequired = 301182,
        [EnumMember]
        ParameterLengthIsNotValid = 301183,
        [EnumMember]
        ParameterMailAddressIsNotValid = 301184,
        [EnumMember]
        ParameterToBeLoggedCannotBeNull = 301185,
        [EnumMember]
        ParameterTypeMismatched = 301186,
        [EnumMember]
        ParameterValidationError = 301187,
        [EnumMember]
        ParameterValueIsNull = 301188,
        [EnumMember]
        ParameterValuesAreNotValid = 301189,
        [EnumMember]
        ParametersAreNotSet = 301190,
        [EnumMember]
        ParentEntityForeignKeyNotFound = 301191,
        [EnumMember]
        ParkingTimeOver = 301192,
        [EnumMember]
        PartTimeBreakfast_IsNotValid = 301193,
        [EnumMember]
        PartTimeDiner_IsNotValid = 301194,
        [EnumMember]
        PartTimeEzafe_T_IsNotValid = 301195,
        [EnumMember]
        PartTimeHozoor_IsNotValid = 301196,
        [EnumMember]
        PartTimeKarkard_IsNotValid = 301197,
        [EnumMember]
        PartTimeLunch_IsNotValid = 301198,
        [EnumMember]
        PartTimeMonth_IsNotValid = 301199,
        [EnumMember]
        PartTimeMovazaf_IsNotValid = 301200,
        [EnumMember]
        PartTimeR2T_Mam_IsNotValid = 301201,
        [EnumMember]
        PartTimeR2T_Mor_IsNotValid = 301202,
        [EnumMember]
        PartTimeSabet_IsNotValid = 301203,
        [EnumMember]
        PassNullArg = 301204,
        [EnumMember]
        PasswordCouldNotBeNullOrEmpty = 301205,
        [EnumMember]
        PasswordInvalid = 301206,
        [EnumMember]
        Pattern_Mismatch = 301207,
        [EnumMember]
        PayFieldDelimiterNotDefined = 301208,
        [EnumMember]
        PayStructureInUse = 301209,
        [EnumMember]
        PayStructure_PayFormat_InvalidType = 301210,
        [EnumMember]
        PayStructure_PayFormat_MustNotBeNull = 301211,
        [EnumMember]
        PayStructure_PayFormat_NotDefined = 301212,
        [EnumMember]
        PayStructure_StructureType_InvalidType = 301213,
        [EnumMember]
        PayStructure_StructureType_NotDefined = 301214,
        [EnumMember]
        PayWorthlessZeroNotDefined = 301215,
        [EnumMember]
        PersianMonthInvalidValue = 301216,
        [EnumMember]
        PersianYearMustBeBetweenMinvalueAndMaxValueInCalendar = 301217,
        [EnumMember]
        PersonNotExist = 301218,
        [EnumMember]
        Person_Person_InvalidData = 301219,
        [EnumMember]
        Person_Person_NotFound = 301220,
        [EnumMember]
        Person_Person_UsernamePasswordCanNotBeEmpty = 301221,
        [EnumMember]
        PersonnelIsNotFound = 301222,
        [EnumMember]
        PersonnelListIsEmpty = 301223,
        [EnumMember]
        PersonnelNumberIsNotValid = 301224,
        [EnumMember]
        PhoneNotValid = 301225,
        [EnumMember]
        PictureSettingFaield = 301226,
        [EnumMember]
        PleaseEnterAtLeastOneCard = 301227,
        [EnumMember]
        PositionNumberInvalidError = 301228,
        [EnumMember]
        PostIsNotValid = 301229,
        [EnumMember]
        PracticalAttendAccept_BusinessMapIsFailed = 301230,
        [EnumMember]
        PracticalOffAccept_BusinessMapIsFailed = 301231,
        [EnumMember]
        PreMethodFailedToSaveInFile = 301232,
        [EnumMember]
        PreMethodRiseException = 301233,
        [EnumMember]
        PreRequiredInformationNeeded = 301234,
        [EnumMember]
        PredicateCanNotBeNull = 301235,
        [EnumMember]
        PredicateCantBeNull = 301236,
        [EnumMember]
        PredicateCriteriaIsNull = 301237,
        [EnumMember]
        PredicateCriteriaIsNullOrEmpty = 301238,
        [EnumMember]
        PredicateIsNull = 301239,
        [EnumMember]
        PredicateIsRequiredMessage = 301240,
        [EnumMember]
        PredicateShouldHaveValue = 301241,
        [EnumMember]
        PreparationHandworkCostConformityCoefficientInvalidValue = 301242,
        [EnumMember]
        PreparationWorkingDaysInvalidValue = 301243,
        [EnumMember]
        Prev_BNOverNotValid = 301244,
        [EnumMember]
        Prev_BNOverRangeIsNotValid = 301245,
        [EnumMember]
        PriceCantBeLowerThanOrEqualZero = 301246,
        [EnumMember]
        ProblemOccurred = 301247,
        [EnumMember]
        ProducerEnumeration_EnumIsNotDefined = 301248,
        [EnumMember]
        ProducerNoIsNotDefined = 301249,
        [EnumMember]
        ProductionKey = 301250,
        [EnumMember]
        ProductivityGroupIsRequired = 301251,
        [EnumMember]
        ProductivityScoreIsNotValid = 301252,
        [EnumMember]
        ProperDataNotFound = 301253,
        [EnumMember]
        ProperPredicateMuseBeentry = 301254,
        [EnumMember]
        PropertyMinRangeIsOut = 301255,
        [EnumMember]
        PropertyRangeIsNotValid = 301256,
        [EnumMember]
        PropertyUpdateDesignOrServiceHasError = 301257,
        [EnumMember]
        Property_ShiftType_must_be_defined = 301258,
        [EnumMember]
        ProvisionalPassword = 301259,
        [EnumMember]
        PurOptionOutOfRange = 301260,
        [EnumMember]
        QueryIsInvalid = 301261,
        [EnumMember]
        QueueJobFailed = 301262,
        [EnumMember]
        RDNE = 301263,
        [EnumMember]
        RECORD_EXISTED = 301264,
        [EnumMember]
        RECORD_NOT_FOUND = 301265,
        [EnumMember]
        RJobranRangeIsNotValid = 301266,
        [EnumMember]
        RadehDescriptionIsRequired = 301267,
        [EnumMember]
        RadehDoesntBelongToThisBranchCode = 301268,
        [EnumMember]
        RadehIdAlreadyExists = 301269,
        [EnumMember]
        RadehIdIsRequired = 301270,
        [EnumMember]
        RamezanIsNotFromGivenYear = 301271,
        [EnumMember]
        RamezanIsNotValid = 301272,
        [EnumMember]
        RamezanRangeMustBe25_33Days = 301273,
        [EnumMember]
        RecieveEmptyMessage = 301274,
        [EnumMember]
        RecipientsAreRequired = 301275,
        [EnumMember]
        RecivedEntityIsNull = 301276,
        [EnumMember]
        RecivedPredicateIsNull = 301277,
        [EnumMember]
        RecordCanNotBeAdded = 301278,
        [EnumMember]
        RecordDoesNotExist = 301279,
        [EnumMember]
        RecordIsDuplicated = 301280,
        [EnumMember]
        RecordNotFound = 301281,
        [EnumMember]
        RecordNotFoundException = 301282,
        [EnumMember]
        RecordNotFoundInDatabase = 301283,
        [EnumMember]
        RecordPhysicallyDeletedBefore = 301284,
        [EnumMember]
        RecordRelatedButDeleteFailed = 301285,
        [EnumMember]
        RecordRelatedButUpdateFailed = 301286,
        [EnumMember]
        RecordWithPassedIdNotFound = 301287,
        [EnumMember]
        RedundantOvertimesError = 301288,
        [EnumMember]
        ReferenceObjectNotFoundInDataBase = 301289,
        [EnumMember]
        ReferenceParameterNull = 301290,
        [EnumMember]
        RegularWorkingTimeNotBiggerThanRegularOvertime = 301291,
        [EnumMember]
        ReinforcementCodeNotGreatTnanZero = 301292,
        [EnumMember]
        Rejected = 301293,
        [EnumMember]
        RejectionSuccessSaveData = 301294,
        [EnumMember]
        RelatedCalendarRecordNotFoundInCache = 301295,
        [EnumMember]
        RepetetiveRecord = 301296,
        [EnumMember]
        RequestIsInProgress = 301297,
        [EnumMember]
        RequestIsOld = 301298,
        [EnumMember]
        RequestNotFound = 301299,
        [EnumMember]
        RequiredCodeFieldIsNull = 301300,
        [EnumMember]
        RequiredFieldIsEmpty = 301301,
        [EnumMember]
        RequiredFilterNotSet = 301302,
        [EnumMember]
        RequiredInputParameterApplicationIdIsNull = 301303,
        [EnumMember]
        RequiredInputParameterCurrentUserSerialIsNull = 301304,
        [EnumMember]
        RequiredInputParameterIsNull = 301305,
        [EnumMember]
        RequiredParametersAreWrong = 301306,
        [EnumMember]
        Rns_AlarmPanelSafeKey1MalFunction_6518 = 301307,
        [EnumMember]
        Rns_AlarmPanelSafeKey2MalFunction_6519 = 301308,
        [EnumMember]
        Rns_AlarmPanelUserKeyMalFunction_6517 = 301309,
        [EnumMember]
        Rns_ClientIdNotValid_6514 = 301310,
        [EnumMember]
        Rns_CreditNotEnough_6515 = 301311,
        [EnumMember]
        Rns_InvalidParameterForLock_6500 = 301312,
        [EnumMember]
        Rns_ProgramIdNotValid_6513 = 301313,
        [EnumMember]
        Rns_ServerNotBroadcastingErrorMode_6505 = 301314,
        [EnumMember]
        Rns_SoftwareLockAccessDeniedNotValid_6508 = 301315,
        [EnumMember]
        Rns_SoftwareLockCategoryIdNotValid_6510 = 301316,
        [EnumMember]
        Rns_SoftwareLockClientIDExistsNotValid_6507 = 301317,
        [EnumMember]
        Rns_SoftwareLockGroupIdNotValid_6511 = 301318,
        [EnumMember]
        Rns_SoftwareLockProgramExistsNotValid_6506 = 301319,
        [EnumMember]
        Rns_SoftwareLockUserIdNotValid_6509 = 301320,
        [EnumMember]
        RootCallerNotDefined = 301321,
        [EnumMember]
        SAVE_FAILED_DUPLICATE_UID = 301322,
        [EnumMember]
        SUMMARY_STATUS_INVALID_CARDS_COMBOBOX = 301323,
        [EnumMember]
        SYSTEM_ERROR = 301324,
        [EnumMember]
        Sabet_EzRangeIsNotValid = 301325,
        [EnumMember]
        SafeNetCommunication = 301326,
        [EnumMember]
        SalaryCalculationDay = 301327,
        [EnumMember]
        SampleCodeExist = 301328,
        [EnumMember]
        SampleCodeNotExist = 301329,
        [EnumMember]
        SampleTypeEnumeration_EnumIsNotDefined = 301330,
        [EnumMember]
        SavedMorTypeIsWrong = 301331,
        [EnumMember]
        SchemaCodesIsOutOfRange = 301332,
        [EnumMember]
        SearchParametersAreInvalid = 301333,
        [EnumMember]
        SearchPredicateIsNul = 301334,
        [EnumMember]
        SearchResultIsNull = 301335,
        [EnumMember]
        SearchWithHpShiftPagingErrorText = 301336,
        [EnumMember]
        SecLevelOfTwoSectionAreNotEqual = 301337,
        [EnumMember]
        SecondDeductionPriority = 301338,
        [EnumMember]
        SecondRamezanDatesCanNotConflictWithCurrentMonthHoydayyDates = 301339,
        [EnumMember]
        SecondRamezanDatesCanNotConflictWithPreviousMonthHoydayDates = 301340,
        [EnumMember]
        SecondRamezanRangeMustBeWithinTheRamezan50DaysRange = 301341,
        [EnumMember]
        SectionInputEntityIsinvalid = 301342,
        [EnumMember]
        SectionIsNotInUse = 301343,
        [EnumMember]
        SectionNumberIsDuplicate = 301344,
        [EnumMember]
        Section_UndefinedSave = 301345,
        [EnumMember]
        SecurityArgumentIsInValid = 301346,
        [EnumMember]
        SecurityUserSerialIsNotNull = 301347,
        [EnumMember]
        SecurityUsernameIsNull = 301348,
        [EnumMember]
        SelfEmployeeNotFound = 301349,
        [EnumMember]
        SelfOrganizerBrkDtLowHigher = 301350,
        [EnumMember]
        SendToAllWithRecipients = 301351,
        [EnumMember]
        SendingFailed = 301352,
        [EnumMember]
        SenfOptionOutOfRange = 301353,
        [EnumMember]
        SequenceContainsNoElements = 301354,
        [EnumMember]
        ServerError = 301355,
        [EnumMember]
        ServerErrorInTransaction = 301356,
        [EnumMember]
        ServiceAssignment = 301357,
        [EnumMember]
        ServiceCallPermissionCanNotBeCheckedMessage = 301358,
        [EnumMember]
        ServiceConfailed = 301359,
        [EnumMember]
        ServiceErrorCustomMessage = 301360,
        [EnumMember]
        ServiceNameIsEmpty = 301361,
        [EnumMember]
        ServicePredicateBuilderIsRequiredMessage = 301362,
        [EnumMember]
        ServicePredicateIsNull = 301363,
        [EnumMember]
        SessionUserIdNotDefined = 301364,
        [EnumMember]
        SharedBusinessMethod_AddNewEntity_DalnoroUserPropertyName_InValidMessage = 301365,
        [EnumMember]
        SharedBusinessMethod_AddNewEntity_EntityNameNotFound = 301366,
        [EnumMember]
        SharedBusinessMethod_NewEntity_Failed_To_Get_New_Object_ID = 301367,
        [EnumMember]
        SharedParameterCouldNotBeNull = 301368,
        [EnumMember]
        SharedParameterIsInvalid = 301369,
        [EnumMember]
        SharedParametersHasToBeSupplied = 301370,
        [EnumMember]
        SharedParametersIsNull = 301371,
        [EnumMember]
        SharedParametersOnLogChangeDataNotSpecified = 301372,
        [EnumMember]
        SharedParametersViolated = 301373,
        [EnumMember]
        ShiftAddEntityIsNull = 301374,
        [EnumMember]
        ShiftAlreadyExistsInRepository = 301375,
        [EnumMember]
        ShiftCodeDataLengthIsNotValid = 301376,
        [EnumMember]
        ShiftCodeIsReservedForDayStatus = 301377,
        [EnumMember]
        ShiftCodeIsReservedForEmployeeProgram = 301378,
        [EnumMember]
        ShiftEditEntityIsNull = 301379,
        [EnumMember]
        ShiftGetCountPredicateIsNull = 301380,
        [EnumMember]
        ShiftGetListForShiftNumberPredicateIsNull = 301381,
        [EnumMember]
        ShiftIsNotDeterminedInDataBase = 301382,
        [EnumMember]
        ShiftIsNotValid = 301383,
        [EnumMember]
        ShiftManagement_InsufficientOrOutOfBoundShiftPrescription = 301384,
        [EnumMember]
        ShiftPartDoesNotExist = 301385,
        [EnumMember]
        ShiftPartInTimetableZeroFlowError = 301386,
        [EnumMember]
        ShiftPartTypeNotCompatibleWithEnteryType = 301387,
        [EnumMember]
        ShiftPart_DayType_EnumIsNotDefined = 301388,
        [EnumMember]
        ShiftPlanHasBeenRegistered = 301389,
        [EnumMember]
        ShiftRestPart_DayType_EnumIsNotDefined = 301390,
        [EnumMember]
        ShiftRestPart_ShiftRestPartDurationStandardTime_IsNotValid = 301391,
        [EnumMember]
        ShiftTypeIsNotValid = 301392,
        [EnumMember]
        ShiftTypeNotDefined = 301393,
        [EnumMember]
        ShiftWorkHoursInvalidValue = 301394,
        [EnumMember]
        ShiftWorkRoundingType = 301395,
        [EnumMember]
        ShiftWorkingDaysInvalidValue = 301396,
        [EnumMember]
        Shift_CountOfDayOfFullRestIsMoreThanTwo = 301397,
        [EnumMember]
        Shift_CountOfDayOfPaidRestIsMoreThanTwo = 301398,
        [EnumMember]
        Shift_CountOfDayOfUnPaidRestIsMoreThanTwo = 301399,
        [EnumMember]
        Shift_MaximumWakeupAndSleepIsMoreThanTwo = 301400,
        [EnumMember]
        Shift_Notfound_ShiftList = 301401,
        [EnumMember]
        Shift_TheSameDateForFullRestAndRest = 301402,
        [EnumMember]
        Shift_TheSameDateForPaidRestAndRest = 301403,
        [EnumMember]
        Shift_TheSameDateForUnPaidRestAndRest = 301404,
        [EnumMember]
        Shift_TheSameDateForWakeupAndSleepAndRest = 301405,
        [EnumMember]
        Shift_property_AddedDay5Rz_is_out_of_range = 301406,
        [EnumMember]
        Shift_property_AddedDay5_is_out_of_range = 301407,
        [EnumMember]
        Shift_property_AddedDay_is_out_of_range = 301408,
        [EnumMember]
        Shift_property_AdedDayRz_is_out_of_range = 301409,
        [EnumMember]
        Shift_property_End_T5_Rz_is_out_of_range = 301410,
        [EnumMember]
        Shift_property_End_T5_is_out_of_range = 301411,
        [EnumMember]
        Shift_property_End_T_Rz_is_out_of_range = 301412,
        [EnumMember]
        Shift_property_End_T_is_out_of_range = 301413,
        [EnumMember]
        Shift_property_Kasr_Bh5_Rz_is_out_of_range = 301414,
        [EnumMember]
        Shift_property_Kasr_Bh5_is_out_of_range = 301415,
        [EnumMember]
        Shift_property_Kasr_Bh_Rz_is_out_of_range = 301416,
        [EnumMember]
        Shift_property_Kasr_Bh_is_out_of_range = 301417,
        [EnumMember]
        Shift_property_Kasr_Bim5_Rz_is_out_of_range = 301418,
        [EnumMember]
        Shift_property_Kasr_Bim5_is_out_of_range = 301419,
        [EnumMember]
        Shift_property_Kasr_Bim_Rz_is_out_of_range = 301420,
        [EnumMember]
        Shift_property_Kasr_Bim_is_out_of_range = 301421,
        [EnumMember]
        Shift_property_Kasr_Gh5_Rz_is_out_of_range = 301422,
        [EnumMember]
        Shift_property_Kasr_Gh5_is_out_of_range = 301423,
        [EnumMember]
        Shift_property_Kasr_Gh_Rz_is_out_of_range = 301424,
        [EnumMember]
        Shift_property_Kasr_Gh_is_out_of_range = 301425,
        [EnumMember]
        Shift_property_MaxAbsS_is_out_of_range = 301426,
        [EnumMember]
        Shift_property_MaxAfterOver_is_out_of_range = 301427,
        [EnumMember]
        Shift_property_MaxBainOver_is_out_of_range = 301428,
        [EnumMember]
        Shift_property_MaxMorS_is_out_of_range = 301429,
        [EnumMember]
        Shift_property_MaxPrevOver_is_out_of_range = 301430,
        [EnumMember]
        Shift_property_MaxShiftOver_is_out_of_range = 301431,
        [EnumMember]
        Shift_property_MinAfterOver_is_out_of_range = 301432,
        [EnumMember]
        Shift_property_MinBainOver_is_out_of_range = 301433,
        [EnumMember]
        Shift_property_MinPrevOver_is_out_of_range = 301434,
        [EnumMember]
        Shift_property_Shif_Length5_Rz_is_out_of_range = 301435,
        [EnumMember]
        Shift_property_Shif_Length5_is_out_of_range = 301436,
        [EnumMember]
        Shift_property_Shif_Length_Rz_is_out_of_range = 301437,
        [EnumMember]
        Shift_property_Shif_Length_is_out_of_range = 301438,
        [EnumMember]
        Shift_property_ShiftTime5_Rz_is_out_of_range = 301439,
        [EnumMember]
        Shift_property_ShiftTime5_is_out_of_range = 301440,
        [EnumMember]
        Shift_property_ShiftTime_Rz_is_out_of_range = 301441,
        [EnumMember]
        Shift_property_ShiftTime_is_out_of_range = 301442,
        [EnumMember]
        Shift_property_Start_T5_Rz_is_out_of_range = 301443,
        [EnumMember]
        Shift_property_Start_T5_is_out_of_range = 301444,
        [EnumMember]
        Shift_property_Start_T_Rz_is_out_of_range = 301445,
        [EnumMember]
        Shift_property_Start_T_is_out_of_range = 301446,
        [EnumMember]
        ShortageRoundingType = 301447,
        [EnumMember]
        ShouldBeImplemented = 301448,
        [EnumMember]
        SickLeaveDaysInvalidValue = 301449,
        [EnumMember]
        SimCardCostForAnonymousNotDefined = 301450,
        [EnumMember]
        SimCardCostForDalnoroNotDefined = 301451,
        [EnumMember]
        SoapError = 301452,
        [EnumMember]
        SourceCardNuberMustBeGreatherThanZero = 301453,
        [EnumMember]
        SourceCardNuberMustBeLowerThanInt16 = 301454,
        [EnumMember]
        SourceSectionNumberIsWrong = 301455,
        [EnumMember]
        SpecYearDate_BusinessMapIsFailed = 301456,
        [EnumMember]
        SpecialGroupIdOutOfRange = 301457,
        [EnumMember]
        SpecialGroupIsNotEmpty = 301458,
        [EnumMember]
        SpecialGroupIsNotPublic = 301459,
        [EnumMember]
        SpecialGroupValueIdOutOfRange = 301460,
        [EnumMember]
        SpecialGroupValuesAreNotValid = 301461,
        [EnumMember]
        StageNameDataLengthIsNotValid = 301462,
        [EnumMember]
        StartDateIsAfterEndDate = 301463,
        [EnumMember]
        StartDateIsBiggerThanEndDateException_ValidateDeviceDeactiveTimeForCreate = 301464,
        [EnumMember]
        StartDateShouldBeLessThanEndDate = 301465,
        [EnumMember]
        StartEndDateMismatch = 301466,
        [EnumMember]
        StartLocationIsNotValid = 301467,
        [EnumMember]
        StartPriceOutOfRange = 301468,
        [EnumMember]
        StartShiftEndTypeIsNotValid = 301469,
        [EnumMember]
        StartShiftEndTypeNotDefined = 301470,
        [EnumMember]
        StartTimeIsGreaterThanEndTime = 301471,
        [EnumMember]
        StartTimeIsLessThanZero = 301472,
        [EnumMember]
        StartTimeIsNotValid = 301473,
        [EnumMember]
        StartedEndedAtMustDiffers = 301474,
        [EnumMember]
        Status1OutOfRange = 301475,
        [EnumMember]
        StorageEntityHasNotAnyValue = 301476,
        [EnumMember]
        StructureInformationAlreadyDeleted = 301477,
        [EnumMember]
        StructureInformationAlreadyEdited = 301478,
        [EnumMember]
        StructureInformationAlreadyHierarchicalEdited = 301479,
        [EnumMember]
        Succeed = 301480,
        [EnumMember]
        SucceedOperation = 301481,
        [EnumMember]
        Succeeded = 301482,
        [EnumMember]
        Success = 301483,
        [EnumMember]
        Success_0 = 0,
        [EnumMember]
        SuccessfulOperation = 301484,
        [EnumMember]
        SuccessfulProcess = 301485,
        [EnumMember]
        SuccessfulWithMessage = 301486,
        [EnumMember]
        Successfull = 301487,
        [EnumMember]
        SuccessfullOperation = 301488,
        [EnumMember]
        Successfull_ButEditData = 301489,
        [EnumMember]
        Successfull_ButItemAlreadyExists = 301490,
        [EnumMember]
        Successfull_ButItemOutOfRow = 301491,
        [EnumMember]
        SumOfDaysMoreThanMonthDays = 301492,
        [EnumMember]
        SummaryException = 301493,
        [EnumMember]
        SupervisorCodeNotFound = 301494,
        [EnumMember]
        SystemError = 301495,
        [EnumMember]
        SystemException2 = 301496,
        [EnumMember]
        SystemExceptionMonthSpecTitle = 301497,
        [EnumMember]
        System_ConcurrencyIssue = 301498,
        [EnumMember]
        SystematicNameNotExist = 301499,
        [EnumMember]
        T_BranchCode = 301500,
        [EnumMember]
        T_GroupCode = 301501,
        [EnumMember]
        T_P_ParentGroupCode = 301502,
        [EnumMember]
        T_P_SDate = 301503,
        [EnumMember]
        T_P_Tat = 301504,
        [EnumMember]
        T_ParentRecordIsNeeded = 301505,
        [EnumMember]
        TableDataIsNull = 301506,
        [EnumMember]
        TableIsEmpty = 301507,
        [EnumMember]
        TakhammoratBimarestanHardPaymentStrIsNotInitial = 301508,
        [EnumMember]
        TargetBranchIsNotFound = 301509,
        [EnumMember]
        TargetBranchNotFound = 301510,
        [EnumMember]
        TargetEmployeeOfMessageIsNotChoosen = 301511,
        [EnumMember]
        TargetNotProvided = 301512,
        [EnumMember]
        TestConnectionFailDevice = 301513,
        [EnumMember]
        TestConnectionNotSupport = 301514,
        [EnumMember]
        TheEnteredValueFroPmOtherTablesIsInvalid = 301515,
        [EnumMember]
        TheMessageDoesNotExist = 301516,
        [EnumMember]
        TheRecordTimeMayHaveBeenExpired = 301517,
        [EnumMember]
        TheShiftHasBeenDefinedIncorrectlyBecauseItsIndexCalculatedCorrectly = 301518,
        [EnumMember]
        ThereIsError = 301519,
        [EnumMember]
        ThereIsNoApplicationIdInSharedParameter = 301520,
        [EnumMember]
        ThereIsNoDataForThisAction = 301521,
        [EnumMember]
        ThereIsNoSectionAssociatedWithThisEmployeeNumber = 301522,
        [EnumMember]
        ThereIsNoUsernameOrUserIIDInSharedPArameter = 301523,
        [EnumMember]
        ThirdDeductionPriority = 301524,
        [EnumMember]
        TimeOfTotalAndNonFloatingTimeAreRepeated = 301525,
        [EnumMember]
        TimetableStartIndexWrongNumber = 301526,
        [EnumMember]
        TinyArmCommandResultCommunicationtoDongleFailed = 301527,
        [EnumMember]
        TinyArmCommandResultError = 301528,
        [EnumMember]
        TinyArmCommandResultExceededArraySize = 301529,
        [EnumMember]
        TinyArmCommandResultExceededMaxSize = 301530,
        [EnumMember]
        TinyArmCommandResultGeneralFailure = 301531,
        [EnumMember]
        TinyArmCommandResultIncorrectBaseAddress = 301532,
        [EnumMember]
        TinyArmCommandResultIncorrectHandle = 301533,
        [EnumMember]
        TinyArmCommandResultIncorrectValue = 301534,
        [EnumMember]
        TinyArmCommandResultInterfaceNotAvailable = 301535,
        [EnumMember]
        TinyArmCommandResultLpUsbLibraryFailure = 301536,
        [EnumMember]
        TinyArmCommandResultMemoryDataInputInvalid = 301537,
        [EnumMember]
        TinyArmCommandResultMessageBufferTooSmall = 301538,
        [EnumMember]
        TinyArmCommandResultTimerProblem = 301539,
        [EnumMember]
        TinyArmCommandResultUnableToAllocateMemory = 301540,
        [EnumMember]
        TinyArmGeneralLockFailure = 301541,
        [EnumMember]
        TinyArmLockFatalError = 301542,
        [EnumMember]
        TinyArmLockFoundButCommunicationFailed = 301543,
        [EnumMember]
        TinyArmLockNoCommunication = 301544,
        [EnumMember]
        TinyArmLockNotFound = 301545,
        [EnumMember]
        TinyArmNullParametersPassed = 301546,
        [EnumMember]
        TitleIsNullOrEmpty = 301547,
        [EnumMember]
        TitleIsRequired = 301548,
        [EnumMember]
        TotalOvertimeIsDuplicateLoading = 301549,
        [EnumMember]
        TransactionFailed = 301550,
        [EnumMember]
        TransportDaysInvalidValue = 301551,
        [EnumMember]
        USPID_EZAFE_Id_NotValid = 301552,
        [EnumMember]
        UagWeekTimeCanNotBeNull = 301553,
        [EnumMember]
        UagWeekTimeErrorAtMinimumHasNot7Exception = 301554,
        [EnumMember]
        UagWeekTimeInvalidEntity = 301555,
        [EnumMember]
        UagWeekTimeInvalidWeekDay = 301556,
        [EnumMember]
        UagWeekTimeInvalidWeekDayCollection = 301557,
        [EnumMember]
        UagWeekTime_BasicDayTypeIdIsNotValid = 301558,
        [EnumMember]
        Uknown = 301559,
        [EnumMember]
        UnAuthorizeOperationResult = 301560,
        [EnumMember]
        UnAuthorizedAccessException = 301561,
        [EnumMember]
        UnAuthorizedUsageOfCurrentApplication = 301562,
        [EnumMember]
        UnConfirmedDependency = 301563,
        [EnumMember]
        UnExpectedError = 301564,
        [EnumMember]
        UnExpectedException = 301565,
        [EnumMember]
        UnKnown = 301566,
        [EnumMember]
        UnKnownCallerGuid = 301567,
        [EnumMember]
        UnSpecified = 301568,
        [EnumMember]
        UnSuccessfulProcess = 301569,
        [EnumMember]
        Undefined = 301570,
        [EnumMember]
        UndefinedObjectGiven = 301571,
        [EnumMember]
        UnexpectedCondition = 301572,
        [EnumMember]
        UnexpectedNullValueFromPersistentStorage = 301573,
        [EnumMember]
        Unexpected_Error_On_MethodWithoutLocalizedMessage = 301574,
        [EnumMember]
        UnhandledError = 301575,
        [EnumMember]
        UnhandledException = 301576,
        [EnumMember]
        UniqueFieldViolation = 301577,
        [EnumMember]
        UnitOfWorkBranchCodeMustBeNotNull = 301578,
        [EnumMember]
        Unknown = 301579,
        [EnumMember]
        UnknownDevice = 301580,
        [EnumMember]
        UnknownException = 301581,
        [EnumMember]
        UnknownFailedResult = 301582,
        [EnumMember]
        UnknownFault = 301583,
        [EnumMember]
        UnknownMasterBranch = 301584,
        [EnumMember]
        UnknownSection = 301585,
        [EnumMember]
        UnknownServerError = 301586,
        [EnumMember]
        UnknownServiceError_12006 = 301587,
        [EnumMember]
        UnpaidLeaveDaysInvalidValue = 301588,
        [EnumMember]
        Unsuccessful = 301589,
        [EnumMember]
        UpdateEntityPreMethodContainsNoDataInContainerForTheGivenIdForUpdateCallMethod = 301590,
        [EnumMember]
        UpdateEntityPreMethodEmptyContainerUpdateForFunctionKeyMethod = 301591,
        [EnumMember]
        UpdateEntityPreMethodFromDayCanNotBeBiggerThanToDayMethod = 301592,
        [EnumMember]
        UpdateEntityPreMethodNullContainerForTheGivenIdForUpdateCallMethod = 301593,
        [EnumMember]
        UpdateEntityToAnotherDbFailed = 301594,
        [EnumMember]
        UpdateFailed = 301595,
        [EnumMember]
        UpdateFailedNoEntityForUpdateReceived = 301596,
        [EnumMember]
        UpdateGrpShift_RecordNotFound = 301597,
        [EnumMember]
        UpdateIsDoneButErrorInCachingInformation = 301598,
        [EnumMember]
        UpdateOperationIncludeIdsThatIsNotExists = 301599,
        [EnumMember]
        UpdateOutOfUserAccess = 301600,
        [EnumMember]
        UpdateSucceeded = 301601,
        [EnumMember]
        UpdateSuccessed = 301602,
        [EnumMember]
        UpdatedRecordNotFound = 301603,
        [EnumMember]
        UploadFileError = 301604,
        [EnumMember]
        UsedInSubSystem = 301605,
        [EnumMember]
        UsedNoGreaterThanMamCount = 301606,
        [EnumMember]
        UselessCode = 301607,
        [EnumMember]
        UserAccessDenied = 301608,
        [EnumMember]
        UserAccessGroupCreationTimeIsNull = 301609,
        [EnumMember]
        UserAccessGroupErrorNameUserAccessGroupValidation = 301610,
        [EnumMember]
        UserAccessGroupNotFound = 301611,
        [EnumMember]
        UserAccessSettingUserUnvalid = 301612,
        [EnumMember]
        UserActivity_ActionType_EnumIsNotDefined = 301613,
        [EnumMember]
        UserActivity_ApplicationId_EnumIsNotDefined = 301614,
        [EnumMember]
        UserActivity_EntityType_EnumIsNotDefined = 301615,
        [EnumMember]
        UserAndUpUserFkIsNotEqual = 301616,
        [EnumMember]
        UserAreadyRegistered = 301617,
        [EnumMember]
        UserBelongToNoBranch = 301618,
        [EnumMember]
        UserCurrentUserIdIsNull = 301619,
        [EnumMember]
        UserDepartmentIdNullOrEmpty = 301620,
        [EnumMember]
        UserFaultSituation = 301621,
        [EnumMember]
        UserHandlerCurrentSkinID = 301622,
        [EnumMember]
        UserHasNotAccessToDevice = 301623,
        [EnumMember]
        UserHasNotAccessToProduct = 301624,
        [EnumMember]
        UserHasNotPrimaryDepartment = 301625,
        [EnumMember]
        UserIdIsNull = 301626,
        [EnumMember]
        UserIdIsNullOrEmpty = 301627,
        [EnumMember]
        UserIdNotFoundInCookie = 301628,
        [EnumMember]
        UserIsDisabled = 301629,
        [EnumMember]
        UserIsNotActive = 301630,
        [EnumMember]
        UserIsNotAuthenticated = 301631,
        [EnumMember]
        UserIsNotLicensed = 301632,
        [EnumMember]
        UserIsOnLeave = 301633,
        [EnumMember]
        UserLoginExpiredDataContinueProcessFailed = 301634,
        [EnumMember]
        UserMessage_Invalid = 301635,
        [EnumMember]
        UserMultipleDataExists = 301636,
        [EnumMember]
        UserNameExists = 301637,
        [EnumMember]
        UserNotAuthenticated = 301638,
        [EnumMember]
        UserNotExist = 301639,
        [EnumMember]
        UserNotFound = 301640,
        [EnumMember]
        UserNotFoundInControlDataBase = 301641,
        [EnumMember]
        UserNotFoundInDevice = 301642,
        [EnumMember]
        UserNotLoggedInToThisSession = 301643,
        [EnumMember]
        UserNotSelected = 301644,
        [EnumMember]
        UserRoleHasNoAccessForPerformedOperation = 301645,
        [EnumMember]
        UserSchedule = 301646,
        [EnumMember]
        UserShouldHaveValue = 301647,
        [EnumMember]
        UserStateCannotBeValidated = 301648,
        [EnumMember]
        User_AccessDomain_EnumIsNotDefined = 301649,
        [EnumMember]
        User_AccessLevel_IsNotInRange = 301650,
        [EnumMember]
        User_AccessTime_EnumIsNotDefined = 301651,
        [EnumMember]
        User_Arg_InvalidArg_OutOfRangeException_Message = 301652,
        [EnumMember]
        User_FreeEndTime_IsNotInRange = 301653,
        [EnumMember]
        User_FreeStartTime_IsNotInRange = 301654,
        [EnumMember]
        User_PastDataAccessMounth_IsNotInRange = 301655,
        [EnumMember]
        User_ShiftEndTolerance_IsNotInRange = 301656,
        [EnumMember]
        User_ShiftStartTolerance_IsNotInRange = 301657,
        [EnumMember]
        User_WF_AccessDomain_EnumIsNotDefined = 301658,
        [EnumMember]
        UsernameCouldNotBeNull = 301659,
        [EnumMember]
        UsernameNullOrEmpty = 301660,
        [EnumMember]
        UsernameOrPasswordIsIncorrect = 301661,
        [EnumMember]
        UsersAreNotValidForSave = 301662,
        [EnumMember]
        VAL_001_UnExpectedInputContract = 301663,
        [EnumMember]
        VMoaforiatLengthIsLessThanOrEqualToZero = 301664,
        [EnumMember]
        VOtaghEzafeOrgLenghtIsLessThanOrEqualToZero = 301665,
        [EnumMember]
        VSistemKarLenghtIsLessThanOrEqualToZero = 301666,
        [EnumMember]
        VahedOutOfRange = 301667,
        [EnumMember]
        ValidFromDateLessThan1900 = 301668,
        [EnumMember]
        ValidToDateLessThan1900 = 301669,
        [EnumMember]
        ValidationAttributeNotApplicable = 301670,
        [EnumMember]
        ValidationError = 301671,
        [EnumMember]
        ValidationError_MorMam_Add_IncrementalMamAmountIsMoreThanBranchConfigValue = 301672,
        [EnumMember]
        ValidationError_MorMam_Add_MorMamBranchCode_FK_BranchConfig_NotExist = 301673,
        [EnumMember]
        ValidationError_MorMam_Add_MorMamCardNumber_Required = 301674,
        [EnumMember]
        ValidationError_MorMam_Add_MorMamIncType_MustAssigned = 301675,
        [EnumMember]
        ValidationError_MorMam_Add_MorMamMamAmount_MustAssigned = 301676,
        [EnumMember]
        ValidationError_MorMam_Add_MorMamMamStatus_MustAssigned = 301677,
        [EnumMember]
        ValidationError_MorMam_Add_MorMamMaterialNum_MustAssigned = 301678,
        [EnumMember]
        ValidationError_MorMam_Merge_ConflictsWithExistingMorMam = 301679,
        [EnumMember]
        ValidationError_MorMam_Merge_NewCardNumbersNotAcceptable = 301680,
        [EnumMember]
        ValidationError_MorMam_Split_ConflictsWithExistingMorMam = 301681,
        [EnumMember]
        ValidationError_MorMam_Split_NewCardNumbersNotAcceptable = 301682,
        [EnumMember]
        ValidationStateExceptionEmploymentCustomSortFieldsIsNullOrEmpty = 301683,
        [EnumMember]
        ValidationStateExceptionInvalidCustomSortFieldValue = 301684,
        [EnumMember]
        ValidationStateExceptionInvalidEmployeeType = 301685,
        [EnumMember]
        ValueLengthIsInNotValidRangeOrIsEmpty = 301686,
        [EnumMember]
        ValueParameterIsNull = 301687,
        [EnumMember]
        VeldemexLockNotFound = 301688,
        [EnumMember]
        VisitCard_CategoryID_Null_Or_Empty_Or_Invalid = 301689,
        [EnumMember]
        VisitCard_DeliveryDateTime_Null_Or_Empty_Or_Invalid = 301690,
        [EnumMember]
        VisitCard_GuildID_Null_Or_Empty_Or_Invalid = 301691,
        [EnumMember]
        VisitCard_NamayandegiID_Null_Or_Empty_Or_Invalid = 301692,
        [EnumMember]
        VisitCard_NationalCode_Null_Or_Empty_Or_Invalid = 301693,
        [EnumMember]
        VisitCard_VisitCardNumber_Null_Or_Empty_Or_Invalid = 301694,
        [EnumMember]
        Warning = 301695,
        [EnumMember]
        WebServiceApplicationException = 301696,
        [EnumMember]
        WebServiceEntityNotFound = 301697,
        [EnumMember]
        WebServiceNullParameter = 301698,
        [EnumMember]
        WebserviceReturnNull = 301699,
        [EnumMember]
        WeightInvlaid = 301700,
        [EnumMember]
        WorkCountInMonthIsNotWithRange = 301701,
        [EnumMember]
        WorkTypeIsNotValid = 301702,
        [EnumMember]
        WrongBranchCodeNumber = 301703,
        [EnumMember]
        WrongCycleStartDate = 301704,
        [EnumMember]
        WrongInputData = 301705,
        [EnumMember]
        WrongKeyWasSent = 301706,
        [EnumMember]
        WrongOldPassword = 301707,
        [EnumMember]
        WrongPassword = 301708,
        [EnumMember]
        WrongServiceNumber = 301709,
        [EnumMember]
        WrongSpecification = 301710,
        [EnumMember]
        WrongUsernameOrPassword = 301711,
        [EnumMember]
        Wrong_Parameter_For_CancelFood = 301712,
        [EnumMember]
        Wrong_Password = 301713,
        [EnumMember]
        Wrong_Username = 301714,
        [EnumMember]
        XDataIsNotAvailableInDb = 301715,
        [EnumMember]
        XInvalidDateRange = 301716,
        [EnumMember]
        YearIsNotValid = 301717,
        [EnumMember]
        YearMonthIsInvalid = 301718,
        [EnumMember]
        YearMonthIsNotValid = 301719,
        [EnumMember]
        YearMustBeGreaterThanToYearNow = 301720,
        [EnumMember]
        YearlyParmasRecordNotFound = 301721,
        [EnumMember]
        YouAreNotAuthorizedToAccessToEmployeeInformation = 301722,
        [EnumMember]
        YouHaveNotAnyBranch = 301723,
        [EnumMember]
        YouReachedMaximumAccountRight = 301724,
        [EnumMember]
        ZamaniPriceOptionOutOfRange = 301725,
        [EnumMember]
        ZamaniPriceTypeOutOfRange = 301726,
        [EnumMember]
        ZeroError = 301727,
        [EnumMember]
        mazadTimeRIsNotValid = 301728,
        [EnumMember]
        mazadTimeRzIsNotValid = 301729,
        [EnumMember]
        userAndApp_must_be_same = 301730,
        [EnumMember]
        بدون_نتیجه = 301731,
        [EnumMember]
        خطا_سیستم_کارمند_فرستنده_وجود_ندارد = 301732,
        [EnumMember]
        خطا_سیستم_کارمند_گیرنده_وجود_ندارد = 301733,
        [EnumMember]
        خطا_عدم_وجود_اطلاعات = 301734,
        [EnumMember]
        خطا_عدم_وجود_اطلاعات_موجود_برای_شناسه_زیر = 301735,
        [EnumMember]
        خطا_عدم_وجود_شرط_جستجو = 301736,
        [EnumMember]
        خطا_عدم_وجود_فرستنده = 301737,
        [EnumMember]
        خطا_عدم_وجود_گیرنده = 301738,
        [EnumMember]
        خطا_فیلد_زیر_نامعتبر_می_باشد = 301739,
        [EnumMember]
        خطا_نرم_افزار_نامعتبر_است = 301740,

        #endregion
    }
}
