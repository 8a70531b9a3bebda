/*
 * Four static steps each take one NewCalculationDailyWorkParameterFinal object and pass it,
 * together with an int, to a series of two-argument Invoke calls. Each int is either the sum of
 * one-argument Invoke results on the same object or the value EmbeddedDataReader.ReadInt32 returns
 * for a fixed offset. The offsets run on in steps of 4 from 97672 in ApplyDailyWorkTimes to 97940
 * in ApplyDailyWorkFinalValues, so the four methods together read one unbroken block of 68 values.
 * ApplyDailyWorkTimes and ApplyDailyWorkBreaks use the same twelve targets with their roles
 * swapped, and ApplyDailyWorkFinalValues feeds the first three targets of ApplyDailyWorkAllowances
 * again.
 */
using System;
using System.Transactions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
namespace Singletons
{
    sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Hands six sums to one group of six targets, then six embedded constants to a second
        /// group of six; ApplyDailyWorkBreaks uses the same two groups the other way round.
        /// </summary>
        public static void ApplyDailyWorkTimes(NewCalculationDailyWorkParameterFinal parameter)
        {
            // This value is the result of a single one-argument call rather than a sum;
            // ApplyDailyWorkBreaks passes the same source to SingletonSlot115.
            SingletonHolder0378.Invoke(
                parameter, InstanceHolder1478.Invoke(
                    parameter));

            // C# evaluates the left operand, then the right, then makes the outer call, so
            // Marker0463 runs before SingletonHolder07224 and both run before SingletonHolder0588.
            // The addition is unchecked unless the project enables checked arithmetic, so
            // int.MaxValue + 1 would arrive as int.MinValue instead of throwing.
            SingletonHolder0588.Invoke(
                parameter, Marker0463.Invoke(
                    parameter) + SingletonHolder07224.Invoke(
                        parameter));

            SingletonHolder13212.Invoke(
                parameter, SingletonHolder04113.Invoke(
                    parameter) + InstanceHolder01629.Invoke(
                        parameter));
            DailyWorkValueWriter03.Invoke(
                parameter, Sentinel0558.Invoke(
                    parameter) + ValueSlot001.Invoke(
                        parameter));

            InstanceHolder06118.Invoke(
                parameter, SingletonHolder1034.Invoke(
                    parameter) + ProtectedSharedInstanceHolder88.Invoke(
                        parameter));
            SingletonSlot048.Invoke(
                parameter, Marker1022.Invoke(
                    parameter) + InstanceHolder05315.Invoke(
                        parameter));

            // These six reads come after every sum above has been computed and passed on, so no
            // summed value can reflect what these targets receive; offsets 97672 to 97692 are each
            // 4 past the previous one.
            SingletonSlot115.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97672));
            InstanceHolder13911.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97676));
            InstanceHolder1073.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97680));
            SingletonHolder13513.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97684));
            SingletonHolder08317.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97688));
            SingletonHolder08421.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97692));
        }
        /// <summary>
        /// Mirrors ApplyDailyWorkTimes: the six targets that got constants there get sums here, and
        /// the six that got sums there get constants, along with seven further targets, at offsets
        /// 97696 to 97744.
        /// </summary>
        public static void ApplyDailyWorkBreaks(NewCalculationDailyWorkParameterFinal parameter)
        {
            SingletonSlot115.Invoke(
                parameter, InstanceHolder1478.Invoke(
                    parameter));
            // Adds the same two sources as the sum for SingletonHolder0588 in ApplyDailyWorkTimes,
            // plus SingletonHolderOneHundredTwentyThree, grouped as a + (b + c); evaluation is
            // still left to right, so inputs 20, 10 and 5 are read in that order and 35 is passed.
            InstanceHolder13911.Invoke(
                parameter, SingletonHolder07224.Invoke(
                    parameter) + (Marker0463.Invoke(
                        parameter) + SingletonHolderOneHundredTwentyThree.Invoke(
                            parameter)));
            InstanceHolder1073.Invoke(
                parameter, InstanceHolder01629.Invoke(
                    parameter) + (SingletonHolder04113.Invoke(
                        parameter) + InstanceHolder08715.Invoke(
                            parameter)));
            SingletonHolder13513.Invoke(
                parameter, ValueSlot001.Invoke(
                    parameter) + (Sentinel0558.Invoke(
                        parameter) + StaticHolder73.Invoke(
                            parameter)));
            // Unlike the three sums above, the last two have no third term; they add the same pair
            // as the fifth and sixth sums in ApplyDailyWorkTimes in reversed order, which gives
            // the same int but calls the two sources in the opposite order.
            SingletonHolder08317.Invoke(
                parameter, ProtectedSharedInstanceHolder88.Invoke(
                    parameter) + SingletonHolder1034.Invoke(
                        parameter));
            SingletonHolder08421.Invoke(
                parameter, InstanceHolder05315.Invoke(
                    parameter) + Marker1022.Invoke(
                        parameter));

            // Thirteen constants are read only after all six sums have been passed; the first six
            // go to the targets that ApplyDailyWorkTimes fed with sums.
            SingletonHolder0378.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97696));
            SingletonHolder0588.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97700));
            SingletonHolder13212.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97704));
            DailyWorkValueWriter03.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97708));
            InstanceHolder06118.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97712));
            SingletonSlot048.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97716));
            SingletonHolder03314.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97720));
            SingletonHolder00423.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97724));
            StateMarker022.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97728));
            InstanceHolder02724.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97732));
            Sentinel0917.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97736));
            Lichen.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97740));
            Vortex.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97744));
        }
        /// <summary>
        /// Forty-six calls, each passing one embedded value from offsets 97748 to 97928; no value
        /// here comes from a one-argument call, so the order only decides which target receives its
        /// value first.
        /// </summary>
        public static void ApplyDailyWorkAllowances(NewCalculationDailyWorkParameterFinal parameter)
        {
            Singleton1452.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97748));
            ValueSlot002.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97752));
            FernKeelTwo.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97756));
            InstanceHolder14630.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97760));
            ServiceHolder110.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97764));
            InstanceHolder01322.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97768));
            // In an unchecked context the (byte) cast keeps only the low 8 bits, so a stored 300
            // arrives as 44 and a stored -1 as 255; this holds for every (byte) cast in this
            // method.
            SingletonHolder06014.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97772));
            InstanceHolder11131.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97776));
            InstanceHolder13121.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97780));
            InstanceHolder014.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97784));
            SingletonSlot098.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97788));
            InstanceHolder10022.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97792));
            InstanceHolder12018.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97796));
            SingletonHolder07923.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97800));
            SingletonHolder04810.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97804));
            Sentinel0998.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97808));
            FernCairn.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97812));
            SingletonHolder0518.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97816));
            GraniteVault.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97820));
            Slot0822.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97824));
            InstanceHolder12313.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97828));
            SingletonHolder12017.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97832));
            InstanceHolder12128.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97836));
            SingletonHolder03519.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97840));
            InstanceHolder185.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97844));
            InstanceHolder0509.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97848));
            SingletonHolder01214.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97852));
            XiAnchor.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97856));
            SingletonHolder0177.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97860));
            SingletonHolder111.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97864));
            OmegaToken.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97868));
            Sentinel0128.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97872));
            Sentinel0968.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97876));
            Sentinel1102.Invoke(
                parameter, (byte)EmbeddedDataReader.ReadInt32(97880));
            Holder1244.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97884));
            SingletonHolder1434.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97888));
            Sentinel078.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97892));
            Slot0302.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97896));
            InstanceHolder0787.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97900));
            InstanceHolder0279.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97904));
            ValueSlot003.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97908));
            InstanceHolder01516.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97912));
            Singleton062.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97916));
            Holder013.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97920));
            ValueSlot004.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97924));
            // Last read of this method, at 97928; ApplyDailyWorkFinalValues carries on from 97932.
            SingletonHolder07027.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97928));
        }
        /// <summary>
        /// Passes three more embedded values, at offsets 97932 to 97940, to the three targets that
        /// open ApplyDailyWorkAllowances, so when both run, each of those targets is called a
        /// second time with a value from the later offset.
        /// </summary>
        public static void ApplyDailyWorkFinalValues(NewCalculationDailyWorkParameterFinal parameter)
        {
            // Same target as the first call in ApplyDailyWorkAllowances, read from 97932 instead
            // of 97748.
            Singleton1452.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97932));
            ValueSlot002.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97936));
            FernKeelTwo.Invoke(
                parameter, EmbeddedDataReader.ReadInt32(97940));
        }
    }
}
