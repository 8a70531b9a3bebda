/*
 * Applies values read from an embedded data table to daily-work calculation data.
 * ApplyDailyWorkValues passes one parameter object through a fixed sequence of helper calls, each
 * paired with an integer read from that table. ProcessDayRelatedData first walks the data-file
 * entries of an interval and hands the qualifying entries to a helper along with a nullable
 * process id. It then takes the interval's daily-work parameter object and applies a second fixed
 * sequence of table values to it, some narrowed to byte. The two methods share no state: each
 * works only on its argument and the embedded table.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : System.IDisposable
    {
        /// <summary>
        /// Applies 24 values in a fixed order. Each call passes the same parameter object plus one
        /// Int32 from the table, at offsets rising by four from 97944 to 98036, which matches the
        /// four-byte width of an Int32. The calls run strictly in sequence, so an exception in one
        /// skips all later calls while the effects of earlier calls stay in place.
        /// </summary>
        public static void ApplyDailyWorkValues(NewCalculationDailyWorkParameterFinal calculationDailyWorkParameterFinal)
        {
            // Each offset is read at the call site and not cached, so every call of this method
            // rereads the table. A call and its offset are paired only by their position, so
            // moving a call means moving its offset with it.
            SingletonHolder0588.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97944));
            SingletonHolder13212.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97948));
            DailyWorkValueWriter03.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97952));
            InstanceHolder13911.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97956));
            InstanceHolder1073.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97960));
            SingletonHolder13513.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97964));
            SingletonHolder03314.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97968));
            SingletonHolder00423.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97972));
            StateMarker022.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97976));
            InstanceHolder06320.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97980));
            Sentinel125.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97984));
            Sentinel60.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97988));
            InstanceHolder06118.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97992));
            SingletonHolder08317.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(97996));
            SingletonSlot048.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98000));
            SingletonHolder08421.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98004));
            SingletonSlot115.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98008));
            SingletonHolder0378.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98012));
            SentinelType147.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98016));
            StaticHolder1013.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98020));
            InstanceHolder02724.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98024));
            Sentinel0917.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98028));
            Lichen.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98032));
            Vortex.cbc9a934090f743b9d926f8c052836559(calculationDailyWorkParameterFinal, EmbeddedDataReader.ReadInt32(98036));
        }
        /// <summary>
        /// Runs in two phases: a filtered pass over the interval's data-file entries, then a fixed
        /// series of value applications on the interval's daily-work parameter object. The second
        /// phase runs whether or not the first phase found any qualifying entries.
        /// </summary>
        public static void ProcessDayRelatedData(NewCalculationDayRelatedDataInInterval calculationCalculationDayRelatedDataInIntervalData)
            {
                // Starts as null and is passed to NullableShortResetter.ResetValue by reference
                // before each use, so the helper call below receives whatever value that call
                // leaves in it.
                short? processId = null;
                // The entry count is compared against a threshold from the table. When the count
                // is not greater, the loop is skipped entirely and control goes straight to the
                // parameter phase.
                if (SingletonHolder00612.cbc9a934090f743b9d926f8c052836559(calculationCalculationDayRelatedDataInIntervalData) > EmbeddedDataReader.ReadInt32(98040))
                {
                    // The start and step come from the table, and the bound is the count, which is
                    // recomputed on every pass rather than captured once. For example, with a
                    // start of 0, a step of 1 and a count of 3, the body sees indexes 0, 1 and 2.
                    for (int i = EmbeddedDataReader.ReadInt32(98044); i < SingletonHolder00612.cbc9a934090f743b9d926f8c052836559(calculationCalculationDayRelatedDataInIntervalData); i += EmbeddedDataReader.ReadInt32(98048))
                    {
                        // An entry qualifies only when the value derived from it appears in the
                        // sequence of CardNumberEnumeration values. The cast to IEnumerable makes
                        // the call bind to Enumerable.Contains from System.Linq.
                        if (((IEnumerable<CardNumberEnumeration>)SelfInstanceHolder089.cbef1b5a8679b72582131e2b2e71543e2()).Contains(ElmCompassTwo.cbc9a934090f743b9d926f8c052836559(SingletonHolder0924.cbc9a934090f743b9d926f8c052836559(calculationCalculationDayRelatedDataInIntervalData)[i])))
                        {
                            // Fetches the same entry again by index. The collection accessor is
                            // called anew here, so it must give entries in the same order as in
                            // the check above for the tested entry and the entry passed on to
                            // agree.
                            NewCalculationDataFileInfo calculationDataFileInfo = SingletonHolder0924.cbc9a934090f743b9d926f8c052836559(calculationCalculationDayRelatedDataInIntervalData)[i];
                            // Runs once per qualifying entry, so processId is reset before every
                            // helper call and does not carry a value from one entry to the next
                            // beyond what this call leaves.
                            NullableShortResetter.ResetValue(ref processId);
                            // Called once per qualifying entry, in index order, with the entry and
                            // the current processId.
                            InstanceHolder0336.cbc9a934090f743b9d926f8c052836559(calculationDataFileInfo, processId);
                        }
                    }
                }
                // The interval data supplies the daily-work parameter object that every call below
                // receives.
                NewCalculationDailyWorkParameterFinal daysSetData = StateMarker078.cbc9a934090f743b9d926f8c052836559(calculationCalculationDayRelatedDataInIntervalData);
                // In the default unchecked context, the (byte) cast keeps only the low eight bits
                // of the Int32, so a table value of 300 would arrive as 44. Calls with the cast
                // take byte values; the others take the full Int32.
                Slot0142.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98052));
                SingletonHolder05126.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98056));
                Holder0392.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98060));
                ProtectedSharedInstanceHolder53.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98064));
                InstanceHolder1418.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98068));
                InstanceHolder02630.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98072));
                InstanceHolder1184.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98076));
                InstanceHolder05423.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98080));
                Dune.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98084));
                // From here the offsets keep rising by four without gaps, and byte-cast calls and
                // full-Int32 calls are interleaved. If the order changes, each call's offset and
                // cast must stay together.
                Slot139.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98088));
                InstanceHolder0499.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98092));
                Sentinel011.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98096));
                MyrtleHolder.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98100));
                InstanceHolder06330.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98104));
                Sentinel0506.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98108));
                StaticHolder069.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98112));
                KestrelForge.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98116));
                InstanceHolder11223.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98120));
                SingletonHolder00824.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98124));
                MesaShelf.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98128));
                SingletonHolder242.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98132));
                InstanceHolder1153.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98136));
                InstanceHolder610.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98140));
                SingletonHolder13718.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98144));
                InstanceHolder0567.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98148));
                ThornGrid.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98152));
                SingletonHolder0452.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98156));
                GraniteVault.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98160));
                Slot0822.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98164));
                // Byte-cast calls resume for this call and the next one, and again for two calls
                // further down. Their table values are subject to the same eight-bit truncation.
                InstanceHolder12313.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98168));
                SingletonHolder12017.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98172));
                InstanceHolder12128.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98176));
                SingletonHolder03519.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98180));
                InstanceHolder185.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98184));
                InstanceHolder0509.cbc9a934090f743b9d926f8c052836559(daysSetData, (byte)EmbeddedDataReader.ReadInt32(98188));
                SharedHolder31.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98192));
                Sentinel0343.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98196));
                DailyWorkValueWriter49.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98200));
                Sentinel0848.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98204));
                DailyWorkValueWriter51.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98208));
                // Last call in the sequence, reading offset 98212. As in ApplyDailyWorkValues, an
                // exception in any earlier call leaves this call unrun.
                DailyWorkValueWriter52.cbc9a934090f743b9d926f8c052836559(daysSetData, EmbeddedDataReader.ReadInt32(98212));
         }
    }
}
