/*
 * Validates a NewShift and throws a fault when any check fails; it returns normally only when
 * every check passes. A null shift or an undefined ShiftType stops validation at once. Most other
 * checks instead add an OperationResultStatus to a list, so one fault can report every problem
 * found. After the field checks pass, the branch code is looked up among the cached branches
 * through a NewBranchComponent built from this component's Context and UserContext. A missing
 * branch raises its own fault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Reflection;
using System.ServiceModel;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using System.Collections.Concurrent;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent : NewBaseComponent
    {
        /// <summary>
        /// Steps run in a fixed order: the null check, ValidateStatusCode, the field checks
        /// collected in statuses, the ShiftType check, the combined-fault check, and last the
        /// branch lookup. The branch lookup is the only step that reads cached data, so it is
        /// skipped whenever an earlier step throws.
        /// </summary>
        private void ValidateNewShift(NewShift shift)
        {
            // A null shift is rejected before any field is read, so every later step can
            // dereference shift without guards.
            if (shift == null) throw ThrowFaultException(OperationResultStatus.InvalidArgumentSupplied);

            // messageBuilder gets text only when statuses is non-empty, and it becomes the detail
            // message of the combined fault.
            StringBuilder messageBuilder  = new StringBuilder();
            // The list may hold the same status several times. For example, Weight and MaxWeight
            // both out of range add InvalidNetWeight twice.
            List<OperationResultStatus> statuses = new List<OperationResultStatus>();

            // This runs before the field checks, and its outcome is not added to statuses.
            ValidateStatusCode(shift.LocName);

            // Null and empty captions both fail. A caption of only spaces passes, because
            // IsNullOrEmpty does not trim.
            if (String.IsNullOrEmpty(shift.Caption))
            {
                statuses.Add(OperationResultStatus.InvalidWorkshopName);
            }

            // A missing ListCheckCounter is accepted. A present value is bounded only from above,
            // by the integer value of ListCheckCounter.RecheckingBack, so any value up to and
            // including it passes, negatives included.
            if (shift.ListCheckCounter.HasValue)
            {
                if (shift.ListCheckCounter.Value > (int)ListCheckCounter.RecheckingBack)
                {
                    statuses.Add(OperationResultStatus.InvalidListCheckCounter);
                }
            }

            // A weight that reaches its maximum is flagged only when WeightUnit is 0. For example,
            // Weight 5 and MaxWeight 5 with WeightUnit 0 add InvalidNetWeight, while the same
            // weights with WeightUnit 1 add nothing here.
            if (shift.Weight >= shift.MaxWeight)
            {
                if (shift.WeightUnit == 0)
                {
                    statuses.Add(OperationResultStatus.InvalidNetWeight);
                }
            }

            // This is the same rule for gwi against GwMax, applied only when GwUnit is 0.
            if (shift.gwi >= shift.GwMax)
            {
                if (shift.GwUnit == 0)
                {
                    statuses.Add(OperationResultStatus.InvalidGrossWeight);
                }
            }

            // This is the same rule for pwi against PwMax, applied only when PwUnit is 0.
            if (shift.pwi >= shift.PwMax)
            {
                if (shift.PwUnit == 0)
                {
                    statuses.Add(OperationResultStatus.InvalidPlatinumWeight);
                }
            }

            // This is the same rule for CyWeight against CyMax, applied only when CyUnit is 0.
            if (shift.CyWeight >= shift.CyMax)
            {
                if (shift.CyUnit == 0)
                {
                    statuses.Add(OperationResultStatus.InvalidCyWeight);
                }
            }

            // Karat is checked against the bounds from KaratDefinitions. Whether the end values
            // themselves pass depends on IsInInterval.
            if (!IsInInterval(shift.Karat, KaratDefinitions.KARAT_MIN, KaratDefinitions.KARAT_MAX))
            {
                statuses.Add(OperationResultStatus.InvalidKarat);
            }

            // From here on, each field is checked against the same DataConsts acceptable-weight
            // range, separately from the comparisons above. A weight that both reaches its maximum
            // and falls outside the range therefore adds its status twice.
            if (!IsInInterval(shift.Weight, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidNetWeight);
            }

            if (!IsInInterval(shift.gwi, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidGrossWeight);
            }

            if (!IsInInterval(shift.pwi, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidPlatinumWeight);
            }

            if (!IsInInterval(shift.CyWeight, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            // The maximums get the same range check as the weights and add the matching status.
            // This check does not compare a maximum with its weight.
            if (!IsInInterval(shift.MaxWeight, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidNetWeight);
            }

            if (!IsInInterval(shift.GwMax, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidGrossWeight);
            }

            if (!IsInInterval(shift.PwMax, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidPlatinumWeight);
            }

            if (!IsInInterval(shift.CyMax, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            // Each field from here down through rh_re adds InvalidCyWeight when out of range. The
            // status alone therefore does not tell which of these fields failed.
            if (!IsInInterval(shift.ct940_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.gr_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.or_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.fe_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.ct920_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.lead_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.zinc_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.ct999_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.ct970_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.boro_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.cu_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.nickel_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.cd_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.ir_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.f_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.cr_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.pd_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.ni_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.w_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.la_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.tg_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.os_actual, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            // The _re fields use the same range and status as the _actual fields above.
            if (!IsInInterval(shift.ir_re, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.ru_re, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.p_re, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.au_re, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.w_re, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            if (!IsInInterval(shift.rh_re, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            // The unit fields also go through the weight range. Whether a unit of 0, which the
            // earlier checks treat as a condition, passes here depends on
            // DataConsts.MIN_ACCEPTABLE_WEIGHT.
            if (!IsInInterval(shift.WeightUnit, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidNetWeight);
            }

            if (!IsInInterval(shift.GwUnit, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidGrossWeight);
            }

            if (!IsInInterval(shift.PwUnit, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidPlatinumWeight);
            }

            if (!IsInInterval(shift.CyUnit, DataConsts.MIN_ACCEPTABLE_WEIGHT, DataConsts.MAX_ACCEPTABLE_WEIGHT))
            {
                statuses.Add(OperationResultStatus.InvalidCyWeight);
            }

            // An undefined ShiftType throws InvalidArgumentSupplied at once, so any statuses
            // collected above are not reported in that fault. Enum.IsDefined accepts only values
            // declared on ShiftType.
            if (!Enum.IsDefined(typeof(ShiftType), shift.ShiftType))
            {
                throw ThrowFaultException(OperationResultStatus.InvalidArgumentSupplied);
            }

            // Zero and negative branch codes are rejected here without a lookup. A positive code
            // is checked for existence only after every other check passes.
            if (shift.BranchCode <= 0)
            {
                statuses.Add(OperationResultStatus.InvalidBranchId);
            }

            // All collected statuses go out in one fault, in the order they were added, duplicates
            // included.
            if (statuses.Count > 0)
            {
                messageBuilder.Append(string.Format("Branch.BranchCode = [{0}]", shift.LocName));
                throw ThrowFaultException(statuses.ToArray(), messageBuilder.ToString());
            }

            // The branch component receives this component's Context and UserContext, so the
            // lookup uses the same context objects.
            var branchComponent = new NewBranchComponent(Context, UserContext);

            // FirstOrDefault returns null when no cached branch matches the predicate. A positive
            // code with no matching cached branch then raises InvalidBranchId, with that code in
            // the message.
            if (branchComponent.FindCachedBranches(row => row.BranchCode == shift.BranchCode).FirstOrDefault() == null)
            {
                throw ThrowFaultException(OperationResultStatus.InvalidBranchId, string.Format("Branch.BranchCode = [{0}]", shift.BranchCode));
            }
        }
    }
}
