/*
 * Fills in one employee's totals by reading and writing values on the work data, its parameter
 * object and paramFileDetail through delegate fields, with many thresholds, flags and enum values
 * read from EmbeddedDataReader at fixed offsets. Two configuration checks can send matching
 * employees down a short path that applies helper methods, optionally logs, and returns early. All
 * other employees take the full path: standard-time adjustment by work type, the excess or
 * shortfall against rozStandard, caps and compensation, minute transfers, a factor and deduction
 * block, and a final pass through Sentinel118. Order matters throughout, because most steps read
 * values that earlier steps just wrote.
 */
using System;
using System.Collections.Concurrent;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;


namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        private void ProcessEmployeeMonthlyWork(NewCalculationEmployeeWorkData employeeWorkData)
        {
            // These four objects are fetched once and reused as locals. Several later expressions
            // still call SelfHolder064 and AlertRule on employeeWorkData again rather than using
            // employeeInfo and paramFileDetail.
            var monthlyWorkParameters = Holder1192.Invoke(employeeWorkData);
            var employeeInfo = SelfHolder064.Invoke(employeeWorkData);
            var paramFileDetail = AlertRule.Invoke(employeeWorkData);
            var dateInfo = Slot0562.Invoke(employeeWorkData);

            if (InstanceHolder13527.Invoke(configuration))
            {
                if ((int)SingletonHolder12525.Invoke(SelfHolder064.Invoke(employeeWorkData)) ==
                    EmbeddedDataReader.ReadInt32(95744))
                {
                    // ApplyWorkFlagsAndTotals runs before the net minutes are computed, so
                    // CalculateNetWorkMinutes on the next lines sees any values it changed.
                    ApplyWorkFlagsAndTotals(employeeWorkData);

                    if (Sentinel1005.Invoke(configuration))
                    {
                        // Each bool argument is true when its stored integer is non-zero. The same
                        // minute count goes to two setters, so both fields end up with the
                        // identical value.
                        var workHoursCount = CalculateNetWorkMinutes(employeeWorkData,
                            EmbeddedDataReader.ReadInt32(95748) != 0,
                            EmbeddedDataReader.ReadInt32(95752) != 0);

                        InstanceHolder01724.Invoke(employeeWorkData, workHoursCount);
                        InstanceHolder1196.Invoke(employeeWorkData, workHoursCount);
                    }

                    if (Marker0073.Invoke(AlertRule.Invoke(employeeWorkData)))
                    {
                        try
                        {
                            SingletonHolder06814.Invoke(MinusLogHolder.Invoke(employeeWorkData));
                        }
                        catch (Exception ex)
                        {
                            ProcessFlagHolder.Invoke(employeeWorkData, (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(95756));
                            StaticHolder0312.Invoke(ex);
                        }
                    }

                    // Returning here skips everything below, including the shared rounding pass at
                    // the end. Values set on this path are therefore not rounded through
                    // Sentinel118.
                    return;
                }
            }

            // Second shortcut, using a different configuration test and a different type constant.
            // It is reached both when the first configuration test fails and when that test passes
            // but the type does not match.
            if (ScheduleRow.Invoke(configuration))
            {
                if ((int)SingletonHolder12525.Invoke(SelfHolder064.Invoke(employeeWorkData)) ==
                    EmbeddedDataReader.ReadInt32(95760))
                {
                    // ApplyMonthlyWorkValues must run before ApplyMonthlyWorkRules, so the rules
                    // see the values it has just written.
                    ApplyMonthlyWorkValues(employeeWorkData);
                    ApplyMonthlyWorkRules(employeeWorkData, EmbeddedDataReader.ReadInt32(95764) != 0);

                    if (Marker0073.Invoke(AlertRule.Invoke(employeeWorkData)))
                    {
                        try
                        {
                            SingletonHolder06814.Invoke(MinusLogHolder.Invoke(employeeWorkData));
                        }
                        catch (Exception ex)
                        {
                            ProcessFlagHolder.Invoke(employeeWorkData, (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(95768));
                            StaticHolder0312.Invoke(ex);
                        }
                    }

                    if (Sentinel1005.Invoke(configuration))
                    {
                        var kardexValue = SingletonHolder13419.Invoke();
                        SlotHolder0152.Invoke(kardexValue, InstanceHolder07627.Invoke(employeeWorkData));
                        InstanceHolder08812.Invoke(kardexValue, InstanceHolder08327.Invoke(monthlyWorkParameters));
                        SingletonHolder0548.Invoke(employeeWorkData, kardexValue);

                        if (SingletonHolder13914.Invoke(employeeWorkData) != null)
                        {
                            SingletonHolder03814.Invoke(SingletonHolder0655.Invoke(employeeWorkData),
                                SingletonHolder10531.Invoke(SingletonHolder13914.Invoke(employeeWorkData)));
                        }
                    }

                    return;
                }
            }

            // Start of the full path, reached only when neither shortcut returned.
            ApplyShortDayHours(employeeWorkData);

            if (Sentinel0025.Invoke(monthlyWorkParameters) > SingletonHolder07012.Invoke(monthlyWorkParameters))
            {
                Sentinel1505.Invoke(monthlyWorkParameters,
                    Sentinel0025.Invoke(monthlyWorkParameters) - SingletonHolder07012.Invoke(monthlyWorkParameters));
            }
            else
            {
                Sentinel1505.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(95772));
            }

            EzTypeEmployeeEnumeration sutTypeWork = (EzTypeEmployeeEnumeration) Holder1532.Invoke(employeeWorkData);

            // rozStandard starts from the work data and may be replaced below, depending on
            // sutTypeWork. The two shift figures are used only in the first type branch.
            int rozStandard = InstanceHolder10228.Invoke(employeeWorkData);
            int oneDayShiftHours = Sentinel0784.Invoke(employeeWorkData);
            int rozShift = Holder088.Invoke(employeeWorkData);

            if ((int) sutTypeWork != EmbeddedDataReader.ReadInt32(95776))
            {
                int abstractAndLeaveOrJustify;
                NewEmpYearSpecStandardFormat empYearSpecStandardFormat;

                if ((int) sutTypeWork == EmbeddedDataReader.ReadInt32(95780))
                {
                    // Rebuilt from shift figures weighted by two counts from dateInfo. Example: a
                    // oneDayShiftHours of 480 times 20, plus a rozShift of 720 times 5, gives 9600
                    // + 3600 = 13200.
                    rozStandard = oneDayShiftHours*SingletonHolder1456.Invoke(dateInfo) +
                                  rozShift*InstanceHolder10920.Invoke(dateInfo);
                }
                else if ((int) sutTypeWork == EmbeddedDataReader.ReadInt32(95784))
                {
                    // For the other matching type, rozStandard is prorated only when the day count
                    // from dateInfo lies outside the range bounded by the two stored constants. A
                    // count inside that range leaves it as read.
                    if (SingletonHolder10929.Invoke(dateInfo) < EmbeddedDataReader.ReadInt32(95788) ||
                        SingletonHolder10929.Invoke(dateInfo) > EmbeddedDataReader.ReadInt32(95792))
                    {
                        int daysOfYear;
                        PersianDateTime persianDateTime;

                        // The two branches differ only in which dateInfo getter supplies the date,
                        // chosen by a paramFileDetail enum. In each, the date is fetched again
                        // after BetaSentinel, because that call takes it by ref and may change it,
                        // so GullyHolder gets a freshly read date instead of the altered one.
                        if ((int) SingletonHolder13127.Invoke(paramFileDetail) != EmbeddedDataReader.ReadInt32(95796))
                        {
                            persianDateTime = StateMarker030.Invoke(dateInfo);
                            int baseYear = BetaSentinel.Invoke(ref persianDateTime);
                            persianDateTime = StateMarker030.Invoke(dateInfo);
                            daysOfYear = StaticHolder1032.Invoke(baseYear, GullyHolder.Invoke(ref persianDateTime));
                        }
                        else
                        {
                            persianDateTime = IrisJettyTwo.Invoke(dateInfo);
                            int baseYear = BetaSentinel.Invoke(ref persianDateTime);
                            persianDateTime = IrisJettyTwo.Invoke(dateInfo);
                            daysOfYear = StaticHolder1032.Invoke(baseYear, GullyHolder.Invoke(ref persianDateTime));
                        }

                        // The cast to double keeps the fraction before it is multiplied; the final
                        // cast to int truncates toward zero. Example: 10 days out of 365 with a
                        // rozStandard of 10000 gives 0.0273972… × 10000 = 273.97, stored as 273.
                        rozStandard = (int) ((double) SingletonHolder10929.Invoke(dateInfo)/daysOfYear*rozStandard);
                    }
                }

                abstractAndLeaveOrJustify = InstanceHolder1464.Invoke(monthlyWorkParameters) +
                                            SingletonHolder07813.Invoke(monthlyWorkParameters) +
                                            SingletonHolder11111.Invoke(monthlyWorkParameters) +
                                            InstanceHolder486.Invoke(monthlyWorkParameters) +
                                            Marker0653.Invoke(monthlyWorkParameters) +
                                            Holder1382.Invoke(monthlyWorkParameters) +
                                            InstanceHolder0438.Invoke(monthlyWorkParameters) +
                                            SingletonHolder01130.Invoke(monthlyWorkParameters) +
                                            ProtectedSharedInstanceHolder87.Invoke(SelfHolder064.Invoke(employeeWorkData)) +
                                            InstanceHolder11917.Invoke(monthlyWorkParameters) +
                                            Singleton1082.Invoke(monthlyWorkParameters) +
                                            InstanceHolder07826.Invoke(monthlyWorkParameters) +
                                            InstanceHolder12718.Invoke(monthlyWorkParameters) +
                                            SlotHolder0183.Invoke(monthlyWorkParameters) +
                                            InstanceHolder12122.Invoke(monthlyWorkParameters) -
                                            SlotHolder1312.Invoke(monthlyWorkParameters) -
                                            InstanceHolder01720.Invoke(monthlyWorkParameters);

                // The extra amount is added only when a matching year-specific record exists; a
                // null record leaves the sum unchanged.
                empYearSpecStandardFormat = StandardFormatHolder.Invoke(employeeWorkData, EmbeddedDataReader.ReadInt32(95800));
                if (empYearSpecStandardFormat != null)
                {
                    abstractAndLeaveOrJustify += InstanceHolder05924.Invoke(empYearSpecStandardFormat);
                }

                // All five bools come from stored integers, true when non-zero. The call comes
                // after the sum is taken and before the comparison with rozStandard.
                ApplyWorkRules(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(95804) != 0,
                    EmbeddedDataReader.ReadInt32(95808) != 0, EmbeddedDataReader.ReadInt32(95812) != 0,
                    EmbeddedDataReader.ReadInt32(95816) != 0, EmbeddedDataReader.ReadInt32(95820) != 0);

                // Exactly one of two setters receives the gap. Example: a sum of 9000 against a
                // rozStandard of 8000 sends 1000 to InstanceHolder10112; 7000 against 8000 sends
                // 1000 to ShortfallHolder. Equal values send 0 to ShortfallHolder.
                if (abstractAndLeaveOrJustify > rozStandard)
                {
                    InstanceHolder10112.Invoke(monthlyWorkParameters, abstractAndLeaveOrJustify - rozStandard);
                }
                else
                {
                    ShortfallHolder.Invoke(monthlyWorkParameters, rozStandard - abstractAndLeaveOrJustify);
                }

                // Only when the software type and two more enum values each match their stored
                // constants is a product of an employee value and a dateInfo count stored. Any
                // mismatch leaves that field untouched.
                if ((int) DuneLedger2.Invoke() == EmbeddedDataReader.ReadInt32(95824))
                {
                    if ((int) InstanceHolder0379.Invoke(SelfHolder064.Invoke(employeeWorkData)) == EmbeddedDataReader.ReadInt32(95828))
                    {
                        if ((int) Holder081.Invoke(AlertRule.Invoke(employeeWorkData)) == EmbeddedDataReader.ReadInt32(95832))
                        {
                            InstanceHolder10332.Invoke(monthlyWorkParameters,
                                CobaltGrid.Invoke(SelfHolder064.Invoke(employeeWorkData))*
                                SharedHolder125.Invoke(dateInfo));
                        }
                    }
                }
            }

            ApplyMonthlyWorkRules(employeeWorkData, EmbeddedDataReader.ReadInt32(95836) != 0);

            // When the employee's enum matches, SlotHolder0472 produces cappedMinutes from an
            // employee limit and two parameter values. If the result is above the stored
            // threshold, it is taken out of InstanceHolder1316's value and passed to
            // ApplyMonthlyCap; otherwise nothing changes.
            if ((int) Holder123.Invoke(SelfHolder064.Invoke(employeeWorkData)) == EmbeddedDataReader.ReadInt32(95840))
            {
                int cappedMinutes = SlotHolder0472.Invoke(
                    SingletonMarker024.Invoke(SelfHolder064.Invoke(employeeWorkData)),
                    InstanceHolder1316.Invoke(monthlyWorkParameters),
                    InstanceHolder07826.Invoke(monthlyWorkParameters));

                if (cappedMinutes > EmbeddedDataReader.ReadInt32(95844))
                {
                    Dahlia.Invoke(monthlyWorkParameters, InstanceHolder1316.Invoke(monthlyWorkParameters) - cappedMinutes);
                    ApplyMonthlyCap(cappedMinutes, (EntryFilter) EmbeddedDataReader.ReadInt32(95848), monthlyWorkParameters);
                }
            }

            // The compensation switch runs only when the value is above one stored threshold and
            // strictly below the paramFileDetail limit. A value at or above that limit skips it.
            if (InstanceHolder07826.Invoke(monthlyWorkParameters) > EmbeddedDataReader.ReadInt32(95852))
            {
                if (InstanceHolder07826.Invoke(monthlyWorkParameters) < SingletonHolder03619.Invoke(paramFileDetail))
                {
                    AbsJobranTypeEnumeration compensationType = SingletonHolder12030.Invoke(paramFileDetail);

                    // The enum is shifted by a stored offset, so only the three values that map to
                    // 0, 1 and 2 act. Any other compensation type falls through the switch with no
                    // change.
                    switch ((int) compensationType - EmbeddedDataReader.ReadInt32(95856))
                    {
                        case 0:
                            // Case 0 adds the same InstanceHolder07826 value to two other totals,
                            // then resets it through AmberNode2 to a stored constant. Adding it
                            // before the reset keeps the amount from being lost.
                            InstanceHolder11911.Invoke(monthlyWorkParameters,
                                InstanceHolder10727.Invoke(monthlyWorkParameters) + InstanceHolder07826.Invoke(monthlyWorkParameters));
                            SlotHolder1473.Invoke(monthlyWorkParameters,
                                InstanceHolder08327.Invoke(monthlyWorkParameters) + InstanceHolder07826.Invoke(monthlyWorkParameters));
                            AmberNode2.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(95860));
                            break;
                        case 1:
                            ApplyMonthlyCap(InstanceHolder07826.Invoke(monthlyWorkParameters),
                                (EntryFilter) EmbeddedDataReader.ReadInt32(95864), monthlyWorkParameters);
                            break;
                        case 2:
                            int compensatedMinutes = SlotHolder0472.Invoke(
                                SingletonHolder03619.Invoke(paramFileDetail),
                                InstanceHolder1316.Invoke(monthlyWorkParameters),
                                InstanceHolder07826.Invoke(monthlyWorkParameters));

                            if (compensatedMinutes > EmbeddedDataReader.ReadInt32(95868))
                            {
                                Dahlia.Invoke(monthlyWorkParameters, InstanceHolder1316.Invoke(monthlyWorkParameters) - compensatedMinutes);
                                ApplyMonthlyCap(compensatedMinutes, (EntryFilter) EmbeddedDataReader.ReadInt32(95872), monthlyWorkParameters);
                            }
                            break;
                    }
                }
            }

            // Trims InstanceHolder08327 down to the paramFileDetail limit and adds the excess to
            // two other totals. Example: 600 against a limit of 480 gives an excess of 120, so the
            // field becomes 480 and each of the other two grows by 120.
            if (InstanceHolder08327.Invoke(monthlyWorkParameters) > SingletonHolder07015.Invoke(paramFileDetail))
            {
                int excessMinutes = InstanceHolder08327.Invoke(monthlyWorkParameters) - SingletonHolder07015.Invoke(paramFileDetail);
                SlotHolder1473.Invoke(monthlyWorkParameters, InstanceHolder08327.Invoke(monthlyWorkParameters) - excessMinutes);
                ServiceHolder089.Invoke(monthlyWorkParameters, SingletonHolder13712.Invoke(monthlyWorkParameters) + excessMinutes);
                InstanceHolder07421.Invoke(monthlyWorkParameters, SingletonSlot063.Invoke(monthlyWorkParameters) + excessMinutes);
            }

            // These three helpers run in this order after the caps above and before net minutes
            // are recomputed. Each sees the values the step before it left behind.
            ApplyKardexEntries(employeeWorkData);

            ApplyOvertimeAndRounding(employeeWorkData);

            AppendKardexEntry(employeeWorkData);

            if (Sentinel1005.Invoke(configuration))
            {
                // Net minutes are recomputed here because the steps above may have changed the
                // values they depend on.
                int netWorkMinutes = CalculateNetWorkMinutes(employeeWorkData,
                    EmbeddedDataReader.ReadInt32(95876) != 0,
                    EmbeddedDataReader.ReadInt32(95880) != 0);

                if ((int) InstanceHolder05413.Invoke(paramFileDetail) != EmbeddedDataReader.ReadInt32(95884))
                {
                    // The transfer logic runs only when the paramFileDetail mode is not the stored
                    // "off" value, and when net minutes plus an adjusted product of a
                    // paramFileDetail value and a work-data count is still below
                    // InstanceHolder08327's value.
                    if (netWorkMinutes + InstanceHolder13224.Invoke(SingletonHolder08810.Invoke(paramFileDetail)*
                                                                    SlotHolder1442.Invoke(employeeWorkData)) <
                        InstanceHolder08327.Invoke(monthlyWorkParameters))
                    {
                        if ((int) InstanceHolder05413.Invoke(paramFileDetail) == EmbeddedDataReader.ReadInt32(95888))
                        {
                            int transferMinutes;
                            // When net minutes are below the stored threshold, the whole
                            // InstanceHolder08327 amount is moved; otherwise only the part above
                            // net minutes is moved.
                            if (netWorkMinutes < EmbeddedDataReader.ReadInt32(95892))
                            {
                                transferMinutes = InstanceHolder08327.Invoke(monthlyWorkParameters);
                            }
                            else
                            {
                                transferMinutes = InstanceHolder08327.Invoke(monthlyWorkParameters) - netWorkMinutes;
                            }

                            int transferLimit = MinuteClamp.Invoke(TransferLimitHolder.Invoke(paramFileDetail),
                                InstanceHolder1316.Invoke(monthlyWorkParameters));

                            if (transferMinutes < transferLimit)
                            {
                                Dahlia.Invoke(monthlyWorkParameters, InstanceHolder1316.Invoke(monthlyWorkParameters) - transferMinutes);
                                Singleton122.Invoke(monthlyWorkParameters, InstanceHolder665.Invoke(monthlyWorkParameters) + transferMinutes);
                                SlotHolder1473.Invoke(monthlyWorkParameters, InstanceHolder08327.Invoke(monthlyWorkParameters) - transferMinutes);
                            }
                            else
                            {
                                int remainderMinutes = transferMinutes - transferLimit;
                                Dahlia.Invoke(monthlyWorkParameters, InstanceHolder1316.Invoke(monthlyWorkParameters) - transferLimit);
                                Singleton122.Invoke(monthlyWorkParameters, InstanceHolder665.Invoke(monthlyWorkParameters) + transferLimit);
                                ServiceHolder089.Invoke(monthlyWorkParameters, SingletonHolder13712.Invoke(monthlyWorkParameters) + remainderMinutes);
                                InstanceHolder07421.Invoke(monthlyWorkParameters, SingletonSlot063.Invoke(monthlyWorkParameters) + remainderMinutes);
                                SlotHolder1473.Invoke(monthlyWorkParameters, InstanceHolder08327.Invoke(monthlyWorkParameters) - transferMinutes);
                            }
                        }
                        else if ((int) InstanceHolder05413.Invoke(paramFileDetail) == EmbeddedDataReader.ReadInt32(95896))
                        {
                            // In the second mode nothing is limited. Below the net threshold, the
                            // whole amount is added to both totals and the field is set to a
                            // stored constant.
                            if (netWorkMinutes < EmbeddedDataReader.ReadInt32(95900))
                            {
                                ServiceHolder089.Invoke(monthlyWorkParameters,
                                    SingletonHolder13712.Invoke(monthlyWorkParameters) + InstanceHolder08327.Invoke(monthlyWorkParameters));
                                InstanceHolder07421.Invoke(monthlyWorkParameters,
                                    SingletonSlot063.Invoke(monthlyWorkParameters) + InstanceHolder08327.Invoke(monthlyWorkParameters));
                                SlotHolder1473.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(95904));
                            }
                            else
                            {
                                // The field drops by surplusMinutes, which leaves it equal to
                                // netWorkMinutes. Example: 600 with 450 net gives a surplus of
                                // 150, so the field becomes 450 and each total grows by 150.
                                int surplusMinutes = InstanceHolder08327.Invoke(monthlyWorkParameters) - netWorkMinutes;
                                SlotHolder1473.Invoke(monthlyWorkParameters, InstanceHolder08327.Invoke(monthlyWorkParameters) - surplusMinutes);
                                ServiceHolder089.Invoke(monthlyWorkParameters, SingletonHolder13712.Invoke(monthlyWorkParameters) + surplusMinutes);
                                InstanceHolder07421.Invoke(monthlyWorkParameters, SingletonSlot063.Invoke(monthlyWorkParameters) + surplusMinutes);
                            }
                        }
                    }
                }

                // Whatever InstanceHolder08327 holds after the transfers is subtracted before the
                // result is stored, so the stored figure depends on the branch taken above.
                netWorkMinutes -= InstanceHolder08327.Invoke(monthlyWorkParameters);
                InstanceHolder1196.Invoke(employeeWorkData, netWorkMinutes);
            }

            // The factor and deduction block needs both the paramFileDetail flag and a software
            // type other than the enum's default value.
            if (Sentinel0323.Invoke(paramFileDetail))
            {
                if (DuneLedger2.Invoke() != default(SoftwareTypeEnumeration))
                {
                    // MarkerHolder41 is called twice: once for the value that is stored, and again
                    // for the comparison.
                    double overtimeFactor = MarkerHolder41.Invoke(employeeWorkData);

                    if (MarkerHolder41.Invoke(employeeWorkData) >= EmbeddedDataReader.ReadDouble(95908))
                    {
                        InstanceHolder02729.Invoke(monthlyWorkParameters, overtimeFactor);
                    }
                    else
                    {
                        // Each of the three counts keeps its value only when it reaches the
                        // paramFileDetail threshold; a smaller count is replaced by its stored
                        // constant.
                        int number0 = OvertimeHolder.Invoke(monthlyWorkParameters) >= SingletonHolder0296.Invoke(paramFileDetail)
                            ? OvertimeHolder.Invoke(monthlyWorkParameters)
                            : EmbeddedDataReader.ReadInt32(95916);

                        int number1 = Holder030.Invoke(monthlyWorkParameters) >= SingletonHolder0296.Invoke(paramFileDetail)
                            ? Holder030.Invoke(monthlyWorkParameters)
                            : EmbeddedDataReader.ReadInt32(95920);

                        int number2 = Sentinel018.Invoke(monthlyWorkParameters) >= SingletonHolder0296.Invoke(paramFileDetail)
                            ? Sentinel018.Invoke(monthlyWorkParameters)
                            : EmbeddedDataReader.ReadInt32(95924);

                        // The tests run in order and the first match wins. If the product exceeds
                        // the constant, the first stored factor is used; otherwise number2 above
                        // its constant decides; otherwise the product of number1 and number0. If
                        // none of them matches, no factor is set here.
                        if ((number0 * number1 * number2) > EmbeddedDataReader.ReadInt32(95928))
                        {
                            InstanceHolder02729.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadDouble(95932));
                        }
                        else if (number2 > EmbeddedDataReader.ReadInt32(95940))
                        {
                            // When number0 and number1 sum to zero, a stored bool is set instead
                            // of a factor.
                            if (number0 + number1 == 0)
                            {
                                InstanceHolder03627.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(95944) != 0);
                            }
                            else
                            {
                                InstanceHolder02729.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadDouble(95948));
                            }
                        }
                        else if ((number1*number0) > EmbeddedDataReader.ReadInt32(95956))
                        {
                            InstanceHolder02729.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadDouble(95960));
                        }
                    }

                    // The deduction chain runs only when the factor is above the stored constant.
                    // It first seeds the running value from InstanceHolder06728; every later step
                    // reads SingletonHolderOneHundredTwelve and writes its new result through
                    // StaticHolder028.
                    if (InstanceHolder00111.Invoke(monthlyWorkParameters) > EmbeddedDataReader.ReadDouble(95968))
                    {
                        StaticHolder028.Invoke(monthlyWorkParameters, InstanceHolder06728.Invoke(monthlyWorkParameters));

                        // The nested flag is checked only when the outer flag is set, so the
                        // second subtraction can never happen on its own.
                        if (ThetaRelay.Invoke(paramFileDetail))
                        {
                            StaticHolder028.Invoke(monthlyWorkParameters,
                                SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - Singleton1082.Invoke(monthlyWorkParameters));

                            if (SingletonHolder06412.Invoke(paramFileDetail))
                            {
                                StaticHolder028.Invoke(monthlyWorkParameters,
                                    SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - InstanceHolder07826.Invoke(monthlyWorkParameters));
                            }
                        }

                        if (InstanceHolder1227.Invoke(paramFileDetail))
                        {
                            // The division is integer division and truncates before Sentinel0138's
                            // value is added. Example: 30 minus (45 / 10 + 2) is 30 minus (4 + 2),
                            // which is 24. That is then multiplied by a stored constant and
                            // subtracted, but only when it is above the threshold.
                            int remainingDays = SingletonHolder02722.Invoke(dateInfo) -
                                                (SharedHolder76.Invoke(dateInfo)/EmbeddedDataReader.ReadInt32(95976) +
                                                 Sentinel0138.Invoke(dateInfo));

                            if (remainingDays > EmbeddedDataReader.ReadInt32(95980))
                            {
                                StaticHolder028.Invoke(monthlyWorkParameters,
                                    SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) -
                                    remainingDays*EmbeddedDataReader.ReadInt32(95984));
                            }
                        }

                        // This applies only to a matching employee enum and when
                        // SingletonHolder07425 is true. The sum of four minute totals chooses
                        // between the deduction branch and the excess branch below.
                        if ((int) InstanceHolder1452.Invoke(employeeInfo) == EmbeddedDataReader.ReadInt32(95988))
                        {
                            if (SingletonHolder07425.Invoke(employeeWorkData))
                            {
                                if (SingletonHolder00512.Invoke(monthlyWorkParameters) +
                                    HolidayMinutesHolder.Invoke(monthlyWorkParameters) +
                                    InstanceHolder13227.Invoke(monthlyWorkParameters) +
                                    SingletonHolder076.Invoke(monthlyWorkParameters) > EmbeddedDataReader.ReadInt32(95992))
                                {
                                    // deduction starts from a stored constant. Each of three tests
                                    // compares the factor's offset from a stored value against a
                                    // tolerance, and the first one that passes picks the formula.
                                    // If none passes, the starting constant is kept.
                                    int deduction = EmbeddedDataReader.ReadInt32(95996);

                                    if (SingletonHolder07330.Invoke(InstanceHolder00111.Invoke(monthlyWorkParameters) -
                                                                    EmbeddedDataReader.ReadDouble(96000)) <
                                        EmbeddedDataReader.ReadDouble(96008))
                                    {
                                        // After scaling, the day-count ratio on the following
                                        // lines raises the result. Multiplication runs before the
                                        // integer division. Example: a deduction of 10 with 5 and
                                        // 30 from dateInfo becomes 10 + 10×5/25 = 10 + 2 = 12. A
                                        // zero divisor skips that step.
                                        deduction = EmbeddedDataReader.ReadInt32(96016)*
                                                    Holder0055.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters),
                                                        Sentinel091.Invoke(monthlyWorkParameters));
                                        if (SingletonHolder10929.Invoke(dateInfo) - SingletonHolder02722.Invoke(dateInfo) != 0)
                                        {
                                            deduction += deduction*SingletonHolder02722.Invoke(dateInfo)/
                                                         (SingletonHolder10929.Invoke(dateInfo) - SingletonHolder02722.Invoke(dateInfo));
                                        }
                                        // The scaled value is thrown away and replaced by the day
                                        // count from dateInfo when the Holder0055 result is above
                                        // the stored threshold.
                                        deduction = Holder0055.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters),
                                                        Sentinel091.Invoke(monthlyWorkParameters)) > EmbeddedDataReader.ReadInt32(96020)
                                            ? SingletonHolder10929.Invoke(dateInfo)
                                            : deduction;
                                    }
                                    else if (SingletonHolder07330.Invoke(InstanceHolder00111.Invoke(monthlyWorkParameters) -
                                                                         EmbeddedDataReader.ReadDouble(96024)) <
                                             EmbeddedDataReader.ReadDouble(96032))
                                    {
                                        // Like the first formula, but based on three parameter
                                        // values through SharedInstanceHolder24 rather than two
                                        // through Holder0055.
                                        deduction = EmbeddedDataReader.ReadInt32(96040)*
                                                    SharedInstanceHolder24.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters),
                                                        Sentinel091.Invoke(monthlyWorkParameters),
                                                        InstanceHolder0344.Invoke(monthlyWorkParameters));
                                        if (SingletonHolder10929.Invoke(dateInfo) - SingletonHolder02722.Invoke(dateInfo) != 0)
                                        {
                                            deduction += deduction*SingletonHolder02722.Invoke(dateInfo)/
                                                         (SingletonHolder10929.Invoke(dateInfo) - SingletonHolder02722.Invoke(dateInfo));
                                        }
                                        deduction = SharedInstanceHolder24.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters),
                                                        Sentinel091.Invoke(monthlyWorkParameters),
                                                        InstanceHolder0344.Invoke(monthlyWorkParameters)) > EmbeddedDataReader.ReadInt32(96044)
                                            ? SingletonHolder10929.Invoke(dateInfo)
                                            : deduction;
                                    }
                                    else if (SingletonHolder07330.Invoke(InstanceHolder00111.Invoke(monthlyWorkParameters) -
                                                                         EmbeddedDataReader.ReadDouble(96048)) <
                                             EmbeddedDataReader.ReadDouble(96056))
                                    {
                                        // Chooses which of the two values is paired with
                                        // InstanceHolder0344's value in Holder0055, based on which
                                        // of the two is greater. When they are equal, the second
                                        // one is used.
                                        int larger = SlotHolder1292.Invoke(monthlyWorkParameters) > Sentinel091.Invoke(monthlyWorkParameters)
                                            ? Holder0055.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters), InstanceHolder0344.Invoke(monthlyWorkParameters))
                                            : Holder0055.Invoke(Sentinel091.Invoke(monthlyWorkParameters), InstanceHolder0344.Invoke(monthlyWorkParameters));

                                        deduction = EmbeddedDataReader.ReadInt32(96064)*larger;
                                        // This overrides the product above whenever
                                        // InstanceHolder0344's value exceeds the sum of the other
                                        // two.
                                        deduction = InstanceHolder0344.Invoke(monthlyWorkParameters) >
                                                    SlotHolder1292.Invoke(monthlyWorkParameters) + Sentinel091.Invoke(monthlyWorkParameters)
                                            ? EmbeddedDataReader.ReadInt32(96068)*InstanceHolder0344.Invoke(monthlyWorkParameters)
                                            : deduction;
                                        if (SingletonHolder10929.Invoke(dateInfo) - SingletonHolder02722.Invoke(dateInfo) != 0)
                                        {
                                            deduction += deduction*SingletonHolder02722.Invoke(dateInfo)/
                                                         (SingletonHolder10929.Invoke(dateInfo) - SingletonHolder02722.Invoke(dateInfo));
                                        }
                                        // After scaling, a deduction above the stored threshold is
                                        // replaced by the day count, as in the other two formulas.
                                        deduction = deduction > EmbeddedDataReader.ReadInt32(96072)
                                            ? SingletonHolder10929.Invoke(dateInfo)
                                            : deduction;
                                    }

                                    // Only a deduction above the stored threshold is applied. It
                                    // is multiplied by a stored constant and passed to MinuteClamp
                                    // together with the running value.
                                    if (deduction > EmbeddedDataReader.ReadInt32(96076))
                                    {
                                        StaticHolder028.Invoke(monthlyWorkParameters,
                                            MinuteClamp.Invoke(SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters),
                                                deduction*EmbeddedDataReader.ReadInt32(96080)));
                                    }
                                }
                                else
                                {
                                    // excess starts from a stored constant. The same three
                                    // tolerance tests as in the deduction branch choose the
                                    // formula, each with its own stored offsets.
                                    int excess = EmbeddedDataReader.ReadInt32(96084);

                                    if (SingletonHolder07330.Invoke(InstanceHolder00111.Invoke(monthlyWorkParameters) -
                                                                    EmbeddedDataReader.ReadDouble(96088)) <
                                        EmbeddedDataReader.ReadDouble(96096))
                                    {
                                        excess = InstanceHolder13224.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters) -
                                                                            Sentinel091.Invoke(monthlyWorkParameters));
                                        excess = Holder0055.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters),
                                                     Sentinel091.Invoke(monthlyWorkParameters)) > EmbeddedDataReader.ReadInt32(96104)
                                            ? EmbeddedDataReader.ReadInt32(96108)
                                            : excess;
                                    }
                                    else if (SingletonHolder07330.Invoke(InstanceHolder00111.Invoke(monthlyWorkParameters) -
                                                                         EmbeddedDataReader.ReadDouble(96112)) <
                                             EmbeddedDataReader.ReadDouble(96120))
                                    {
                                        excess = InstanceHolder12828.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters),
                                                     Sentinel091.Invoke(monthlyWorkParameters),
                                                     InstanceHolder0344.Invoke(monthlyWorkParameters)) -
                                                 SharedInstanceHolder24.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters),
                                                     Sentinel091.Invoke(monthlyWorkParameters),
                                                     InstanceHolder0344.Invoke(monthlyWorkParameters));
                                        excess = SharedInstanceHolder24.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters),
                                                     Sentinel091.Invoke(monthlyWorkParameters),
                                                     InstanceHolder0344.Invoke(monthlyWorkParameters)) > EmbeddedDataReader.ReadInt32(96128)
                                            ? EmbeddedDataReader.ReadInt32(96132)
                                            : excess;
                                    }
                                    else if (SingletonHolder07330.Invoke(InstanceHolder00111.Invoke(monthlyWorkParameters) -
                                                                         EmbeddedDataReader.ReadDouble(96136)) <
                                             EmbeddedDataReader.ReadDouble(96144))
                                    {
                                        excess = SlotHolder1292.Invoke(monthlyWorkParameters) > Sentinel091.Invoke(monthlyWorkParameters)
                                            ? InstanceHolder13224.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters) - InstanceHolder0344.Invoke(monthlyWorkParameters))
                                            : InstanceHolder13224.Invoke(Sentinel091.Invoke(monthlyWorkParameters) - InstanceHolder0344.Invoke(monthlyWorkParameters));
                                        excess = excess >= SingletonHolder0296.Invoke(paramFileDetail)
                                            ? excess
                                            : EmbeddedDataReader.ReadInt32(96152);
                                        excess = InstanceHolder0344.Invoke(monthlyWorkParameters) >
                                                 SlotHolder1292.Invoke(monthlyWorkParameters) + Sentinel091.Invoke(monthlyWorkParameters)
                                            ? EmbeddedDataReader.ReadInt32(96156)
                                            : excess;
                                        excess = (SlotHolder1292.Invoke(monthlyWorkParameters) > Sentinel091.Invoke(monthlyWorkParameters)
                                                     ? Holder0055.Invoke(SlotHolder1292.Invoke(monthlyWorkParameters), InstanceHolder0344.Invoke(monthlyWorkParameters))
                                                     : Holder0055.Invoke(Sentinel091.Invoke(monthlyWorkParameters), InstanceHolder0344.Invoke(monthlyWorkParameters))) >
                                                 EmbeddedDataReader.ReadInt32(96160)
                                            ? EmbeddedDataReader.ReadInt32(96164)
                                            : excess;
                                    }

                                    // The scaling here runs only when the day-count gap is above a
                                    // stored constant, rather than when it is non-zero as in the
                                    // deduction branch.
                                    if (SingletonHolder10929.Invoke(dateInfo) - SingletonHolder02722.Invoke(dateInfo) >
                                        EmbeddedDataReader.ReadInt32(96168))
                                    {
                                        excess += excess*SingletonHolder02722.Invoke(dateInfo)/
                                                  (SingletonHolder10929.Invoke(dateInfo) - SingletonHolder02722.Invoke(dateInfo));
                                    }

                                    // The excess is subtracted directly, so for example an
                                    // excess of 3 removes 3.
                                    StaticHolder028.Invoke(monthlyWorkParameters,
                                        SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - excess);
                                }
                            }
                        }

                        // Each flag below subtracts one more parameter value from the running
                        // total, and nested flags are checked only when their outer flag is set.
                        // The subtractions build on one another, in the order written.
                        if (Slot0382.Invoke(paramFileDetail))
                        {
                            StaticHolder028.Invoke(monthlyWorkParameters,
                                SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - TokenDeodar.Invoke(monthlyWorkParameters));

                            if (StaticHolder0702.Invoke(paramFileDetail))
                            {
                                StaticHolder028.Invoke(monthlyWorkParameters,
                                    SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - Marker070.Invoke(monthlyWorkParameters));
                            }
                        }

                        if (Sentinel1338.Invoke(paramFileDetail))
                        {
                            StaticHolder028.Invoke(monthlyWorkParameters,
                                SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - InstanceHolder08722.Invoke(monthlyWorkParameters));

                            if (FennelHolder.Invoke(paramFileDetail))
                            {
                                StaticHolder028.Invoke(monthlyWorkParameters,
                                    SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - SingletonHolder04816.Invoke(monthlyWorkParameters));
                            }
                        }

                        if (Flint.Invoke(paramFileDetail))
                        {
                            StaticHolder028.Invoke(monthlyWorkParameters,
                                SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - CobaltRail.Invoke(monthlyWorkParameters));
                        }

                        if (GraniteAnchor.Invoke(paramFileDetail))
                        {
                            StaticHolder028.Invoke(monthlyWorkParameters,
                                SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - InstanceHolder01212.Invoke(monthlyWorkParameters));
                        }

                        if (InstanceHolder12112.Invoke(paramFileDetail))
                        {
                            StaticHolder028.Invoke(monthlyWorkParameters,
                                SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) - SingletonHolder02311.Invoke(monthlyWorkParameters));
                        }

                        // When the two parameter values together reach the day count, both the
                        // running total and the factor are overwritten with stored constants,
                        // replacing all the subtractions above.
                        if (InstanceHolder05412.Invoke(monthlyWorkParameters) + Holder0854.Invoke(monthlyWorkParameters) >=
                            SingletonHolder10929.Invoke(dateInfo))
                        {
                            StaticHolder028.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(96172));
                            InstanceHolder02729.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadDouble(96176));
                        }

                        // This acts as a floor: a total below the stored constant is set to
                        // another stored constant.
                        if (SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters) < EmbeddedDataReader.ReadInt32(96184))
                        {
                            StaticHolder028.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(96188));
                        }

                        // When SingletonHolder06128 is false, InstanceHolder1146's target is set
                        // to a stored constant. The block below may then overwrite it.
                        if (!SingletonHolder06128.Invoke(employeeWorkData))
                        {
                            InstanceHolder1146.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(96192));
                        }

                        // The inner block runs when either of two tolerance tests on the factor
                        // passes and DuskyOrbit is false. It then stores the positive difference
                        // of two values, or a constant when it is not positive. Example: 300 and
                        // 120 store 180.
                        if (SingletonHolder07330.Invoke(InstanceHolder00111.Invoke(monthlyWorkParameters) -
                                                        EmbeddedDataReader.ReadDouble(96196)) < EmbeddedDataReader.ReadDouble(96204) ||
                            SingletonHolder07330.Invoke(InstanceHolder00111.Invoke(monthlyWorkParameters) -
                                                        EmbeddedDataReader.ReadDouble(96212)) < EmbeddedDataReader.ReadDouble(96220))
                        {
                            if (!DuskyOrbit.Invoke(employeeWorkData))
                            {
                                if (PineGrid.Invoke(monthlyWorkParameters) > EmbeddedDataReader.ReadInt32(96228))
                                {
                                    if (Holder035.Invoke(monthlyWorkParameters) > PineGrid.Invoke(monthlyWorkParameters))
                                    {
                                        InstanceHolder1146.Invoke(monthlyWorkParameters,
                                            Holder035.Invoke(monthlyWorkParameters) - PineGrid.Invoke(monthlyWorkParameters));
                                    }
                                    else
                                    {
                                        InstanceHolder1146.Invoke(monthlyWorkParameters, EmbeddedDataReader.ReadInt32(96232));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // This logging call runs on the full path regardless of which branches ran above, with
            // its own stored flag on failure.
            if (Marker0073.Invoke(AlertRule.Invoke(employeeWorkData)))
            {
                try
                {
                    SingletonHolder06814.Invoke(MinusLogHolder.Invoke(employeeWorkData));
                }
                catch (Exception ex)
                {
                    ProcessFlagHolder.Invoke(employeeWorkData, (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(96236));
                    StaticHolder0312.Invoke(ex);
                }
            }

            // ApplyMonthlyWorkHours runs before the final net-minute count, so that count includes
            // what it wrote.
            ApplyMonthlyWorkHours(employeeWorkData);

            if (Sentinel1005.Invoke(configuration))
            {
                // Repeats the net-minute count and kardex record of the second shortcut, now using
                // the values left after the whole full path.
                int totalWorkMinutes = CalculateNetWorkMinutes(employeeWorkData,
                    EmbeddedDataReader.ReadInt32(96240) != 0,
                    EmbeddedDataReader.ReadInt32(96244) != 0);
                InstanceHolder01724.Invoke(employeeWorkData, totalWorkMinutes);

                var kardexValue = SingletonHolder13419.Invoke();
                SlotHolder0152.Invoke(kardexValue, InstanceHolder07627.Invoke(employeeWorkData));
                InstanceHolder08812.Invoke(kardexValue, InstanceHolder08327.Invoke(monthlyWorkParameters));
                SingletonHolder0548.Invoke(employeeWorkData, kardexValue);

                if (SingletonHolder13914.Invoke(employeeWorkData) != null)
                {
                    SingletonHolder03814.Invoke(SingletonHolder0655.Invoke(employeeWorkData),
                        SingletonHolder10531.Invoke(SingletonHolder13914.Invoke(employeeWorkData)));
                }
            }

            Sentinel1505.Invoke(monthlyWorkParameters,
                Sentinel0025.Invoke(monthlyWorkParameters) + SingletonHolder07012.Invoke(monthlyWorkParameters));

            // From here to the end, each total is passed through Sentinel118 with a value from
            // paramFileDetail and written back. Several totals share one paramFileDetail value,
            // which appears to act as a rounding setting. These lines come last so that every
            // value changed above is included.
            InstanceHolder10112.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolder07813.Invoke(monthlyWorkParameters), SingletonHolderSeventyNine.Invoke(paramFileDetail)));
            Dahlia.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(InstanceHolder1316.Invoke(monthlyWorkParameters), SingletonHolderSeventyNine.Invoke(paramFileDetail)));
            AmberNode2.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(InstanceHolder07826.Invoke(monthlyWorkParameters), Holder1063.Invoke(paramFileDetail)));
            InstanceHolder1146.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(Holder035.Invoke(monthlyWorkParameters), InstanceHolder14729.Invoke(paramFileDetail)));
            InstanceHolder886.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(Singleton111.Invoke(monthlyWorkParameters), RoundingHolder.Invoke(paramFileDetail)));
            StaticHolder1433.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolder03817.Invoke(monthlyWorkParameters), Marker1412.Invoke(paramFileDetail)));
            StaticHolder028.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolderOneHundredTwelve.Invoke(monthlyWorkParameters), InstanceHolder14811.Invoke(paramFileDetail)));
            SharedHolder11.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(Marker106.Invoke(monthlyWorkParameters), SingletonHolder0318.Invoke(paramFileDetail)));
            Holder0525.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(Singleton036.Invoke(monthlyWorkParameters), SingletonHolder0318.Invoke(paramFileDetail)));
            SelfHolder075.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolder0307.Invoke(monthlyWorkParameters), SingletonHolder0318.Invoke(paramFileDetail)));
            InstanceHolder0374.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolder0798.Invoke(monthlyWorkParameters), SingletonHolder0318.Invoke(paramFileDetail)));
            SingletonHolderOneHundredFortyFour.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(Slot050.Invoke(monthlyWorkParameters), SingletonHolder0318.Invoke(paramFileDetail)));
            InstanceHolder14713.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SlotHolder0443.Invoke(monthlyWorkParameters), SingletonHolder0318.Invoke(paramFileDetail)));
            // This group of eight totals, down to InstanceHolder08327's on the last line, all use
            // the same InstanceHolder06622 setting. They include both totals that the transfer
            // code added remainders to.
            FlintShelf.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolder13131.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
            InstanceHolder11418.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolder01711.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
            InstanceHolder80.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(StaticHolder82.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
            Marker0143.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(ExtraMinutesHolder.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
            InstanceHolder07421.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonSlot063.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
            StaticHolder0433.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolder1206.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
            Singleton142.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(SingletonHolder0985.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
            InstanceHolder07815.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(Marker1282.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
            SlotHolder1473.Invoke(monthlyWorkParameters,
                Sentinel118.Invoke(InstanceHolder08327.Invoke(monthlyWorkParameters), InstanceHolder06622.Invoke(paramFileDetail)));
        }

    }
}
