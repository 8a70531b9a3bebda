/*
 * Groups validation rules for user settings: two tolerances and two free time bounds go through
 * the duration range validator, the past data access count goes through the numeric range
 * validator, and four access settings must match their enumerations. Each rule reports its own
 * status code.
 */
using System.ComponentModel.DataAnnotations;

using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.CustomValidation;

namespace Dalnoro.Data.Metadata
{
    public class UserMetadata
    {
        /// <summary>
        /// Both tolerances share bounds of 0 and 400, narrower than the 0 to 2400 bounds used by
        /// the free time properties below.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 400,
            OperationResultStatus.User_ShiftStartTolerance_IsNotInRange, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object ShiftStartTolerance { get; set; }
        [HourMinuteDurationRangeValidator(0, 400,
            OperationResultStatus.User_ShiftEndTolerance_IsNotInRange, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object ShiftEndTolerance { get; set; }
        [HourMinuteDurationRangeValidator(0, 2400,
            OperationResultStatus.User_FreeStartTime_IsNotInRange, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object FreeStartTime { get; set; }
        [HourMinuteDurationRangeValidator(0, 2400,
            OperationResultStatus.User_FreeEndTime_IsNotInRange, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object FreeEndTime { get; set; }
        /// <summary>
        /// PastDataAccessMounth goes through the plain numeric check, 0 through 999, rather than
        /// the duration check used above it.
        /// </summary>
        [NumberRangeValidator(0, 999,
            OperationResultStatus.User_PastDataAccessMounth_IsNotInRange, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object PastDataAccessMounth { get; set; }

        /// <summary>
        /// Unlike the other three enumeration rules here, AccessLevel reports a status whose name
        /// speaks of range, while it still uses the "EnumIsNotDefined" message key.
        /// </summary>
        [EnumValidator(typeof(AccessLevelEnumeration), OperationResultStatus.User_AccessLevel_IsNotInRange, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object AccessLevel { get; set; }
        [EnumValidator(typeof(AccessTimeEnumeration), OperationResultStatus.User_AccessTime_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object AccessTime { get; set; }
        [EnumValidator(typeof(WfAccessDomainEnumeration), OperationResultStatus.User_WF_AccessDomain_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object WF_AccessDomain { get; set; }
        [EnumValidator(typeof(AccessDomainEnumeration), OperationResultStatus.User_AccessDomain_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object AccessDomain { get; set; }
    }
}
