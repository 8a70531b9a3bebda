/*
 * Adds a day's worked minutes into three bands held on a parameter object derived from the
 * employee work data, taking overtime records into account. Each band has a pair of bounds read
 * through AlertRule from the work data. The minutes a start/end pair contributes to a band are
 * SingletonHolder08112.Compute on that pair and those bounds, passed through
 * StaticHolder1382.Compute. When overtime records are present, the calculation kind picks one of
 * two schemes: one subtracts some records' band minutes from the work interval's, the other adds a
 * MinuteClamp result built from the remaining records. With no records, the interval's band
 * minutes are added in full unless the kind matches one of two further embedded values.
 */
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : System.IDisposable
    {
        /// <summary>
        /// Static and returns nothing, so its only effect is the updates made through the objects
        /// DailyParameterProvider returns for dayData. workStart and workEnd form the interval
        /// measured against each band, and kind selects the scheme. overTimeInfos may be null or
        /// empty, which sends control to the else-if at the end of the method.
        /// </summary>
        private static void DistributeWorkMinutes(
            int workStart,
            int workEnd,
            CalculationKind kind,
            CalculationSharedDto.NewCalculationOverTimeInfo[] overTimeInfos,
            CalculationSharedDto.NewCalculationEmployeeWorkData workData
        )
        {
            // dayData is computed once and passed to DailyParameterProvider before every band
            // update, so all three bands are written through parameters obtained from the same
            // value.
            var dayData = CedarFalconTwo.Invoke(
                workData
            );
            // A null array and an empty one both skip the overtime handling and fall through to
            // the else-if at the end; only a non-empty array enters here.
            if (
                CollectionHelper.IsCollectionNotNullOrEmpty(
                    overTimeInfos
                )
            )
            {
                // kind is cast to int and compared with two integers read from embedded data. Any
                // kind other than those two takes the subtracting scheme below, while those two
                // take the else branch, which counts the opposite set of records and adds without
                // a positivity check.
                if (
                    (int)kind != EmbeddedDataReader.ReadInt32(96908)
                    && (int)kind != EmbeddedDataReader.ReadInt32(96912)
                )
                {
                    // Running overtime totals, one per band. They start at zero, so a run where
                    // every record is filtered out leaves the work interval's band minutes
                    // unreduced.
                    int firstBandOverTime = 0;
                    int secondBandOverTime = 0;
                    int thirdBandOverTime = 0;
                    // Each counted record is measured against all three bands with the same
                    // formula applied to the work interval below. This keeps the subtraction
                    // consistent: a record reduces exactly the band in which the formula gives it
                    // minutes.
                    foreach (CalculationSharedDto.NewCalculationOverTimeInfo item in overTimeInfos)
                    {
                        // Only records for which SingletonHolder10811 returns false are counted in
                        // this scheme. The else branch counts the records for which it returns
                        // true, so the two schemes use complementary sets of records.
                        if (
                            !SingletonHolder10811.Invoke(
                                item
                            )
                        )
                        {
                            // First band: the record's pair from InstanceHolder093 and
                            // SingletonMarker124 is measured against the bounds from
                            // SingletonMarker012 and SharedHolder4 of AlertRule(workData).
                            // AlertRule is invoked again for each bound and each record rather
                            // than held in a local.
                            firstBandOverTime += StaticHolder1382.Compute(
                                SingletonHolder08112.Compute(
                                    InstanceHolder093.Invoke(
                                        item
                                    ),
                                    SingletonMarker124.Invoke(
                                        item
                                    ),
                                    SingletonMarker012.Invoke(
                                        AlertRule.Invoke(
                                            workData
                                        )
                                    ),
                                    SharedHolder4.Invoke(
                                        AlertRule.Invoke(
                                            workData
                                        )
                                    )
                                )
                            );
                            // Second band: same record pair, bounds from
                            // SingletonHolderOneHundredFive and InstanceHolder12736.
                            secondBandOverTime += StaticHolder1382.Compute(
                                SingletonHolder08112.Compute(
                                    InstanceHolder093.Invoke(
                                        item
                                    ),
                                    SingletonMarker124.Invoke(
                                        item
                                    ),
                                    SingletonHolderOneHundredFive.Invoke(
                                        AlertRule.Invoke(
                                            workData
                                        )
                                    ),
                                    InstanceHolder12736.Invoke(
                                        AlertRule.Invoke(
                                            workData
                                        )
                                    )
                                )
                            );
                            // Third band: same record pair, bounds from InstanceHolder0735 and
                            // InstanceHolder01830. The three additions are independent, so one
                            // record can add to more than one band.
                            thirdBandOverTime +=
                                StaticHolder1382.Compute(
                                    SingletonHolder08112.Compute(
                                        InstanceHolder093.Invoke(
                                            item
                                        ),
                                        SingletonMarker124.Invoke(
                                            item
                                        ),
                                        InstanceHolder0735.Invoke(
                                            AlertRule.Invoke(
                                                workData
                                            )
                                        ),
                                        InstanceHolder01830.Invoke(
                                            AlertRule.Invoke(
                                                workData
                                            )
                                        )
                                    )
                                );
                        }
                    }

                    // The work interval's own first-band minutes minus the counted overtime.
                    // Example: if the formula gives 480 for workStart..workEnd and two counted
                    // records give 90 and 30, firstBandRemaining is 360.
                    int firstBandRemaining =
                        StaticHolder1382.Compute(
                            SingletonHolder08112.Compute(
                                workStart,
                                workEnd,
                                SingletonMarker012.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                ),
                                SharedHolder4.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                )
                            )
                        ) - firstBandOverTime;
                    // Only a positive remainder is added. When counted overtime equals or exceeds
                    // the interval's band minutes, say 500 against 480 giving -20, the band is
                    // left unchanged rather than reduced.
                    if (
                        firstBandRemaining
                        > 0
                    )
                    {
                        // The value SingletonHolder07312 reads from firstParameters is increased
                        // by the remainder and handed to SingletonHolder0887 for the same
                        // instance, so the band grows by exactly firstBandRemaining.
                        var firstParameters =
                            DailyParameterProvider.Invoke(
                                dayData
                            );
                        SingletonHolder0887.Invoke(
                            firstParameters,
                            SingletonHolder07312.Invoke(
                                firstParameters
                            ) + firstBandRemaining
                        );
                    }

                    // The second band follows the same rule with its own bounds, its own getter
                    // SingletonHolder04126 and its own setter Sentinel0792.
                    int secondBandRemaining =
                        StaticHolder1382.Compute(
                            SingletonHolder08112.Compute(
                                workStart,
                                workEnd,
                                SingletonHolderOneHundredFive.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                ),
                                InstanceHolder12736.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                )
                            )
                        ) - secondBandOverTime;
                    if (
                        secondBandRemaining
                        > 0
                    )
                    {
                        var secondParameters =
                            DailyParameterProvider.Invoke(
                                dayData
                            );
                        // Parameters are fetched again from dayData for this band rather than
                        // reusing the first band's variable, which is only declared inside the
                        // preceding if.
                        Sentinel0792.Invoke(secondParameters,
                            SingletonHolder04126.Invoke(
                                secondParameters
                            ) + secondBandRemaining
                        );
                    }

                    // The third band follows the same rule, read with InstanceHolder00315 and
                    // written with Holder0682. The bands are handled one after another, and
                    // skipping one does not affect the others.
                    int thirdBandRemaining =
                        StaticHolder1382.Compute(
                            SingletonHolder08112.Compute(
                                workStart,
                                workEnd,
                                InstanceHolder0735.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                ),
                                InstanceHolder01830.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                )
                            )
                        ) - thirdBandOverTime;
                    if (
                        thirdBandRemaining
                        > 0
                    )
                    {
                        var thirdParameters =
                            DailyParameterProvider.Invoke(
                                dayData
                            );
                        Holder0682.Invoke(
                            thirdParameters,
                            InstanceHolder00315.Invoke(
                                thirdParameters
                            ) + thirdBandRemaining
                        );
                    }
                }
                else
                {
                    // Totals for the second scheme, used when kind equals one of the two embedded
                    // values checked above.
                    int firstBandOverTime = 0;
                    int secondBandOverTime = 0;
                    int thirdBandOverTime = 0;
                    foreach (
                        CalculationSharedDto.NewCalculationOverTimeInfo item in overTimeInfos
                    )
                    {
                        // Here only records for which SingletonHolder10811 returns true are
                        // counted, the reverse of the first scheme's filter. The per-band formula
                        // is otherwise identical.
                        if (
                            SingletonHolder10811.Invoke(
                                item
                            )
                        )
                        {
                            // First band, with the same record pair and bounds as in the first
                            // scheme's loop.
                            firstBandOverTime += StaticHolder1382.Compute(
                                SingletonHolder08112.Compute(
                                    InstanceHolder093.Invoke(
                                        item
                                    ),
                                    SingletonMarker124.Invoke(
                                        item
                                    ),
                                    SingletonMarker012.Invoke(
                                        AlertRule.Invoke(
                                            workData
                                        )
                                    ),
                                    SharedHolder4.Invoke(
                                        AlertRule.Invoke(
                                            workData
                                        )
                                    )
                                )
                            );
                            // Second band, with bounds from SingletonHolderOneHundredFive and
                            // InstanceHolder12736.
                            secondBandOverTime += StaticHolder1382.Compute(
                                SingletonHolder08112.Compute(
                                    InstanceHolder093.Invoke(
                                        item
                                    ),
                                    SingletonMarker124.Invoke(
                                        item
                                    ),
                                    SingletonHolderOneHundredFive.Invoke(
                                        AlertRule.Invoke(
                                            workData
                                        )
                                    ),
                                    InstanceHolder12736.Invoke(
                                        AlertRule.Invoke(
                                            workData
                                        )
                                    )
                                )
                            );
                            // Third band, with bounds from InstanceHolder0735 and
                            // InstanceHolder01830.
                            thirdBandOverTime +=
                                StaticHolder1382.Compute(
                                    SingletonHolder08112.Compute(
                                        InstanceHolder093.Invoke(
                                            item
                                        ),
                                        SingletonMarker124.Invoke(
                                            item
                                        ),
                                        InstanceHolder0735.Invoke(
                                            AlertRule.Invoke(
                                                workData
                                            )
                                        ),
                                        InstanceHolder01830.Invoke(
                                            AlertRule.Invoke(
                                                workData
                                            )
                                        )
                                    )
                                );
                        }
                    }

                    // firstBandTotal is the work interval's first-band minutes, computed as in the
                    // first scheme but not reduced by overtime. It is only passed to MinuteClamp
                    // here.
                    int firstBandTotal =
                        StaticHolder1382.Compute(
                            SingletonHolder08112.Compute(
                                workStart,
                                workEnd,
                                SingletonMarker012.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                ),
                                SharedHolder4.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                )
                            )
                        );
                    var firstParameters =
                        DailyParameterProvider.Invoke(
                            dayData
                        );
                    // Unlike the first scheme, this update is unconditional. The amount added is
                    // whatever MinuteClamp.Compute returns for the band's counted overtime and the
                    // band total, and the setter is called even when no record was counted.
                    SingletonHolder0887.Invoke(firstParameters,
                        SingletonHolder07312.Invoke(
                            firstParameters
                        ) + MinuteClamp.Compute(firstBandOverTime, firstBandTotal)
                    );

                    // The second band total is combined with secondBandOverTime the same way and
                    // written through Sentinel0792 after reading with SingletonHolder04126.
                    int secondBandTotal =
                        StaticHolder1382.Compute(
                            SingletonHolder08112.Compute(
                                workStart,
                                workEnd,
                                SingletonHolderOneHundredFive.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                ),
                                InstanceHolder12736.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                )
                            )
                        );
                    var secondParameters =
                        DailyParameterProvider.Invoke(
                            dayData
                        );
                    Sentinel0792.Invoke(secondParameters,
                        SingletonHolder04126.Invoke(
                            secondParameters
                        ) + MinuteClamp.Compute(secondBandOverTime, secondBandTotal)
                    );

                    // The third band total is combined with thirdBandOverTime and written through
                    // Holder0682 after reading with InstanceHolder00315. Each band's total uses
                    // only its own bounds.
                    int thirdBandTotal =
                        StaticHolder1382.Compute(
                            SingletonHolder08112.Compute(
                                workStart,
                                workEnd,
                                InstanceHolder0735.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                ),
                                InstanceHolder01830.Invoke(
                                    AlertRule.Invoke(
                                        workData
                                    )
                                )
                            )
                        );
                    var thirdParameters =
                        DailyParameterProvider.Invoke(
                            dayData
                        );
                    Holder0682.Invoke(thirdParameters,
                        InstanceHolder00315.Invoke(
                            thirdParameters
                        ) + MinuteClamp.Compute(thirdBandOverTime, thirdBandTotal)
                    );
                }
            }
            else if (
                (int)kind != EmbeddedDataReader.ReadInt32(96968)
                && (int)kind != EmbeddedDataReader.ReadInt32(96972)
            )
            {
                // Reached only when overTimeInfos is null or empty and kind differs from two
                // further embedded values. If kind matches either of them, the method returns with
                // no band changed. Otherwise each band gains the work interval's full band
                // minutes.
                var firstParameters =
                    DailyParameterProvider.Invoke(
                        dayData
                    );
                // The full first-band minutes of workStart..workEnd are added to the value from
                // SingletonHolder07312, with no comparison against zero.
                SingletonHolder0887.Invoke(firstParameters,
                    SingletonHolder07312.Invoke(
                        firstParameters
                    ) + StaticHolder1382.Compute(
                        SingletonHolder08112.Compute(
                            workStart,
                            workEnd,
                            SingletonMarker012.Invoke(
                                AlertRule.Invoke(
                                    workData
                                )
                            ),
                            SharedHolder4.Invoke(
                                AlertRule.Invoke(
                                    workData
                                )
                            )
                        )
                    )
                );

                // The second band gains its full interval minutes through SingletonHolder04126 and
                // Sentinel0792.
                var secondParameters =
                    DailyParameterProvider.Invoke(
                        dayData
                    );
                Sentinel0792.Invoke(secondParameters,
                    SingletonHolder04126.Invoke(
                        secondParameters
                    ) + StaticHolder1382.Compute(
                        SingletonHolder08112.Compute(
                            workStart,
                            workEnd,
                            SingletonHolderOneHundredFive.Invoke(
                                AlertRule.Invoke(
                                    workData
                                )
                            ),
                            InstanceHolder12736.Invoke(
                                AlertRule.Invoke(
                                    workData
                                )
                            )
                        )
                    )
                );

                var thirdParameters =
                    DailyParameterProvider.Invoke(
                        dayData
                    );
                // The third band likewise gains its minutes through InstanceHolder00315 and
                // Holder0682. Example: an interval giving 0, 300 and 60 for the three bands adds
                // 0, 300 and 60 respectively, and a zero still causes the setter to be called.
                Holder0682.Invoke(thirdParameters,
                    InstanceHolder00315.Invoke(
                        thirdParameters
                    ) + StaticHolder1382.Compute(
                        SingletonHolder08112.Compute(
                            workStart,
                            workEnd,
                            InstanceHolder0735.Invoke(
                                AlertRule.Invoke(
                                    workData
                                )
                            ),
                            InstanceHolder01830.Invoke(
                                AlertRule.Invoke(
                                    workData
                                )
                            )
                        )
                    )
                );
            }
        }
    }
}
