/*
 * Sets up a work-data target from fixed embedded values. WriteWorkData hands the incoming
 * NewCalculationEmployeeWorkData to Holder1192, then passes what that returns, unchanged, as the
 * first argument to a long fixed run of Invoke calls. Each call's second argument is read from
 * EmbeddedDataReader at its own constant offset, rising from 98216 to 99056. Depending on the
 * call, the value is read as an int and passed as is, narrowed to a byte, tested against zero to
 * give a bool, or, once, read as a double. The calls run top to bottom with no branching, loops or
 * fields of DailyWorkCalculator involved, so the whole logic is the order of the calls and the
 * pairing of each call with its offset and its conversion.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Static, so no DailyWorkCalculator instance is needed to call it. workData is not checked
        /// for null here; it goes straight to Holder1192, and what that call does with it decides
        /// what happens on null. The method returns nothing, so any result is whatever the Invoke
        /// calls below do with target.
        /// </summary>
        public static void WriteWorkData(NewCalculationEmployeeWorkData workData)
        {
            // target is the only value carried from step to step. Every later call gets this same
            // target as its first argument, and it is never reassigned or returned, so the calls
            // below must all run after this line.
            var target = Holder1192.Invoke(workData);

            // The first run of calls, through offset 98248, narrows each read int to a byte. C#
            // casts are unchecked unless the project turns checking on, so only the low 8 bits
            // survive and nothing is thrown. For example, a stored 300 arrives as 44 and a stored
            // -1 as 255.
            Marker1392.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98216));
            SingletonHolder0103.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98220));
            InstanceHolder792.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98224));
            ProtectedSharedInstanceHolder138.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98228));
            SingletonHolder14123.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98232));
            SingletonHolder03313.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98236));
            SingletonHolder00720.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98240));
            InstanceHolder11734.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98244));
            InstanceHolder13229.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98248));
            // From here the read int is passed without narrowing. Offsets rise by 4 from one call
            // to the next, so each line reads the value just after the one above. Moving or
            // deleting a line without also moving its offset would hand a call its neighbour's
            // value.
            InstanceHolder14917.Invoke(target, EmbeddedDataReader.ReadInt32(98252));
            StaticHolder1433.Invoke(target, EmbeddedDataReader.ReadInt32(98256));
            SingletonHolder00827.Invoke(target, EmbeddedDataReader.ReadInt32(98260));
            SingletonSlot030.Invoke(target, EmbeddedDataReader.ReadInt32(98264));
            AmberNode2.Invoke(target, EmbeddedDataReader.ReadInt32(98268));
            InstanceHolder13231.Invoke(target, EmbeddedDataReader.ReadInt32(98272));
            InstanceHolder0453.Invoke(target, EmbeddedDataReader.ReadInt32(98276));
            SingletonHolder1096.Invoke(target, EmbeddedDataReader.ReadInt32(98280));
            MarkerHolder81.Invoke(target, EmbeddedDataReader.ReadInt32(98284));
            Sentinel1319.Invoke(target, EmbeddedDataReader.ReadInt32(98288));
            ValueSetter01.Invoke(target, EmbeddedDataReader.ReadInt32(98292));
            InstanceHolder06410.Invoke(target, EmbeddedDataReader.ReadInt32(98296));
            InstanceHolder0116.Invoke(target, EmbeddedDataReader.ReadInt32(98300));
            SlotHolder0663.Invoke(target, EmbeddedDataReader.ReadInt32(98304));
            InstanceHolder06817.Invoke(target, EmbeddedDataReader.ReadInt32(98308));
            SingletonHolder02113.Invoke(target, EmbeddedDataReader.ReadInt32(98312));
            SingletonHolder09525.Invoke(target, EmbeddedDataReader.ReadInt32(98316));
            SharedHolder56.Invoke(target, EmbeddedDataReader.ReadInt32(98320));
            InstanceHolder02211.Invoke(target, EmbeddedDataReader.ReadInt32(98324));
            Holder0352.Invoke(target, EmbeddedDataReader.ReadInt32(98328));
            InstanceHolder0872.Invoke(target, EmbeddedDataReader.ReadInt32(98332));
            // InstanceHolder11911 gets the int at 98336 here and is called again further down with
            // the int at 98844. Both calls happen, in this order.
            InstanceHolder11911.Invoke(target, EmbeddedDataReader.ReadInt32(98336));
            SlotHolder0203.Invoke(target, EmbeddedDataReader.ReadInt32(98340));
            InstanceHolder13812.Invoke(target, EmbeddedDataReader.ReadInt32(98344));
            AlphaRelay.Invoke(target, EmbeddedDataReader.ReadInt32(98348));
            ValueSetter02.Invoke(target, EmbeddedDataReader.ReadInt32(98352));
            InstanceHolder10816.Invoke(target, EmbeddedDataReader.ReadInt32(98356));
            SingletonHolder11326.Invoke(target, EmbeddedDataReader.ReadInt32(98360));
            InstanceHolder05926.Invoke(target, EmbeddedDataReader.ReadInt32(98364));
            Slot082.Invoke(target, EmbeddedDataReader.ReadInt32(98368));
            ValueSetter03.Invoke(target, EmbeddedDataReader.ReadInt32(98372));
            Dahlia.Invoke(target, EmbeddedDataReader.ReadInt32(98376));
            Marker0763.Invoke(target, EmbeddedDataReader.ReadInt32(98380));
            Sentinel1505.Invoke(target, EmbeddedDataReader.ReadInt32(98384));
            InstanceHolder10112.Invoke(target, EmbeddedDataReader.ReadInt32(98388));
            InstanceHolder01428.Invoke(target, EmbeddedDataReader.ReadInt32(98392));
            InstanceHolder006.Invoke(target, EmbeddedDataReader.ReadInt32(98396));
            SingletonHolder03929.Invoke(target, EmbeddedDataReader.ReadInt32(98400));
            SingletonHolder01518.Invoke(target, EmbeddedDataReader.ReadInt32(98404));
            InstanceHolder08513.Invoke(target, EmbeddedDataReader.ReadInt32(98408));
            SingletonHolder07630.Invoke(target, EmbeddedDataReader.ReadInt32(98412));
            Sentinel1035.Invoke(target, EmbeddedDataReader.ReadInt32(98416));
            // Still in the unnarrowed int run that began at 98252. It goes on through 98460, still
            // in steps of 4.
            SingletonHolderOneHundredTwentyTwo.Invoke(target, EmbeddedDataReader.ReadInt32(98420));
            ProtectedSharedInstanceHolder139.Invoke(target, EmbeddedDataReader.ReadInt32(98424));
            SingletonHolder00524.Invoke(target, EmbeddedDataReader.ReadInt32(98428));
            SingletonHolder00422.Invoke(target, EmbeddedDataReader.ReadInt32(98432));
            InstanceHolder07311.Invoke(target, EmbeddedDataReader.ReadInt32(98436));
            Sentinel1206.Invoke(target, EmbeddedDataReader.ReadInt32(98440));
            InstanceHolder994.Invoke(target, EmbeddedDataReader.ReadInt32(98444));
            TokenTarragon.Invoke(target, EmbeddedDataReader.ReadInt32(98448));
            FlagTwoRuleF.Invoke(target, EmbeddedDataReader.ReadInt32(98452));
            SingletonHolder07022.Invoke(target, EmbeddedDataReader.ReadInt32(98456));
            SingletonHolder1312.Invoke(target, EmbeddedDataReader.ReadInt32(98460));
            // Narrowing to byte resumes for six calls, 98464 through 98484, with the same
            // low-8-bit rule as the first run.
            SingletonHolder07324.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98464));
            InstanceHolder10819.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98468));
            InstanceHolder0635.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98472));
            InstanceHolder08620.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98476));
            SingletonHolder1382.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98480));
            InstanceHolder07910.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98484));
            // Back to full int values, which continue through 98556.
            Marker128.Invoke(target, EmbeddedDataReader.ReadInt32(98488));
            Marker1203.Invoke(target, EmbeddedDataReader.ReadInt32(98492));
            Sentinel1344.Invoke(target, EmbeddedDataReader.ReadInt32(98496));
            SingletonHolder08513.Invoke(target, EmbeddedDataReader.ReadInt32(98500));
            InstanceHolder25.Invoke(target, EmbeddedDataReader.ReadInt32(98504));
            SingletonHolder13920.Invoke(target, EmbeddedDataReader.ReadInt32(98508));
            SharedHolder11.Invoke(target, EmbeddedDataReader.ReadInt32(98512));
            Holder0525.Invoke(target, EmbeddedDataReader.ReadInt32(98516));
            SelfHolder075.Invoke(target, EmbeddedDataReader.ReadInt32(98520));
            InstanceHolder0374.Invoke(target, EmbeddedDataReader.ReadInt32(98524));
            SingletonHolderOneHundredFortyFour.Invoke(target, EmbeddedDataReader.ReadInt32(98528));
            InstanceHolder14713.Invoke(target, EmbeddedDataReader.ReadInt32(98532));
            InstanceHolder06411.Invoke(target, EmbeddedDataReader.ReadInt32(98536));
            InstanceHolder91.Invoke(target, EmbeddedDataReader.ReadInt32(98540));
            ValueSetter04.Invoke(target, EmbeddedDataReader.ReadInt32(98544));
            SingletonHolder10417.Invoke(target, EmbeddedDataReader.ReadInt32(98548));
            InstanceHolder09514.Invoke(target, EmbeddedDataReader.ReadInt32(98552));
            Sentinel1504.Invoke(target, EmbeddedDataReader.ReadInt32(98556));
            // Fifteen byte-narrowed calls follow, 98560 through 98616. A stored value above 255 or
            // below 0 is silently folded into 0 to 255, as in the first run.
            Sentinel0278.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98560));
            SingletonHolder11825.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98564));
            SingletonHolder10418.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98568));
            SingletonHolder10021.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98572));
            SingletonHolder119.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98576));
            InstanceHolder07828.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98580));
            SingletonHolder1259.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98584));
            Sentinel0454.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98588));
            SingletonHolder13910.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98592));
            ValueSetter05.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98596));
            InstanceHolder08415.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98600));
            SingletonHolder10028.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98604));
            Marker089.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98608));
            SingletonHolder13621.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98612));
            Sentinel1173.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98616));
            // Unnarrowed ints again, the longest run in the method, from 98620 through 98756.
            SingletonMarker017.Invoke(target, EmbeddedDataReader.ReadInt32(98620));
            InstanceHolder10515.Invoke(target, EmbeddedDataReader.ReadInt32(98624));
            ValueSetter06.Invoke(target, EmbeddedDataReader.ReadInt32(98628));
            SingletonHolder01618.Invoke(target, EmbeddedDataReader.ReadInt32(98632));
            CedarBeacon.Invoke(target, EmbeddedDataReader.ReadInt32(98636));
            ValueSetter07.Invoke(target, EmbeddedDataReader.ReadInt32(98640));
            SingletonHolder00129.Invoke(target, EmbeddedDataReader.ReadInt32(98644));
            InstanceHolder12714.Invoke(target, EmbeddedDataReader.ReadInt32(98648));
            FlintSlot.Invoke(target, EmbeddedDataReader.ReadInt32(98652));
            FlintShelf.Invoke(target, EmbeddedDataReader.ReadInt32(98656));
            InstanceHolder11418.Invoke(target, EmbeddedDataReader.ReadInt32(98660));
            InstanceHolder80.Invoke(target, EmbeddedDataReader.ReadInt32(98664));
            Marker0143.Invoke(target, EmbeddedDataReader.ReadInt32(98668));
            InstanceHolder07421.Invoke(target, EmbeddedDataReader.ReadInt32(98672));
            StaticHolder0433.Invoke(target, EmbeddedDataReader.ReadInt32(98676));
            Singleton142.Invoke(target, EmbeddedDataReader.ReadInt32(98680));
            InstanceHolder07815.Invoke(target, EmbeddedDataReader.ReadInt32(98684));
            SlotHolder1473.Invoke(target, EmbeddedDataReader.ReadInt32(98688));
            InstanceHolder01230.Invoke(target, EmbeddedDataReader.ReadInt32(98692));
            Sentinel0807.Invoke(target, EmbeddedDataReader.ReadInt32(98696));
            SingletonHolder12332.Invoke(target, EmbeddedDataReader.ReadInt32(98700));
            StaticHolder1123.Invoke(target, EmbeddedDataReader.ReadInt32(98704));
            Slot127.Invoke(target, EmbeddedDataReader.ReadInt32(98708));
            HazelHarborTwo.Invoke(target, EmbeddedDataReader.ReadInt32(98712));
            SingletonHolder0979.Invoke(target, EmbeddedDataReader.ReadInt32(98716));
            Sentinel0387.Invoke(target, EmbeddedDataReader.ReadInt32(98720));
            InstanceHolder05717.Invoke(target, EmbeddedDataReader.ReadInt32(98724));
            SingletonHolder04117.Invoke(target, EmbeddedDataReader.ReadInt32(98728));
            ValueSetter08.Invoke(target, EmbeddedDataReader.ReadInt32(98732));
            Singleton0932.Invoke(target, EmbeddedDataReader.ReadInt32(98736));
            HollowGlade.Invoke(target, EmbeddedDataReader.ReadInt32(98740));
            SingletonHolder14716.Invoke(target, EmbeddedDataReader.ReadInt32(98744));
            SingletonMarker051.Invoke(target, EmbeddedDataReader.ReadInt32(98748));
            SingletonHolderOneHundredSix.Invoke(target, EmbeddedDataReader.ReadInt32(98752));
            InstanceHolder12225.Invoke(target, EmbeddedDataReader.ReadInt32(98756));
            // Byte narrowing for the twenty calls 98760 through 98836.
            ValueSetter09.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98760));
            InstanceHolder14617.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98764));
            Sentinel0898.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98768));
            Slot0352.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98772));
            InstanceHolder0119.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98776));
            ValueSetter10.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98780));
            ValueSetter11.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98784));
            Sentinel1238.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98788));
            SingletonMarker001.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98792));
            InstanceHolder13626.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98796));
            SingletonHolder01610.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98800));
            ValueSetter12.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98804));
            ValueSetter13.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98808));
            InstanceHolder03118.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98812));
            InstanceHolder394.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98816));
            SingletonMarker019.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98820));
            SharedHolder143.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98824));
            AmberPort.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98828));
            // InstanceHolder14617 is called a second time here, now with the byte from 98832,
            // after its call with the byte from 98764. Both calls run, this one second.
            InstanceHolder14617.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98832));
            SingletonHolder0305.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98836));
            // Full ints for 98840 through 98860. The call on the next line is the second one on
            // InstanceHolder11911, after the one that took 98336.
            StaticHolder018.Invoke(target, EmbeddedDataReader.ReadInt32(98840));
            InstanceHolder11911.Invoke(target, EmbeddedDataReader.ReadInt32(98844));
            ServiceHolder089.Invoke(target, EmbeddedDataReader.ReadInt32(98848));
            Singleton122.Invoke(target, EmbeddedDataReader.ReadInt32(98852));
            SingletonHolder06629.Invoke(target, EmbeddedDataReader.ReadInt32(98856));
            InstanceHolder10312.Invoke(target, EmbeddedDataReader.ReadInt32(98860));
            // From here the cast changes from call to call: this one narrows, the next two do not,
            // then one narrows again. When editing a line, check its cast as well as its offset.
            SingletonHolder4.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98864));
            SlotHolder121.Invoke(target, EmbeddedDataReader.ReadInt32(98868));
            Holder0693.Invoke(target, EmbeddedDataReader.ReadInt32(98872));
            Marker1112.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98876));
            // Unnarrowed through 98888. Then three byte-narrowed calls take 98892 to 98900.
            SingletonHolder06218.Invoke(target, EmbeddedDataReader.ReadInt32(98880));
            SingletonHolder14229.Invoke(target, EmbeddedDataReader.ReadInt32(98884));
            SharedHolder633.Invoke(target, EmbeddedDataReader.ReadInt32(98888));
            SingletonHolder12521.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98892));
            SingletonHolder0652.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98896));
            Holder0404.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98900));
            // Another unnarrowed run, 98904 through 98944.
            InstanceHolder13717.Invoke(target, EmbeddedDataReader.ReadInt32(98904));
            MantleHolder.Invoke(target, EmbeddedDataReader.ReadInt32(98908));
            MarkerHolder10.Invoke(target, EmbeddedDataReader.ReadInt32(98912));
            ValueSetter14.Invoke(target, EmbeddedDataReader.ReadInt32(98916));
            ValueSetter15.Invoke(target, EmbeddedDataReader.ReadInt32(98920));
            Holder1223.Invoke(target, EmbeddedDataReader.ReadInt32(98924));
            ValueSetter16.Invoke(target, EmbeddedDataReader.ReadInt32(98928));
            Sentinel0985.Invoke(target, EmbeddedDataReader.ReadInt32(98932));
            InstanceHolder09314.Invoke(target, EmbeddedDataReader.ReadInt32(98936));
            ServiceHolder100.Invoke(target, EmbeddedDataReader.ReadInt32(98940));
            SingletonHolder088.Invoke(target, EmbeddedDataReader.ReadInt32(98944));
            // Byte narrowing for the eleven calls 98948 through 98988.
            Singleton0592.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98948));
            InstanceHolder10912.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98952));
            ValueSetter17.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98956));
            Holder0552.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98960));
            SingletonHolderFour.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98964));
            ValueSetter18.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98968));
            SingletonHolder00911.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98972));
            SlotHolder0553.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98976));
            InstanceHolder585.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98980));
            SingletonSlot088.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98984));
            ValeHolder.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(98988));
            // A single unnarrowed int at 98992, just before the only non-integer read.
            StaticHolder028.Invoke(target, EmbeddedDataReader.ReadInt32(98992));
            // This is the only double read. The next offset is 99004, 8 past 98996 rather than 4,
            // so the gap between offsets here matches the width of the value read and not a fixed
            // step. Any line added after this one must keep that spacing.
            InstanceHolder02729.Invoke(target, EmbeddedDataReader.ReadDouble(98996));
            // The only boolean: any nonzero stored int gives true, such as 1, 7 or -1, and only 0
            // gives false. The int is read normally and then compared, so the stride stays 4.
            InstanceHolder03627.Invoke(target, EmbeddedDataReader.ReadInt32(99004) != 0);
            // A single byte-narrowed call at 99008, between the boolean and the final run of ints.
            Holder0393.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(99008));
            // Unnarrowed ints for 99012 through 99044.
            Singleton0232.Invoke(target, EmbeddedDataReader.ReadInt32(99012));
            Sentinel0676.Invoke(target, EmbeddedDataReader.ReadInt32(99016));
            InstanceHolder10332.Invoke(target, EmbeddedDataReader.ReadInt32(99020));
            InstanceHolder00815.Invoke(target, EmbeddedDataReader.ReadInt32(99024));
            InstanceHolder1146.Invoke(target, EmbeddedDataReader.ReadInt32(99028));
            Sentinel0527.Invoke(target, EmbeddedDataReader.ReadInt32(99032));
            SingletonHolder07515.Invoke(target, EmbeddedDataReader.ReadInt32(99036));
            MarkerHolder85.Invoke(target, EmbeddedDataReader.ReadInt32(99040));
            InstanceHolder886.Invoke(target, EmbeddedDataReader.ReadInt32(99044));
            // The last byte-narrowed call, at 99048, is followed by two unnarrowed ones.
            TokenHazel.Invoke(target, (byte)EmbeddedDataReader.ReadInt32(99048));
            InstanceHolder01218.Invoke(target, EmbeddedDataReader.ReadInt32(99052));
            // Last call, at offset 99056. The method has no exception handling, so if any read or
            // Invoke above throws, every call below it is skipped, this one included.
            SingletonHolder03411.Invoke(target, EmbeddedDataReader.ReadInt32(99056));
        }
    }
}
