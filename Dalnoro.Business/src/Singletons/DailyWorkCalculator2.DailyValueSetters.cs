/*
 * Fills a CalculationDailyWorkParameterFinal in four static steps, each a run of two-argument
 * Access calls that take the parameter and a value to store. Each value is either a sum of
 * one-argument Access reads on the same parameter or an EmbeddedDataReader.ReadInt32 result. The
 * offsets rise by 4 from call to call and run without a gap from 105688 to 105956 across the four
 * methods. SetPrimaryDailyValues and SetSecondaryDailyValues write the same twelve targets but
 * swap which six get sums and which six get embedded ints, so whichever runs last decides each of
 * them. SetClosingValues rewrites the first three targets that SetSupplementaryValues sets, using
 * later offsets.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Holder078 gets a straight copy of InstanceHolder08224, and the next five targets each
        /// get the sum of two reads. Then six targets receive embedded ints from offsets 105688
        /// through 105708. No target written here is also one of the Access classes read for the
        /// sums.
        /// </summary>
        public static void SetPrimaryDailyValues(CalculationDailyWorkParameterFinal calculationParameter)
        {
            // This copy has a counterpart in SetSecondaryDailyValues, which copies the same
            // InstanceHolder08224 value into SingletonHolder10420 instead.
            Holder078.Access(calculationParameter, InstanceHolder08224.Access(calculationParameter));
            SingletonHolder09913.Access(calculationParameter, SentinelType149.Access(calculationParameter) + SingletonHolder0637.Access(calculationParameter));
            Slot0912.Access(calculationParameter, SingletonHolder0354.Access(calculationParameter) + InkwellHolder.Access(calculationParameter));
            InstanceHolder04515.Access(calculationParameter, InstanceHolder09722.Access(calculationParameter) + SelfHolder060.Access(calculationParameter));
            InstanceHolder08311.Access(calculationParameter, MarkerHolder133.Access(calculationParameter) + SingletonHolder04018.Access(calculationParameter));
            Sentinel0248.Access(calculationParameter, InstanceHolder12329.Access(calculationParameter) + HelpArticle.Access(calculationParameter));
            // These six targets get sums in SetSecondaryDailyValues. If that method ran first,
            // these constants replace its sums; if it runs after, its sums replace these
            // constants.
            SingletonHolder10420.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105688));
            SingletonHolder05311.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105692));
            DailyWorkTerm20.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105696));
            InstanceHolder0432.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105700));
            InstanceHolder04729.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105704));
            StaticHolder1424.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105708));
        }

        /// <summary>
        /// Mirrors SetPrimaryDailyValues. The six targets that received constants there get sums
        /// here, and the six that received sums there get constants from 105712 to 105732. Seven
        /// further targets, DuskyHarbor through Holder0454, then get 105736 to 105760.
        /// </summary>
        public static void SetSecondaryDailyValues(CalculationDailyWorkParameterFinal calculationParameter)
        {
            SingletonHolder10420.Access(calculationParameter, InstanceHolder08224.Access(calculationParameter));
            // This is the primary SingletonHolder09913 pair with DailyWorkTerm24 added as a third
            // term. The next two statements extend the primary pairs the same way with
            // Singleton104 and SingletonSlot039.
            SingletonHolder05311.Access(calculationParameter, SingletonHolder0637.Access(calculationParameter) + (SentinelType149.Access(calculationParameter) + DailyWorkTerm24.Access(calculationParameter)));
            DailyWorkTerm20.Access(calculationParameter, InkwellHolder.Access(calculationParameter) + (SingletonHolder0354.Access(calculationParameter) + Singleton104.Access(calculationParameter)));
            InstanceHolder0432.Access(calculationParameter, SelfHolder060.Access(calculationParameter) + (InstanceHolder09722.Access(calculationParameter) + SingletonSlot039.Access(calculationParameter)));
            // These two sums reuse the primary pairs with the operands swapped and add no third
            // term.
            InstanceHolder04729.Access(calculationParameter, SingletonHolder04018.Access(calculationParameter) + MarkerHolder133.Access(calculationParameter));
            StaticHolder1424.Access(calculationParameter, HelpArticle.Access(calculationParameter) + InstanceHolder12329.Access(calculationParameter));
            // Each offset here is 4 past the previous one, matching the four bytes an Int32
            // occupies. The constants land in the targets that SetPrimaryDailyValues filled with
            // sums.
            Holder078.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105712));
            SingletonHolder09913.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105716));
            Slot0912.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105720));
            InstanceHolder04515.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105724));
            InstanceHolder08311.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105728));
            Sentinel0248.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105732));
            // Within this file, these seven targets are written only here, so neither
            // SetPrimaryDailyValues nor the later methods change them.
            DuskyHarbor.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105736));
            Valley.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105740));
            SingletonSlot019.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105744));
            FjordHolder3.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105748));
            ThetaMarker.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105752));
            SingletonHolder07714.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105756));
            Holder0454.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105760));
        }

        /// <summary>
        /// Stores 46 embedded ints, from offset 105764 to 105944, into separate targets. No value
        /// read here depends on anything the parameter already holds.
        /// </summary>
        public static void SetSupplementaryValues(CalculationDailyWorkParameterFinal calculationParameter)
        {
            DailyWorkTerm34.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105764));
            SharedHolder59.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105768));
            InstanceHolder0922.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105772));
            SingletonSlot069.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105776));
            InstanceHolder1516.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105780));
            Sentinel076.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105784));
            // The (byte) cast keeps only the low 8 bits in an unchecked context, so a stored 300
            // arrives as 44 and -1 as 255; in a checked context it would throw OverflowException.
            // Fourteen targets in this method take the cast.
            SingletonHolder06319.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105788));
            SingletonHolder10910.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105792));
            InstanceHolder13214.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105796));
            InstanceHolder12227.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105800));
            SelfHolder126.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105804));
            SingletonHolder0892.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105808));
            // This and the next two targets are narrowed to byte in the same way, so values above
            // 255 or below 0 wrap as described above.
            DailyWorkTerm46.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105812));
            StaticHolder54.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105816));
            ServiceHolder121.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105820));
            AmberJetty.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105824));
            InstanceHolder1385.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105828));
            Marker1402.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105832));
            Sentinel0975.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105836));
            BirchBeacon.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105840));
            InstanceHolder353.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105844));
            SingletonHolder1123.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105848));
            InstanceHolder08026.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105852));
            InstanceHolder13813.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105856));
            SingletonSlot040.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105860));
            Marker076.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105864));
            Sentinel0155.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105868));
            DailyWorkTerm61.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105872));
            // Another adjacent pair is cast to byte; the targets before and after them take the
            // full Int32.
            SharedHolder642.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105876));
            InstanceHolder02722.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105880));
            SingletonHolder07629.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105884));
            InstanceHolder1332.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105888));
            DailyWorkTerm66.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105892));
            DailyWorkTerm67.Access(calculationParameter, (byte)EmbeddedDataReader.ReadInt32(105896));
            Hummock.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105900));
            Sentinel0675.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105904));
            SharedHolder1.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105908));
            InstanceHolder0859.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105912));
            DailyWorkTerm72.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105916));
            InstanceHolder045.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105920));
            FeedReader.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105924));
            InstanceHolder0525.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105928));
            Holder1372.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105932));
            SingletonHolder0788.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105936));
            ThetaSentinel.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105940));
            // Offset 105944 ends this method's run; the next offset, 105948, is where
            // SetClosingValues begins.
            InstanceHolder04829.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105944));
        }

        /// <summary>
        /// Rewrites DailyWorkTerm34, SharedHolder59 and InstanceHolder0922 from offsets 105948,
        /// 105952 and 105956. Called after SetSupplementaryValues, it replaces the values from
        /// 105764 to 105772. Called before it, its own values are overwritten.
        /// </summary>
        public static void SetClosingValues(CalculationDailyWorkParameterFinal calculationParameter)
        {
            DailyWorkTerm34.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105948));
            SharedHolder59.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105952));
            InstanceHolder0922.Access(calculationParameter, EmbeddedDataReader.ReadInt32(105956));
        }
    }
}
