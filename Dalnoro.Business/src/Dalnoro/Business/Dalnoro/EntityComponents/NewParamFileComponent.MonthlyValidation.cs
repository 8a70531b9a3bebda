/*
 * Checks a monthly parameter record before it is used and collects one status code for every rule
 * it breaks, instead of stopping at the first failure. The method first runs plain numeric checks,
 * then range checks through the shared Validation helper, then checks that each enum-typed setting
 * holds a named value, and finally checks that the branch code exists among the cached branches.
 * Only after every check has run does it decide the outcome. It returns nothing when the record
 * passes, and otherwise throws a single InputParameterValidationException that carries all the
 * collected statuses and a message naming the branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using NewParamFileMonthly = Dalnoro.ServiceShared.Dto.Dalnoro.NewParamFileMonthly;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        /// <summary>
        /// Has no return value; success means the method returns normally, and callers see failure
        /// only through the exception thrown at the end. Checks are independent and never
        /// short-circuit. For example, Month 13 together with a Year below 1393 yields two
        /// statuses, PropertyMinRangeIsOut and YearMonthIsInvalid, in that order.
        /// </summary>
        private void ValidateMonthlyParamFile2(NewParamFileMonthly newParamFileMonthly)
        {
            // The builder only ever receives the one formatted resource message just before the
            // throw.
            var errorMessage = new StringBuilder();
            // Statuses are appended in the order the checks appear below, and that order is the
            // order of the array handed to the exception.
            var resultStatus = new List<OperationResultStatus>();


            // Only the lower bound of Year is enforced; the method sets no upper limit.
            if (newParamFileMonthly.Year < 1393)
            {
                resultStatus.Add(OperationResultStatus.PropertyMinRangeIsOut);
            }

            // Month is bounded directly here rather than through Validation, so 0 and 13 fail
            // while 1 and 12 pass.
            if (newParamFileMonthly.Month < 1 || newParamFileMonthly.Month > 12)
            {
                resultStatus.Add(OperationResultStatus.YearMonthIsInvalid);
            }

            // Compares the three priorities pairwise. Values 1, 1, 3 trip the first comparison,
            // and all three equal still add this status only once. Distinctness is checked
            // separately from the per-field ranges below, so a duplicate that is also out of range
            // adds both statuses.
            if (newParamFileMonthly.FirstDeductionPriority == newParamFileMonthly.SecondDeductionPriority ||
                newParamFileMonthly.FirstDeductionPriority == newParamFileMonthly.ThirdDeductionPriority ||
                newParamFileMonthly.SecondDeductionPriority == newParamFileMonthly.ThirdDeductionPriority)
            {
                resultStatus.Add(OperationResultStatus.DeductionPrioritiesAreDuplicate);
            }


            // Validation takes a value with a lower and an upper bound and reports whether it
            // passes; each failing field adds the status of the same name. Both day-of-month
            // fields share the 1 to 31 bound whatever the Month value is.
            if (!Validation(newParamFileMonthly.MonthStartDay, 1, 31))
                resultStatus.Add(OperationResultStatus.MonthStartDay);

            if (!Validation(newParamFileMonthly.MonthEndDay, 1, 31))
                resultStatus.Add(OperationResultStatus.MonthEndDay);

            // With each priority bounded by 1 and 3 and the duplicate check above, a fully passing
            // record has three different priorities drawn from that small range.
            if (!Validation(newParamFileMonthly.FirstDeductionPriority, 1, 3))
                resultStatus.Add(OperationResultStatus.FirstDeductionPriority);

            if (!Validation(newParamFileMonthly.SecondDeductionPriority, 1, 3))
                resultStatus.Add(OperationResultStatus.SecondDeductionPriority);

            if (!Validation(newParamFileMonthly.ThirdDeductionPriority, 1, 3))
                resultStatus.Add(OperationResultStatus.ThirdDeductionPriority);

            // Every monthly maximum in this method uses 44640, which is 31 times the 1440 used for
            // the matching daily maximum. If the daily bound is changed, the monthly ones need the
            // same scaling to stay consistent.
            if (!Validation(newParamFileMonthly.MaxMonthlyOvertime, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxMonthlyOvertime);

            if (!Validation(newParamFileMonthly.MaxDailyOvertime, 0, 1440))
                resultStatus.Add(OperationResultStatus.MaxDailyOvertime);

            if (!Validation(newParamFileMonthly.MaxMonthlyMorkhasi, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxMonthlyMorkhasi);

            if (!Validation(newParamFileMonthly.MaxDailyMorkhasi, 0, 1440))
                resultStatus.Add(OperationResultStatus.MaxDailyMorkhasi);

            if (!Validation(newParamFileMonthly.MaxMonthlyLateArrival, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxMonthlyLateArrival);

            if (!Validation(newParamFileMonthly.MaxDailyLateArrival, 0, 1440))
                resultStatus.Add(OperationResultStatus.MaxDailyLateArrival);

            if (!Validation(newParamFileMonthly.MaxMonthlyEarlyDeparture, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxMonthlyEarlyDeparture);

            if (!Validation(newParamFileMonthly.MaxDailyEarlyDeparture, 0, 1440))
                resultStatus.Add(OperationResultStatus.MaxDailyEarlyDeparture);

            // The tolerances use the daily bound even though they are not named as daily limits,
            // and zero is accepted.
            if (!Validation(newParamFileMonthly.LateArrivalTolerance, 0, 1440))
                resultStatus.Add(OperationResultStatus.LateArrivalTolerance);

            if (!Validation(newParamFileMonthly.EarlyDepartureTolerance, 0, 1440))
                resultStatus.Add(OperationResultStatus.EarlyDepartureTolerance);

            if (!Validation(newParamFileMonthly.MaxMonthlyMission, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxMonthlyMission);

            if (!Validation(newParamFileMonthly.MaxDailyMission, 0, 1440))
                resultStatus.Add(OperationResultStatus.MaxDailyMission);

            if (!Validation(newParamFileMonthly.MaxHolidayWork, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxHolidayWork);

            if (!Validation(newParamFileMonthly.MaxNightWork, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxNightWork);

            if (!Validation(newParamFileMonthly.MaxShiftWork, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxShiftWork);

            if (!Validation(newParamFileMonthly.MaxMonthlyAbsence, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxMonthlyAbsence);

            // The salary day follows the same 1 to 31 bound as the month start and end days, with
            // no check against the chosen Month.
            if (!Validation(newParamFileMonthly.SalaryCalculationDay, 1, 31))
                resultStatus.Add(OperationResultStatus.SalaryCalculationDay);

            if (!Validation(newParamFileMonthly.MaxMonthlyJobran, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxMonthlyJobran);

            // Minimum durations accept zero, and none of them is compared with the matching
            // maximums above.
            if (!Validation(newParamFileMonthly.MinOvertimeDuration, 0, 1440))
                resultStatus.Add(OperationResultStatus.MinOvertimeDuration);

            if (!Validation(newParamFileMonthly.MinMorkhasiDuration, 0, 1440))
                resultStatus.Add(OperationResultStatus.MinMorkhasiDuration);

            if (!Validation(newParamFileMonthly.MinMissionDuration, 0, 1440))
                resultStatus.Add(OperationResultStatus.MinMissionDuration);

            // Rounding steps accept zero. Any code that divides by a step must treat zero itself,
            // because this range check lets it through.
            if (!Validation(newParamFileMonthly.OvertimeRoundingStep, 0, 1440))
                resultStatus.Add(OperationResultStatus.OvertimeRoundingStep);

            if (!Validation(newParamFileMonthly.MorkhasiRoundingStep, 0, 1440))
                resultStatus.Add(OperationResultStatus.MorkhasiRoundingStep);

            if (!Validation(newParamFileMonthly.AbsenceRoundingStep, 0, 1440))
                resultStatus.Add(OperationResultStatus.AbsenceRoundingStep);

            if (!Validation(newParamFileMonthly.LateArrivalRoundingStep, 0, 1440))
                resultStatus.Add(OperationResultStatus.LateArrivalRoundingStep);

            if (!Validation(newParamFileMonthly.EarlyDepartureRoundingStep, 0, 1440))
                resultStatus.Add(OperationResultStatus.EarlyDepartureRoundingStep);

            if (!Validation(newParamFileMonthly.MissionRoundingStep, 0, 1440))
                resultStatus.Add(OperationResultStatus.MissionRoundingStep);

            if (!Validation(newParamFileMonthly.HolidayWorkRoundingStep, 0, 1440))
                resultStatus.Add(OperationResultStatus.HolidayWorkRoundingStep);

            if (!Validation(newParamFileMonthly.NightWorkRoundingStep, 0, 1440))
                resultStatus.Add(OperationResultStatus.NightWorkRoundingStep);

            if (!Validation(newParamFileMonthly.MaxMonthlyShortage, 0, 44640))
                resultStatus.Add(OperationResultStatus.MaxMonthlyShortage);

            if (!Validation(newParamFileMonthly.MaxDailyShortage, 0, 1440))
                resultStatus.Add(OperationResultStatus.MaxDailyShortage);


            // Enum.IsDefined succeeds only when the value equals one of the enum's named
            // constants. An out-of-range number is therefore reported here, and so is a
            // combination of flag values unless that combination is itself named.
            if (!Enum.IsDefined(typeof(MissionWorkTypeEnumeration), newParamFileMonthly.MissionWorkType))
                resultStatus.Add(OperationResultStatus.MissionWorkType);

            if (!Enum.IsDefined(typeof(MorWorkTypeEnumeration), newParamFileMonthly.MorWorkType))
                resultStatus.Add(OperationResultStatus.MorWorkType);

            // The daily and hourly settings are both checked against AbsJobranType but report
            // different statuses, so a caller can tell which one was wrong.
            if (!Enum.IsDefined(typeof(AbsJobranType), newParamFileMonthly.DailyAbsJobranType))
                resultStatus.Add(OperationResultStatus.DailyAbsJobranType);

            if (!Enum.IsDefined(typeof(AbsJobranType), newParamFileMonthly.HourlyAbsJobranType))
                resultStatus.Add(OperationResultStatus.HourlyAbsJobranType);

            if (!Enum.IsDefined(typeof(OneCardAbsTypeEnum), newParamFileMonthly.OneCardAbsType))
                resultStatus.Add(OperationResultStatus.OneCardAbsType);

            if (!Enum.IsDefined(typeof(HolidayWTypeEnumeration), newParamFileMonthly.HolidayWType))
                resultStatus.Add(OperationResultStatus.HolidayWType);

            if (!Enum.IsDefined(typeof(MazadDayEnumeration), newParamFileMonthly.MazadDay))
                resultStatus.Add(OperationResultStatus.MazadDay);

            // Every rounding-type setting, both monthly and daily, is checked against the same
            // RoundingTypeEnum. A new rounding setting needs its own line and its own status here.
            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.OvertimeRoundingType))
                resultStatus.Add(OperationResultStatus.OvertimeRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.MorkhasiRoundingType))
                resultStatus.Add(OperationResultStatus.MorkhasiRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.AbsenceRoundingType))
                resultStatus.Add(OperationResultStatus.AbsenceRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.LateArrivalRoundingType))
                resultStatus.Add(OperationResultStatus.LateArrivalRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.EarlyDepartureRoundingType))
                resultStatus.Add(OperationResultStatus.EarlyDepartureRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.MissionRoundingType))
                resultStatus.Add(OperationResultStatus.MissionRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.HolidayWorkRoundingType))
                resultStatus.Add(OperationResultStatus.HolidayWorkRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.NightWorkRoundingType))
                resultStatus.Add(OperationResultStatus.NightWorkRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.ShiftWorkRoundingType))
                resultStatus.Add(OperationResultStatus.ShiftWorkRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.JobranRoundingType))
                resultStatus.Add(OperationResultStatus.JobranRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.ShortageRoundingType))
                resultStatus.Add(OperationResultStatus.ShortageRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.DailyOvertimeRoundingType))
                resultStatus.Add(OperationResultStatus.DailyOvertimeRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.DailyMorkhasiRoundingType))
                resultStatus.Add(OperationResultStatus.DailyMorkhasiRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.DailyMissionRoundingType))
                resultStatus.Add(OperationResultStatus.DailyMissionRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.DailyAbsenceRoundingType))
                resultStatus.Add(OperationResultStatus.DailyAbsenceRoundingType);

            if (!Enum.IsDefined(typeof(RoundingTypeEnum), newParamFileMonthly.DailyShortageRoundingType))
                resultStatus.Add(OperationResultStatus.DailyShortageRoundingType);

            // These last enum checks follow the same pattern: each setting maps to one enum type
            // and one status of the same name.
            if (!Enum.IsDefined(typeof(HospitalProductivityEnumeration), newParamFileMonthly.HospitalProductivity))
                resultStatus.Add(OperationResultStatus.HospitalProductivity);

            if (!Enum.IsDefined(typeof(NegativeMorkhasiEnumeration), newParamFileMonthly.NegativeMorkhasi))
                resultStatus.Add(OperationResultStatus.NegativeMorkhasi);

            if (!Enum.IsDefined(typeof(ServiceAssignmentEnumeration), newParamFileMonthly.ServiceAssignment))
                resultStatus.Add(OperationResultStatus.ServiceAssignment);

            if (!Enum.IsDefined(typeof(DailyOverShowType), newParamFileMonthly.DailyOverShow))
                resultStatus.Add(OperationResultStatus.DailyOverShow);


            // Builds a branch component on the same DataContext and UserContext as this component,
            // so the lookup sees the same data and user scope.
            var newBranchComponent = new NewBranchComponent(DataContext, UserContext);

            // Checks the branch against the cached branches through a predicate and Any, and does
            // not query by key. This check still runs when earlier checks have failed, so a bad
            // branch code is reported alongside them.
            if (!newBranchComponent.FindCachedBranches(row => row.BranchCode == newParamFileMonthly.BranchCode).Any())
                resultStatus.Add(OperationResultStatus.BranchCodeIsInvalid);

            // Any non-empty list aborts the operation; there is no partial acceptance of valid
            // fields.
            if (resultStatus.Count > 0)
            {
                // The message is built from the InvalidParamFileMonthly resource with only
                // BranchCode filled in. The per-field detail travels in the status array, not in
                // the text.
                errorMessage.Append(string.Format(Resources.InvalidParamFileMonthly, newParamFileMonthly.BranchCode));
                // The exception carries every collected status, so callers can report all problems
                // in one round trip.
                throw new InputParameterValidationException(resultStatus.ToArray(), errorMessage.ToString());
            }
        }
    }
}
