/*
 * Splits one block of worked minutes across the counters of the day's parameter object. The
 * calculation mode (Early, Middle, Late or None) picks which family of counters is used, and the
 * day type picks the counters within that family. For Regular and Overtime days, a nullable
 * remaining quota decides how much of the block counts as ordinary minutes and how much spills
 * into the matching "extra" counter, and the method returns the quota left afterwards. Holiday,
 * Holiday2 and Unpaid days put the whole block into one counter and leave the quota as it was. The
 * counters are only ever increased, so repeated calls on the same dayData keep adding to the
 * totals.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Returns the quota left after this block. When hoursInMinutes is zero or negative, when
        /// the day type or mode matches no branch, or when the quota is null or not positive,
        /// remainMinutes comes back unchanged. For a positive quota the result is never negative:
        /// it is either the quota minus the block, or 0 once the block reaches the quota. A null
        /// quota means "uncapped" and stays null.
        /// </summary>
        private static int? DistributeWorkInInterval(int hoursInMinutes, int? remainMinutes, DayType dayType, CalculationMode calculationMode, CalculationDayRelatedDataInInterval dayData)
        {
            // Starting from the input means every branch that does not touch the quota returns it
            // untouched, including a null quota and a zero or negative one.
            var remain = remainMinutes;
            // A block of zero or negative minutes changes no counter. Without this guard, the
            // Math.Min and subtraction steps below could lower counters or raise the quota.
            if (hoursInMinutes > 0)
            {
                // Every branch below adds into counters of this one object, picked out of dayData.
                // The mode and day-type checks only decide which of its counters grow.
                var item = dayData.CalculationDailyWorkParameterTemp;
                if (calculationMode == CalculationMode.Early)
                {
                    // Worked example for a Regular day with quota 120 and a 90-minute block:
                    // EarlyWorkMinute grows by 90 and 30 is returned. With quota 60 and the same
                    // block: EarlyWorkMinute grows by 60, EarlyExtraWorkMinute by 30, and 0 is
                    // returned.
                    if (dayType == DayType.Regular)
                    {
                        // A null quota skips the split entirely, so the whole block counts as
                        // ordinary work.
                        if (remainMinutes.HasValue)
                        {
                            // Only a positive quota is drawn down. A zero or negative quota sends
                            // everything to the extra counter below.
                            if (remainMinutes.Value > 0)
                            {
                                // Math.Min caps the ordinary share at whichever is smaller, the
                                // quota or the block, so ordinary minutes never exceed what the
                                // quota allows.
                                item.EarlyWorkMinute = item.EarlyWorkMinute + Math.Min(remainMinutes.Value, hoursInMinutes);
                                // When the block exactly equals the quota, this branch adds 0 to
                                // the extra counter and still sets the quota to 0.
                                if (hoursInMinutes >= remainMinutes.Value)
                                {
                                    item.EarlyExtraWorkMinute = item.EarlyExtraWorkMinute + hoursInMinutes - remainMinutes.Value;
                                    remain = 0;
                                }
                                else
                                {
                                    // The block fits inside the quota, so nothing spills over and
                                    // the positive difference is carried out as the new quota.
                                    remain = remainMinutes.Value - hoursInMinutes;
                                }
                            }
                            else
                            {
                                // The quota is already used up, so the whole block is extra work
                                // and the quota is returned unchanged.
                                item.EarlyExtraWorkMinute = item.EarlyExtraWorkMinute + hoursInMinutes;
                            }
                        }
                        else
                        {
                            // No quota was given, so the whole block is ordinary work and null is
                            // returned.
                            item.EarlyWorkMinute = item.EarlyWorkMinute + hoursInMinutes;
                        }
                    }
                    else if (dayType == DayType.Overtime)
                    {
                        // Overtime days follow the same quota split as Regular days, but they
                        // write to the EarlyOverTime and EarlyExtraOverTime counters.
                        if (remainMinutes.HasValue)
                        {
                            if (remainMinutes.Value > 0)
                            {
                                // The ordinary overtime share is capped by the quota, exactly as
                                // the Regular branch caps its work minutes.
                                item.EarlyOverTimeMinute = item.EarlyOverTimeMinute + Math.Min(remainMinutes.Value, hoursInMinutes);
                                if (hoursInMinutes >= remainMinutes.Value)
                                {
                                    item.EarlyExtraOverTimeMinute = item.EarlyExtraOverTimeMinute + hoursInMinutes - remainMinutes.Value;
                                    remain = 0;
                                }
                                else
                                {
                                    remain = remainMinutes.Value - hoursInMinutes;
                                }
                            }
                            else
                            {
                                // With the quota at zero or below, the whole block goes to extra
                                // overtime and the quota passes through unchanged.
                                item.EarlyExtraOverTimeMinute = item.EarlyExtraOverTimeMinute + hoursInMinutes;
                            }
                        }
                        else
                        {
                            // A null quota puts the whole block into ordinary overtime.
                            item.EarlyOverTimeMinute = item.EarlyOverTimeMinute + hoursInMinutes;
                        }
                    }
                    else if (dayType == DayType.Holiday)
                    {
                        item.EarlyExtraWorkMinute = item.EarlyExtraWorkMinute + hoursInMinutes;
                    }
                    else if (dayType == DayType.Holiday2)
                    {
                        item.EarlyExtraOverTimeMinute = item.EarlyExtraOverTimeMinute + hoursInMinutes;
                    }
                    else if (dayType == DayType.Unpaid)
                    {
                        item.EarlyUnpaidMinute = item.EarlyUnpaidMinute + hoursInMinutes;
                    }
                }
                else if (calculationMode == CalculationMode.Middle)
                {
                    if (dayType == DayType.Regular)
                    {
                        if (remainMinutes.HasValue)
                        {
                            if (remainMinutes.Value > 0)
                            {
                                // The ordinary share is capped by the quota here in the same way
                                // as in Early mode.
                                item.MiddleWorkMinute = item.MiddleWorkMinute + Math.Min(remainMinutes.Value, hoursInMinutes);
                                if (hoursInMinutes >= remainMinutes.Value)
                                {
                                    item.MiddleExtraWorkMinute = item.MiddleExtraWorkMinute + hoursInMinutes - remainMinutes.Value;
                                    remain = 0;
                                }
                                else
                                {
                                    remain = remainMinutes.Value - hoursInMinutes;
                                }
                            }
                            else
                            {
                                // The quota is used up, so the block goes to MiddleExtraWorkMinute
                                // and the quota is returned as it was.
                                item.MiddleExtraWorkMinute = item.MiddleExtraWorkMinute + hoursInMinutes;
                            }
                        }
                        else
                        {
                            item.MiddleWorkMinute = item.MiddleWorkMinute + hoursInMinutes;
                        }
                    }
                    else if (dayType == DayType.Overtime)
                    {
                        // The Middle overtime split matches the Regular split, using the
                        // MiddleOverTime pair.
                        if (remainMinutes.HasValue)
                        {
                            if (remainMinutes.Value > 0)
                            {
                                item.MiddleOverTimeMinute = item.MiddleOverTimeMinute + Math.Min(remainMinutes.Value, hoursInMinutes);
                                if (hoursInMinutes >= remainMinutes.Value)
                                {
                                    item.MiddleExtraOverTimeMinute = item.MiddleExtraOverTimeMinute + hoursInMinutes - remainMinutes.Value;
                                    remain = 0;
                                }
                                else
                                {
                                    remain = remainMinutes.Value - hoursInMinutes;
                                }
                            }
                            else
                            {
                                item.MiddleExtraOverTimeMinute = item.MiddleExtraOverTimeMinute + hoursInMinutes;
                            }
                        }
                        else
                        {
                            item.MiddleOverTimeMinute = item.MiddleOverTimeMinute + hoursInMinutes;
                        }
                    }
                    else if (dayType == DayType.Holiday)
                    {
                        item.MiddleExtraWorkMinute = item.MiddleExtraWorkMinute + hoursInMinutes;
                    }
                    else if (dayType == DayType.Holiday2)
                    {
                        item.MiddleExtraOverTimeMinute = item.MiddleExtraOverTimeMinute + hoursInMinutes;
                    }
                    else if (dayType == DayType.Unpaid)
                    {
                        item.MiddleUnpaidMinute = item.MiddleUnpaidMinute + hoursInMinutes;
                    }
                }
                else if (calculationMode == CalculationMode.Late)
                {
                    if (dayType == DayType.Regular)
                    {
                        if (remainMinutes.HasValue)
                        {
                            if (remainMinutes.Value > 0)
                            {
                                // The quota-capped ordinary share goes to LateWorkMinute. Any
                                // surplus is handled by the next check.
                                item.LateWorkMinute = item.LateWorkMinute + Math.Min(remainMinutes.Value, hoursInMinutes);
                                if (hoursInMinutes >= remainMinutes.Value)
                                {
                                    item.LateExtraWorkMinute = item.LateExtraWorkMinute + hoursInMinutes - remainMinutes.Value;
                                    remain = 0;
                                }
                                else
                                {
                                    remain = remainMinutes.Value - hoursInMinutes;
                                }
                            }
                            else
                            {
                                item.LateExtraWorkMinute = item.LateExtraWorkMinute + hoursInMinutes;
                            }
                        }
                        else
                        {
                            item.LateWorkMinute = item.LateWorkMinute + hoursInMinutes;
                        }
                    }
                    else if (dayType == DayType.Overtime)
                    {
                        if (remainMinutes.HasValue)
                        {
                            if (remainMinutes.Value > 0)
                            {
                                // For Late overtime, the quota caps LateOverTimeMinute and the
                                // surplus goes to LateExtraOverTimeMinute.
                                item.LateOverTimeMinute = item.LateOverTimeMinute + Math.Min(remainMinutes.Value, hoursInMinutes);
                                if (hoursInMinutes >= remainMinutes.Value)
                                {
                                    item.LateExtraOverTimeMinute = item.LateExtraOverTimeMinute + hoursInMinutes - remainMinutes.Value;
                                    remain = 0;
                                }
                                else
                                {
                                    remain = remainMinutes.Value - hoursInMinutes;
                                }
                            }
                            else
                            {
                                item.LateExtraOverTimeMinute = item.LateExtraOverTimeMinute + hoursInMinutes;
                            }
                        }
                        else
                        {
                            item.LateOverTimeMinute = item.LateOverTimeMinute + hoursInMinutes;
                        }
                    }
                    else if (dayType == DayType.Holiday)
                    {
                        item.LateExtraWorkMinute = item.LateExtraWorkMinute + hoursInMinutes;
                    }
                    else if (dayType == DayType.Holiday2)
                    {
                        item.LateExtraOverTimeMinute = item.LateExtraOverTimeMinute + hoursInMinutes;
                    }
                    else if (dayType == DayType.Unpaid)
                    {
                        item.LateUnpaidMinute = item.LateUnpaidMinute + hoursInMinutes;
                    }
                }
                else if (calculationMode == CalculationMode.None)
                {
                    if (dayType == DayType.Regular)
                    {
                        if (remainMinutes.HasValue)
                        {
                            if (remainMinutes.Value > 0)
                            {
                                // Worked example: quota 45 and block 100 gives WorkMinute +45,
                                // ExtraWorkMinute +55, and a returned quota of 0.
                                item.WorkMinute = item.WorkMinute + Math.Min(remainMinutes.Value, hoursInMinutes);
                                if (hoursInMinutes >= remainMinutes.Value)
                                {
                                    item.ExtraWorkMinute = item.ExtraWorkMinute + hoursInMinutes - remainMinutes.Value;
                                    remain = 0;
                                }
                                else
                                {
                                    remain = remainMinutes.Value - hoursInMinutes;
                                }
                            }
                            else
                            {
                                item.ExtraWorkMinute = item.ExtraWorkMinute + hoursInMinutes;
                            }
                        }
                        else
                        {
                            item.WorkMinute = item.WorkMinute + hoursInMinutes;
                        }
                    }
                    else if (dayType == DayType.Overtime)
                    {
                        if (remainMinutes.HasValue)
                        {
                            if (remainMinutes.Value > 0)
                            {
                                // For None-mode overtime, the quota caps OverTimeMinute and any
                                // excess lands in ExtraOverTimeMinute.
                                item.OverTimeMinute = item.OverTimeMinute + Math.Min(remainMinutes.Value, hoursInMinutes);
                                if (hoursInMinutes >= remainMinutes.Value)
                                {
                                    item.ExtraOverTimeMinute = item.ExtraOverTimeMinute + hoursInMinutes - remainMinutes.Value;
                                    remain = 0;
                                }
                                else
                                {
                                    remain = remainMinutes.Value - hoursInMinutes;
                                }
                            }
                            else
                            {
                                item.ExtraOverTimeMinute = item.ExtraOverTimeMinute + hoursInMinutes;
                            }
                        }
                        else
                        {
                            item.OverTimeMinute = item.OverTimeMinute + hoursInMinutes;
                        }
                    }
                    else if (dayType == DayType.Holiday)
                    {
                        item.ExtraWorkMinute = item.ExtraWorkMinute + hoursInMinutes;
                    }
                    else if (dayType == DayType.Holiday2)
                    {
                        item.ExtraOverTimeMinute = item.ExtraOverTimeMinute + hoursInMinutes;
                    }
                    else if (dayType == DayType.Unpaid)
                    {
                        item.UnpaidMinute = item.UnpaidMinute + hoursInMinutes;
                    }
                }
            }
            // The value is changed only inside a Regular or Overtime split with a positive quota.
            // Every other path returns the input as it came.
            return remain;
        }
    }
}
