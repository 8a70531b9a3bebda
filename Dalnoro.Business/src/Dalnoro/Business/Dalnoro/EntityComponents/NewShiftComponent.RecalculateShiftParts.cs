/*
 * Recomputes a new shift's derived timing fields, trims rest parts and shift parts that fall
 * outside their time windows, and checks the linked HP shift. End times come from
 * Singletons.SingletonHolder0610 and Singletons.SingletonHolder1017 applied to each start time and
 * its hours and minutes. Pure durations are copied from total durations, and net durations are
 * then derived from them. The end times must be set before the range checks because those checks
 * read them.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents {
    using Shared.Components;
    using ServiceShared.Dto.Dalnoro;
    using System.Linq;
    using Common;
    using System.Collections.Generic;

    public partial class NewShiftComponent :
        NewBaseComponent {

        /// <summary>
        /// Mutates newEntity in place and returns nothing. The order of its steps matters: end
        /// times and pure durations feed the later range checks and net-duration sums.
        /// </summary>
        private void RecalculateShiftParts(NewShift newEntity) {
            // Each of the four windows (night, holiday, overtime, special) gets its end time the
            // same way: SingletonHolder0610 combines the start time with the hours and minutes,
            // and SingletonHolder1017 is applied to that result.
            newEntity.NightEndTime = Singletons.SingletonHolder1017.Invoke(Singletons.SingletonHolder0610.Invoke(newEntity.NightStartTime, newEntity.NightDurationHours, newEntity.NightDurationMinutes));
            newEntity.HolidayEndTime = Singletons.SingletonHolder1017.Invoke(Singletons.SingletonHolder0610.Invoke(newEntity.HolidayStartTime, newEntity.HolidayDurationHours, newEntity.HolidayDurationMinutes));
            newEntity.OverTimeEndTime = Singletons.SingletonHolder1017.Invoke(Singletons.SingletonHolder0610.Invoke(newEntity.OverTimeStartTime, newEntity.OverTimeDurationHours, newEntity.OverTimeDurationMinutes));
            newEntity.SpecialEndTime = Singletons.SingletonHolder1017.Invoke(Singletons.SingletonHolder0610.Invoke(newEntity.SpecialStartTime, newEntity.SpecialDurationHours, newEntity.SpecialDurationMinutes));
            // Pure durations start equal to total durations. The net durations below are computed
            // from these pure values, not from the totals.
            newEntity.NightPureDuration = newEntity.NightTotalDuration;
            newEntity.HolidayPureDuration = newEntity.HolidayTotalDuration;
            newEntity.OverTimePureDuration = newEntity.OverTimeTotalDuration;
            newEntity.SpecialPureDuration = newEntity.SpecialTotalDuration;

            // Every overtime entry gets the same coefficient, read from
            // Singletons.EmbeddedDataReader. Any coefficient the caller set on an entry is
            // overwritten.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(newEntity.ShiftOverTimes)) {
                foreach (var overTime in newEntity.ShiftOverTimes) {
                    overTime.Coefficient = Singletons.EmbeddedDataReader.ReadInt32(57548);
                }
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(newEntity.ShiftRestParts)) {
                // Out-of-range rest parts are gathered here and removed only after all four
                // filters have run. This keeps ShiftRestParts unchanged while the later Where
                // calls read it.
                var invalidRestParts = new List<NewShiftRestPart>();

                // Each of the four rest-part kinds is checked against the night window
                // (NightStartTime to NightEndTime), including the long and other kinds.
                var shortRestParts = newEntity.ShiftRestParts.Where(DelegateCache.Instance.IsRestShortPart).ToList();
                if (shortRestParts.Any()) {
                    foreach (var restPart in shortRestParts) {
                        // The bounds are inclusive, so a part that starts or ends exactly on a
                        // window edge is kept. The else-if adds a part at most once within this
                        // loop, even when both its start and end are out of range.
                        if (restPart.StartTime < newEntity.NightStartTime || restPart.StartTime > newEntity.NightEndTime) {
                            invalidRestParts.Add(restPart);
                        } else if (restPart.EndTime < newEntity.NightStartTime || restPart.EndTime > newEntity.NightEndTime) {
                            invalidRestParts.Add(restPart);
                        }
                    }
                }

                var longRestParts = newEntity.ShiftRestParts.Where(DelegateCache.Instance.IsRestLongPart).ToList();
                if (longRestParts.Any()) {
                    foreach (var restPart in longRestParts) {
                        if (restPart.StartTime < newEntity.NightStartTime || restPart.StartTime > newEntity.NightEndTime) {
                            invalidRestParts.Add(restPart);
                        } else if (restPart.EndTime < newEntity.NightStartTime || restPart.EndTime > newEntity.NightEndTime) {
                            invalidRestParts.Add(restPart);
                        }
                    }
                }

                var nightRestParts = newEntity.ShiftRestParts.Where(DelegateCache.Instance.IsRestNightPart).ToList();
                if (nightRestParts.Any()) {
                    foreach (var restPart in nightRestParts) {
                        if (restPart.StartTime < newEntity.NightStartTime || restPart.StartTime > newEntity.NightEndTime) {
                            invalidRestParts.Add(restPart);
                        } else if (restPart.EndTime < newEntity.NightStartTime || restPart.EndTime > newEntity.NightEndTime) {
                            invalidRestParts.Add(restPart);
                        }
                    }
                }

                var otherRestParts = newEntity.ShiftRestParts.Where(DelegateCache.Instance.IsRestOtherPart).ToList();
                if (otherRestParts.Any()) {
                    foreach (var restPart in otherRestParts) {
                        if (restPart.StartTime < newEntity.NightStartTime || restPart.StartTime > newEntity.NightEndTime) {
                            invalidRestParts.Add(restPart);
                        } else if (restPart.EndTime < newEntity.NightStartTime || restPart.EndTime > newEntity.NightEndTime) {
                            invalidRestParts.Add(restPart);
                        }
                    }
                }

                // Removal uses the list's Remove, which takes out one matching instance per call.
                foreach (var restPart in invalidRestParts) {
                    newEntity.ShiftRestParts.Remove(restPart);
                }
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(newEntity.ShiftParts)) {
                // Unlike the rest parts, each shift-part kind is checked against its own window:
                // night, holiday, overtime or special.
                var invalidParts = new List<NewShiftPart>();

                var nightParts = newEntity.ShiftParts.Where(DelegateCache.Instance.IsPartNightShift).ToList();
                if (nightParts.Any()) {
                    // The running sum is seeded with a value read from EmbeddedDataReader, not
                    // with a literal. Every part's Duration is added before the range check, so
                    // parts removed later still count toward the sum.
                    int nightPartsDuration = Singletons.EmbeddedDataReader.ReadInt32(57552);
                    foreach (var part in nightParts) {
                        nightPartsDuration += part.Duration;
                        if (part.StartTime < newEntity.NightStartTime || part.StartTime > newEntity.NightEndTime) {
                            invalidParts.Add(part);
                        } else if (part.EndTime < newEntity.NightStartTime || part.EndTime > newEntity.NightEndTime) {
                            invalidParts.Add(part);
                        }
                    }
                    // Net duration is the pure duration minus the seeded sum. For example, with
                    // NightPureDuration 480 and two parts of 30 and 45, the result is 480 minus
                    // (seed + 75). If a kind has no parts, its net duration is left as it was.
                    newEntity.NightNetDuration = newEntity.NightPureDuration - nightPartsDuration;
                }

                var holidayParts = newEntity.ShiftParts.Where(DelegateCache.Instance.IsPartHolidayShift).ToList();
                if (holidayParts.Any()) {
                    int holidayPartsDuration = Singletons.EmbeddedDataReader.ReadInt32(57556);
                    foreach (var part in holidayParts) {
                        holidayPartsDuration += part.Duration;
                        if (part.StartTime < newEntity.HolidayStartTime || part.StartTime > newEntity.HolidayEndTime) {
                            invalidParts.Add(part);
                        } else if (part.EndTime < newEntity.HolidayStartTime || part.EndTime > newEntity.HolidayEndTime) {
                            invalidParts.Add(part);
                        }
                    }
                    newEntity.HolidayNetDuration = newEntity.HolidayPureDuration - holidayPartsDuration;
                }

                var overTimeParts = newEntity.ShiftParts.Where(DelegateCache.Instance.IsPartOvertime).ToList();
                if (overTimeParts.Any()) {
                    int overTimePartsDuration = Singletons.EmbeddedDataReader.ReadInt32(57560);
                    foreach (var part in overTimeParts) {
                        overTimePartsDuration += part.Duration;
                        if (part.StartTime < newEntity.OverTimeStartTime || part.StartTime > newEntity.OverTimeEndTime) {
                            invalidParts.Add(part);
                        } else if (part.EndTime < newEntity.OverTimeStartTime || part.EndTime > newEntity.OverTimeEndTime) {
                            invalidParts.Add(part);
                        }
                    }
                    newEntity.OverTimeNetDuration = newEntity.OverTimePureDuration - overTimePartsDuration;
                }

                var specialParts = newEntity.ShiftParts.Where(DelegateCache.Instance.IsPartSpecial).ToList();
                if (specialParts.Any()) {
                    int specialPartsDuration = Singletons.EmbeddedDataReader.ReadInt32(57564);
                    foreach (var part in specialParts) {
                        specialPartsDuration += part.Duration;
                        if (part.StartTime < newEntity.SpecialStartTime || part.StartTime > newEntity.SpecialEndTime) {
                            invalidParts.Add(part);
                        } else if (part.EndTime < newEntity.SpecialStartTime || part.EndTime > newEntity.SpecialEndTime) {
                            invalidParts.Add(part);
                        }
                    }
                    newEntity.SpecialNetDuration = newEntity.SpecialPureDuration - specialPartsDuration;
                }

                // Removal is deferred until all four kinds are checked, so each Where sees the
                // full ShiftParts collection.
                foreach (var part in invalidParts) {
                    newEntity.ShiftParts.Remove(part);
                }
            }

            // GetHpShift is called only when HpShiftId has a value.
            NewHpShift hpShift = null;
            if (newEntity.HpShiftId.HasValue) {
                hpShift = this.GetHpShift(newEntity.HpShiftId.Value);
            }
            // The title is cleared when there is no id, and also when the lookup returns null. In
            // the second case the id is cleared too, so the entity never keeps a reference that
            // failed to resolve.
            if (hpShift == null) {
                newEntity.HpShiftId = null;
                newEntity.HpShiftTitle = string.Empty;
            }
        }
    }
}
