/*
 * Checks a new employee record, together with monthly parameters, before it is accepted, and
 * returns normally only when nothing fails. Most checks add a status code to a list, so that one
 * exception can report every failure at once. A few conditions throw at once instead: null input,
 * an invalid start or end time, and a missing shift-work count. After the field checks, the
 * results of several helper validators are appended to the same list, and a non-empty list ends in
 * one InputParameterValidationException tagged with the schema code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// The param argument is read only for non-temporary employees whose chart type is
        /// Hospital; no other path touches it.
        /// </summary>
        private static void ValidateNewEmployee(NewDalnoroEmployee newEmployee, NewParamFileMonthly param)
        {
            // Used only at the end, to hold the single formatted line passed with the collected
            // statuses.
            var validationMessage = new StringBuilder();
            // Collects every failed check so they can all be reported together rather than one at
            // a time.
            var resultList = new List<OperationResultStatus>();

            // Thrown before any field is read, because every later check dereferences newEmployee.
            if (newEmployee == null)
                throw new InputParameterValidationException(OperationResultStatus.DTONotFound);

            //schemaCode
            if (newEmployee.SchemaCode <= 0)
                resultList.Add(OperationResultStatus.SchemaCodesIsOutOfRange);

            //counter
            if (newEmployee.Counter <= 0)
                resultList.Add(OperationResultStatus.CountersIsOutOfRange);

            // Code and name are both required; either one missing adds the same single status.
            if (newEmployee.EmployeeCode.IsNullOrEmpty() || newEmployee.EmployeeName.IsNullOrEmpty())
                resultList.Add(OperationResultStatus.DalnoroEmployeeCodeOrNameNotFilled);

            // The national code is optional, so the numeric check runs only when a value is
            // present.
            if (newEmployee.NationalCode.HasValue())
            {
                if (!newEmployee.NationalCode.IsNumeric())
                    resultList.Add(OperationResultStatus.EmployeeNationalCodeIsNotNumeric);
            }

            if (newEmployee.EmailAddress.HasValue())
                if (!newEmployee.EmailAddress.IsRegexMatched("\\A\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*\\Z", RegexOptions.IgnoreCase))
                    resultList.Add(OperationResultStatus.EmailFormatIsWrong);

            // This nullable local is reused below to hold VOtaghEzafeOrg, EndTime,
            // BedsCountFromPersonnel, MinimumWorkHours and other fields, so all of them share this
            // property's type.
            var lengthVMoaforiat = newEmployee.VMoaforiat;
            if (lengthVMoaforiat.HasValue)
            {
                // When a value is present it must be strictly positive; null skips the check.
                if (lengthVMoaforiat.Value <= 0)
                    resultList.Add(OperationResultStatus.VMoaforiatLengthIsLessThanOrEqualToZero);
            }

            // These required values add a status when they are zero or negative.
            if (newEmployee.VSistemKar <= 0)
                resultList.Add(OperationResultStatus.VSistemKarLenghtIsLessThanOrEqualToZero);

            if (newEmployee.DalnoroDayInMonth <= 0)
                resultList.Add(
                    OperationResultStatus.DalnoroDayInMonthLenghtIsLessThanOrEqualToZero);

            // OnCallWorkDay
            if (newEmployee.OnCallWorkDay <= 0)
                resultList.Add(
                    OperationResultStatus.OnCallWorkDayLenghtIsLessThanOrEqualToZero);

            lengthVMoaforiat = newEmployee.VOtaghEzafeOrg;
            if (lengthVMoaforiat.HasValue)
            {
                if (lengthVMoaforiat.Value <= 0)
                    resultList.Add(
                        OperationResultStatus.VOtaghEzafeOrgLenghtIsLessThanOrEqualToZero);
            }

            // A shift employee must supply an end time; without a shift, EndTime stays optional.
            if (newEmployee.HasShift)
            {
                lengthVMoaforiat = newEmployee.EndTime;
                if (!lengthVMoaforiat.HasValue)
                    resultList.Add(OperationResultStatus.EndTimeIsNotFilled);
            }

            lengthVMoaforiat = newEmployee.BedsCountFromPersonnel;
            if (lengthVMoaforiat.HasValue)
            {
                // Unlike the other counts, zero is accepted here; only negative values are
                // flagged.
                if (lengthVMoaforiat < 0)
                    resultList.Add(
                        OperationResultStatus.BedsCountFromPersonnelIsLessThanZero);
            }

            // The bounds are compared only when both are present. For example, a minimum of 10
            // with a maximum of 8 adds a status, while a minimum of 8 with no maximum adds
            // nothing.
            lengthVMoaforiat = newEmployee.MinimumWorkHours;
            if (lengthVMoaforiat.HasValue)
            {
                var maximumWorkHours = newEmployee.MaximumWorkHours;
                if (maximumWorkHours.HasValue)
                {
                    if (lengthVMoaforiat.Value > maximumWorkHours.Value)
                        resultList.Add(OperationResultStatus.MinimumWorkHoursIsGreaterThanMaximum);
                }
            }

            // An invalid start time throws at once, so any statuses collected so far are not
            // reported.
            if (!newEmployee.StartTime.IsValidTime())
                throw new InputParameterValidationException(OperationResultStatus.StartTimeIsNotValid,
                    string.Format(Messages.KarDarsadAkharinWarningString, newEmployee.SchemaCode));

            // An end time, when present, is also checked for validity and throws immediately if it
            // fails.
            lengthVMoaforiat = newEmployee.EndTime;
            if (lengthVMoaforiat.HasValue)
            {
                if (!lengthVMoaforiat.Value.IsValidTime())
                    throw new InputParameterValidationException(OperationResultStatus.EndTimeIsNotValid,
                        string.Format(Messages.KarDarsadAkharinWarningString, newEmployee.SchemaCode));
            }

            // Reached only with valid times; a start later than the end adds a status.
            lengthVMoaforiat = newEmployee.EndTime;
            if (lengthVMoaforiat.HasValue)
            {
                if (newEmployee.StartTime > lengthVMoaforiat.Value)
                    resultList.Add(OperationResultStatus.StartTimeIsGreaterThanEndTime);
            }

            if (newEmployee.StartTime < 0)
                resultList.Add(OperationResultStatus.StartTimeIsLessThanZero);

            lengthVMoaforiat = newEmployee.EndTime;
            if (lengthVMoaforiat.HasValue)
            {
                if (lengthVMoaforiat.Value < 0)
                    resultList.Add(OperationResultStatus.EndTimeIsLessThanZero);
            }

            // Temporary employees skip the chart-type productivity checks and the status-code
            // validation.
            if (!newEmployee.IsTemporary)
            {
                // checking ChartEmployeeType
                if (newEmployee.ChartEmployeeType == ChartEmployeeType.Hospital)
                {
                    // checking productivity by month type
                    var productivityResult = param.HospitalProductivity;
                    // HardPayment requires TakhammoratBimarestanHardPayment to be filled.
                    // ShiftWork requires ShiftWorkCount of at least 1 and throws otherwise. Other
                    // productivity values need nothing extra.
                    if (productivityResult != HospitalProductivityEnumeration.HardPayment)
                    {
                        if (productivityResult == HospitalProductivityEnumeration.ShiftWork)
                        {
                            if (newEmployee.ShiftWorkCount < 1)
                                throw new InputParameterValidationException(OperationResultStatus.InputValueLessThanOrEqualZero);
                        }
                    }
                    else
                    {
                        lengthVMoaforiat = newEmployee.TakhammoratBimarestanHardPayment;
                        if (!lengthVMoaforiat.HasValue)
                            resultList.Add(OperationResultStatus.TakhammoratBimarestanHardPaymentStrIsNotInitial);
                    }
                }

                // Status-code results are merged into the same list, so they are reported
                // alongside the field errors.
                resultList.AddRange(ValidateEmployeeStatusCode(newEmployee, true));
            }

            // Each coefficient and card count must fall within the 0 to 100 bounds checked by the
            // Range helper.
            if (!newEmployee.DalnoroCoefficientInputChef.Range(0, 100))
                resultList.Add(OperationResultStatus.DalnoroCoefficientInputChefIsNotWithRange);

            if (!newEmployee.DalnoroCoefficientTasviehSanadInput.Range(0, 100))
                resultList.Add(OperationResultStatus.DalnoroCoefficientTasviehSanadInputIsNotWithRange);

            if (!newEmployee.DalnoroCoefficientTaghirBargh.Range(0, 100))
                resultList.Add(OperationResultStatus.DalnoroCoefficientTaghirBarghInputIsNotWithRange);

            if (!newEmployee.DalnoroCardCountNoMealInput.Range(0, 100))
                resultList.Add(OperationResultStatus.DalnoroCardCountNoMealInputIsNotWithRange);

            if (!newEmployee.DalnoroCardCountNoWorkInput.Range(0, 100))
                resultList.Add(OperationResultStatus.DalnoroCardCountNoWorkInputIsNotWithRange);

            if (!newEmployee.DalnoroCoefficientTatilKariInput.Range(0, 100))
                resultList.Add(OperationResultStatus.DalnoroCoefficientTatilKariInputIsNotWithRange);

            if (!newEmployee.DalnoroCoefficientMamoriyatInput.Range(0, 100))
                resultList.Add(OperationResultStatus.DalnoroCoefficientMamoriyatInputIsNotWithRange);

            if (!newEmployee.DalnoroCoefficientFavatEzterari.Range(0, 100))
                resultList.Add(OperationResultStatus.DalnoroCoefficientFavatEzterariIsNotWithRange);

            if (!newEmployee.CardCountInMonthHarday.Range(0, 100))
                resultList.Add(OperationResultStatus.CardCountInMonthHardayIsNotWithRange);

            // These monthly counts are optional and are range-checked only when present.
            lengthVMoaforiat = newEmployee.CardCountInMonth;
            if (lengthVMoaforiat.HasValue)
            {
                if (!lengthVMoaforiat.Value.Range(0, 100))
                    resultList.Add(OperationResultStatus.CardCountInMonthIsNotWithRange);
            }

            lengthVMoaforiat = newEmployee.WorkCountInMonth;
            if (lengthVMoaforiat.HasValue)
            {
                if (!lengthVMoaforiat.Value.Range(0, 100))
                    resultList.Add(OperationResultStatus.WorkCountInMonthIsNotWithRange);
            }

            // Enum.IsDefined rejects numeric values that match no named member of the enum, such
            // as an arbitrary integer cast to the enum type.
            if (!Enum.IsDefined(typeof(Gender), newEmployee.Gender))
                resultList.Add(OperationResultStatus.GenderIsNotDefined);

            if (!Enum.IsDefined(typeof(InformWayType), newEmployee.InformWay))
                resultList.Add(OperationResultStatus.InformWayTypeIsNotDefined);

            // IsKarmand is nullable; a missing value is accepted, and only a present value must
            // match a defined member.
            var isKarmand = newEmployee.IsKarmand;
            if (isKarmand.HasValue)
            {
                if (!Enum.IsDefined(typeof(IsKarmand), newEmployee.IsKarmand))
                    resultList.Add(OperationResultStatus.IsKarmandIsNotDefined);
            }

            if (!Enum.IsDefined(typeof(NaftKhPlace), newEmployee.NaftKhPlace))
                resultList.Add(OperationResultStatus.NaftKhPlaceIsNotDefined);

            if (!Enum.IsDefined(typeof(JanbazEt), newEmployee.JanbazEt))
                resultList.Add(OperationResultStatus.JanbazEtIsNotDefined);

            if (!Enum.IsDefined(typeof(IsUniqueEnumeration), newEmployee.IsUnique))
                resultList.Add(OperationResultStatus.IsUniqueIsNotDefined);

            if (!Enum.IsDefined(typeof(ClockPrivilegeEnum), newEmployee.ClockPrivilege))
                resultList.Add(OperationResultStatus.ClockPrivilegeIsNotDefined);

            // Each helper returns its own statuses, which are appended so that all failures are
            // reported together in the final exception.
            resultList.AddRange(ValidateEmployeeReference(newEmployee, true));
            resultList.AddRange(ValidateEmployeeContactDetails(newEmployee, true));
            resultList.AddRange(ValidateEmployeeNameFields(newEmployee, true));
            resultList.AddRange(ValidateEmployeeDateFields(newEmployee, true));
            resultList.AddRange(ValidateEmployeeAttributes(newEmployee, true));
            resultList.AddRange(ValidateEmployeeAccount(newEmployee, true));
            // The first-set validator runs twice, once with false and once with true, and the
            // results of both passes are kept.
            resultList.AddRange(ValidateNewEmployeeFirstSet(newEmployee, false));
            resultList.AddRange(ValidateNewEmployeeFirstSet(newEmployee, true));

            // Any collected status leads to one exception carrying the full array of codes.
            if (resultList.Count > 0)
            {
                // The message is a single line formatted with the employee's schema code.
                validationMessage.AppendLine(
                    string.Format(Messages.KarDarsadAkharinWarningString, newEmployee.SchemaCode));
                throw new InputParameterValidationException(resultList.ToArray(), validationMessage.ToString());
            }
        }
    }
}
