/*
 * Computes one employee's pay and hour figures for a period from a CalculationEmployeeWorkData and
 * writes them through Invoke accessors on a parameter object taken from that data. Two checks,
 * each on a configuration flag plus a value derived from the employee's card number, pick a short
 * path that returns early; every other employee goes through the main path. The main path sets a
 * base amount by employee type and nets it against a sum of deductions. It then moves excess or
 * missing minutes between fields, recomputes a factor and a day figure, and ends by passing each
 * output through Sentinel118 with a setting read from the file info. The instance field
 * configuration is shared with the rest of the partial class, and the helper calls run in a fixed
 * order.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Returns nothing; results leave through two-argument Invoke calls on parameter and data.
        /// Many steps pair a reader with a writer: for example, InstanceHolder852.Invoke(parameter)
        /// is read, adjusted, and the result is handed to JuniperKeelTwo.Invoke(parameter, ...).
        /// </summary>
        private void CalculateEmployeePay(CalculationEmployeeWorkData data)
        {
            // These four views (parameter, employee, file and date info) are fetched once at the
            // start and read throughout the method.
            var parameter = Sentinel0328.Invoke(data);
            var empInfo = SelfHolder100.Invoke(data);
            var fileInfo = Marker134.Invoke(data);
            var dateInfo = InstanceHolder14123.Invoke(data);

            // First short path: runs only when SingletonHolder01914 holds for the configuration
            // and the converted card value equals an embedded integer. It always returns, so none
            // of the main path's deductions, transfers or final Sentinel118 pass run for such an
            // employee.
            if (SingletonHolder01914.Invoke(configuration) &&
                (int)CardNumberConverter.Invoke(SelfHolder100.Invoke(data)) == EmbeddedDataReader.ReadInt32(103760))
            {
                // ApplyMonthlyParameters comes first on this path, ahead of the optional
                // net-minute step.
                ApplyMonthlyParameters(data);
                if (InstanceHolder07823.Invoke(configuration))
                {
                    // Each embedded integer becomes a flag by testing it against zero. The single
                    // netMinutes result goes to both SingletonHolder04915 and SelfHolder119, so
                    // both receive the same figure.
                    int netMinutes = CalculateNetMinutes(data, EmbeddedDataReader.ReadInt32(103764) != 0,
                        EmbeddedDataReader.ReadInt32(103768) != 0);
                    SingletonHolder04915.Invoke(data, netMinutes);
                    SelfHolder119.Invoke(data, netMinutes);
                }

                // When Marker0073 is false for the file info, the method returns without the
                // guarded static call.
                if (!Marker0073.Invoke(Marker134.Invoke(data)))
                    return;
                // Only the static call is guarded; a thrown exception marks data with a
                // CalculationProcessFlags value cast from an embedded integer and is passed to
                // StaticHolder0312. The method then returns normally instead of propagating the
                // exception.
                try
                {
                    SelfHolder009.InvokeStatic(InstanceHolder435.InvokeStatic(data));
                }
                catch (Exception e)
                {
                    Singleton0702.Invoke(data,
                        (DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(103772));
                    StaticHolder0312.InvokeStatic(e);
                }

                // Return so the main path below never runs for this employee.
                return;
            }

            // Second short path, selected by SingletonHolder02419 and a different embedded card
            // value. It also returns on every route.
            if (SingletonHolder02419.Invoke(configuration) &&
                (int)CardNumberConverter.Invoke(SelfHolder100.Invoke(data)) == EmbeddedDataReader.ReadInt32(103776))
            {
                // CalculateMonthlyWork runs before ApplyMonthlyWorkData, so the apply step comes
                // after the monthly work calculation.
                CalculateMonthlyWork(data);
                ApplyMonthlyWorkData(data, EmbeddedDataReader.ReadInt32(103780) != 0);
                // Same guarded call and error handling as the first path, but here it does not end
                // the method; the kardex step below still runs.
                if (Marker0073.Invoke(Marker134.Invoke(data)))
                {
                    try
                    {
                        SelfHolder009.InvokeStatic(InstanceHolder435.InvokeStatic(data));
                    }
                    catch (Exception e)
                    {
                        Singleton0702.Invoke(data,
                            (DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(103784));
                        StaticHolder0312.InvokeStatic(e);
                    }
                }

                // The kardex record is built only when the InstanceHolder07823 configuration flag
                // is set.
                if (!InstanceHolder07823.Invoke(configuration))
                    return;
                // A new kardexValue is created, filled from data and from parameter's
                // InstanceHolder852 reading, and then handed to StaticHolder0022 together with
                // data. The main path repeats this sequence near its end.
                var kardexValue = Marker0883.InvokeStatic();
                SingletonHolder04118.Invoke(kardexValue, SingletonHolder1256.Invoke(data));
                SingletonHolder05525.Invoke(kardexValue, InstanceHolder852.Invoke(parameter));
                StaticHolder0022.Invoke(data, kardexValue);
                // Without a BonusSource there is nothing to forward, so the method returns here.
                if (BonusSource.Invoke(data) == null)
                    return;
                // The bonus value read from BonusSource is passed to Marker011 together with
                // InstanceHolder694's value from data.
                Marker011.Invoke(InstanceHolder694.Invoke(data),
                    SingletonHolder04328.Invoke(BonusSource.Invoke(data)));
                return;
            }

            // Main path, reached by every employee not caught by the two checks above.
            AssignOvertimeSummary(data);
            // Holder096 receives the positive difference, or an embedded value when SlotHolder086
            // does not exceed InstanceHolder0558. For example, 50 and 30 give 20, while 30 and 50
            // take the embedded value. Near the end of the method Holder096 is given the sum of
            // the same two readings.
            if (SlotHolder086.Invoke(parameter) > InstanceHolder0558.Invoke(parameter))
                Holder096.Invoke(parameter, SlotHolder086.Invoke(parameter) - InstanceHolder0558.Invoke(parameter));
            else
                Holder096.Invoke(parameter, EmbeddedDataReader.ReadInt32(103788));

            // amount starts as the stored figure from Holder1342 and is replaced only for two
            // employee types. For the type matching the first embedded integer, the whole block
            // through the conditional InstanceHolder06423 step is skipped, so no deductions are
            // netted.
            var employeeType = (DalnoroDefinitions.EzTypeEmployeeEnumeration)Holder0115.Invoke(data);
            int amount = Holder1342.Invoke(data);
            int dailyValue = SingletonHolder02328.Invoke(data);
            int hourlyValue = SelfInstanceHolder026.Invoke(data);
            if ((int)employeeType != EmbeddedDataReader.ReadInt32(103792))
            {
                if ((int)employeeType == EmbeddedDataReader.ReadInt32(103796))
                {
                    // amount is computed from scratch rather than adjusted. For example, a daily
                    // value of 200 over 20 days plus an hourly value of 30 over 5 hours gives
                    // 200*20 + 30*5 = 4150.
                    amount = dailyValue * SentinelType062.Invoke(dateInfo) +
                             hourlyValue * SingletonHolder1313.Invoke(dateInfo);
                }
                else if ((int)employeeType == EmbeddedDataReader.ReadInt32(103800))
                {
                    // The stored amount is prorated only when the Sentinel0995 day count falls
                    // outside the embedded range; inside the range the full amount stands.
                    if (Sentinel0995.Invoke(dateInfo) < EmbeddedDataReader.ReadInt32(103804) ||
                        Sentinel0995.Invoke(dateInfo) > EmbeddedDataReader.ReadInt32(103808))
                    {
                        int monthDays;
                        // Both branches compute monthDays the same way and differ only in which
                        // date the date info supplies.
                        if ((int)SingletonHolder13127.Invoke(fileInfo) != EmbeddedDataReader.ReadInt32(103812))
                        {
                            var date = DateInfoConverterB.Invoke(dateInfo);
                            // BetaSentinel takes date by ref and may change it, so the date is
                            // read again before it is passed to GullyHolder.
                            int datePart = BetaSentinel.InvokeStatic(ref date);
                            date = DateInfoConverterB.Invoke(dateInfo);
                            monthDays = StaticHolder1032.InvokeStatic(datePart, GullyHolder.InvokeStatic(ref date));
                        }
                        else
                        {
                            var date = Sentinel0503.Invoke(dateInfo);
                            int datePart = BetaSentinel.InvokeStatic(ref date);
                            date = Sentinel0503.Invoke(dateInfo);
                            monthDays = StaticHolder1032.InvokeStatic(datePart, GullyHolder.InvokeStatic(ref date));
                        }

                        // Proration divides in double before truncating with the int cast. For
                        // example, 15 days of a 30-day month with amount 3000 gives 0.5 * 3000 =
                        // 1500. Because the division is in double, a monthDays of zero does not
                        // throw.
                        amount = (int)((double)Sentinel0995.Invoke(dateInfo) / monthDays * amount);
                    }
                }

                // Fifteen terms are added (fourteen from parameter and one from the employee info)
                // and two parameter terms are subtracted. This is plain int arithmetic.
                int deductions = Sentinel0225.Invoke(parameter) + SingletonHolder0219.Invoke(parameter) +
                                 SingletonHolder14221.Invoke(parameter) + ParameterTermHolder.Invoke(parameter) +
                                 InstanceHolder06412.Invoke(parameter) + IrisMarshTwo.Invoke(parameter) +
                                 SingletonHolder06321.Invoke(parameter) + SingletonHolder05918.Invoke(parameter) +
                                 SingletonHolder0954.Invoke(SelfHolder100.Invoke(data)) +
                                 WattleHolder.Invoke(parameter) + SentinelType029.Invoke(parameter) +
                                 InstanceHolder09128.Invoke(parameter) + LeaseTerm.Invoke(parameter) +
                                 Marker0672.Invoke(parameter) + SingletonHolder09114.Invoke(parameter) -
                                 SingletonHolder09630.Invoke(parameter) - InstanceHolder1027.Invoke(parameter);
                // The year spec is optional; its TokenSummit value is added only when Sentinel84
                // returns one.
                var yearSpec = Sentinel84.Invoke(data, EmbeddedDataReader.ReadInt32(103816));
                if (yearSpec != null)
                    deductions += TokenSummit.Invoke(yearSpec);
                // RegisterMonthlyWorkSteps runs before the net split, with five flags taken from
                // embedded integers being nonzero.
                RegisterMonthlyWorkSteps(parameter, EmbeddedDataReader.ReadInt32(103820) != 0,
                    EmbeddedDataReader.ReadInt32(103824) != 0, EmbeddedDataReader.ReadInt32(103828) != 0,
                    EmbeddedDataReader.ReadInt32(103832) != 0, EmbeddedDataReader.ReadInt32(103836) != 0);
                // Only one of the two targets receives a value. Deductions above the amount send
                // the shortfall to SingletonHolder0433, and otherwise the remainder goes to
                // HollowDrift2. For example, amount 4150 with deductions 1000 passes 3150 to
                // HollowDrift2, and equal figures pass 0 to it.
                if (deductions > amount)
                    SingletonHolder0433.Invoke(parameter, deductions - amount);
                else
                    HollowDrift2.Invoke(parameter, amount - deductions);

                // All three conditions must match: the software type from DuneLedger2, a field of
                // the employee, and a field of the file.
                if ((int)DuneLedger2.InvokeStatic() == EmbeddedDataReader.ReadInt32(103840) &&
                    (int)SingletonHolder00530.Invoke(SelfHolder100.Invoke(data)) == EmbeddedDataReader.ReadInt32(103844) &&
                    (int)Holder081.Invoke(Marker134.Invoke(data)) == EmbeddedDataReader.ReadInt32(103848))
                {
                    // The value is the employee rate times a date-info count. For example, a rate
                    // of 50 and a count of 4 give 200.
                    InstanceHolder06423.Invoke(parameter,
                        EmployeeRateHolder.Invoke(SelfHolder100.Invoke(data)) * SingletonHolder09723.Invoke(dateInfo));
                }
            }

            // From here on every main-path employee is processed, whatever their type.
            ApplyMonthlyWorkData(data, EmbeddedDataReader.ReadInt32(103852) != 0);
            if ((int)Marker065.Invoke(SelfHolder100.Invoke(data)) == EmbeddedDataReader.ReadInt32(103856))
            {
                // excess comes from SlotHolder0472 applied to an employee figure and two parameter
                // fields.
                int excess = SlotHolder0472.InvokeStatic(SingletonHolder06424.Invoke(SelfHolder100.Invoke(data)),
                    InstanceHolder01329.Invoke(parameter), InstanceHolder09128.Invoke(parameter));
                // When excess passes the embedded threshold, InstanceHolder01329 is lowered by
                // excess and the same excess is allocated through AllocateMonthlyHours, so the
                // amount removed equals the amount allocated.
                if (excess > EmbeddedDataReader.ReadInt32(103860))
                {
                    MonthlyWorkStep1A.Invoke(parameter, InstanceHolder01329.Invoke(parameter) - excess);
                    AllocateMonthlyHours(excess, (AdjustmentMode)EmbeddedDataReader.ReadInt32(103864), parameter);
                }
            }

            // Both bounds are strict, so InstanceHolder09128 equal to either the embedded lower
            // value or SingletonHolder03619 skips the switch.
            if (InstanceHolder09128.Invoke(parameter) > EmbeddedDataReader.ReadInt32(103868) &&
                InstanceHolder09128.Invoke(parameter) < SingletonHolder03619.Invoke(fileInfo))
            {
                var absenceType = SingletonHolder12030.Invoke(fileInfo);
                // The absence type is offset by an embedded integer so that the cases are 0, 1 and
                // 2; any other result matches no case and changes nothing.
                switch ((int)absenceType - EmbeddedDataReader.ReadInt32(103872))
                {
                    // Case 0 adds InstanceHolder09128 to both Slot045 and InstanceHolder852 and
                    // then passes an embedded value to SingletonHolder1467.
                    case 0:
                        StaticHolder134.Invoke(parameter,
                            Slot045.Invoke(parameter) + InstanceHolder09128.Invoke(parameter));
                        JuniperKeelTwo.Invoke(parameter,
                            InstanceHolder852.Invoke(parameter) + InstanceHolder09128.Invoke(parameter));
                        SingletonHolder1467.Invoke(parameter, EmbeddedDataReader.ReadInt32(103876));
                        break;
                    case 1:
                        // Case 1 allocates all of InstanceHolder09128 through
                        // AllocateMonthlyHours, using a mode cast from an embedded integer.
                        AllocateMonthlyHours(InstanceHolder09128.Invoke(parameter),
                            (AdjustmentMode)EmbeddedDataReader.ReadInt32(103880), parameter);
                        break;
                    case 2:
                    {
                        // Case 2 follows the earlier excess transfer, but the limit argument comes
                        // from SingletonHolder03619 of the file.
                        int transferable = SlotHolder0472.InvokeStatic(SingletonHolder03619.Invoke(fileInfo),
                            InstanceHolder01329.Invoke(parameter), InstanceHolder09128.Invoke(parameter));
                        if (transferable > EmbeddedDataReader.ReadInt32(103884))
                        {
                            MonthlyWorkStep1A.Invoke(parameter, InstanceHolder01329.Invoke(parameter) - transferable);
                            AllocateMonthlyHours(transferable, (AdjustmentMode)EmbeddedDataReader.ReadInt32(103888),
                                parameter);
                        }

                        break;
                    }
                }
            }

            // This caps InstanceHolder852 at SingletonHolder07015 and moves the overflow into both
            // OrchardHolder2 and CarryOverHolder. For example, 500 against a cap of 480 leaves 480
            // and adds 20 to each.
            if (InstanceHolder852.Invoke(parameter) > SingletonHolder07015.Invoke(fileInfo))
            {
                int overflow = InstanceHolder852.Invoke(parameter) - SingletonHolder07015.Invoke(fileInfo);
                JuniperKeelTwo.Invoke(parameter, InstanceHolder852.Invoke(parameter) - overflow);
                SingletonHolder00320.Invoke(parameter, OrchardHolder2.Invoke(parameter) + overflow);
                InstanceHolder07818.Invoke(parameter, CarryOverHolder.Invoke(parameter) + overflow);
            }

            // The three kardex helpers run after the cap, so they see the capped
            // InstanceHolder852.
            AddKardexRecord(data);
            ComputeMonthlyKardexTotals(data);
            AddKardexEntry(data);
            if (InstanceHolder07823.Invoke(configuration))
            {
                // Net minutes are recomputed here because the transfers above may have changed the
                // inputs to CalculateNetMinutes.
                int netMinutes = CalculateNetMinutes(data, EmbeddedDataReader.ReadInt32(103892) != 0,
                    EmbeddedDataReader.ReadInt32(103896) != 0);
                // Shortage handling runs only when the file's InstanceHolder05413 mode differs
                // from the embedded value, and net minutes plus an allowance (InstanceHolder13224
                // of a file figure times a data figure) still fall short of InstanceHolder852.
                if ((int)InstanceHolder05413.Invoke(fileInfo) != EmbeddedDataReader.ReadInt32(103900) &&
                    netMinutes + InstanceHolder13224.InvokeStatic(SingletonHolder08810.Invoke(fileInfo) *
                                                                  InstanceHolder10523.Invoke(data)) <
                    InstanceHolder852.Invoke(parameter))
                {
                    if ((int)InstanceHolder05413.Invoke(fileInfo) == EmbeddedDataReader.ReadInt32(103904))
                    {
                        // Below the embedded netMinutes threshold the whole InstanceHolder852
                        // counts as the shortage; otherwise only the gap does.
                        int shortage = netMinutes < EmbeddedDataReader.ReadInt32(103908)
                            ? InstanceHolder852.Invoke(parameter)
                            : InstanceHolder852.Invoke(parameter) - netMinutes;
                        int limit = Sentinel1084.InvokeStatic(FileLimitHolder.Invoke(fileInfo),
                            InstanceHolder01329.Invoke(parameter));
                        // Up to the limit, the shortage moves from InstanceHolder01329 into
                        // InstanceHolder10310, and any remainder goes to OrchardHolder2 and
                        // CarryOverHolder. In both branches InstanceHolder852 drops by the full
                        // shortage. For example, shortage 90 with limit 60 moves 60, adds 30 to
                        // each carry field and lowers InstanceHolder852 by 90.
                        if (shortage < limit)
                        {
                            MonthlyWorkStep1A.Invoke(parameter, InstanceHolder01329.Invoke(parameter) - shortage);
                            SingletonHolder06328.Invoke(parameter, InstanceHolder10310.Invoke(parameter) + shortage);
                            JuniperKeelTwo.Invoke(parameter, InstanceHolder852.Invoke(parameter) - shortage);
                        }
                        else
                        {
                            int remainder = shortage - limit;
                            MonthlyWorkStep1A.Invoke(parameter, InstanceHolder01329.Invoke(parameter) - limit);
                            SingletonHolder06328.Invoke(parameter, InstanceHolder10310.Invoke(parameter) + limit);
                            SingletonHolder00320.Invoke(parameter, OrchardHolder2.Invoke(parameter) + remainder);
                            InstanceHolder07818.Invoke(parameter, CarryOverHolder.Invoke(parameter) + remainder);
                            JuniperKeelTwo.Invoke(parameter, InstanceHolder852.Invoke(parameter) - shortage);
                        }
                    }
                    else if ((int)InstanceHolder05413.Invoke(fileInfo) == EmbeddedDataReader.ReadInt32(103912))
                    {
                        // In the second mode no part of the shortage passes through
                        // InstanceHolder01329; all of it goes to the two carry fields.
                        if (netMinutes < EmbeddedDataReader.ReadInt32(103916))
                        {
                            // With too few net minutes, all of InstanceHolder852 is carried over
                            // and the field is then given an embedded value.
                            SingletonHolder00320.Invoke(parameter,
                                OrchardHolder2.Invoke(parameter) + InstanceHolder852.Invoke(parameter));
                            InstanceHolder07818.Invoke(parameter,
                                CarryOverHolder.Invoke(parameter) + InstanceHolder852.Invoke(parameter));
                            JuniperKeelTwo.Invoke(parameter, EmbeddedDataReader.ReadInt32(103920));
                        }
                        else
                        {
                            // InstanceHolder852 minus this shortage equals netMinutes. For
                            // example, 480 with 400 net minutes gives a shortage of 80 and leaves
                            // 400.
                            int shortage = InstanceHolder852.Invoke(parameter) - netMinutes;
                            JuniperKeelTwo.Invoke(parameter, InstanceHolder852.Invoke(parameter) - shortage);
                            SingletonHolder00320.Invoke(parameter, OrchardHolder2.Invoke(parameter) + shortage);
                            InstanceHolder07818.Invoke(parameter, CarryOverHolder.Invoke(parameter) + shortage);
                        }
                    }
                }

                // The difference is taken after the adjustments above, so in the second-mode
                // example 400 - 400 passes 0 to SelfHolder119.
                netMinutes -= InstanceHolder852.Invoke(parameter);
                SelfHolder119.Invoke(data, netMinutes);
            }

            // default(SoftwareTypeEnumeration) is the enum's zero value, so this section is
            // skipped when DuneLedger2 returns that value.
            if (Sentinel0323.Invoke(fileInfo) &&
                DuneLedger2.InvokeStatic() != default(DalnoroDefinitions.SoftwareTypeEnumeration))
            {
                double overtimeFactor = Singleton1462.Invoke(data);
                // At or above the embedded double the factor is passed to SingletonHolder1365
                // unchanged; below it the factor comes from three hour counts.
                if (Singleton1462.Invoke(data) >= EmbeddedDataReader.ReadDouble(103924))
                {
                    SingletonHolder1365.Invoke(parameter, overtimeFactor);
                }
                else
                {
                    // Each hour count below the file's SingletonHolder0296 minimum is replaced by
                    // an embedded value before the tests below.
                    int firstHours = InstanceHolder12422.Invoke(parameter) >= SingletonHolder0296.Invoke(fileInfo)
                        ? InstanceHolder12422.Invoke(parameter)
                        : EmbeddedDataReader.ReadInt32(103932);
                    int secondHours = InstanceHolder256.Invoke(parameter) >= SingletonHolder0296.Invoke(fileInfo)
                        ? InstanceHolder256.Invoke(parameter)
                        : EmbeddedDataReader.ReadInt32(103936);
                    int thirdHours = QuillHolder3.Invoke(parameter) >= SingletonHolder0296.Invoke(fileInfo)
                        ? QuillHolder3.Invoke(parameter)
                        : EmbeddedDataReader.ReadInt32(103940);
                    // The tests form a chain and the first match wins: all three counts, then the
                    // third alone, then the first two. When none match, SingletonHolder1365 is not
                    // called.
                    if (firstHours * secondHours * thirdHours > EmbeddedDataReader.ReadInt32(103944))
                    {
                        SingletonHolder1365.Invoke(parameter, EmbeddedDataReader.ReadDouble(103948));
                    }
                    else if (thirdHours > EmbeddedDataReader.ReadInt32(103956))
                    {
                        // When the first two counts sum to zero, a flag is set through
                        // ServiceHolder010 instead of a factor.
                        if (firstHours + secondHours == 0)
                            ServiceHolder010.Invoke(parameter, EmbeddedDataReader.ReadInt32(103960) != 0);
                        else
                            SingletonHolder1365.Invoke(parameter, EmbeddedDataReader.ReadDouble(103964));
                    }
                    else if (secondHours * firstHours > EmbeddedDataReader.ReadInt32(103972))
                    {
                        SingletonHolder1365.Invoke(parameter, EmbeddedDataReader.ReadDouble(103976));
                    }
                }

                // This recomputes the GentleAnchor figure: InstanceHolder09023 is first given
                // SingletonHolder073, and each later step passes GentleAnchor minus a term, so the
                // subtractions accumulate.
                if (StaticHolder14.Invoke(parameter) > EmbeddedDataReader.ReadDouble(103984))
                {
                    InstanceHolder09023.Invoke(parameter, SingletonHolder073.Invoke(parameter));
                    if (ThetaRelay.Invoke(fileInfo))
                    {
                        InstanceHolder09023.Invoke(parameter,
                            GentleAnchor.Invoke(parameter) - SentinelType029.Invoke(parameter));
                        // The second subtraction depends on both file flags, ThetaRelay and
                        // SingletonHolder06412.
                        if (SingletonHolder06412.Invoke(fileInfo))
                            InstanceHolder09023.Invoke(parameter,
                                GentleAnchor.Invoke(parameter) - InstanceHolder09128.Invoke(parameter));
                    }

                    if (InstanceHolder1227.Invoke(fileInfo))
                    {
                        // The division is integer division and truncates before
                        // SingletonHolder13324 is added. Only a positive result beyond the
                        // embedded value is subtracted, scaled by an embedded factor.
                        int missingDays = Marker031.Invoke(dateInfo) -
                                          (ServiceHolder090.Invoke(dateInfo) / EmbeddedDataReader.ReadInt32(103992) +
                                           SingletonHolder13324.Invoke(dateInfo));
                        if (missingDays > EmbeddedDataReader.ReadInt32(103996))
                            InstanceHolder09023.Invoke(parameter,
                                GentleAnchor.Invoke(parameter) - missingDays * EmbeddedDataReader.ReadInt32(104000));
                    }

                    // The reduction rules apply only to one employee kind from the employee info
                    // and only when SlotHolder145 holds for data.
                    if ((int)InstanceHolder10629.Invoke(empInfo) == EmbeddedDataReader.ReadInt32(104004) &&
                        SlotHolder145.Invoke(data))
                    {
                        // The sum of four parameter counts selects between the two rule sets
                        // below.
                        if (InstanceHolder05329.Invoke(parameter) + InstanceHolder412.Invoke(parameter) +
                            Holder0704.Invoke(parameter) + SingletonHolder1032.Invoke(parameter) >
                            EmbeddedDataReader.ReadInt32(104008))
                        {
                            int reduction = EmbeddedDataReader.ReadInt32(104012);
                            // Each band compares SingletonHolder07330 of the gap between
                            // StaticHolder14 and an embedded double against a tolerance. The
                            // else-if chain takes at most one band, and when none match, reduction
                            // keeps its embedded starting value.
                            if (SingletonHolder07330.InvokeStatic(StaticHolder14.Invoke(parameter) -
                                                                  EmbeddedDataReader.ReadDouble(104016)) <
                                EmbeddedDataReader.ReadDouble(104024))
                            {
                                reduction = EmbeddedDataReader.ReadInt32(104032) *
                                            Holder0055.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                                InstanceHolder08320.Invoke(parameter));
                                // Scales the reduction by total over remaining days. This is
                                // skipped when both day counts are equal.
                                if (Sentinel0995.Invoke(dateInfo) - Marker031.Invoke(dateInfo) != 0)
                                    reduction += reduction * Marker031.Invoke(dateInfo) /
                                                 (Sentinel0995.Invoke(dateInfo) - Marker031.Invoke(dateInfo));
                                // Once the Holder0055 result passes the embedded limit, reduction
                                // becomes the Sentinel0995 day count itself.
                                reduction = Holder0055.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                    InstanceHolder08320.Invoke(parameter)) > EmbeddedDataReader.ReadInt32(104036)
                                    ? Sentinel0995.Invoke(dateInfo)
                                    : reduction;
                            }
                            else if (SingletonHolder07330.InvokeStatic(StaticHolder14.Invoke(parameter) -
                                                                       EmbeddedDataReader.ReadDouble(104040)) <
                                     EmbeddedDataReader.ReadDouble(104048))
                            {
                                reduction = EmbeddedDataReader.ReadInt32(104056) *
                                            SharedInstanceHolder24.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                                InstanceHolder08320.Invoke(parameter), Holder135.Invoke(parameter));
                                // The same scaling as in the first band, and integer arithmetic
                                // truncates it. For example, reduction 4 with Marker031 at 5 and
                                // Sentinel0995 at 25 gives 4 + 4*5/20 = 5. The test only rules out
                                // a zero denominator.
                                if (Sentinel0995.Invoke(dateInfo) - Marker031.Invoke(dateInfo) != 0)
                                    reduction += reduction * Marker031.Invoke(dateInfo) /
                                                 (Sentinel0995.Invoke(dateInfo) - Marker031.Invoke(dateInfo));
                                reduction = SharedInstanceHolder24.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                    InstanceHolder08320.Invoke(parameter), Holder135.Invoke(parameter)) >
                                            EmbeddedDataReader.ReadInt32(104060)
                                    ? Sentinel0995.Invoke(dateInfo)
                                    : reduction;
                            }
                            else if (SingletonHolder07330.InvokeStatic(StaticHolder14.Invoke(parameter) -
                                                                       EmbeddedDataReader.ReadDouble(104064)) <
                                     EmbeddedDataReader.ReadDouble(104072))
                            {
                                // larger pairs Holder135 with whichever of InstanceHolder1058 and
                                // InstanceHolder08320 is greater; on a tie it uses
                                // InstanceHolder08320.
                                int larger = InstanceHolder1058.Invoke(parameter) > InstanceHolder08320.Invoke(parameter)
                                    ? Holder0055.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                        Holder135.Invoke(parameter))
                                    : Holder0055.InvokeStatic(InstanceHolder08320.Invoke(parameter),
                                        Holder135.Invoke(parameter));
                                reduction = EmbeddedDataReader.ReadInt32(104080) * larger;
                                // A Holder135 greater than the other two combined overrides the
                                // product computed just above.
                                reduction = Holder135.Invoke(parameter) >
                                            InstanceHolder1058.Invoke(parameter) + InstanceHolder08320.Invoke(parameter)
                                    ? EmbeddedDataReader.ReadInt32(104084) * Holder135.Invoke(parameter)
                                    : reduction;
                                if (Sentinel0995.Invoke(dateInfo) - Marker031.Invoke(dateInfo) != 0)
                                    reduction += reduction * Marker031.Invoke(dateInfo) /
                                                 (Sentinel0995.Invoke(dateInfo) - Marker031.Invoke(dateInfo));
                                reduction = reduction > EmbeddedDataReader.ReadInt32(104088)
                                    ? Sentinel0995.Invoke(dateInfo)
                                    : reduction;
                            }

                            // In this rule set the result is not a subtraction:
                            // InstanceHolder09023 receives Sentinel1084 applied to GentleAnchor
                            // and the scaled reduction.
                            if (reduction > EmbeddedDataReader.ReadInt32(104092))
                                InstanceHolder09023.Invoke(parameter,
                                    Sentinel1084.InvokeStatic(GentleAnchor.Invoke(parameter),
                                        reduction * EmbeddedDataReader.ReadInt32(104096)));
                        }
                        else
                        {
                            // In the second rule set the reduction is subtracted directly, after
                            // the scaling below.
                            int reduction = EmbeddedDataReader.ReadInt32(104100);
                            if (SingletonHolder07330.InvokeStatic(StaticHolder14.Invoke(parameter) -
                                                                  EmbeddedDataReader.ReadDouble(104104)) <
                                EmbeddedDataReader.ReadDouble(104112))
                            {
                                // Here reduction is built from the gap between InstanceHolder1058
                                // and InstanceHolder08320, passed through InstanceHolder13224.
                                reduction = InstanceHolder13224.InvokeStatic(InstanceHolder1058.Invoke(parameter) -
                                                                             InstanceHolder08320.Invoke(parameter));
                                reduction = Holder0055.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                    InstanceHolder08320.Invoke(parameter)) > EmbeddedDataReader.ReadInt32(104120)
                                    ? EmbeddedDataReader.ReadInt32(104124)
                                    : reduction;
                            }
                            else if (SingletonHolder07330.InvokeStatic(StaticHolder14.Invoke(parameter) -
                                                                       EmbeddedDataReader.ReadDouble(104128)) <
                                     EmbeddedDataReader.ReadDouble(104136))
                            {
                                // The reduction is the difference between the two three-argument
                                // helpers, each applied to the same three counts.
                                reduction = InstanceHolder12828.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                                InstanceHolder08320.Invoke(parameter), Holder135.Invoke(parameter)) -
                                            SharedInstanceHolder24.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                                InstanceHolder08320.Invoke(parameter), Holder135.Invoke(parameter));
                                reduction = SharedInstanceHolder24.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                    InstanceHolder08320.Invoke(parameter), Holder135.Invoke(parameter)) >
                                            EmbeddedDataReader.ReadInt32(104144)
                                    ? EmbeddedDataReader.ReadInt32(104148)
                                    : reduction;
                            }
                            else if (SingletonHolder07330.InvokeStatic(StaticHolder14.Invoke(parameter) -
                                                                       EmbeddedDataReader.ReadDouble(104152)) <
                                     EmbeddedDataReader.ReadDouble(104160))
                            {
                                // Each of the four assignments that follow can overwrite the one
                                // before, so the last condition that holds decides the value.
                                reduction = InstanceHolder1058.Invoke(parameter) > InstanceHolder08320.Invoke(parameter)
                                    ? InstanceHolder13224.InvokeStatic(InstanceHolder1058.Invoke(parameter) -
                                                                       Holder135.Invoke(parameter))
                                    : InstanceHolder13224.InvokeStatic(InstanceHolder08320.Invoke(parameter) -
                                                                       Holder135.Invoke(parameter));
                                // Results below the file's SingletonHolder0296 minimum are
                                // replaced by an embedded value.
                                reduction = reduction >= SingletonHolder0296.Invoke(fileInfo)
                                    ? reduction
                                    : EmbeddedDataReader.ReadInt32(104168);
                                reduction = Holder135.Invoke(parameter) >
                                            InstanceHolder1058.Invoke(parameter) + InstanceHolder08320.Invoke(parameter)
                                    ? EmbeddedDataReader.ReadInt32(104172)
                                    : reduction;
                                reduction = (InstanceHolder1058.Invoke(parameter) > InstanceHolder08320.Invoke(parameter)
                                    ? Holder0055.InvokeStatic(InstanceHolder1058.Invoke(parameter),
                                        Holder135.Invoke(parameter))
                                    : Holder0055.InvokeStatic(InstanceHolder08320.Invoke(parameter),
                                        Holder135.Invoke(parameter))) > EmbeddedDataReader.ReadInt32(104176)
                                    ? EmbeddedDataReader.ReadInt32(104180)
                                    : reduction;
                            }

                            // This rule set scales only when the day gap is greater than an
                            // embedded value, not merely nonzero as in the first set.
                            if (Sentinel0995.Invoke(dateInfo) - Marker031.Invoke(dateInfo) >
                                EmbeddedDataReader.ReadInt32(104184))
                            {
                                reduction += reduction * Marker031.Invoke(dateInfo) /
                                             (Sentinel0995.Invoke(dateInfo) - Marker031.Invoke(dateInfo));
                            }

                            // The reduction is subtracted directly, so for example 3 removes 3.
                            InstanceHolder09023.Invoke(parameter, GentleAnchor.Invoke(parameter) - reduction);
                        }
                    }

                    // Each file flag enables one subtraction from GentleAnchor, and the nested
                    // flag enables a second one.
                    if (Slot0382.Invoke(fileInfo))
                    {
                        InstanceHolder09023.Invoke(parameter,
                            GentleAnchor.Invoke(parameter) - InstanceHolder12219.Invoke(parameter));
                        if (StaticHolder0702.Invoke(fileInfo))
                            InstanceHolder09023.Invoke(parameter,
                                GentleAnchor.Invoke(parameter) - Sentinel1013.Invoke(parameter));
                    }

                    if (Sentinel1338.Invoke(fileInfo))
                    {
                        InstanceHolder09023.Invoke(parameter,
                            GentleAnchor.Invoke(parameter) - InstanceHolder06626.Invoke(parameter));
                        if (FennelHolder.Invoke(fileInfo))
                            InstanceHolder09023.Invoke(parameter,
                                GentleAnchor.Invoke(parameter) - InstanceHolder09417.Invoke(parameter));
                    }

                    // These three subtractions are independent; each depends only on its own file
                    // flag.
                    if (Flint.Invoke(fileInfo))
                        InstanceHolder09023.Invoke(parameter,
                            GentleAnchor.Invoke(parameter) - SharedHolder85.Invoke(parameter));
                    if (GraniteAnchor.Invoke(fileInfo))
                        InstanceHolder09023.Invoke(parameter,
                            GentleAnchor.Invoke(parameter) - InstanceHolder04523.Invoke(parameter));
                    if (InstanceHolder12112.Invoke(fileInfo))
                        InstanceHolder09023.Invoke(parameter,
                            GentleAnchor.Invoke(parameter) - SingletonHolder04218.Invoke(parameter));
                    // When the two counts together reach the Sentinel0995 day count, GentleAnchor
                    // and the factor both take embedded values, replacing all earlier
                    // subtractions.
                    if (InstanceHolder06113.Invoke(parameter) + SingletonSlot091.Invoke(parameter) >=
                        Sentinel0995.Invoke(dateInfo))
                    {
                        InstanceHolder09023.Invoke(parameter, EmbeddedDataReader.ReadInt32(104188));
                        SingletonHolder1365.Invoke(parameter, EmbeddedDataReader.ReadDouble(104192));
                    }

                    // GentleAnchor is floored: a value below the embedded minimum is replaced.
                    if (GentleAnchor.Invoke(parameter) < EmbeddedDataReader.ReadInt32(104200))
                        InstanceHolder09023.Invoke(parameter, EmbeddedDataReader.ReadInt32(104204));
                    // SingletonHolder064 gets an embedded default when Sentinel0448 is false; the
                    // block below can replace it.
                    if (!Sentinel0448.Invoke(data))
                        SingletonHolder064.Invoke(parameter, EmbeddedDataReader.ReadInt32(104208));
                    // This block needs one of two factor bands, Sentinel1165 false, and
                    // InstanceHolder02719 above the threshold.
                    if ((SingletonHolder07330.InvokeStatic(StaticHolder14.Invoke(parameter) -
                                                           EmbeddedDataReader.ReadDouble(104212)) <
                         EmbeddedDataReader.ReadDouble(104220) ||
                         SingletonHolder07330.InvokeStatic(StaticHolder14.Invoke(parameter) -
                                                           EmbeddedDataReader.ReadDouble(104228)) <
                         EmbeddedDataReader.ReadDouble(104236)) &&
                        !Sentinel1165.Invoke(data) &&
                        InstanceHolder02719.Invoke(parameter) > EmbeddedDataReader.ReadInt32(104244))
                    {
                        // Only the positive difference is kept; otherwise an embedded value is
                        // used. For example, 120 against 80 gives 40, while 80 against 120 takes
                        // the embedded value.
                        if (InstanceHolder0255.Invoke(parameter) > InstanceHolder02719.Invoke(parameter))
                            SingletonHolder064.Invoke(parameter,
                                InstanceHolder0255.Invoke(parameter) - InstanceHolder02719.Invoke(parameter));
                        else
                            SingletonHolder064.Invoke(parameter, EmbeddedDataReader.ReadInt32(104248));
                    }
                }
            }

            // The same guarded static call as the short paths, placed after all the adjustments
            // above.
            if (Marker0073.Invoke(Marker134.Invoke(data)))
            {
                try
                {
                    SelfHolder009.InvokeStatic(InstanceHolder435.InvokeStatic(data));
                }
                catch (Exception e)
                {
                    Singleton0702.Invoke(data,
                        (DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(104252));
                    StaticHolder0312.InvokeStatic(e);
                }
            }

            // DistributeWorkHours runs for every main-path employee.
            DistributeWorkHours(data);
            if (InstanceHolder07823.Invoke(configuration))
            {
                // Net minutes are recomputed after DistributeWorkHours, and the kardex value
                // records InstanceHolder852 after every adjustment made above.
                int netMinutes = CalculateNetMinutes(data, EmbeddedDataReader.ReadInt32(104256) != 0,
                    EmbeddedDataReader.ReadInt32(104260) != 0);
                SingletonHolder04915.Invoke(data, netMinutes);
                var kardexValue = Marker0883.InvokeStatic();
                SingletonHolder04118.Invoke(kardexValue, SingletonHolder1256.Invoke(data));
                SingletonHolder05525.Invoke(kardexValue, InstanceHolder852.Invoke(parameter));
                StaticHolder0022.Invoke(data, kardexValue);
                if (BonusSource.Invoke(data) != null)
                    Marker011.Invoke(InstanceHolder694.Invoke(data),
                        SingletonHolder04328.Invoke(BonusSource.Invoke(data)));
            }

            // Holder096 now receives the sum of the two readings whose difference it was given at
            // the start of the main path.
            Holder096.Invoke(parameter, SlotHolder086.Invoke(parameter) + InstanceHolder0558.Invoke(parameter));
            // The last pass gives each output Sentinel118 of its current value and a setting from
            // the file info. Several outputs share one setting: SingletonHolderSeventyNine for
            // two, SingletonHolder0318 for six and InstanceHolder06622 for nine. A value changed
            // after this pass would not go through it.
            SingletonHolder0433.Invoke(parameter,
                Sentinel118.InvokeStatic(SingletonHolder0219.Invoke(parameter), SingletonHolderSeventyNine.Invoke(fileInfo)));
            MonthlyWorkStep1A.Invoke(parameter,
                Sentinel118.InvokeStatic(InstanceHolder01329.Invoke(parameter), SingletonHolderSeventyNine.Invoke(fileInfo)));
            // Here SingletonHolder1467 receives a value built from InstanceHolder09128, not from
            // its own reading.
            SingletonHolder1467.Invoke(parameter,
                Sentinel118.InvokeStatic(InstanceHolder09128.Invoke(parameter), Holder1063.Invoke(fileInfo)));
            SingletonHolder064.Invoke(parameter,
                Sentinel118.InvokeStatic(InstanceHolder0255.Invoke(parameter), InstanceHolder14729.Invoke(fileInfo)));
            InstanceHolder09913.Invoke(parameter,
                Sentinel118.InvokeStatic(TokenYarrow.Invoke(parameter), FileRoundingHolder.Invoke(fileInfo)));
            Slot1302.Invoke(parameter,
                Sentinel118.InvokeStatic(ParameterPeerHolder.Invoke(parameter), Marker1412.Invoke(fileInfo)));
            // GentleAnchor is processed here, after the recomputation, floor and override steps in
            // the factor section.
            InstanceHolder09023.Invoke(parameter,
                Sentinel118.InvokeStatic(GentleAnchor.Invoke(parameter), InstanceHolder14811.Invoke(fileInfo)));
            InstanceHolder12712.Invoke(parameter,
                Sentinel118.InvokeStatic(InstanceHolder0427.Invoke(parameter), SingletonHolder0318.Invoke(fileInfo)));
            InstanceHolder05724.Invoke(parameter,
                Sentinel118.InvokeStatic(StaticHolder0773.Invoke(parameter), SingletonHolder0318.Invoke(fileInfo)));
            CoveHolder.Invoke(parameter,
                Sentinel118.InvokeStatic(SentinelType008.Invoke(parameter), SingletonHolder0318.Invoke(fileInfo)));
            SingletonHolder14515.Invoke(parameter,
                Sentinel118.InvokeStatic(ParameterShiftHolder.Invoke(parameter), SingletonHolder0318.Invoke(fileInfo)));
            Holder0954.Invoke(parameter,
                Sentinel118.InvokeStatic(Sentinel0774.Invoke(parameter), SingletonHolder0318.Invoke(fileInfo)));
            InstanceHolder10117.Invoke(parameter,
                Sentinel118.InvokeStatic(SapphireHolder.Invoke(parameter), SingletonHolder0318.Invoke(fileInfo)));
            Sentinel0312.Invoke(parameter,
                Sentinel118.InvokeStatic(Slot1362.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
            SingletonHolder06025.Invoke(parameter,
                Sentinel118.InvokeStatic(InstanceHolder0856.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
            InstanceHolder05515.Invoke(parameter,
                Sentinel118.InvokeStatic(Marker006.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
            SingletonHolder12219.Invoke(parameter,
                Sentinel118.InvokeStatic(SingletonHolderSixtyNine.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
            // CarryOverHolder is processed after every carry-over added by the overflow and
            // shortage steps above.
            InstanceHolder07818.Invoke(parameter,
                Sentinel118.InvokeStatic(CarryOverHolder.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
            InstanceHolder0608.Invoke(parameter,
                Sentinel118.InvokeStatic(HazelPort.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
            BirchLedger.Invoke(parameter,
                Sentinel118.InvokeStatic(InstanceHolder02513.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
            SingletonHolder12223.Invoke(parameter,
                Sentinel118.InvokeStatic(SlotHolder1342.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
            // InstanceHolder852 is processed last, after the kardex value has already recorded it.
            JuniperKeelTwo.Invoke(parameter,
                Sentinel118.InvokeStatic(InstanceHolder852.Invoke(parameter), InstanceHolder06622.Invoke(fileInfo)));
        }
    }
}
