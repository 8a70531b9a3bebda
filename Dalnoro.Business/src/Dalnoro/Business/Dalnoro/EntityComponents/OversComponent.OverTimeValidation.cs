/*
 * Prepares, checks and filters overtime records. StampOverTime fills the parsed date and
 * registration fields. ValidateOverTime gathers status codes for amount, date, time and day-part
 * rules, and can throw them all together. BuildActiveHourlyEmployeeCriteria builds a query filter
 * that is restricted by employee number only when some cached employees fail its predicate.
 * ValidateOverlappingOverTimes turns the incoming record and each stored record for the same
 * employee and date into absolute time spans, and throws when they clash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class OversComponent : BaseComponent
    {
        #region OverTimesOP
        private void StampOverTime(OverTime Model)
        {
            // The date used in the overlap checks comes from the Persian date string.
            Model.OverDateTime = ConvertHelper.ToDateTime(Model.PersianOverDate);
            Model.RegisterDate = DateTime.Now;
            Model.RegisterUserId = EntityData.UserId.Value;
        }

        /// <summary>
        /// A null model always throws, whatever throwException says. Otherwise every check runs,
        /// and an empty list means the model passed.
        /// </summary>
        private static List<OperationResultStatus> ValidateOverTime(OverTime model, bool throwException)
        {
            if (model == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidFilter);
            }

            List<OperationResultStatus> resultCodes = new List<OperationResultStatus>();
            
            if (model.OverAmount < CMarks.Zero)
                resultCodes.Add(OperationResultStatus.OverAmountCanNotBeLessThanZero);

            if (!ValidationHelper.IsValidDate(model.OverDate))
                resultCodes.Add(OperationResultStatus.InvalidOverTimeDate);

            // The format check runs only after the basic time check passes, so each time field
            // adds at most one code.
            if (!ValidationHelper.IsValidTime(model.OverTime))
                resultCodes.Add(OperationResultStatus.InvalidBackTime);
            else if (!ValidationHelper.IsValidTime(model.OverTime, CWords.Hour, CWords.Minute))
                resultCodes.Add(OperationResultStatus.InvalidOverTimeFormat);

            if (!ValidationHelper.IsValidTime(model.BackTime))
                resultCodes.Add(OperationResultStatus.InvalidBackTime);
            else if (!ValidationHelper.IsValidTime(model.BackTime, CWords.Hour, CWords.Minute))
                resultCodes.Add(OperationResultStatus.InvalidOverTimeFormat);

            if (model.OverDayPart < CMarks.MinYearDate || model.OverDayPart > CMarks.MaxYearDate)
                resultCodes.Add(OperationResultStatus.OverTimeYearOutOfRange);

            // The start-before-back check applies only when the day part is zero.
            if (model.OverDayPart == CMarks.Zero)
            {
                if (model.OverTime >= model.BackTime)
                    resultCodes.Add(OperationResultStatus.OversTotalDateIsMore);
            }

            // Every failure is thrown in one exception instead of stopping at the first one.
            if (throwException)
            {
                if (resultCodes.Any())
                    throw new DalnoroApplicationException(OperationResultException.CreateListRangeResult(resultCodes));
            }

            return resultCodes;
        }
        #endregion

        #region GetOperations
        private Criteria<OverTime> BuildActiveHourlyEmployeeCriteria()
        {
            // The employee component is disposed when the block ends. The returned criteria keeps
            // only the copied list of numbers.
            using (EmployeeComponent Employee = EmployeeComponent.CreateEmployeeComponent(_component, EntityData))
            {
                // Keeps employees that are not cut, are active and are not on an hourly contract.
                List<int> Emp_NoList = Employee.GetEmployeeCaches(row => !row.IsCut && row.Sys_Active && !row.IsHourlyContract).Select(row => row.Emp_No).ToList();
                int EmployeeCount = Emp_NoList.Count;
                // For example, with 50 cached employees of whom 48 match, the filter gets an In
                // clause over 48 numbers. If all 50 match, an empty And criteria is returned and
                // no In clause is added.
                if (EmployeeCount != Employee.ToCacheList(row => true).Count)
                {
                    return Criteria<OverTime>.And().And(row => row.Emp_No, OperatorEnum.In, Emp_NoList);
                }
                else
                {
                    return Criteria<OverTime>.And();
                }
            }
        }
        #endregion

        #region ح اضافه کار شناور

        private void ValidateOverlappingOverTimes(OverTime Model)
        {
            // Loads the stored records for the same employee on the same date.
            List<OverTime> model = BuildOverTimeQuery(row => row.Emp_No == Model.Emp_No && row.OverDate == Model.OverDate, StringListHolder.Items).ToList();
            // With no stored records there is nothing to compare against.
            if (model.IsCollectionNullOrEmpty()) return;

            foreach (OverTime item in model)
            {
                // Absolute start is midnight, plus 12 hours per day part, plus the time in hours.
                // With day part 1 and a time worth 2.5 hours, the start is 14.5 hours after
                // midnight.
                var StartTotal = item.OverDateTime.Date.AddHours(CMarks.Hour12 * item.OverDayPart)
                                           .AddHours(ConvertHelper.TimeToHours(item.OverTime));
                var EndTotal = item.OverDateTime.Date.AddHours(CMarks.Hour12 * item.BackDayPart)
                                        .AddHours(ConvertHelper.TimeToHours(item.BackTime));

                var StartInput = Model.OverDateTime.Date.AddHours(CMarks.Hour12 * Model.OverDayPart)
                                        .AddHours(ConvertHelper.TimeToHours(Model.OverTime));
                var EndInput = Model.OverDateTime.AddHours(CMarks.Hour12 * Model.BackDayPart)
                                       .AddHours(ConvertHelper.TimeToHours(Model.BackTime));
                // A positive total amount allows an overlap only when the stored record has the
                // same total. Otherwise any overlap is a duplicate.
                if (Model.TotalOverAmount > CMarks.Zero)
                {
                    if (DateTimeHelper.IsOverlapped(StartTotal, EndTotal, StartInput, EndInput))
                    {
                        if (Model.TotalOverAmount != item.TotalOverAmount)
                            throw new InputParameterValidationException(OperationResultStatus.TimeOfTotalAndNonFloatingTimeAreRepeated);
                    }
                }
                else
                {
                    if (DateTimeHelper.IsOverlapped(StartTotal, EndTotal, StartInput, EndInput))
                    {
                        throw new InputParameterValidationException(OperationResultStatus.TotalOvertimeIsDuplicateLoading);
                    }
                }
            }
        }
        #endregion
    }
}
