/*
 * Copies values into the CalculationMonthlyWorkParameter held by a CalculationEmployeeWorkData,
 * then calls AssignOvertimeSummary, DistributeWorkHours and ComputeMonthlyKardexTotals in that
 * order. CalculateMonthlyWork and ApplyMonthlyParameters share the same entry guard and the same
 * three follow-up calls. They differ in where the values come from: CalculateMonthlyWork copies
 * them from a group object read from the work data, while ApplyMonthlyParameters writes flags and
 * numbers read from embedded data. AddKardexEntry builds one CalculationKardexValue and hands it
 * to the work data.
 */
using System;
using static Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Copies values from the group returned by InstanceHolder07527 into the work parameter and
        /// then runs the three follow-up steps; a missing group records an error instead.
        /// </summary>
        private static void CalculateMonthlyWork(CalculationEmployeeWorkData workData)
        {
            // Leaves workData untouched when it is null, has no monthly parameter, or
            // InstanceHolder1178 reports true; no error is recorded in these cases.
            if (workData == null || Sentinel0328.Invoke(workData) == null || InstanceHolder1178.Invoke(workData))
                return;

            // Only a converted field value equal to the embedded Int32 takes this path; any other
            // value returns without writing anything or recording an error.
            if ((int)CardNumberConverter.Invoke(SelfHolder100.Invoke(workData)) == EmbeddedDataReader.ReadInt32(107624))
            {
                if (InstanceHolder07527.Invoke(workData) != null)
                {
                    CalculationMonthlyWorkParameter workParameter = Sentinel0328.Invoke(workData);
                    // WriteWorkData is called before this method sets any parameter field.
                    WriteWorkData(workData);

                    var personnelGroup = InstanceHolder07527.Invoke(workData);

                    // Apart from the Holder1483 value, each value in this block is cast to byte
                    // before it is stored; in an unchecked context an int of 300 keeps only its
                    // low eight bits and becomes 44.
                    Marker125.Invoke(workParameter, (byte)InstanceHolder0775.Invoke(personnelGroup));
                    SharedHolder52.Invoke(workParameter, Holder1483.Invoke(personnelGroup));
                    InstanceHolder00321.Invoke(workParameter, (byte)ElmBeaconTwo.Invoke(personnelGroup));
                    SingletonHolder0926.Invoke(workParameter, (byte)InstanceHolder1172.Invoke(personnelGroup));
                    InstanceHolder121.Invoke(workParameter, (byte)SingletonHolder06130.Invoke(personnelGroup));
                    InstanceHolder12012.Invoke(workParameter, (byte)InstanceHolder04323.Invoke(personnelGroup));
                    InstanceHolder09717.Invoke(workParameter, (byte)InstanceHolder122.Invoke(personnelGroup));
                    InstanceHolder00130.Invoke(workParameter, (byte)InstanceHolder173.Invoke(personnelGroup));
                    InstanceHolder13525.Invoke(workParameter, (byte)SingletonHolder0409.Invoke(personnelGroup));
                    SingletonHolder09521.Invoke(workParameter, (byte)SelfInstanceHolder055.Invoke(personnelGroup));
                    SingletonHolder04630.Invoke(workParameter, (byte)SingletonHolder1153.Invoke(personnelGroup));
                    Singleton061.Invoke(workParameter, (byte)Sentinel142.Invoke(personnelGroup));

                    // These four fields store products of two group values with no byte cast, for
                    // example 8 and 3 give 24; each first factor is a value that was byte-cast
                    // above, so here it keeps its full range.
                    Singleton0272.Invoke(workParameter, InstanceHolder1172.Invoke(personnelGroup) * InstanceHolder0866.Invoke(personnelGroup));
                    InstanceHolder05619.Invoke(workParameter, SingletonHolder06130.Invoke(personnelGroup) * Sentinel0953.Invoke(personnelGroup));
                    Sentinel39.Invoke(workParameter, ElmBeaconTwo.Invoke(personnelGroup) * InstanceHolder2001.Invoke(personnelGroup));
                    TokenAlyssum.Invoke(workParameter, InstanceHolder04323.Invoke(personnelGroup) * Sentinel0457.Invoke(personnelGroup));

                    // The rest are straight copies; GranitePort and SingletonHolder00330 are each
                    // read twice and stored into two different fields.
                    SingletonHolder1467.Invoke(workParameter, InstanceHolder11235.Invoke(personnelGroup));
                    InstanceHolder07818.Invoke(workParameter, GranitePort.Invoke(personnelGroup));
                    JuniperKeelTwo.Invoke(workParameter, SingletonHolder00330.Invoke(personnelGroup));
                    SingletonHolder04121.Invoke(workParameter, GranitePort.Invoke(personnelGroup));
                    SingletonHolder0877.Invoke(workParameter, SingletonHolder00330.Invoke(personnelGroup));
                    SingletonHolder1365.Invoke(workParameter, InstanceHolder732.Invoke(personnelGroup));
                    InstanceHolder09023.Invoke(workParameter, StaticHolder1223.Invoke(personnelGroup));
                    SingletonHolder064.Invoke(workParameter, SingletonHolder0534.Invoke(personnelGroup));
                    SingletonHolder0433.Invoke(workParameter, Marker1272.Invoke(personnelGroup));
                    InstanceHolder09913.Invoke(workParameter, InstanceHolder1430.Invoke(personnelGroup));
                    SlotHolder0782.Invoke(workParameter, Holder1043.Invoke(personnelGroup));
                    InstanceHolder07612.Invoke(workParameter, Sentinel1083.Invoke(personnelGroup));
                    InstanceHolder04725.Invoke(workParameter, StaticHolder1452.Invoke(personnelGroup));
                    SingletonSlot113.Invoke(workParameter, StaticHolder0743.Invoke(personnelGroup));
                    Marker004.Invoke(workParameter, SingletonHolder07328.Invoke(personnelGroup));
                    SingletonHolder0623.Invoke(workParameter, InstanceHolder1118.Invoke(personnelGroup));
                    InstanceHolder2002.Invoke(workParameter, InstanceHolder02320.Invoke(personnelGroup));
                    Holder0035.Invoke(workParameter, InstanceHolder14331.Invoke(personnelGroup));
                    SingletonHolder10132.Invoke(workParameter, InstanceHolder10136.Invoke(personnelGroup));
                    Sentinel1135.Invoke(workParameter, InstanceHolder12432.Invoke(personnelGroup));
                    Sentinel1023.Invoke(workParameter, GiftVoucher.Invoke(personnelGroup));
                    SingletonHolder12128.Invoke(workParameter, Singleton027.Invoke(personnelGroup));
                    SingletonHolder11325.Invoke(workParameter, InstanceHolder2003.Invoke(personnelGroup));
                    SingletonHolder0358.Invoke(workParameter, Sentinel0072.Invoke(personnelGroup));
                    Holder080.Invoke(workParameter, InstanceHolder02721.Invoke(personnelGroup));
                    SingletonHolder862.Invoke(workParameter, SingletonHolder05117.Invoke(personnelGroup));
                    SentinelType080.Invoke(workParameter, InstanceHolder0523.Invoke(personnelGroup));
                    ProtectedSharedInstanceHolder76.Invoke(workParameter, InstanceHolder2004.Invoke(personnelGroup));
                    Sentinel0333.Invoke(workParameter, VetchHolder2.Invoke(personnelGroup));
                    InstanceHolder11026.Invoke(workParameter, MessageDraft.Invoke(personnelGroup));
                    Sentinel1332.Invoke(workParameter, InstanceHolder07310.Invoke(personnelGroup));
                    SingletonHolder00220.Invoke(workParameter, InstanceHolder31.Invoke(personnelGroup));
                    SingletonHolder0062.Invoke(workParameter, SingletonHolder02329.Invoke(personnelGroup));

                    // The three follow-up steps run only after every field above has been written,
                    // and in this fixed order; the return then skips the error recorded below.
                    AssignOvertimeSummary(workData);
                    DistributeWorkHours(workData);
                    ComputeMonthlyKardexTotals(workData);
                    return;
                }

                // Reached only when the converted field matched but the group is null; the error
                // code is read from embedded data and nothing else is written.
                InstanceHolder03330.Invoke(workData, (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(107628));
            }
        }

        /// <summary>
        /// Uses the same entry guard and field check as CalculateMonthlyWork, compared against a
        /// different embedded value, and fills the parameter from embedded constants rather than
        /// from a group.
        /// </summary>
        private static void ApplyMonthlyParameters(CalculationEmployeeWorkData workData)
        {
            if (workData == null || Sentinel0328.Invoke(workData) == null || InstanceHolder1178.Invoke(workData))
                return;

            if ((int)CardNumberConverter.Invoke(SelfHolder100.Invoke(workData)) == EmbeddedDataReader.ReadInt32(107632))
            {
                CalculationMonthlyWorkParameter workParameter = Sentinel0328.Invoke(workData);
                // Each embedded Int32 becomes a boolean by comparison with zero, so any non-zero
                // value yields true; the seven flags are passed by position, so their order must
                // match the parameters of WriteMonthlyWorkFields.
                WriteMonthlyWorkFields(workParameter,
                    EmbeddedDataReader.ReadInt32(107636) != 0,
                    EmbeddedDataReader.ReadInt32(107640) != 0,
                    EmbeddedDataReader.ReadInt32(107644) != 0,
                    EmbeddedDataReader.ReadInt32(107648) != 0,
                    EmbeddedDataReader.ReadInt32(107652) != 0,
                    EmbeddedDataReader.ReadInt32(107656) != 0,
                    EmbeddedDataReader.ReadInt32(107660) != 0);
                // The same three steps as in CalculateMonthlyWork, run here before the
                // SingletonHolder1154 value and the threshold override below are written.
                AssignOvertimeSummary(workData);
                DistributeWorkHours(workData);
                ComputeMonthlyKardexTotals(workData);
                SingletonHolder1154.Invoke(workParameter, EmbeddedDataReader.ReadInt32(107664));

                // When the InstanceHolder10629 value exceeds the embedded double, it overrides the
                // SingletonHolder1365 field, and InstanceHolder09023 is then set from the
                // parameter's own TokenZedoary value; a value equal to the threshold leaves both
                // unchanged.
                if (InstanceHolder10629.Invoke(SelfHolder100.Invoke(workData)) > EmbeddedDataReader.ReadDouble(107668))
                {
                    SingletonHolder1365.Invoke(workParameter, InstanceHolder10629.Invoke(SelfHolder100.Invoke(workData)));
                    InstanceHolder09023.Invoke(workParameter, TokenZedoary.Invoke(workParameter));
                }

                // Runs whether or not the override above applied.
                ApplyMonthlyWorkData(workData, EmbeddedDataReader.ReadInt32(107676) != 0);
            }
        }

        /// <summary>
        /// Adds one CalculationKardexValue to workData when the flag read through SelfHolder100 is
        /// true; unlike the two methods above, no null or InstanceHolder1178 guard runs first.
        /// </summary>
        private static void AddKardexEntry(CalculationEmployeeWorkData workData)
        {
            if (InstanceHolder06511.Invoke(SelfHolder100.Invoke(workData)))
            {
                CalculationEmployeeWorkData employeeWorkData = workData;
                CalculationKardexValue kardexValue = Marker0883.Create();
                // The kardex value takes one field from workData and one from its monthly
                // parameter before it is handed to KardexHolder2005.
                SingletonHolder04118.Invoke(kardexValue, SingletonHolder1256.Invoke(workData));
                SingletonHolder05525.Invoke(kardexValue, SingletonHolder05017.Invoke(Sentinel0328.Invoke(workData)));
                KardexHolder2005.Invoke(employeeWorkData, kardexValue);

                // The second update runs only when Sentinel051 yields a value; otherwise the
                // kardex entry is added on its own.
                if (Sentinel051.Invoke(workData) != null)
                {
                    Marker011.Invoke(SingletonHolder14825.Invoke(workData), SingletonHolder04328.Invoke(Sentinel051.Invoke(workData)));
                }
            }
        }
    }
}
