/*
 * Validates time-and-count records for employees and sums or reads their per-day time figures. The
 * two static helpers pull each day's time data from an employee work-info object and reduce it
 * through a calculation-type object, while the two query methods pass employee lists and date
 * ranges to the shared business object. The private validators check one record and report
 * failures in one of two ways, chosen by a flag: they either throw an exception or return a list
 * of statuses, where an empty list means the record passed. ValidateMorMam stops at the first
 * failing field rule and collects every attribute-based error only at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        #region [ CalculationHelper ]

        /// <summary>
        /// Adds up the Time part of each day's result over an inclusive range of calendar days; the
        /// comparison ignores time of day. For example, the 1st to the 3rd gives three passes, and
        /// a toDate earlier than fromDate gives no passes and a result of 0.
        /// </summary>
        internal static int CalculateTotalTime(MorMamTypeForCalculateTime morMamTypeForCalculateTime, PersianDateTime fromDate, PersianDateTime toDate, WorkDataEmployeeWorkInfo employeeWorkInfo)
        {
            int num = 0;
            for (PersianDateTime currentDate = fromDate.Date; currentDate.Date <= toDate.Date; currentDate = currentDate.AddDays(1))
            {
                MorMamTimeData morMamTimeDataByNumbers = employeeWorkInfo.GetMorMamDataListForDay(currentDate);
                // Only the Time part of the per-day result is kept, and any count it carries is
                // dropped.
                num += morMamTypeForCalculateTime.GetCountFromMorMamTimeData(morMamTimeDataByNumbers).Time;
            }
            return num;
        }

        /// <summary>
        /// Works on one day and returns the whole time-and-count result, where CalculateTotalTime
        /// sums only the Time part over many days.
        /// </summary>
        internal static CalculationMorMamTimeAndCount CalculateTimeAndCount(MorMamTypeForCalculateTime morMamTypeForCalculateTime, CalculationEmployeeWorkData employeeWorkInfo, CalculationDayRelatedDataInInterval dayRelatedData)
        {
            MorMamTimeData morMamTimeDataByNumbers = employeeWorkInfo.GetMorMamDataListForDay(dayRelatedData);
            return morMamTypeForCalculateTime.GetCountFromMorMamTimeData(morMamTimeDataByNumbers);
        }
        #endregion

        /// <summary>
        /// Passes the optional card-number filter straight to the business object unchanged,
        /// including the default null.
        /// </summary>
        internal List<Mor_Mam> GetMorMamsByCardNumbers(List<int> employeeIDs, PersianDateTime fromDate,
            PersianDateTime toDate, List<CardNumberEnumeration> cardNumber = null)
        {
            return businessObject.GetByEmployeeList(employeeIDs, fromDate, toDate,
                cardNumber);
        }

        internal List<Mor_Mam> GetMorMams(List<int> employeeIDs, PersianDateTime fromDate,
            PersianDateTime toDate)
        {
            // Calls the business-object overload that takes no card-number argument.
            return businessObject.GetByEmployeeList(employeeIDs, fromDate, toDate);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure ends the call, so a record breaking
        /// several rules reports only the earliest one. The exception type differs by stage: field
        /// checks throw InputParameterValidationException, the CardNumber3 check throws
        /// OperationResultStatusException, and the attribute checks at the end throw
        /// OperationResultStatusWithDetailException.
        /// </summary>
        private List<OperationResultStatus> ValidateMorMam(Mor_Mam requestInformation,
            int operationalTasksEmployeeId, ParamFileComponent paramFileComponent, bool throwExceptionOnFailure)
        {
            BranchConfigCache branchConfigCache;
            List<OperationResultStatus> operationResultStatuses;
            StringBuilder errorMessageList;
            int? count = requestInformation.Count;
            // Count is checked before anything else because the Time comparison further down reads
            // Count.Value, which would throw on a missing Count.
            if (!count.HasValue)
            {
                if (throwExceptionOnFailure)
                {
                    throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_Count_CanNotBeNull);
                }
                List<OperationResultStatus> operationResultStatuses1 = new List<OperationResultStatus>();
                operationResultStatuses1.Add(OperationResultStatus.Mor_Mam_Count_CanNotBeNull);
                return operationResultStatuses1;
            }
            short? shiftRowNumber;
            // A record whose Type is not CardNumber1 must leave ShiftRowNumber unset. The block
            // below applies the opposite rule to CardNumber1.
            if (requestInformation.Type != (int)CardNumberEnumeration.CardNumber1)
            {
                shiftRowNumber = requestInformation.ShiftRowNumber;
                if (shiftRowNumber.HasValue)
                {
                    if (throwExceptionOnFailure)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_ShiftRowNumber_Must_Be_Negative);
                    }
                    List<OperationResultStatus> operationResultStatuses2 = new List<OperationResultStatus>();
                    operationResultStatuses2.Add(OperationResultStatus.Mor_Mam_ShiftRowNumber_Must_Be_Negative);
                    return operationResultStatuses2;
                }
            }
            if (requestInformation.Type == (int)CardNumberEnumeration.CardNumber1)
            {
                shiftRowNumber = requestInformation.ShiftRowNumber;
                // A CardNumber1 record must carry a ShiftRowNumber.
                if (!shiftRowNumber.HasValue)
                {
                    if (throwExceptionOnFailure)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_ShiftRowNumber_Must_No_Be_Negative);
                    }
                    List<OperationResultStatus> operationResultStatuses3 = new List<OperationResultStatus>();
                    operationResultStatuses3.Add(OperationResultStatus.Mor_Mam_ShiftRowNumber_Must_No_Be_Negative);
                    return operationResultStatuses3;
                }
            }
            IncTypeEnumeration? incUnit = requestInformation.IncUnit;
            if (incUnit.HasValue)
            {
                incUnit = requestInformation.IncUnit;
                // Any IncUnit that is set must equal the enum's default value; a missing IncUnit
                // is accepted.
                if (incUnit.Value != default(IncTypeEnumeration))
                {
                    if (throwExceptionOnFailure)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_IncUnit_Is_Not_Valid);
                    }
                    List<OperationResultStatus> operationResultStatuses4 = new List<OperationResultStatus>();
                    operationResultStatuses4.Add(OperationResultStatus.Mor_Mam_IncUnit_Is_Not_Valid);
                    return operationResultStatuses4;
                }
            }
            int time = requestInformation.Time;
            count = requestInformation.Count;
            // Time may not exceed Count; equal values pass. For example, Time 5 with Count 3 is
            // rejected, and Time 3 with Count 3 passes.
            if (time > count.Value)
            {
                if (throwExceptionOnFailure)
                {
                    throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_Count_MustBeLessThanMaxRow);
                }
                List<OperationResultStatus> operationResultStatuses5 = new List<OperationResultStatus>();
                operationResultStatuses5.Add(OperationResultStatus.Mor_Mam_Count_MustBeLessThanMaxRow);
                return operationResultStatuses5;
            }
            // The branch configuration is looked up by the id of the employee doing the operation,
            // not by the record's Emp_No.
            branchConfigCache = paramFileComponent.FindCachedBranchConfig(operationalTasksEmployeeId);
            if (branchConfigCache == null)
            {
                if (throwExceptionOnFailure)
                {
                    throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_BranchConfigCache_IsNull);
                }
                List<OperationResultStatus> operationResultStatuses6 = new List<OperationResultStatus>();
                operationResultStatuses6.Add(OperationResultStatus.Mor_Mam_BranchConfigCache_IsNull);
                return operationResultStatuses6;
            }
            // Only CardNumber2 records must meet the branch minimum daily work time. For example,
            // a minimum of 480 with Time 300 is rejected.
            if (requestInformation.Type == (int)CardNumberEnumeration.CardNumber2)
            {
                if (branchConfigCache.BranchMinimumDailyWorkTime > requestInformation.Time)
                {
                    if (throwExceptionOnFailure)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_Time_LessThanBranchMinimumDailyWorkTime);
                    }
                    List<OperationResultStatus> operationResultStatuses7 = new List<OperationResultStatus>();
                    operationResultStatuses7.Add(OperationResultStatus.Mor_Mam_Time_LessThanBranchMinimumDailyWorkTime);
                    return operationResultStatuses7;
                }
            }
            OperationResultStatus operationResultStatus;
            // CardNumber3 records get one more check from the two-argument overload, and any
            // result other than None counts as a failure.
            if ((int)CardNumberEnumeration.CardNumber3 == requestInformation.Type)
            {
                operationResultStatus = ValidateMorMam(requestInformation, operationalTasksEmployeeId);
                if (operationResultStatus != OperationResultStatus.None)
                {
                    if (throwExceptionOnFailure)
                    {
                        throw new OperationResultStatusException(operationResultStatus);
                    }
                    List<OperationResultStatus> operationResultStatuses8 = new List<OperationResultStatus>();
                    operationResultStatuses8.Add(operationResultStatus);
                    return operationResultStatuses8;
                }
            }
            operationResultStatuses = new List<OperationResultStatus>();
            // Runs the attribute-based validators on every mapped property except the one whose
            // database column is named ID, compared without regard to case.
            List<CustomValidationResult> errors = CustomValidatorChecker.CheckValidity<Mor_Mam>(requestInformation, (Func<PropertyInfoExtender<Mor_Mam>, bool>)(a => !a.ColumnNameInDb.Equals("ID", StringComparison.OrdinalIgnoreCase)));
            errorMessageList = new StringBuilder();
            foreach (CustomValidationResult error in errors)
            {
                // Each validation result becomes its own status, so unlike the checks above, this
                // stage can report several failures at once.
                operationResultStatuses.Add(Framework.BaseInterface.Misc.ShortCuts.OperationResultStatusCaster(error));
                StringBuilder stringBuilder = errorMessageList;
                object[] name = new object[] { error.PropertyName, error.ErrorMessage };
                // A text line is built for each error from the property name and its message. It
                // is used only for the detail exception below.
                stringBuilder = stringBuilder.AppendLine(string.Format("PropertyName[### {0}] FieldName[### {1}]", name));
            }
            // If no attribute errors were found, a new empty list is returned to signal success.
            if (CollectionHelper.IsCollectionNullOrEmpty<OperationResultStatus>(operationResultStatuses))
            {
                return new List<OperationResultStatus>();
            }
            // The employee number is added to the detail text before it is thrown or the statuses
            // are returned.
            errorMessageList = errorMessageList.AppendLine(string.Concat("turning invalid model to json object [Json Object : ", requestInformation.Emp_No));
            if (throwExceptionOnFailure)
            {
                throw new OperationResultStatusWithDetailException(operationResultStatuses, errorMessageList.ToString());
            }
            return operationResultStatuses;
        }

        /// <summary>
        /// When cardNumbers is null, every check is skipped and the result is an empty list. When
        /// it is not null, Type must match one of its entries: an empty array matches nothing and
        /// is rejected. After that, GetShiftValue is asked about the record, and any returned value
        /// counts as a failure.
        /// </summary>
        private List<OperationResultStatus> ValidateMorMamCardNumbers(Mor_Mam requestInformation, CardNumberEnumeration[] cardNumbers, bool throwExceptionOnFailure)
        {
            if (cardNumbers != null)
            {
                // All returns true when no entry equals Type, and that includes the case of an
                // empty array.
                if (cardNumbers.All<CardNumberEnumeration>((CardNumberEnumeration a) => (int)a != requestInformation.Type))
                {
                    if (throwExceptionOnFailure)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_CardNumberEnumeration_Can_Not_Be_None);
                    }
                    List<OperationResultStatus> operationResultStatuses1 = new List<OperationResultStatus>();
                    operationResultStatuses1.Add(OperationResultStatus.Mor_Mam_CardNumberEnumeration_Can_Not_Be_None);
                    return operationResultStatuses1;
                }
                int employeeId = requestInformation.Emp_No;
                int time = requestInformation.Time;
                int? count = requestInformation.Count;
                // Count.Value is read without a check, so Count must already be set; a null Count
                // throws InvalidOperationException here. The final false argument is what sets
                // this path apart from ValidateMorMamCardTypes.
                long? shiftValue = GetShiftValue(employeeId, time, count.Value, requestInformation.GetDayWorkCount(), false);
                if (shiftValue.HasValue)
                {
                    if (throwExceptionOnFailure)
                    {
                        // The thrown exception carries the shift value joined to the literal
                        // MorMamShiftValue, while the returned list keeps only the status.
                        throw new MorMamCardNumberEnumerationHasError(OperationResultStatus.MorMam_CardNumberEnumeration_Is_Not_Valid, string.Concat("MorMamShiftValue", shiftValue.Value));
                    }
                    List<OperationResultStatus> operationResultStatuses2 = new List<OperationResultStatus>();
                    operationResultStatuses2.Add(OperationResultStatus.MorMam_CardNumberEnumeration_Is_Not_Valid);
                    return operationResultStatuses2;
                }
            }
            return new List<OperationResultStatus>();
        }

        /// <summary>
        /// Works like ValidateMorMamCardNumbers, but it matches the allowed entries against
        /// CardType instead of Type and passes true as the last GetShiftValue argument. The same
        /// null, empty-array and failure rules apply.
        /// </summary>
        private List<OperationResultStatus> ValidateMorMamCardTypes(Mor_Mam requestInformation, CardNumberEnumeration[] cardNumbers, bool throwExceptionOnFailure)
        {
            if (cardNumbers != null)
            {
                if (cardNumbers.All<CardNumberEnumeration>((CardNumberEnumeration a) => (int)a != requestInformation.CardType))
                {
                    if (throwExceptionOnFailure)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.Mor_Mam_CardNumberEnumeration_Can_Not_Be_None);
                    }
                    List<OperationResultStatus> operationResultStatuses1 = new List<OperationResultStatus>();
                    operationResultStatuses1.Add(OperationResultStatus.Mor_Mam_CardNumberEnumeration_Can_Not_Be_None);
                    return operationResultStatuses1;
                }
                int employeeId = requestInformation.Emp_No;
                int time = requestInformation.Time;
                int? count = requestInformation.Count;
                // As in the sibling method, Count must be set before this call, and any value
                // returned by GetShiftValue rejects the record.
                long? shiftValue = GetShiftValue(employeeId, time, count.Value, requestInformation.GetDayWorkCount(), true);
                if (shiftValue.HasValue)
                {
                    if (throwExceptionOnFailure)
                    {
                        throw new MorMamCardNumberEnumerationHasError(OperationResultStatus.MorMam_CardNumberEnumeration_Is_Not_Valid, string.Concat("MorMamShiftValue", shiftValue.Value));
                    }
                    List<OperationResultStatus> operationResultStatuses2 = new List<OperationResultStatus>();
                    operationResultStatuses2.Add(OperationResultStatus.MorMam_CardNumberEnumeration_Is_Not_Valid);
                    return operationResultStatuses2;
                }
            }
            return new List<OperationResultStatus>();
        }
    }
}
