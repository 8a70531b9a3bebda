/*
 * Checks the rest entries attached to a shift by sorting them into four groups: full rests with no
 * end time, wake-up/sleep types, paid timed rests and unpaid timed rests. Each group may hold at
 * most two entries, and no two entries in one group may start on the same calendar date. The first
 * broken rule throws InputParameterValidationException with a status for that group. Only after
 * every group check passes is each entry given date conversion, the shift's employee id and
 * per-entry validation.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System.ServiceModel;
using System;
using System.Linq;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Data.Entity;
using Dalnoro.Framework;
using LinqKit;
using System.Linq.Expressions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent : NewBaseComponent
    {
        /// <summary>
        /// A null or empty RestParts returns without any check. The entries are changed in place,
        /// so the caller sees the converted fields and employee id afterwards.
        /// </summary>
        private static void ValidateRestParts(NewShift dto)
        {

            if (dto.RestParts.IsCollectionNotNullOrEmpty())
            {
                var IsFullRestDays = dto.RestParts.Where(n => n.EndRest == null).ToList();
                if (IsFullRestDays.Any())
                {
                    if (IsFullRestDays.Count > 2)
                    {
                        //Count of full rest days are more than 2
                        throw new InputParameterValidationException(OperationResultStatus.Shift_CountOfDayOfFullRestIsMoreThanTwo);
                    }

                    foreach (var FullRestDay in IsFullRestDays)
                    {
                        // The n != FullRestDay test skips the entry being checked. Comparing .Date
                        // ignores the time, so full rests starting at 08:00 and 20:00 on the same
                        // day are rejected.
                        if (IsFullRestDays.Any(n => n != FullRestDay && n.StartRest.Date == FullRestDay.StartRest.Date))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.Shift_TheSameDateForFullRestAndRest);
                        }
                    }
                }
                // The groups can overlap. This one filters only on type code, so a wake-up entry
                // with no EndRest is also counted as a full rest above, and one with an end time
                // is also counted as paid or unpaid below.
                var IsWakeUpAndSleepDays = dto.RestParts.Where(n => n.TypeCode == (int)RestType.WakeUpAndSleep || n.TypeCode == (int)RestType.WakeUp || n.TypeCode == (int)RestType.Sleep).ToList();
                if (IsWakeUpAndSleepDays.Any())
                {
                    if (IsWakeUpAndSleepDays.Count > 2)
                    {
                        //Count of wake-up and sleep rest days are more than 2
                        throw new InputParameterValidationException(OperationResultStatus.Shift_MaximumWakeupAndSleepIsMoreThanTwo);
                    }

                    foreach (var WakeUpAndSleepDay in IsWakeUpAndSleepDays)
                    {
                        if (IsWakeUpAndSleepDays.Any(n => n != WakeUpAndSleepDay && n.StartRest.Date == WakeUpAndSleepDay.StartRest.Date))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.Shift_TheSameDateForWakeupAndSleepAndRest);
                        }
                    }
                }
                // An entry is a timed rest only if it has an end strictly after its start. An
                // entry whose end equals or precedes its start is counted in neither the paid nor
                // the unpaid group.
                var IsPaidRestDays = dto.RestParts.Where(n => n.EndRest != null && n.EndRest > n.StartRest && EntityUtilities.IsPaidLeave((RestType)n.TypeCode)).ToList();
                if (IsPaidRestDays.Any())
                {
                    if (IsPaidRestDays.Count > 2)
                    {
                        //Count of Paid Rest days are more than 2
                        throw new InputParameterValidationException(OperationResultStatus.Shift_CountOfDayOfPaidRestIsMoreThanTwo);
                    }

                    foreach (var PaidRestDay in IsPaidRestDays)
                    {
                        if (IsPaidRestDays.Any(n => n != PaidRestDay && n.StartRest.Date == PaidRestDay.StartRest.Date))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.Shift_TheSameDateForPaidRestAndRest);
                        }
                    }
                }
                // This is the complement of the paid filter on IsPaidLeave. Together the two
                // filters split every timed entry between paid and unpaid.
                var IsUnPaidRestDays = dto.RestParts.Where(n => n.EndRest != null && n.EndRest > n.StartRest && EntityUtilities.IsPaidLeave((RestType)n.TypeCode) == false).ToList();
                if (IsUnPaidRestDays.Any())
                {
                    if (IsUnPaidRestDays.Count > 2)
                    {
                        //Count of Unpaid Rest days are more than 2
                        throw new InputParameterValidationException(OperationResultStatus.Shift_CountOfDayOfUnPaidRestIsMoreThanTwo);
                    }

                    foreach (var UnPaidRestDay in IsUnPaidRestDays)
                    {
                        if (IsUnPaidRestDays.Any(n => n != UnPaidRestDay && n.StartRest.Date == UnPaidRestDay.StartRest.Date))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.Shift_TheSameDateForUnPaidRestAndRest);
                        }
                    }
                }

                // This step runs only after every group check has passed. If ValidateShiftRestPart
                // throws for a later entry, the earlier entries have already been changed.
                dto.RestParts.ForEach(n =>
                {
                    // Conversion comes before ValidateShiftRestPart, so the per-entry check sees
                    // the written fields.
                    DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(n);
                    // Overwrites any employee id sent with the entry, so every rest part belongs
                    // to the shift's employee.
                    n.EmployeeId = dto.EmployeeId;
                    ValidateShiftRestPart(n);
                });
            }
        }
    }

}
