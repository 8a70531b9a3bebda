/*
 * Runs a calculation over one NewCalculationMonthlyWorkParameter as a fixed sequence of steps.
 * Each step is invoked with that parameter and a constant read from embedded data at its own fixed
 * offset. The boolean arguments of ApplyCalculationSteps switch whole groups of steps on or off.
 * Six steps, placed between the salary-period group and the calculation-data group, run on every
 * call whatever the flags say. IsDayCountAboveThreshold is a separate predicate that compares a
 * value derived from one interval record with a threshold that is also read from embedded data.
 */
#region

using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;

#endregion

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// The groups always run in the same order, no matter which flags are set: time table, add
        /// or update, tanker, subgroup, salary period, the unconditional steps, calculation data,
        /// then recalculate. The caller can only skip groups and cannot reorder them. With every
        /// flag false, the six unconditional steps still run. Each embedded read has its own
        /// offset, and that offset belongs to the step it feeds, so moving a step means moving its
        /// offset with it.
        /// </summary>
        public static void ApplyCalculationSteps(NewCalculationMonthlyWorkParameter parameter, bool createCalculationTimeDataTable, bool addOrUpdateData, bool setTanker, bool setSubGroup, bool setWorkDataInSalaryPeriod, bool createCalculationData, bool recalculate)
        {
            // When this flag is set, two steps run. The first gets its embedded value narrowed to
            // a byte, and the second gets the full Int32.
            if (createCalculationTimeDataTable)
            {
                // The byte cast keeps only the low eight bits of the Int32 read at 99152 when the
                // code runs unchecked, which is the C# default.
                InstanceHolder13229.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99152));
                InstanceHolder14917.Invoke(parameter, EmbeddedDataReader.ReadInt32(99156));
            }

            // This is the largest group, with twenty-nine steps run in order. They read offsets
            // 99160 through 99272, moving four bytes per Int32 read, so the first step reads
            // 99160, the second 99164 and the last 99272.
            if (addOrUpdateData)
            {
                StaticHolder1433.Invoke(parameter, EmbeddedDataReader.ReadInt32(99160));
                SingletonHolder00827.Invoke(parameter, EmbeddedDataReader.ReadInt32(99164));
                SingletonSlot030.Invoke(parameter, EmbeddedDataReader.ReadInt32(99168));
                AmberNode2.Invoke(parameter, EmbeddedDataReader.ReadInt32(99172));
                MarkerHolder81.Invoke(parameter, EmbeddedDataReader.ReadInt32(99176));
                InstanceHolder13231.Invoke(parameter, EmbeddedDataReader.ReadInt32(99180));
                InstanceHolder0453.Invoke(parameter, EmbeddedDataReader.ReadInt32(99184));
                SingletonHolder1096.Invoke(parameter, EmbeddedDataReader.ReadInt32(99188));
                Sentinel1319.Invoke(parameter, EmbeddedDataReader.ReadInt32(99192));
                StepHolderB11.Invoke(parameter, EmbeddedDataReader.ReadInt32(99196));
                InstanceHolder06410.Invoke(parameter, EmbeddedDataReader.ReadInt32(99200));
                SlotHolder0663.Invoke(parameter, EmbeddedDataReader.ReadInt32(99204));
                InstanceHolder06817.Invoke(parameter, EmbeddedDataReader.ReadInt32(99208));
                SingletonHolder02113.Invoke(parameter, EmbeddedDataReader.ReadInt32(99212));
                SlotHolder0203.Invoke(parameter, EmbeddedDataReader.ReadInt32(99216));
                InstanceHolder13812.Invoke(parameter, EmbeddedDataReader.ReadInt32(99220));
                AlphaRelay.Invoke(parameter, EmbeddedDataReader.ReadInt32(99224));
                StepHolderB19.Invoke(parameter, EmbeddedDataReader.ReadInt32(99228));
                InstanceHolder10816.Invoke(parameter, EmbeddedDataReader.ReadInt32(99232));
                SingletonHolder11326.Invoke(parameter, EmbeddedDataReader.ReadInt32(99236));
                InstanceHolder05926.Invoke(parameter, EmbeddedDataReader.ReadInt32(99240));
                Slot082.Invoke(parameter, EmbeddedDataReader.ReadInt32(99244));
                InstanceHolder0116.Invoke(parameter, EmbeddedDataReader.ReadInt32(99248));
                SingletonHolder09525.Invoke(parameter, EmbeddedDataReader.ReadInt32(99252));
                SharedHolder56.Invoke(parameter, EmbeddedDataReader.ReadInt32(99256));
                InstanceHolder02211.Invoke(parameter, EmbeddedDataReader.ReadInt32(99260));
                Holder0352.Invoke(parameter, EmbeddedDataReader.ReadInt32(99264));
                InstanceHolder0872.Invoke(parameter, EmbeddedDataReader.ReadInt32(99268));
                StepHolderB29.Invoke(parameter, EmbeddedDataReader.ReadInt32(99272));
            }

            // Twenty-two steps run here, reading offsets 99276 through 99360. They all receive
            // full Int32 values, with no byte narrowing.
            if (setTanker)
            {
                Sentinel1505.Invoke(parameter, EmbeddedDataReader.ReadInt32(99276));
                InstanceHolder10112.Invoke(parameter, EmbeddedDataReader.ReadInt32(99280));
                InstanceHolder006.Invoke(parameter, EmbeddedDataReader.ReadInt32(99284));
                SingletonHolder03929.Invoke(parameter, EmbeddedDataReader.ReadInt32(99288));
                SingletonHolder01518.Invoke(parameter, EmbeddedDataReader.ReadInt32(99292));
                InstanceHolder08513.Invoke(parameter, EmbeddedDataReader.ReadInt32(99296));
                SingletonHolder07630.Invoke(parameter, EmbeddedDataReader.ReadInt32(99300));
                Sentinel1035.Invoke(parameter, EmbeddedDataReader.ReadInt32(99304));
                SingletonHolderOneHundredTwentyTwo.Invoke(parameter, EmbeddedDataReader.ReadInt32(99308));
                ProtectedSharedInstanceHolder139.Invoke(parameter, EmbeddedDataReader.ReadInt32(99312));
                SingletonHolder00524.Invoke(parameter, EmbeddedDataReader.ReadInt32(99316));
                SingletonHolder00422.Invoke(parameter, EmbeddedDataReader.ReadInt32(99320));
                InstanceHolder07311.Invoke(parameter, EmbeddedDataReader.ReadInt32(99324));
                Sentinel1206.Invoke(parameter, EmbeddedDataReader.ReadInt32(99328));
                InstanceHolder994.Invoke(parameter, EmbeddedDataReader.ReadInt32(99332));
                TokenTarragon.Invoke(parameter, EmbeddedDataReader.ReadInt32(99336));
                FlagTwoRuleF.Invoke(parameter, EmbeddedDataReader.ReadInt32(99340));
                SingletonHolder07022.Invoke(parameter, EmbeddedDataReader.ReadInt32(99344));
                SingletonHolder1312.Invoke(parameter, EmbeddedDataReader.ReadInt32(99348));
                Dahlia.Invoke(parameter, EmbeddedDataReader.ReadInt32(99352));
                Marker0763.Invoke(parameter, EmbeddedDataReader.ReadInt32(99356));
                InstanceHolder01428.Invoke(parameter, EmbeddedDataReader.ReadInt32(99360));
            }
            // Twenty-one steps run here, reading offsets 99364 through 99444. The first three and
            // the last six receive values cast to byte. The twelve steps in between receive full
            // Int32 values.
            if (setSubGroup)
            {
                InstanceHolder08415.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99364));
                SingletonHolder10028.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99368));
                Marker089.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99372));
                // This is the first step in the subgroup block that takes an unnarrowed Int32. It
                // continues the four-byte offset stride from 99372.
                CedarBeacon.Invoke(parameter, EmbeddedDataReader.ReadInt32(99376));
                StepHolderD05.Invoke(parameter, EmbeddedDataReader.ReadInt32(99380));
                SingletonHolder00129.Invoke(parameter, EmbeddedDataReader.ReadInt32(99384));
                InstanceHolder07421.Invoke(parameter, EmbeddedDataReader.ReadInt32(99388));
                StaticHolder0433.Invoke(parameter, EmbeddedDataReader.ReadInt32(99392));
                Singleton142.Invoke(parameter, EmbeddedDataReader.ReadInt32(99396));
                Sentinel0807.Invoke(parameter, EmbeddedDataReader.ReadInt32(99400));
                SingletonHolder12332.Invoke(parameter, EmbeddedDataReader.ReadInt32(99404));
                StaticHolder1123.Invoke(parameter, EmbeddedDataReader.ReadInt32(99408));
                Slot127.Invoke(parameter, EmbeddedDataReader.ReadInt32(99412));
                HazelHarborTwo.Invoke(parameter, EmbeddedDataReader.ReadInt32(99416));
                InstanceHolder05717.Invoke(parameter, EmbeddedDataReader.ReadInt32(99420));
                // From here to the end of the block, every value is cast to byte again, keeping
                // only the low eight bits in an unchecked context.
                Sentinel0898.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99424));
                Slot0352.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99428));
                InstanceHolder0119.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99432));
                StepHolderD19.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99436));
                StepHolderD20.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99440));
                InstanceHolder13626.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99444));
            }
            // Six steps run here, reading offsets 99448 through 99468. This is the last
            // flag-controlled group before the unconditional steps.
            if (setWorkDataInSalaryPeriod)
            {
                InstanceHolder00815.Invoke(parameter, EmbeddedDataReader.ReadInt32(99448));
                InstanceHolder1146.Invoke(parameter, EmbeddedDataReader.ReadInt32(99452));
                Sentinel0527.Invoke(parameter, EmbeddedDataReader.ReadInt32(99456));
                SingletonHolder07515.Invoke(parameter, EmbeddedDataReader.ReadInt32(99460));
                MarkerHolder85.Invoke(parameter, EmbeddedDataReader.ReadInt32(99464));
                InstanceHolder886.Invoke(parameter, EmbeddedDataReader.ReadInt32(99468));
            }
            // This step runs whatever the flags are. It makes the only double read in the method,
            // which takes eight bytes, so the next read starts at 99480 instead of 99476.
            InstanceHolder02729.Invoke(parameter, EmbeddedDataReader.ReadDouble(99472));
            // The remaining five unconditional steps go back to Int32 reads four bytes apart, from
            // 99480 to 99496. The next one narrows its value to a byte.
            StaticHolder028.Invoke(parameter, EmbeddedDataReader.ReadInt32(99480));
            Holder0393.Invoke(parameter, (byte) EmbeddedDataReader.ReadInt32(99484));
            Singleton0232.Invoke(parameter, EmbeddedDataReader.ReadInt32(99488));
            Sentinel0676.Invoke(parameter, EmbeddedDataReader.ReadInt32(99492));
            InstanceHolder10332.Invoke(parameter, EmbeddedDataReader.ReadInt32(99496));
            // Nine steps run here, reading offsets 99500 through 99532. They come after the
            // unconditional steps, so those six have already run by the time this group starts.
            if (createCalculationData)
            {
                SingletonSlot083.Invoke(parameter, EmbeddedDataReader.ReadInt32(99500));
                Holder0724.Invoke(parameter, EmbeddedDataReader.ReadInt32(99504));
                Sentinel1194.Invoke(parameter, EmbeddedDataReader.ReadInt32(99508));
                IotaMarker.Invoke(parameter, EmbeddedDataReader.ReadInt32(99512));
                StateMarker037.Invoke(parameter, EmbeddedDataReader.ReadInt32(99516));
                FlintLens.Invoke(parameter, EmbeddedDataReader.ReadInt32(99520));
                Sentinel1433.Invoke(parameter, EmbeddedDataReader.ReadInt32(99524));
                SingletonHolder09729.Invoke(parameter, EmbeddedDataReader.ReadInt32(99528));
                InstanceHolder996.Invoke(parameter, EmbeddedDataReader.ReadInt32(99532));
            }
            // This group has nine steps reading offsets 99536 through 99568. They run after every
            // other step invoked in this call.
            if (recalculate)
            {
                InstanceHolder06322.Invoke(parameter, EmbeddedDataReader.ReadInt32(99536));
                ServiceHolder135.Invoke(parameter, EmbeddedDataReader.ReadInt32(99540));
                SingletonMarker144.Invoke(parameter, EmbeddedDataReader.ReadInt32(99544));
                ImportJob.Invoke(parameter, EmbeddedDataReader.ReadInt32(99548));
                Sentinel0246.Invoke(parameter, EmbeddedDataReader.ReadInt32(99552));
                SingletonHolder06716.Invoke(parameter, EmbeddedDataReader.ReadInt32(99556));
                InstanceHolder00629.Invoke(parameter, EmbeddedDataReader.ReadInt32(99560));
                InstanceHolder10526.Invoke(parameter, EmbeddedDataReader.ReadInt32(99564));
                InstanceHolder0126.Invoke(parameter, EmbeddedDataReader.ReadInt32(99568));
            }
        }

        /// <summary>
        /// The interval record is first passed to StateMarker078, and that result is then passed to
        /// InstanceHolder1478. The outcome is compared with an Int32 read at 99572, which is the
        /// next slot after the last step offset used above.
        /// </summary>
        private static bool IsDayCountAboveThreshold(NewCalculationDayRelatedDataInInterval j)
        {
            // The comparison is strict, so a result equal to the threshold returns false and only
            // larger values return true.
            return InstanceHolder1478.Invoke(StateMarker078.Invoke(j)) > EmbeddedDataReader.ReadInt32(99572);
        }
    }
}
