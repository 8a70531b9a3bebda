/*
 * Computes hourly work figures for an array of employee work records and writes the results back
 * into the same objects. CalculateEmployees walks the array and sends each record either straight
 * to FinalizeMonthlyWork or through ProcessEmployee. ProcessEmployee runs a per-day cycle:
 * PrepareDay, then ProcessFirstInterval, then SetInterval followed by ProcessEntryInterval or
 * ProcessExitInterval for each later card, then ProcessTrailingCard, then CompleteDay.
 * AddHourlyWorkDetails is where the card handlers add elapsed time and duration to per-card-kind
 * counters in the day's work parameter. All per-employee and per-day state lives in the work-data
 * objects passed between these static methods, so they must be called in this order.
 */
using System;
using System.Linq;

// ReSharper disable PossibleInvalidOperationException
// ReSharper disable ExceptionNotDocumented
// ReSharper disable ExpressionIsAlwaysNull

namespace Singletons
{
    /// <summary>
    /// Calculation Hourly for employees of company
    /// </summary>
    internal sealed partial class HourlyWorkCalculator2 : System.IDisposable {
        /// <summary>
        /// Assigned only in the constructor and readonly, so it cannot be replaced after
        /// construction.
        /// </summary>
        private readonly Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEngineConfiguration configuration;

        /// <summary>
        /// Runs once, before the type is first used, and makes four static helper calls; the last
        /// one passes a stored integer cast to a card number.
        /// </summary>
        static HourlyWorkCalculator2() {
            Holder1224.InvokeStatic(SingletonHolder06114.InvokeStatic());
            SingletonHolder09827.InvokeStatic(SelfHolder046.InvokeStatic());
            SelfInstanceHolder050.InvokeStatic(ThirdCardSource.InvokeStatic());
            InstanceHolder945.InvokeStatic((Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration)EmbeddedDataReader.ReadInt32(110080));
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="configuration">The <see cref="Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEngineConfiguration"/> instance.</param>
        public HourlyWorkCalculator2(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEngineConfiguration configuration) {
            // The reference is stored as given, with no null check.
            this.configuration = configuration;
        }

        #region Static objects

        private static Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration[] MovajahDelayCardNumbers { get; set; }
        private static Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration[] HourlyMissionCardNumbers { get; set; }
        private static Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration[] HourlyVacationCardNumbers { get; set; }
        private static Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration HourlyEstehghaghi {get;set;}

        #endregion Static objects

        #region Main Routine

        /// <summary>
        /// Calculates the hourly work data of the given employees.
        /// </summary>
        /// <param name="employees">The input work data.</param>
        /// <returns>The same work data, calculated.</returns>
        public Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData[] CalculateEmployees(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData[] employees) {
            // The start, the step and the bound are all re-evaluated through helper calls on every
            // pass, so the loop follows the array's current length.
            for (var index = EmbeddedDataReader.ReadInt32(109300); index < (int)CalculationHourlyWorkDataArrayHelper.GetLength(employees); index += EmbeddedDataReader.ReadInt32(109308))
            {
                // Read outside the try, so the catch below can still name this same record when
                // its processing throws.
                var workData = employees[index];
                try
                {
                    // Skipped records are left exactly as they came in; they are neither reset nor
                    // finalized.
                    if (EmployeeSkipFlagGetter.Invoke(workData))
                    {
                        continue;
                    }

                    // A null day list and an empty one are treated the same way: the record gets
                    // the same reset that ResetWorkData performs and then goes directly to monthly
                    // finalization.
                    if (InstanceHolder13111.Invoke(workData) == null || (int)IntArrayOps.GetLength(InstanceHolder13111.Invoke(workData)) == 0)
                    {
                        InstanceHolder03820.Invoke(workData, InstanceHolder10227.InvokeStatic());

                        // Finalization still runs for records with no days, so their monthly
                        // fields get the same capping and conversion as fully processed ones.
                        FinalizeMonthlyWork(workData);
                        continue;
                    }

                    ProcessEmployee(workData);
                }
                catch (System.Exception ee)
                {
                    // The failure is logged with the employee number, and an error code is stored
                    // on the record. The loop then moves on, so one bad record does not stop the
                    // others, but any partial updates stay on it.
                    StaticHolder0302.InvokeStatic(ee, "Error On Calculation", "Employee number is: " + SingletonHolder07221.Invoke(workData));

                    InstanceHolder10513.Invoke(workData, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(109304));
                }
            }

            // The input array is returned. Every change was made in place on its elements.
            return employees;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Runs the calculation for one employee.
        /// </summary>
        /// <param name="workData">The work data.</param>
        private void ProcessEmployee(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData)
        {
            // Gives the record the same reset as the empty-day path in CalculateEmployees, so both
            // paths start from the same state.
            ResetWorkData(workData);

            var days = InstanceHolder13111.Invoke(workData);

            // Each element of the day list is an int that PrepareDay stores as the current day.
            // The loop start and step are stored constants.
            for (var dayIndex = EmbeddedDataReader.ReadInt32(109312); dayIndex < (int)IntArrayOps.GetLength(days); dayIndex += EmbeddedDataReader.ReadInt32(109352))
            {
                PrepareDay(
                    workData,
                    days[dayIndex]);

                // Read only after PrepareDay, because PrepareDay writes into this interval object.
                var interval = SlotHolder078.Invoke(workData);

                // When this process flag is already set on the interval, card handling is skipped
                // entirely and only CompleteDay runs.
                if (SingletonHolder0448.Invoke(interval, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109316)))
                {
                    CompleteDay(workData);
                    continue;
                }

                // This card count picks the branch below. The general loop re-reads it through the
                // same call on every pass.
                var count = Sentinel1203.Invoke(interval);

                // With no cards there is nothing to pair, so the day is simply completed.
                if (count == 0)
                {
                    CompleteDay(workData);
                }
                else if (count == EmbeddedDataReader.ReadInt32(109320))
                {
                    // When the count equals a stored constant, only the first card is handled. The
                    // day state then gets the same boolean setter used for the odd-count case
                    // below, fed from its own stored value.
                    ProcessFirstInterval(workData);

                    SingletonHolder14426.Invoke(SingletonHolder05830.Invoke(workData), Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109324)));

                    CompleteDay(workData);
                }
                else
                {
                    // General case: the first card goes through ProcessFirstInterval, then every
                    // later position is handled in order.
                    ProcessFirstInterval(workData);

                    // Positions run from a stored start value up to, but not including, the card
                    // count.
                    for (var position = EmbeddedDataReader.ReadInt32(109328); position < Sentinel1203.Invoke(interval); position += EmbeddedDataReader.ReadInt32(109340))
                    {
                        // Must run before the entry or exit handler, because those read the
                        // current and paired card info that SetInterval moves into place.
                        SetInterval(workData, interval, position);

                        // The remainder of the position against a stored divisor decides whether
                        // this position closes as an entry or as an exit pair.
                        if (position % EmbeddedDataReader.ReadInt32(109332) == EmbeddedDataReader.ReadInt32(109336))
                        {
                            ProcessEntryInterval(workData);
                        }
                        else
                        {
                            ProcessExitInterval(workData);
                        }
                    }

                    // Only when this flag is absent is the last card treated as an open trailing
                    // card. It then adds its own stored amount, because it has no later card to
                    // pair with. The missed-pair flag is set only for an odd card count, where
                    // the last card is an entry with no exit.
                    if (!SingletonHolder0448.Invoke(interval, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109344)))
                    {
                        if (Sentinel1203.Invoke(interval) % 2 == 1)
                            SingletonHolder14426.Invoke(SingletonHolder05830.Invoke(workData),
                                                       Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109348)));
                        ProcessTrailingCard(workData);
                    }

                    // CompleteDay runs on every branch after card handling, including when the
                    // trailing-card step is skipped.
                    CompleteDay(workData);
                }
            }

            // Runs once, after every day, so the monthly totals include all daily additions.
            FinalizeMonthlyWork(workData);
        }

        /// <summary>
        /// Sets up the day state for one day. It copies values between fields of the day state,
        /// records the day number, stores a value taken from the interval, and preloads position
        /// and hour when there are enough cards.
        /// </summary>
        private static void PrepareDay(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData, int day) {
            // These two copies come before the day number is overwritten, so they capture values
            // left over from the previous day.
            InstanceHolder10011.Invoke(SingletonHolder05830.Invoke(workData), SharedHolder15.Invoke(SingletonHolder05830.Invoke(workData)));
            SingletonHolder13229.Invoke(SingletonHolder05830.Invoke(workData), SingletonHolder06924.Invoke(SingletonHolder05830.Invoke(workData)));
            ProtectedSharedInstanceHolder73.Invoke(SingletonHolder05830.Invoke(workData), new System.Nullable<int>(day));
            var interval = SlotHolder078.Invoke(workData);
            Sentinel0206.Invoke(SingletonHolder05830.Invoke(workData), new System.Nullable<int>(InstanceHolder1299.Invoke(interval)));
            // Only when the card count exceeds a stored constant is a starting position set, with
            // its hour read from the interval's hour list at a stored index. Otherwise the
            // previous position and hour stay in place.
            if (Sentinel1203.Invoke(SlotHolder078.Invoke(workData)) > EmbeddedDataReader.ReadInt32(109356))
            {
                Slot145.Invoke(SingletonHolder05830.Invoke(workData), new System.Nullable<int>(EmbeddedDataReader.ReadInt32(109360)));
                Sentinel1472.Invoke(SingletonHolder05830.Invoke(workData), DayHoursGetter.Invoke(SlotHolder078.Invoke(workData))[EmbeddedDataReader.ReadInt32(109364)]);
            }
            // The interval's parameter is replaced last, after the day-state fields have been read
            // from it.
            IntervalParameterSetter.Invoke(SlotHolder078.Invoke(workData), SingletonHolder01526.InvokeStatic());
        }


        /// <summary>
        /// Shares its reset call with the empty-day path in CalculateEmployees.
        /// </summary>
        private static void ResetWorkData(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData) {
            InstanceHolder03820.Invoke(workData, InstanceHolder10227.InvokeStatic());
        }

        /// <summary>
        /// Converts the interval's current work parameter and stores the result on the interval,
        /// then swaps in the shared daily parameter object.
        /// </summary>
        private static void ResetDailyParameter(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData) {
            var interval = SlotHolder078.Invoke(workData);

            Slot015.Invoke(interval, InstanceHolder04728.InvokeStatic(InstanceHolder033.Invoke(interval)));
            IntervalParameterSetter.Invoke(interval, HourlyDailyParameterHolder.HourlyDailyParameter);
        }

        /// <summary>
        /// Moves the day state to the card at the given position.
        /// </summary>
        private static void SetInterval(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDayRelatedDataInInterval interval, int position) {
            SingletonHolder155.Invoke(SingletonHolder05830.Invoke(workData), SelfInstanceHolder009.Invoke(SingletonHolder05830.Invoke(workData)));
            SingletonHolder09219.Invoke(SingletonHolder05830.Invoke(workData), InstanceHolder05919.Invoke(SingletonHolder05830.Invoke(workData)));
            Slot145.Invoke(SingletonHolder05830.Invoke(workData), new System.Nullable<int>(position));
            // Indexes the interval's hour list directly, so a position past its end throws, and
            // the per-employee catch in CalculateEmployees handles it.
            Sentinel1472.Invoke(SingletonHolder05830.Invoke(workData), DayHoursGetter.Invoke(interval)[position]);
        }

        /// <summary>
        /// Handles the day's first card. It may pull the card's time back by an offset, adds the
        /// card's stored amount for certain card kinds, and makes a guarded call whose failure only
        /// sets an interval flag.
        /// </summary>
        private static void ProcessFirstInterval(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData) {
            var fileInfo = InstanceHolder05919.Invoke(SingletonHolder05830.Invoke(workData));

            var interval = SlotHolder078.Invoke(workData);

            var workParameter = InstanceHolder033.Invoke(interval);

            // The offset comes from a nullable value on the record and is re-read before each
            // by-ref helper call, so any change those helpers make to the local copy is never
            // carried into the next use.
            var offset = InstanceHolder01017.Invoke(InstanceHolder05123.Invoke(workData));
            // The offset is applied only when the day allows it, as for the paired card in
            // ProcessEntryInterval, and only when it has a value. The second test uses the
            // non-short-circuit &, so the value is read and the presence check runs again even
            // when the first comparison fails.
            if (SingletonHolder00627.Invoke(SingletonHolder05830.Invoke(workData)) && InstanceHolder706.InvokeStatic(ref offset)) {
                offset = InstanceHolder01017.Invoke(InstanceHolder05123.Invoke(workData));
                var threshold = EmbeddedDataReader.ReadInt32(109368);
                if (DefaultHolder093.InvokeStatic(ref offset) > threshold & InstanceHolder706.InvokeStatic(ref offset))
                {
                    var value = SingletonMarker147.Invoke(fileInfo);
                    offset = InstanceHolder01017.Invoke(InstanceHolder05123.Invoke(workData));
                    // The offset is subtracted here, while ProcessEntryInterval adds it. For
                    // example, a time value of 500 with an offset of 15 becomes 485. The result is
                    // cast to short, so values outside the short range wrap.
                    SelfHolder124.Invoke(fileInfo, (short)(value - (short)SingletonHolder04414.InvokeStatic(ref offset)));
                }
            }

            // A card whose stored amount does not exceed this threshold adds nothing at all.
            if (Sentinel053.Invoke(fileInfo) > EmbeddedDataReader.ReadInt32(109372))
            {
                var card = SingletonHolder10817.Invoke(fileInfo);
                // Three card sets are checked in turn. In each branch, elapsed and duration are
                // both the card's stored amount. A card in none of the sets adds nothing.
                if (SingletonHolder03612.InvokeStatic().Contains(card))
                {
                    var elapsed = Sentinel053.Invoke(fileInfo);
                    var duration = Sentinel053.Invoke(fileInfo);
                    AddHourlyWorkDetails(fileInfo, elapsed, duration, workParameter);
                }
                else if (SharedInstanceHolder90.InvokeStatic().Contains(card))
                {
                    var elapsed = Sentinel053.Invoke(fileInfo);
                    AddHourlyWorkDetails(fileInfo, elapsed, Sentinel053.Invoke(fileInfo), workParameter);
                }
                else if (SingletonHolder05210.InvokeStatic().Contains(card))
                {
                    var elapsed = Sentinel053.Invoke(fileInfo);
                    AddHourlyWorkDetails(fileInfo, elapsed, Sentinel053.Invoke(fileInfo), workParameter);
                }
            }


            // The guarded call only runs when the monthly info enables it. An exception is logged
            // and recorded as a flag on the interval, so the rest of the day still gets processed.
            if (InstanceHolder00816.Invoke(Sentinel085.Invoke(workData)))
            {
                try
                {
                    InstanceHolder0673.InvokeStatic(InstanceHolder204.InvokeStatic(workData));
                }
                catch (System.Exception ex)
                {
                    StaticHolder0312.InvokeStatic(ex);
                    MarkerHolder33.Invoke(interval, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109376));
                }
            }
        }


        /// <summary>
        /// Closes a pair whose earlier card is a member of one of two card sets. It adds elapsed
        /// and duration for the paired card to the day's work parameter.
        /// </summary>
        private static void ProcessExitInterval(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData)
        {
            var interval = SlotHolder078.Invoke(workData);
            var monthlyInfo = Sentinel085.Invoke(workData);
            var workParameter = InstanceHolder033.Invoke(interval);
            var currentInfo = InstanceHolder05919.Invoke(SingletonHolder05830.Invoke(workData));

            // The paired info is the card saved before the position moved. The current info is the
            // card at the new position.
            var pairedInfo = PairedFileInfoGetter.Invoke(SingletonHolder05830.Invoke(workData));
            // Same guarded call and flag-on-failure pattern as in ProcessFirstInterval, but with
            // its own flag value.
            if (InstanceHolder00816.Invoke(monthlyInfo))
            {
                try
                {
                    InstanceHolder0673.InvokeStatic(InstanceHolder204.InvokeStatic(workData));
                }
                catch (System.Exception ex)
                {
                    StaticHolder0312.InvokeStatic(ex);
                    MarkerHolder33.Invoke(interval, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109380));
                }
            }

            // The two set checks share the same logic. The first returns early, so a card found in
            // both sets is counted only once. Cards from the third set used in
            // ProcessFirstInterval are not handled here.
            if (SingletonHolder03612.InvokeStatic().Contains(SingletonHolder10817.Invoke(pairedInfo)))
            {
                // The default comes from the low byte of a stored value: any nonzero byte means
                // true, so 256 would give false.
                var continues = (byte)EmbeddedDataReader.ReadInt32(109384) != 0;

                if (Sentinel053.Invoke(pairedInfo) > EmbeddedDataReader.ReadInt32(109388))
                {
                    // For example, paired time 480, stored amount 30, current time 540: 480 + 30 =
                    // 510, which is below 540, so continues is true, elapsed is 60 and duration is
                    // 30. With a stored amount of 90, 570 is not below 540, so duration becomes
                    // the full elapsed time of 60.
                    continues = SingletonMarker147.Invoke(pairedInfo) + Sentinel053.Invoke(pairedInfo) < SingletonMarker147.Invoke(currentInfo);
                }

                int elapsed;
                int duration;

                // In both branches, elapsed is the gap between the two card times. Only the
                // duration differs: the card's own stored amount, or the whole gap.
                if (continues)
                {
                    elapsed = SingletonMarker147.Invoke(currentInfo) - SingletonMarker147.Invoke(pairedInfo);
                    duration = Sentinel053.Invoke(pairedInfo);
                }
                else
                {
                    elapsed = SingletonMarker147.Invoke(currentInfo) - SingletonMarker147.Invoke(pairedInfo);
                    duration = elapsed;
                }
                AddHourlyWorkDetails(pairedInfo, elapsed, duration, workParameter);

                // Returning here keeps the second set's branch from adding the same card a second
                // time.
                return;
            }

            if (SharedInstanceHolder90.InvokeStatic().Contains(SingletonHolder10817.Invoke(pairedInfo)))
            {
                var continues = (byte)EmbeddedDataReader.ReadInt32(109392) != 0;

                if (Sentinel053.Invoke(pairedInfo) > EmbeddedDataReader.ReadInt32(109396))
                {
                    continues = SingletonMarker147.Invoke(pairedInfo) + Sentinel053.Invoke(pairedInfo) < SingletonMarker147.Invoke(currentInfo);
                }

                int elapsed;
                int duration;

                if (continues) {
                    elapsed = SingletonMarker147.Invoke(currentInfo) - SingletonMarker147.Invoke(pairedInfo);
                    duration = Sentinel053.Invoke(pairedInfo);
                }
                else
                {
                    elapsed = SingletonMarker147.Invoke(currentInfo) - SingletonMarker147.Invoke(pairedInfo);
                    duration = elapsed;
                }

                AddHourlyWorkDetails(pairedInfo, elapsed, duration, workParameter);
            }


        }

        /// <summary>
        /// Closes an entry pair. It may shift the current time by the offset, adds the gap between
        /// the paired and current times to two counters, and then records validity windows.
        /// </summary>
        private static void ProcessEntryInterval(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData) {
            var interval = SlotHolder078.Invoke(workData);

            var monthlyInfo = Sentinel085.Invoke(workData);
            var workParameter = InstanceHolder033.Invoke(interval);

            var currentInfo = InstanceHolder05919.Invoke(SingletonHolder05830.Invoke(workData));

            var pairedInfo = PairedFileInfoGetter.Invoke(SingletonHolder05830.Invoke(workData));
            // This path uses its own enabling check and its own call, unlike the exit and
            // first-card paths. Failure is handled in the same way, with a distinct flag.
            if (InstanceHolder13518.Invoke(monthlyInfo))
            {
                try
                {
                    Holder0922.InvokeStatic(InstanceHolder204.InvokeStatic(workData));
                }
                catch (System.Exception ex)
                {
                    StaticHolder0312.InvokeStatic(ex);
                    MarkerHolder33.Invoke(interval, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109400));
                }
            }

            // The same conditions as the offset check in ProcessFirstInterval, but here the offset
            // is added. For example, 500 with an offset of 15 becomes 515, cast to short.
            if (SingletonHolder00627.Invoke(SingletonHolder05830.Invoke(workData)))
            {
                var offset = InstanceHolder01017.Invoke(InstanceHolder05123.Invoke(workData));
                if (InstanceHolder706.InvokeStatic(ref offset))
                {
                    offset = InstanceHolder01017.Invoke(InstanceHolder05123.Invoke(workData));
                    var threshold = EmbeddedDataReader.ReadInt32(109404);
                    if (DefaultHolder093.InvokeStatic(ref offset) > threshold & InstanceHolder706.InvokeStatic(ref offset))
                    {
                        var value = SingletonMarker147.Invoke(currentInfo);
                        offset = InstanceHolder01017.Invoke(InstanceHolder05123.Invoke(workData));
                        SelfHolder124.Invoke(currentInfo, (short)(value + (short)SingletonHolder04414.InvokeStatic(ref offset)));
                    }
                }
            }


            // The gap is computed after the offset is applied to the current card. For example,
            // paired 480 and current 540 add 60 to both counters. The second counter is the one
            // AddHourlyWorkDetails also adds durations to.
            SingletonHolder02427.Invoke(workParameter, Holder103.Invoke(workParameter) + (SingletonMarker147.Invoke(currentInfo) - SingletonMarker147.Invoke(pairedInfo)));
            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + (SingletonMarker147.Invoke(currentInfo) - SingletonMarker147.Invoke(pairedInfo)));


            // Uses the paired time as the start and the possibly shifted current time as the end.
            SetWorkValidity(SingletonMarker147.Invoke(pairedInfo), SingletonMarker147.Invoke(currentInfo), workData);
        }
        /// <summary>
        /// Handles a last card that has no later card to pair with, adding its own stored amount as
        /// both elapsed and duration.
        /// </summary>
        private static void ProcessTrailingCard(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData) {
            var workParameter = InstanceHolder033.Invoke(SlotHolder078.Invoke(workData));

            var fileInfo = InstanceHolder05919.Invoke(SingletonHolder05830.Invoke(workData));

            // Uses the same threshold rule as the first-card path. Only two of the three card sets
            // are checked, so a card that is only in the third set is counted when it comes first
            // but not when it comes last.
            if (Sentinel053.Invoke(fileInfo) > EmbeddedDataReader.ReadInt32(109408))
            {
                var card = SingletonHolder10817.Invoke(fileInfo);
                if (SingletonHolder03612.InvokeStatic().Contains(card))
                {
                    var elapsed = Sentinel053.Invoke(fileInfo);
                    var duration = Sentinel053.Invoke(fileInfo);
                    AddHourlyWorkDetails(fileInfo, elapsed, duration, workParameter);
                }
                else if (SharedInstanceHolder90.InvokeStatic().Contains(card))
                {
                    var elapsed = Sentinel053.Invoke(fileInfo);
                    AddHourlyWorkDetails(fileInfo, elapsed, Sentinel053.Invoke(fileInfo), workParameter);
                }
            }

        }
        /// <summary>
        /// Adds the day totals into the monthly value, raises it to a floor, splits it against a
        /// limit, makes a guarded call, and then converts a series of monthly fields.
        /// </summary>
        private static void FinalizeMonthlyWork(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData) {
            var monthlyParameter = Sentinel88.Invoke(workData);

            var monthlyInfo = Sentinel085.Invoke(workData);

            // Two separate additions into the same monthly total: first a value from the record,
            // then one from the record's settings object.
            StaticHolder1234.Invoke(monthlyParameter, InstanceHolder04011.Invoke(monthlyParameter) + SingletonHolder02622.Invoke(workData));
            StaticHolder1234.Invoke(monthlyParameter, InstanceHolder04011.Invoke(monthlyParameter) + SingletonHolder0044.Invoke(InstanceHolder05123.Invoke(workData)));


            // A total below the stored floor is replaced by a stored value rather than being
            // increased by a difference.
            if (InstanceHolder04011.Invoke(monthlyParameter) < EmbeddedDataReader.ReadInt32(109624))
            {
                StaticHolder1234.Invoke(monthlyParameter, EmbeddedDataReader.ReadInt32(109628));
            }

            // The limit comes from a nullable setting. The check below skips the whole split when
            // the limit is not above a stored constant.
            var limitValue = Slot052.Invoke(InstanceHolder05123.Invoke(workData));

            var limit = DefaultHolder093.InvokeStatic(ref limitValue);

            if (limit > EmbeddedDataReader.ReadInt32(109632))
            {
                // Above the limit, the excess is stored and the total is capped. For example, 200
                // with a limit of 176 stores 24 and leaves 176. Otherwise the unused part is
                // stored, so 150 stores 26.
                if (InstanceHolder04011.Invoke(monthlyParameter) > limit)
                {
                    FernMeadow.Invoke(monthlyParameter, InstanceHolder04011.Invoke(monthlyParameter) - limit);
                    StaticHolder1234.Invoke(monthlyParameter, limit);
                }
                else
                {
                    MonthlyRemainderSetter.Invoke(monthlyParameter, limit - InstanceHolder04011.Invoke(monthlyParameter));
                }
            }

            // On failure the flag is set on the record before the exception is logged, the reverse
            // of the order used in the card handlers.
            if (Marker0073.Invoke(monthlyInfo))
            {
                try
                {
                    InstanceHolder0926.InvokeStatic(DefaultHolder11.InvokeStatic(workData));
                }
                catch (System.Exception ex)
                {
                    StaticHolder1462.Invoke(workData, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109636));
                    StaticHolder0312.InvokeStatic(ex);
                }
            }

            // Each of these lines runs one monthly field through the same helper together with a
            // value from the monthly info and writes the result back. The first six use one
            // monthly-info value.
            SingletonHolder05829.Invoke(monthlyParameter, Sentinel118.InvokeStatic((SingletonHolder162.Invoke(monthlyParameter)), (SingletonHolder0318.Invoke(monthlyInfo))));

            BirchGladeTwo.Invoke(monthlyParameter, Sentinel118.InvokeStatic(InstanceHolder0036.Invoke(monthlyParameter), (SingletonHolder0318.Invoke(monthlyInfo))));


            ServiceHolder077.Invoke(monthlyParameter, Sentinel118.InvokeStatic(InstanceHolder14823.Invoke(monthlyParameter), (SingletonHolder0318.Invoke(monthlyInfo))));
            Holder094.Invoke(monthlyParameter, Sentinel118.InvokeStatic((MonthlyFieldGetter04.Invoke(monthlyParameter)), (SingletonHolder0318.Invoke(monthlyInfo))));
            InstanceHolder206.Invoke(monthlyParameter, Sentinel118.InvokeStatic((StaticHolder59.Invoke(monthlyParameter)), (SingletonHolder0318.Invoke(monthlyInfo))));
            SingletonHolder1464.Invoke(monthlyParameter, Sentinel118.InvokeStatic((SingletonMarker152.Invoke(monthlyParameter)), (SingletonHolder0318.Invoke(monthlyInfo))));
            // The next nine fields use a second monthly-info value. Each field is read and written
            // on its own, so the order of these lines does not matter.
            SlotHolder1422.Invoke(monthlyParameter, Sentinel118.InvokeStatic((InstanceHolder11018.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
            InstanceHolder12134.Invoke(monthlyParameter, Sentinel118.InvokeStatic((UnityHolder.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
            Sentinel0736.Invoke(monthlyParameter, Sentinel118.InvokeStatic((InstanceHolder75.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
            TokenKale.Invoke(monthlyParameter, Sentinel118.InvokeStatic((SingletonHolder00414.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
            MonthlyFieldSetter10.Invoke(monthlyParameter, Sentinel118.InvokeStatic((InstanceHolder09916.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
            SingletonHolder11021.Invoke(monthlyParameter, Sentinel118.InvokeStatic((InstanceHolder0135.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
            SingletonHolder09320.Invoke(monthlyParameter, Sentinel118.InvokeStatic((InstanceHolder06729.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
            SingletonHolder0269.Invoke(monthlyParameter, Sentinel118.InvokeStatic((InstanceHolder09016.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
            InstanceHolder00115.Invoke(monthlyParameter, Sentinel118.InvokeStatic((SingletonHolder12913.Invoke(monthlyParameter)), (InstanceHolder06622.Invoke(monthlyInfo))));
        }

        /// <summary>
        /// For three pairs of bounds from the monthly info, computes a value from the start and end
        /// times and stores it on the day's work parameter. It sets a matching boolean whenever
        /// that value exceeds its stored threshold.
        /// </summary>
        private static void SetWorkValidity(int start, int end, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData) {
            var interval = SlotHolder078.Invoke(workData);
            // The helper on the outside converts the combined result before it is stored. The
            // check on the next line then reads it back from the parameter.
            Slot0392.Invoke(InstanceHolder033.Invoke(interval), StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end, SingletonMarker012.Invoke(Sentinel085.Invoke(workData)), SharedHolder4.Invoke(Sentinel085.Invoke(workData)))));

            if (FernGladeTwo.Invoke(InstanceHolder033.Invoke(interval)) > EmbeddedDataReader.ReadInt32(109640))
            {
                InstanceHolder07713.Invoke(InstanceHolder033.Invoke(interval), Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109644)));
            }

            // Second pair of bounds, following the same compute, store and threshold pattern with
            // its own fields and constants.
            LanternHolder.Invoke(InstanceHolder033.Invoke(interval), StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end, SingletonHolderOneHundredFive.Invoke(Sentinel085.Invoke(workData)), InstanceHolder12736.Invoke(Sentinel085.Invoke(workData)))));

            if (InstanceHolder0104.Invoke(InstanceHolder033.Invoke(interval)) > EmbeddedDataReader.ReadInt32(109648))
            {
                Sentinel0544.Invoke(InstanceHolder033.Invoke(interval), Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109652)));
            }

            // Third pair of bounds, with the same pattern again.
            ServiceHolder019.Invoke(InstanceHolder033.Invoke(interval), StaticHolder1382.InvokeStatic(SingletonHolder08112.InvokeStatic(start, end, InstanceHolder0735.Invoke(Sentinel085.Invoke(workData)), InstanceHolder01830.Invoke(Sentinel085.Invoke(workData)))));

            if (SingletonHolder14420.Invoke(InstanceHolder033.Invoke(interval)) > EmbeddedDataReader.ReadInt32(109656))
            {
                Sentinel1485.Invoke(InstanceHolder033.Invoke(interval), Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109660)));
            }
        }

        /// <summary>
        /// ShiftSegments is a flags enum, so one call can match more than one segment, and each
        /// matched segment is handled on its own. The setters used here are the same ones
        /// SetDefaultIntervalValues calls with defaults.
        /// </summary>
        private static void ApplyShiftChances(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDailyWorkParameterFinal parameter, HourlyWorkCalculator2.ShiftSegments segments, bool onlyFlag) {
            // With onlyFlag set, a matched segment changes only its boolean. Otherwise, three
            // integer fields and the boolean are overwritten with stored values.
            if (DuskyIsland.InvokeStatic((object)segments, (System.Enum)(HourlyWorkCalculator2.ShiftSegments)EmbeddedDataReader.ReadInt32(109664)))
            {
                if (onlyFlag)
                {
                    StateMarker150.Invoke(parameter, Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109668)));
                }
                else
                {
                    SharedHolder1112.Invoke(parameter, EmbeddedDataReader.ReadInt32(109672));
                    StateMarker150.Invoke(parameter, Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109676)));
                    InstanceHolder07024.Invoke(parameter, EmbeddedDataReader.ReadInt32(109680));
                    SingletonMarker151.Invoke(parameter, EmbeddedDataReader.ReadInt32(109684));
                }
            }

            // Second segment test. Its setters are distinct from the first segment's.
            if (DuskyIsland.InvokeStatic((object)segments, (System.Enum)(HourlyWorkCalculator2.ShiftSegments)EmbeddedDataReader.ReadInt32(109688)))
            {
                if (onlyFlag)
                {
                    InstanceHolder0479.Invoke(parameter, Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109692)));
                }
                else
                {
                    Marker034.Invoke(parameter, EmbeddedDataReader.ReadInt32(109696));
                    InstanceHolder0479.Invoke(parameter, Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109700)));
                    InstanceHolder11025.Invoke(parameter, EmbeddedDataReader.ReadInt32(109704));
                    InstanceHolder00516.Invoke(parameter, EmbeddedDataReader.ReadInt32(109708));
                }
            }

            // Third segment test, with its own setters and constants.
            if (DuskyIsland.InvokeStatic((object)segments, (System.Enum)(HourlyWorkCalculator2.ShiftSegments)EmbeddedDataReader.ReadInt32(109712)))
            {
                if (onlyFlag)
                {
                    Sentinel17.Invoke(parameter, Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109716)));
                }
                else
                {
                    SingletonHolder0874.Invoke(parameter, EmbeddedDataReader.ReadInt32(109720));
                    Sentinel17.Invoke(parameter, Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109724)));
                    SingletonHolder04612.Invoke(parameter, EmbeddedDataReader.ReadInt32(109728));
                    SingletonHolder0294.Invoke(parameter, EmbeddedDataReader.ReadInt32(109732));
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the default hourly values of the interval.
        /// </summary>
        /// <param name="interval">The interval data.</param>
        public static void SetDefaultIntervalValues(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDayRelatedDataInInterval interval) {
            // Writes a stored default into each field of the object the interval returns, fetching
            // that object again on every line. Values passed through a byte cast keep only their
            // low eight bits.
            PineShelf.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109736));
            Sentinel0272.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109740));
            InstanceHolder04126.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109744));
            InstanceHolder10813.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109748));
            SingletonHolder1079.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109752));
            SingletonHolder05218.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109756));
            NuAnchor.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109760));
            Holder1215.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109764));
            Sentinel0436.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109768));
            InstanceHolder0064.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109772));
            SingletonHolder03710.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109776));
            Slot0262.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109780));
            SingletonHolder1409.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109784));
            InstanceHolder0915.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109788));
            Holder139.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109792));
            SingletonHolder02028.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109796));
            Slot1292.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109800));
            SingletonSlot026.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109804));
            SingletonHolder10725.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109808));
            SlotHolder0373.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109812));
            SlotHolder0102.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109816));
            IntervalFieldSetter22.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109820));
            SingletonHolder0808.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109824));
            InstanceHolder03027.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109828));
            SingletonHolder11710.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109832));
            Marker1122.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109836));
            SingletonHolder12610.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109840));
            StateMarker080.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109844));
            SingletonHolder067.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109848));
            SingletonHolder14122.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109852));
            Holder0134.Invoke(SingletonHolder126.Invoke(interval), (byte)EmbeddedDataReader.ReadInt32(109856));
            InstanceHolder0484.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109860));
            InstanceHolder14332.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109864));
            Slot105.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109868));
            InstanceHolder002.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109872));
            Holder0175.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109876));
            SingletonHolder0822.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109880));
            IntervalFieldSetter39.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109884));
            SingletonHolder01615.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109888));
            InstanceHolder01818.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109892));
            StaticHolder103.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109896));
            Holder116.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109900));
            IntervalFieldSetter44.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109904));
            AspenHolder.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109908));
            SingletonHolder08611.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109912));
            SingletonMarker142.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109916));
            StaticHolder127.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109920));
            SingletonHolder06729.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109924));
            InstanceHolder12533.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109928));
            IntervalFieldSetter52.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109932));
            SharedHolder1112.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109936));
            Marker034.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109940));
            SingletonHolder0874.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109944));
            StateMarker150.Invoke(SingletonHolder126.Invoke(interval), Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109948)));
            InstanceHolder0479.Invoke(SingletonHolder126.Invoke(interval), Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109952)));
            Sentinel17.Invoke(SingletonHolder126.Invoke(interval), Convert.ToBoolean(EmbeddedDataReader.ReadInt32(109956)));
            InstanceHolder07024.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109960));
            InstanceHolder11025.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109964));
            SingletonHolder04612.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109968));
            SingletonMarker151.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109972));
            InstanceHolder00516.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109976));
            SingletonHolder0294.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109980));
            IntervalFieldSetter65.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109984) != 0);
            InstanceHolder01515.Invoke(SingletonHolder126.Invoke(interval), EmbeddedDataReader.ReadInt32(109988));
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Adds the hourly work details of a card to the daily work parameter.
        /// </summary>
        /// <param name="fileInfo">The card data.</param>
        /// <param name="elapsed">The elapsed time.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="workParameter">The daily work parameter.</param>
        private static void AddHourlyWorkDetails(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo fileInfo, int elapsed, int duration, Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDailyWorkParameterTemp workParameter) {
            // Serves as a scratch nullable. It is reset and used only when the card's stored short
            // value is rejected further down.
            System.Nullable<int> emptyValue = default;
            // Nothing changes unless the elapsed time or the duration exceeds its stored
            // threshold. One large value is enough.
            if (elapsed > EmbeddedDataReader.ReadInt32(109992) || duration > EmbeddedDataReader.ReadInt32(109996))
            {
                var card = SingletonHolder10817.Invoke(fileInfo);

                // The card number minus a stored base picks the kind. Offsets not listed fall
                // through with no changes.
                switch ((int)card - EmbeddedDataReader.ReadInt32(110000))
                {
                    // Every case follows one pattern: add to an elapsed counter, add to a duration
                    // counter, and bump a byte count by a stored step, which wraps above 255. Most
                    // cases also add the duration to the shared counter that ProcessEntryInterval
                    // adds to.
                    case 9:
                        {
                            SingletonHolder026.Invoke(workParameter, SingletonHolder0292.Invoke(workParameter) + elapsed);
                            SingletonHolder14230.Invoke(workParameter, SingletonSlot020.Invoke(workParameter) + duration);
                            SingletonHolder0262.Invoke(workParameter, (byte)(Singleton022.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110004)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 11:
                        {
                            StaticHolder062.Invoke(workParameter, Marker0302.Invoke(workParameter) + elapsed);
                            InstanceHolder11934.Invoke(workParameter, SingletonHolder0086.Invoke(workParameter) + duration);
                            Sentinel8.Invoke(workParameter, (byte)(StaticHolder0583.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110008)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 12:
                        {
                            SlotHolder029.Invoke(workParameter, SingletonHolder11611.Invoke(workParameter) + elapsed);
                            Slot0532.Invoke(workParameter, SingletonHolder11427.Invoke(workParameter) + duration);
                            Sentinel0282.Invoke(workParameter, (byte)(SentinelType036.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110012)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 10:
                        {
                            InstanceHolder10129.Invoke(workParameter, Inlet.Invoke(workParameter) + elapsed);
                            PermissionSet.Invoke(workParameter, StaticHolder0553.Invoke(workParameter) + duration);
                            SingletonHolder05915.Invoke(workParameter, (byte)(SharedHolder822.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110016)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 16:
                        {
                            InstanceHolder00730.Invoke(workParameter, Singleton0372.Invoke(workParameter) + elapsed);
                            Marker091.Invoke(workParameter, InstanceHolder0297.Invoke(workParameter) + duration);
                            InstanceHolder07513.Invoke(workParameter, (byte)(Sentinel0172.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110020)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    // Cases 17, 18 and 19 update their own counters but leave the shared counter
                    // untouched.
                    case 17:
                        {
                            GentleCedar.Invoke(workParameter, InstanceHolder09019.Invoke(workParameter) + elapsed);
                            Sentinel0566.Invoke(workParameter, SharedHolder106.Invoke(workParameter) + duration);
                            SingletonHolder12611.Invoke(workParameter, (byte)(StateMarker007.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110024)));
                            break;
                        }

                    case 18:
                        {
                            RouteStop.Invoke(workParameter, InstanceHolder00411.Invoke(workParameter) + elapsed);
                            SingletonHolder02223.Invoke(workParameter, InstanceHolder05613.Invoke(workParameter) + duration);
                            SingletonHolder0157.Invoke(workParameter, (byte)(InstanceHolder091.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110028)));
                            break;
                        }

                    case 19:
                        {
                            InstanceHolder08927.Invoke(workParameter, SingletonHolder0962.Invoke(workParameter) + elapsed);
                            InstanceHolder09021.Invoke(workParameter, InstanceHolder08530.Invoke(workParameter) + duration);
                            InstanceHolder06923.Invoke(workParameter, (byte)(CheckoutStep.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110032)));
                            break;
                        }

                    case 8:
                        {
                            WorkParameterSetter08.Invoke(workParameter, InstanceHolder13024.Invoke(workParameter) + elapsed);
                            StaticHolder136.Invoke(workParameter, SingletonHolder03224.Invoke(workParameter) + duration);
                            SlotHolder047.Invoke(workParameter, (byte)(SingletonHolder017.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110036)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 0:
                        {
                            Holder0585.Invoke(workParameter, StaticHolder0623.Invoke(workParameter) + elapsed);
                            InstanceHolder10023.Invoke(workParameter, WorkParameterGetter00.Invoke(workParameter) + duration);
                            WorkParameterSetter00.Invoke(workParameter, (byte)(Slot090.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110040)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 1:
                        {
                            InstanceHolder1389.Invoke(workParameter, SlotHolder105.Invoke(workParameter) + elapsed);
                            InstanceHolder03010.Invoke(workParameter, SingletonHolder0287.Invoke(workParameter) + duration);
                            SingletonHolder12.Invoke(workParameter, (byte)(SingletonHolder1455.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110044)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    // Cases 2 through 5 add the duration to both of their counters. Elapsed is not
                    // used for these kinds.
                    case 2:
                        {
                            PoppyHolder.Invoke(workParameter, SingletonHolder151.Invoke(workParameter) + duration);
                            InstanceHolder0164.Invoke(workParameter, InstanceHolder0877.Invoke(workParameter) + duration);
                            InstanceHolder02915.Invoke(workParameter, (byte)(MarkerHolder46.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110048)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 3:
                        {
                            SingletonHolder11620.Invoke(workParameter, SingletonHolder03327.Invoke(workParameter) + duration);
                            InstanceHolder766.Invoke(workParameter, SingletonHolder08714.Invoke(workParameter) + duration);
                            InstanceHolder06112.Invoke(workParameter, (byte)(SingletonHolder05029.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110052)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 4:
                        {
                            InstanceHolder1105.Invoke(workParameter, Marker0902.Invoke(workParameter) + duration);
                            WorkParameterSetter04.Invoke(workParameter, Weald.Invoke(workParameter) + duration);
                            Slot1462.Invoke(workParameter, (byte)(SharedHolder1032.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110056)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 5:
                        {
                            WorkParameterSetter05.Invoke(workParameter, WorkParameterGetter05.Invoke(workParameter) + duration);
                            SingletonSlot028.Invoke(workParameter, Holder0634.Invoke(workParameter) + duration);
                            InstanceHolder10029.Invoke(workParameter, (byte)(WorkParameterCountGetter05.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110060)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    // Cases 22 and 21 keep only a duration counter and a count, plus the shared
                    // counter.
                    case 22:
                        {
                            Holder0702.Invoke(workParameter, SingletonHolder14111.Invoke(workParameter) + duration);
                            SlotHolder116.Invoke(workParameter, (byte)(Sentinel0733.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110064)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }

                    case 21:
                        {
                            OxbowHolder.Invoke(workParameter, Sentinel056.Invoke(workParameter) + duration);
                            WorkParameterCountSetter21.Invoke(workParameter, (byte)(InstanceHolder09718.Invoke(workParameter) + EmbeddedDataReader.ReadInt32(110068)));
                            Slot058.Invoke(workParameter, SingletonHolder1062.Invoke(workParameter) + duration);
                            break;
                        }
                }

                var cardNumber = SingletonHolder10817.Invoke(fileInfo);

                // This switch subtracts a separately stored base. Its case list matches the
                // offsets handled in the first switch.
                switch ((int)cardNumber - EmbeddedDataReader.ReadInt32(110072))
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 21:
                    case 22:
                        var target = fileInfo;
                        System.Nullable<short> current = InstanceHolder08817.Invoke(fileInfo);
                        System.Nullable<int> currentValue;
                        // The card's stored short is widened to int when the first helper accepts
                        // it. Otherwise the reset scratch value is used.
                        if (!Sentinel0477.InvokeStatic(ref current))
                        {
                            NullableIntResetter.Reset(ref emptyValue);
                            currentValue = emptyValue;
                        }
                        else
                        {
                            currentValue = new System.Nullable<int>((int)Marker0422.InvokeStatic(ref current));
                        }
                        var added = (short)duration;
                        System.Nullable<short> total;
                        // If the value is accepted, the duration, cut to short, is added and the
                        // sum is cut back to short. For example, 100 plus 45 gives 145, and in the
                        // default unchecked context sums above 32767 wrap. If not, the stored
                        // value is reset and that reset value is written back.
                        if (!InstanceHolder706.InvokeStatic(ref currentValue))
                        {
                            NullableShortResetter.ResetValue(ref current);
                            total = current;
                        }
                        else
                        {
                            total = new System.Nullable<short>((short)(DefaultHolder093.InvokeStatic(ref currentValue) + added));
                        }
                        SingletonHolder1255.Invoke(target, total);
                        break;
                }
            }
        }

        #endregion Private Methods

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose7 has an empty body, so the only effect of Dispose is the static call that
            // follows, which receives this instance.
            Dispose7(Convert.ToBoolean(EmbeddedDataReader.ReadInt32(110076)));
            SingletonHolder0147.InvokeStatic(this);
        }

        protected void Dispose7(bool disposing) {

        }

        #endregion Dispose
        
        /// <summary>
        /// Holds three integer totals. Only the computed total involves any logic.
        /// </summary>
        private sealed class DailyWorkTotals {
            public DailyWorkTotals() {
            }

            public int DayWork { get; set; }
            public int AfternoonWork { get; set; }
            public int NightWorkWork { get; set; }
            /// <summary>
            /// Worked out from two static helpers on every read and never stored, so it always
            /// reflects the current property values.
            /// </summary>
            public int TotalWork => Marker104.InvokeStatic(this) + InstanceHolder07516.InvokeStatic(this);
        }

        /// <summary>
        /// The values are distinct bits, so they combine. For example, 3 means day and afternoon
        /// together, and ApplyShiftChances tests each bit separately.
        /// </summary>
        [System.Flags]
        private enum ShiftSegments : int {
            DayShift = 1,
            AfternoonShift = 2,
            NightShift = 4,
        }
    }
}
