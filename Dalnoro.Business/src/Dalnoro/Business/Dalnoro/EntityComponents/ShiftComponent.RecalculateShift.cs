/*
 * Recomputes a shift's derived interval fields from its stored hour, minute and second parts, then
 * prunes rest parts and shift parts that fall outside the shift's hour bounds. Pruning runs in
 * four filter passes per collection, one for each numbered time slot. Matches are gathered into a
 * separate list and removed only after all passes. For shift parts, each pass also lowers the
 * matching work-time end interval by the summed values of the parts it matched. Finally, the
 * shift's linked HpShift reference is checked, and the id and description are cleared when it does
 * not resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        /// <summary>
        /// Mutates the passed shift in place and returns nothing.
        /// </summary>
        private void RecalculateShift(Shift shift)
        {
            // Each of the four begin intervals is built from its own hour, minute and second
            // triple, and TimeSpan normalizes overflow, so 25 hours becomes one day and one hour
            // before conversion.
            shift.BeginingHourInterval = ConvertEntityHour(new TimeSpan(shift.BeginingHour, shift.BeginingMinute, shift.BeginingSecond));
            shift.BeginingHourInterval2 = ConvertEntityHour(new TimeSpan(shift.BeginingHour2, shift.BeginingMinute2, shift.BeginingSecond2));
            shift.BeginingHourInterval3 = ConvertEntityHour(new TimeSpan(shift.BeginingHour3, shift.BeginingMinute3, shift.BeginingSecond3));
            shift.BeginingHourInterval4 = ConvertEntityHour(new TimeSpan(shift.BeginingHour4, shift.BeginingMinute4, shift.BeginingSecond4));
            // End, pay, work and overtime intervals are copied straight from stored values with no
            // conversion, unlike the begin intervals above.
            shift.EndHourInterval = shift.EndTime;
            shift.DefinedPayHourInterval = shift.DefinedPayHour;
            shift.DefinedWorkHourInterval = shift.DefinedWorkingHour;
            shift.OverTimeHourInterval = shift.OverTimeHour;
            // Every overtime entry gets the same value from the embedded reader, replacing
            // whatever it held before.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(shift.ShiftOverTimes))
                foreach (var item in shift.ShiftOverTimes)
                    item.ValueInterval = EmbeddedDataReader.ReadInt32(77676);
            if (CollectionHelper.IsCollectionNotNullOrEmpty(shift.ShiftRestParts))
            {
                // Removal candidates are gathered here and removed only after all four passes, so
                // each pass filters the unchanged collection.
                var shiftRestParts = new List<ShiftRestPart>();
                // The filter uses FromTime, but the checks inside use FromTimeInt and ToTimeInt,
                // so a filtered item is listed only if one of those also lies outside the bounds.
                var t = shift.ShiftRestParts.Where(x => x.FromTime < shift.BeginingHour || x.FromTime > shift.EndHour).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty(t))
                    foreach (var mora in t)
                    {
                        // The comparisons are strict, so a value equal to BeginingHour or EndHour
                        // counts as inside. With bounds 8 and 17, FromTimeInt 6 is listed,
                        // FromTimeInt 10 with ToTimeInt 18 is listed by the else branch, and 10
                        // with 16 is kept.
                        if (mora.FromTimeInt < shift.BeginingHour || mora.FromTimeInt > shift.EndHour)
                        {
                            shiftRestParts.Add(mora);
                        }

                        else if (mora.ToTimeInt < shift.BeginingHour || mora.ToTimeInt > shift.EndHour)
                        {
                            shiftRestParts.Add(mora);
                        }
                    }
                // The second, third and fourth passes differ only in which FromTime field the
                // filter tests, and the bounds are still the first-range BeginingHour and EndHour.
                // An item matched by more than one pass is listed more than once.
                var m = shift.ShiftRestParts.Where(x => x.FromTime2 < shift.BeginingHour || x.FromTime2 > shift.EndHour).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty(m))
                    foreach (var mora in m)
                    {
                        if (mora.FromTimeInt < shift.BeginingHour || mora.FromTimeInt > shift.EndHour)
                        {
                            shiftRestParts.Add(mora);
                        }
                        else if (mora.ToTimeInt < shift.BeginingHour || mora.ToTimeInt > shift.EndHour)
                        {
                            shiftRestParts.Add(mora);
                        }
                    }
                var l = shift.ShiftRestParts.Where(x => x.FromTime3 < shift.BeginingHour || x.FromTime3 > shift.EndHour).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty(l))
                    foreach (var mora in l)
                    {
                        if (mora.FromTimeInt < shift.BeginingHour || mora.FromTimeInt > shift.EndHour)
                        {
                            shiftRestParts.Add(mora);
                        }
                        else if (mora.ToTimeInt < shift.BeginingHour || mora.ToTimeInt > shift.EndHour)
                        {
                            shiftRestParts.Add(mora);
                        }
                    }
                var k = shift.ShiftRestParts.Where(x => x.FromTime4 < shift.BeginingHour || x.FromTime4 > shift.EndHour).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty(k))
                    foreach (var mora in k)
                    {
                        if (mora.FromTimeInt < shift.BeginingHour || mora.FromTimeInt > shift.EndHour)
                        {
                            shiftRestParts.Add(mora);
                        }
                        else if (mora.ToTimeInt < shift.BeginingHour || mora.ToTimeInt > shift.EndHour)
                        {
                            shiftRestParts.Add(mora);
                        }
                    }
                foreach (var shiftRestPart in shiftRestParts)
                {
                    var x = shift.ShiftRestParts.Remove(shiftRestPart);
                }
            }
            if (CollectionHelper.IsCollectionNotNullOrEmpty(shift.ShiftParts))
            {
                // Shift parts follow the same gather-then-remove pattern, and each pass also
                // adjusts one work-time end interval.
                var shiftParts = new List<ShiftPart>();
                var t = shift.ShiftParts.Where(x => x.FromTimeInt < shift.BeginingHour || x.FromTimeInt > shift.EndHour).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty(t))
                {
                    // The sum starts at zero and collects ToIntValue of every part the filter
                    // matched, whether or not the check below lists that part.
                    var diff = 00;
                    foreach (var shiftPart in t)
                    {
                        diff += shiftPart.ToIntValue();
                        if (shiftPart.FromTimeInt < shift.BeginingHour || shiftPart.FromTimeInt > shift.EndHour)
                        {
                            shiftParts.Add(shiftPart);
                        }
                        else if (shiftPart.ToTimeInt < shift.BeginingHour || shiftPart.ToTimeInt > shift.EndHour)
                        {
                            shiftParts.Add(shiftPart);
                        }
                    }

                    // With matched parts worth 30 and 15 and WorkTimeEndHour 540, the interval
                    // becomes 495. When the filter matches nothing, this interval keeps its
                    // previous value.
                    shift.WorkTimeEndHourInterval = shift.WorkTimeEndHour - diff;
                }

                // This filter tests FromTimeInt2 against the first-range bounds, while the checks
                // inside compare FromTimeInt and ToTimeInt against BeginingHour2 and EndHour2.
                var m = shift.ShiftParts.Where(x => x.FromTimeInt2 < shift.BeginingHour || x.FromTimeInt2 > shift.EndHour).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty(m))
                {
                    var diff = 00;
                    foreach (var shiftPart in m)
                    {
                        diff += shiftPart.ToIntValue();

                        if (shiftPart.FromTimeInt < shift.BeginingHour2 || shiftPart.FromTimeInt > shift.EndHour2)
                        {
                            shiftParts.Add(shiftPart);
                        }
                        else if (shiftPart.ToTimeInt < shift.BeginingHour2 || shiftPart.ToTimeInt > shift.EndHour2)
                        {
                            shiftParts.Add(shiftPart);
                        }
                    }

                    shift.WorkTimeEndHourInterval2 = shift.WorkTimeEndHour2 - diff;
                }

                // The third pass mirrors the second, using FromTimeInt3 in the filter and range 3
                // in the checks.
                var l = shift.ShiftParts.Where(x => x.FromTimeInt3 < shift.BeginingHour || x.FromTimeInt3 > shift.EndHour).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty(l))
                {
                    var diff = 00;
                    foreach (var shiftPart in l)
                    {
                        diff += shiftPart.ToIntValue();

                        if (shiftPart.FromTimeInt < shift.BeginingHour3 || shiftPart.FromTimeInt > shift.EndHour3)
                        {
                            shiftParts.Add(shiftPart);
                        }
                        else if (shiftPart.ToTimeInt < shift.BeginingHour3 || shiftPart.ToTimeInt > shift.EndHour3)
                        {
                            shiftParts.Add(shiftPart);
                        }
                    }

                    shift.WorkTimeEndHourInterval3 = shift.WorkTimeEndHour3 - diff;
                }

                // The fourth pass mirrors the second, using FromTimeInt4 in the filter and range 4
                // in the checks.
                var k = shift.ShiftParts.Where(x => x.FromTimeInt4 < shift.BeginingHour || x.FromTimeInt4 > shift.EndHour).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty(k))
                {
                    var diff = 00;
                    foreach (var shiftPart in k)
                    {
                        diff += shiftPart.ToIntValue();
                        if (shiftPart.FromTimeInt < shift.BeginingHour4 || shiftPart.FromTimeInt > shift.EndHour4)
                        {
                            shiftParts.Add(shiftPart);
                        }
                        else if (shiftPart.ToTimeInt < shift.BeginingHour4 || shiftPart.ToTimeInt > shift.EndHour4)
                        {
                            shiftParts.Add(shiftPart);
                        }
                    }

                    shift.WorkTimeEndHourInterval4 = shift.WorkTimeEndHour4 - diff;
                }

                foreach (var shiftPart in shiftParts)
                {
                    var x = shift.ShiftParts.Remove(shiftPart);
                }
            }

            // The default is the holder's current HpShift, which applies when the shift carries no
            // id.
            HpShift hpShift = HpShiftHolder.Current;

            // An explicit id overrides the default. If the lookup returns null, the block below
            // clears the link.
            if (shift.HpShiftId.HasValue)
                hpShift = GetHpShiftById(shift.HpShiftId.Value);

            // With id 5 and no match, HpShiftId becomes null and the description empty. When there
            // is no id and the current holder value is non-null, nothing changes.
            if (hpShift == null)
            {
                shift.HpShiftId = null;
                shift.ShiftDescription = String.Empty;
            }
        }
    }
}
