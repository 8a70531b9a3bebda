/*
 * Validates an Employee record against identifier minimums, required names, an optional national
 * code and email, date rules and employment-specific rules, then runs the custom validators. Most
 * failures are added to one status list and raised together at the end in a single
 * BusinessLogicException. A null record, a malformed Persian employment or cut date, or a too-low
 * hospital productivity score throws InputParameterValidationException at once instead. The
 * monthly parameter section supplies only the hospital productivity mode.
 */
#region System

using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.Entity;
using System.ServiceModel;

#endregion

#region Dalnoro

using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared.ServiceLayerShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Returns normally only when every check passes. section is read only for non-contractor
        /// hospital employees, and propertyNames is handed unchanged to CustomValidatorChecker.
        /// </summary>
        private static void ValidateEmployee(Employee obj, ParamFileMonthly section, List<string> propertyNames = null)
        {

            if (obj == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentNotValid);
            }

            // Failures are gathered here rather than thrown one by one, so the caller receives
            // every failed rule together; the same status can appear more than once if a custom
            // validator reports it too.
            List<OperationResultStatus> exceptionList = new List<OperationResultStatus>();

            if (obj.Code < Definition.MinEmployeeCode)
            {
                exceptionList.Add(OperationResultStatus.EmployeeCodeIsNotValid);
            }

            if (obj.PersonnelNumber < Definition.MinPersonnelNumber)
            {
                exceptionList.Add(OperationResultStatus.PersonnelNumberIsNotValid);
            }

            #region نام

            // One status covers both names, so an empty Name and an empty Family together add
            // ParameterLengthIsNotValid once.
            if (obj.Name.IsNullOrEmpty() || obj.Family.IsNullOrEmpty())
            {
                exceptionList.Add(OperationResultStatus.ParameterLengthIsNotValid);
            }

            #endregion

            #region کد ملی

            // The national code is optional; only a non-empty value must pass IsValidNationalCode.
            if (!obj.SSID.IsNullOrEmpty())
            {
                if (!obj.SSID.IsValidNationalCode())
                {
                    exceptionList.Add(OperationResultStatus.NationalCodeIsNotValid);
                }
            }

            #endregion

            #region Email

            if (!obj.Email.IsNullOrEmpty())
            {
                // The pattern needs word characters before the @ and a dot-separated suffix after
                // it, so "a.b@x-y.com" matches while "a@b" fails for lack of a dot after the
                // domain.
                if (!Regex.IsMatch(obj.Email, @"\A\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\Z", RegexOptions.IgnoreCase))
                {
                    exceptionList.Add(OperationResultStatus.ParameterMailAddressIsNotValid);
                }
            }

            #endregion

            if (obj.ChildrenCount.HasValue)
            {
                if (obj.ChildrenCount.Value < Definition.MinChildrenCount)
                {
                    exceptionList.Add(OperationResultStatus.ChildrenCountIsNotValid);
                }
            }

            if (obj.EmployeeGroupId < Definition.MinId)
            {
                exceptionList.Add(OperationResultStatus.EmployeeGroupIsNotValid);
            }

            if (obj.JobId < Definition.MinId)
            {
                exceptionList.Add(OperationResultStatus.JobIsNotValid);
            }

            if (obj.PostId < Definition.MinId)
            {
                exceptionList.Add(OperationResultStatus.PostIsNotValid);
            }

            if (obj.ShiftId.HasValue)
            {
                if (obj.ShiftId.Value < Definition.MinId)
                {
                    exceptionList.Add(OperationResultStatus.ShiftIsNotValid);
                }
            }

            // A cut employee must carry a cut date, though a cut date alone does not require
            // IsCut.
            if (obj.IsCut)
            {
                if (!obj.CutDate.HasValue)
                {
                    exceptionList.Add(OperationResultStatus.CutDateIsRequired);
                }
            }

            if (obj.InsuranceCode.HasValue)
            {
                if (obj.InsuranceCode < Definition.MinInsuranceCode)
                {
                    exceptionList.Add(OperationResultStatus.InsuranceCodeIsNotValid);
                }
            }

            // The range is checked only when both ends are present, and equal start and end dates
            // pass.
            if (obj.ContractStartDate.HasValue)
            {
                if (obj.ContractEndDate.HasValue)
                {
                    if (obj.ContractStartDate.Value > obj.ContractEndDate.Value)
                    {
                        exceptionList.Add(OperationResultStatus.ContractDateRangeIsNotValid);
                    }
                }
            }

            // This throw discards the statuses collected so far and reports only the bad date,
            // tagged with the employee code.
            if (!DateHelper.IsValidPersianDate(obj.EmploymentDate))
            {
                throw new InputParameterValidationException(OperationResultStatus.EmploymentDateIsNotValid, string.Format(StringResource.EmployeeCodeMessageFormat, obj.Code));
            }

            if (obj.CutDate.HasValue)
            {
                if (!DateHelper.IsValidPersianDate(obj.CutDate.Value))
                {
                    throw new InputParameterValidationException(OperationResultStatus.CutDateIsNotValid, string.Format(StringResource.EmployeeCodeMessageFormat, obj.Code));
                }
            }

            // Runs after the cut date's format check, so a malformed cut date has already thrown.
            // An equal employment and cut date passes.
            if (obj.CutDate.HasValue)
            {
                if (obj.EmploymentDate > obj.CutDate.Value)
                {
                    exceptionList.Add(OperationResultStatus.CutDateIsBeforeEmploymentDate);
                }
            }

            if (obj.EmploymentDate < Definition.MinValidDate)
            {
                exceptionList.Add(OperationResultStatus.EmploymentDateIsNotValid);
            }

            if (obj.CutDate.HasValue)
            {
                if (obj.CutDate.Value < Definition.MinValidDate)
                {
                    exceptionList.Add(OperationResultStatus.CutDateIsNotValid);
                }
            }

            // Contractors skip the productivity, work type and insurance/tax rules below.
            if (!obj.IsContractor)
            {
                if (obj.EmploymentType == EmploymentTypeEnumeration.Hospital)
                {
                    HospitalProductivityEnumeration hospitalProductivity = section.HospitalProductivity;
                    // ByGroup requires a productivity group id, ByScore throws at once on a score
                    // under the minimum, and any other mode checks nothing here.
                    if (hospitalProductivity != HospitalProductivityEnumeration.ByGroup)
                    {
                        if (hospitalProductivity == HospitalProductivityEnumeration.ByScore)
                        {
                            if (obj.ProductivityScore < Definition.MinProductivityScore)
                            {
                                throw new InputParameterValidationException(OperationResultStatus.ProductivityScoreIsNotValid);
                            }
                        }
                    }
                    else
                    {
                        if (!obj.ProductivityGroupId.HasValue)
                        {
                            exceptionList.Add(OperationResultStatus.ProductivityGroupIsRequired);
                        }
                    }
                }

                WorkTypeEnumeration workType = obj.WorkType;
                // Work types from Normal through Shift in enum order are always accepted. Outside
                // that range, non-hospital staff may only use Special, while hospital staff may
                // use OnCall or Special.
                if (workType < WorkTypeEnumeration.Normal || workType > WorkTypeEnumeration.Shift)
                {
                    if (obj.EmploymentType != EmploymentTypeEnumeration.Hospital)
                    {
                        if (workType != WorkTypeEnumeration.Special)
                        {
                            exceptionList.Add(OperationResultStatus.WorkTypeIsNotValid);
                        }
                    }
                    else if (workType != WorkTypeEnumeration.OnCall && workType != WorkTypeEnumeration.Special)
                    {
                        exceptionList.Add(OperationResultStatus.WorkTypeIsNotValid);
                    }
                }

                // At least one of insurance type or tax type must be set; both being None adds one
                // status.
                if (obj.InsuranceType == InsuranceTypeEnumeration.None)
                {
                    if (obj.TaxType == TaxTypeEnumeration.None)
                    {
                        exceptionList.Add(OperationResultStatus.InsuranceOrTaxTypeIsRequired);
                    }
                }
            }

            #region CustomValidationErrors
            // Each result carries a status, the property name and an error message.
            List<CustomValidationResult> CustomValidatorResultList = CustomValidatorChecker.CheckValidity(obj, propertyNames);

            StringBuilder CustomValidationMessageBuilder = new StringBuilder();

            // Every custom result adds its status to the shared list and one formatted line to the
            // message, so the message lists the custom failures in the order the checker returned
            // them.
            foreach (CustomValidationResult customValidatorResult in CustomValidatorResultList)
            {
                exceptionList.Add(customValidatorResult.Status);
                CustomValidationMessageBuilder.AppendLine(string.Format(StringResource.CustomValidationMessageFormat, customValidatorResult.PropertyName, customValidatorResult.ErrorMessage));
            }

            #endregion

            #region WarningList
            // Statuses from the built-in checks raise the exception even when there are no custom
            // results; the message is then just the employee code line.
            if (exceptionList.IsCollectionNotNullOrEmpty())
            {
                // AppendLine adds to the same builder and returns it, so the final message is the
                // custom lines followed by the employee code line.
                StringBuilder finalErrorMessageBuilder = CustomValidationMessageBuilder.AppendLine(string.Format(StringResource.EmployeeCodeMessageFormat, obj.Code));
                BusinessLogicException finalException = new BusinessLogicException(exceptionList.ToArray(), finalErrorMessageBuilder.ToString());
                throw finalException;
            }
            #endregion
        }
    }
}
