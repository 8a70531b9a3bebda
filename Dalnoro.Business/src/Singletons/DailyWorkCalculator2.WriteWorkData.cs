/*
 * Passes one CalculationEmployeeWorkData object through a long, fixed sequence of steps, each of
 * which receives a value read from embedded data. Every step first runs workData through
 * Sentinel0328.Invoke, then hands that result and one constant-offset value from
 * EmbeddedDataReader to a different holder's Invoke. The offsets run as one contiguous block from
 * 106232 upward, so the order of reads matches the order of calls. Each value is converted to
 * byte, int, double or bool to fit its target, and the steps run strictly in the order written.
 * The method keeps no locals or fields of its own between steps.
 */
namespace Singletons {
    internal sealed partial class DailyWorkCalculator2 : System.IDisposable {
        /// <summary>
        /// Runs the steps one after another on the calling thread. If any step throws, the
        /// remaining steps never run, and the steps before it have already completed; nothing here
        /// undoes them, so a failure part way leaves the work data with only a prefix of the
        /// sequence processed.
        /// </summary>
        public static void WriteWorkData(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData workData) {
            // Every line follows the same shape. C# evaluates arguments left to right, so
            // Sentinel0328.Invoke(workData) runs before the embedded read on each line, and it is
            // called anew per line rather than once for the whole method. The (byte) cast keeps
            // only the low eight bits in the default unchecked context. For example, a stored 300
            // would arrive as 44 and a stored 255 as 255.
            SingletonHolder12410.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106232));
            // Offsets advance by four per line because each ReadInt32 consumes four bytes: 106232,
            // then 106236, then 106240. Each offset is a literal tied to its own call, so moving a
            // line keeps its value with it. A new step needs its own unused offset rather than a
            // copy of a neighbour's.
            InstanceHolder03319.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106236));
            SingletonHolder0786.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106240));
            SingletonHolder0817.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106244));
            SingletonHolder01011.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106248));
            MarkerHolder95.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106252));
            SingletonHolder01314.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106256));
            SingletonHolder01112.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106260));
            InstanceHolder00321.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106264));
            // From here the values pass through without a cast, so the full 32-bit value reaches
            // the target. The two forms are not interchangeable. An int argument does not bind
            // implicitly to a byte parameter, so dropping a cast on a byte line, or adding one
            // here, changes which Invoke signature must exist.
            Sentinel39.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106268));
            Slot1302.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106272));
            KiteVault.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106276));
            InstanceHolder372.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106280));
            SingletonHolder1467.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106284));
            CalmHarbor.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106288));
            StaticHolder0742.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106292));
            ProtectedSharedInstanceHolder30.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106296));
            Holder0732.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106300));
            InstanceHolder129.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106304));
            StaticHolder045.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106308));
            InstanceHolder01918.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106312));
            SelfHolder033.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106316));
            SentinelType065.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106320));
            SingletonHolder05130.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106324));
            InstanceHolder0793.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106328));
            SingletonHolder09118.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106332));
            Sentinel0858.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106336));
            InstanceHolder02916.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106340));
            SlotHolder057.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106344));
            SingletonHolder04127.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106348));
            // StaticHolder134 is invoked here with the value at 106352 and again further down with
            // the value at 106860. Both calls happen, in this order, within one run of the method.
            StaticHolder134.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106352));
            Marker1102.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106356));
            Marker0572.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106360));
            PackageWeight.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106364));
            SingletonHolder10022.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106368));
            SingletonHolder0368.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106372));
            InstanceHolder0855.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106376));
            InstanceHolder872.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106380));
            SlotHolder0013.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106384));
            HollowDrift2.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106388));
            // The offset sequence continues unbroken through this run of int steps. Here it is
            // 106392, exactly 160 bytes, or 40 reads, past the first offset of 106232.
            MonthlyWorkStep1A.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106392));
            InstanceHolder10815.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106396));
            Holder096.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106400));
            SingletonHolder0433.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106404));
            InstanceHolder08326.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106408));
            Sentinel0342.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106412));
            InstanceHolder0502.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106416));
            SlotHolder0132.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106420));
            MonthlyWorkStep4B.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106424));
            SingletonHolder0699.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106428));
            SingletonHolder15013.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106432));
            MonthlyWorkStep3B.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106436));
            SingletonHolder08919.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106440));
            InstanceHolder12512.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106444));
            SlotHolder1313.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106448));
            InstanceHolder159.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106452));
            SingletonHolder07810.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106456));
            GraniteTablet.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106460));
            SingletonHolder10113.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106464));
            InstanceHolder13418.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106468));
            SharedHolder131.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106472));
            SlotHolder0782.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106476));
            // The byte-typed steps start again here and run for six calls, through the offset
            // 106500. The same low-eight-bit truncation applies to each of them.
            InstanceHolder10622.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106480));
            InstanceHolder02012.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106484));
            InstanceHolder13816.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106488));
            InstanceHolder10127.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106492));
            Sentinel0466.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106496));
            Sentinel0925.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106500));
            // This line returns to the int form for a stretch of eighteen calls, from offset
            // 106504 through 106572.
            Singleton050.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106504));
            SingletonHolder14427.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106508));
            InstanceHolder0174.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106512));
            SlotHolder0123.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106516));
            InstanceHolder06011.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106520));
            StaticHolder0942.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106524));
            InstanceHolder12712.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106528));
            InstanceHolder05724.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106532));
            CoveHolder.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106536));
            SingletonHolder14515.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106540));
            Holder0954.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106544));
            InstanceHolder10117.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106548));
            SingletonHolder0273.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106552));
            FernPylon.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106556));
            SingletonHolder09226.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106560));
            SelfInstanceHolder066.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106564));
            Marker0452.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106568));
            UrchinHolder2.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106572));
            // This is a longer byte run of fifteen consecutive calls, from offset 106576 through
            // 106632. Each value is narrowed before its target sees it.
            InstanceHolder09717.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106576));
            InstanceHolder00130.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106580));
            InstanceHolder13525.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106584));
            SingletonHolder09521.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106588));
            SingletonHolder04630.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106592));
            Singleton061.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106596));
            InstanceHolder02928.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106600));
            InstanceHolder11927.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106604));
            SingletonHolder01513.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106608));
            KiteLock.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106612));
            Mesa.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106616));
            MarkerHolder86.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106620));
            StaticHolder1262.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106624));
            FieldProxy443.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106628));
            SingletonHolder0054.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106632));
            // This line returns to the int form for thirty-five calls, from offset 106636 through
            // 106772. No value is narrowed in this stretch.
            InstanceHolder03326.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106636));
            Upland.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106640));
            SingletonHolder06612.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106644));
            InstanceHolder1286.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106648));
            SingletonHolder04121.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106652));
            InstanceHolder1362.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106656));
            InstanceHolder1222.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106660));
            SharedHolder1072.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106664));
            SingletonHolder0877.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106668));
            Sentinel0312.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106672));
            SingletonHolder06025.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106676));
            InstanceHolder05515.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106680));
            SingletonHolder12219.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106684));
            InstanceHolder07818.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106688));
            InstanceHolder0608.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106692));
            BirchLedger.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106696));
            SingletonHolder12223.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106700));
            JuniperKeelTwo.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106704));
            TokenAlyssum.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106708));
            InstanceHolder05619.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106712));
            SingletonHolder10816.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106716));
            StaticHolder0133.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106720));
            SharedHolder372.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106724));
            Singleton0272.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106728));
            InstanceHolder422.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106732));
            SingletonHolder02619.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106736));
            SingletonSlot143.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106740));
            InstanceHolder1244.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106744));
            SingletonHolder00221.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106748));
            ReceiptLine.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106752));
            SingletonHolder0644.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106756));
            ProtectedSharedInstanceHolder98.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106760));
            InstanceHolder10822.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106764));
            SingletonHolder10730.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106768));
            InstanceHolder14315.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106772));
            // This byte run has twenty calls, from offset 106776 through 106852, and is the
            // longest run of narrowed values in the sequence.
            InstanceHolder12012.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106776));
            // InstanceHolder03123 first receives the byte from offset 106776 here. It is called
            // again later in this run with the byte from 106848, so it runs twice per call of the
            // method.
            InstanceHolder03123.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106780));
            InstanceHolder121.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106784));
            SingletonMarker078.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106788));
            SingletonHolder0708.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106792));
            MarkerHolder148.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106796));
            SingletonHolder0926.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106800));
            Holder0445.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106804));
            SingletonHolder0804.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106808));
            SingletonHolder01913.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106812));
            Sentinel1483.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106816));
            InstanceHolder0846.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106820));
            Sentinel0398.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106824));
            ServiceHolder027.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106828));
            SingletonHolder14029.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106832));
            SingletonHolder00516.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106836));
            SingletonHolder11914.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106840));
            InstanceHolder775.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106844));
            // This is the second call to InstanceHolder03123, with the byte from 106848. Because
            // it follows the earlier call made with 106776, it is always the later of the two.
            InstanceHolder03123.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106848));
            SingletonHolder08230.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106852));
            // This line returns to int values for six calls, through offset 106876.
            SingletonHolder12431.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106856));
            // This is the second invocation of StaticHolder134, now with the value at 106860. It
            // is the later of its two calls, after the one made with 106352.
            StaticHolder134.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106860));
            SingletonHolder00320.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106864));
            SingletonHolder06328.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106868));
            ProtectedSharedInstanceHolder93.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106872));
            MallowHolder2.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106876));
            // This is a single byte step placed between int steps. Its value is narrowed even
            // though its neighbours at 106876 and 106884 pass their values through unchanged.
            FieldProxy0156.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106880));
            SingletonHolder00723.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106884));
            SingletonHolder14530.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106888));
            // This is another lone byte step inside an int stretch. The mix of forms means each
            // line's cast has to be checked on its own rather than inferred from the lines around
            // it.
            SingletonHolder1410.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106892));
            SlotHolder067.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106896));
            InstanceHolder04921.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106900));
            SingletonHolder12530.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106904));
            // These three byte steps run from offsets 106908 through 106916. The int form resumes
            // at 106920.
            InstanceHolder07612.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106908));
            InstanceHolder04725.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106912));
            SingletonSlot113.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106916));
            InstanceHolder15110.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106920));
            SingletonHolder0302.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106924));
            InstanceHolder02119.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106928));
            SingletonHolder13815.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106932));
            InstanceHolder1205.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106936));
            SingletonMarker098.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106940));
            SingletonHolder1432.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106944));
            SingletonHolder0584.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106948));
            InstanceHolder06827.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106952));
            InstanceHolder00211.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106956));
            AmberOrbit.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(106960));
            // This byte run has eleven calls, from offset 106964 through 107004. It is the last
            // long byte stretch before the sequence mixes types more freely.
            InstanceHolder11630.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106964));
            FjordHolder2.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106968));
            SingletonHolder00925.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106972));
            Holder0455.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106976));
            InstanceHolder144.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106980));
            Holder0173.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106984));
            SingletonHolder0225.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106988));
            Sentinel075.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106992));
            InstanceHolder09629.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(106996));
            SharedHolder09.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(107000));
            CedarSlot.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(107004));
            // The int read at 107008 is the last one before the single eight-byte read that
            // follows.
            InstanceHolder09023.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107008));
            // This is the only double in the sequence. ReadDouble consumes eight bytes, so the
            // next read starts at 107012 + 8 = 107020 rather than 107016. The offsets after this
            // line depend on that eight-byte step.
            SingletonHolder1365.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadDouble(107012));
            // The int at 107020 is turned into a bool by comparing it with zero. Any nonzero
            // value, for example 1, -1 or 300, becomes true, and only 0 becomes false.
            ServiceHolder010.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107020) != 0);
            // Four-byte steps resume after the bool read. The offsets go from 107024 onward with
            // byte and int forms interleaved one call at a time.
            Marker004.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(107024));
            InstanceHolder07014.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107028));
            SingletonHolder0825.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107032));
            InstanceHolder06423.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107036));
            InstanceHolder1037.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107040));
            SingletonHolder064.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107044));
            Singleton1322.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107048));
            PebbleHolder3.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107052));
            SingletonHolder06425.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107056));
            InstanceHolder09913.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107060));
            // This is a byte step at 107064 between int steps at 107060 and 107068. The offset
            // still advances by four even though only one byte of the value is kept.
            Marker125.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(107064));
            InstanceHolder753.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107068));
            SharedHolder52.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107072));
            GaleRail.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107076));
            // This byte step at 107080 sits between int steps. It is followed by another int step
            // and then a pair of byte steps at 107088 and 107092.
            SingletonHolder08315.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(107080));
            Slot0942.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107084));
            SentinelType100.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(107088));
            InstanceHolder1187.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(107092));
            SingletonHolder03530.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107096));
            // This is the final byte step, at offset 107100. Only the low eight bits of the stored
            // value are passed on.
            EmberPort.Invoke(Sentinel0328.Invoke(workData), (byte)EmbeddedDataReader.ReadInt32(107100));
            // This is the last read. The block runs from 106232 through 107107 inclusive, which is
            // 876 bytes: 217 four-byte reads plus the one eight-byte double, across 218 calls in
            // total.
            Sentinel0824.Invoke(Sentinel0328.Invoke(workData), EmbeddedDataReader.ReadInt32(107104));
        }
    }
}
