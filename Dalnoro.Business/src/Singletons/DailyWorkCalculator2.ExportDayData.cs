/*
 * Passes a day record and each of its file entries through a fixed series of calls, feeding them
 * values read from an embedded data block. A guarded loop first hands each file entry, together
 * with a nullable short, to SingletonHolder1255. The method then fetches the day object once and
 * passes it, in a fixed order, to 150 holder calls. Each call gets its own value read at a literal
 * offset. Some values are narrowed to byte or turned into bool before they are passed.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : System.IDisposable
    {
        /// <summary>
        /// Static, so it reads no instance state of the partial class. Its only input is dayData,
        /// and every numeric argument it passes comes from EmbeddedDataReader at a literal offset.
        /// </summary>
        public static void ExportDayData(CalculationDayRelatedDataInInterval dayData)
        {
            // Declared outside the loop, but passed by reference to NullableShortResetter before
            // each entry. Whatever value that call leaves is what the entry's handler receives. It
            // is passed by value there, so the handler cannot change it.
            short? fileValue = null;
            // The loop runs only when the count from InstanceHolder07319 exceeds the embedded
            // threshold. When it does not, no file entry is visited, but all the day calls below
            // still run.
            if (InstanceHolder07319.Invoke(dayData) > EmbeddedDataReader.ReadInt32(105076))
            {
                // Both the bound and the step are evaluated again on every pass, not just once.
                // For example, with an embedded start of 0, a step of 1 and a count of 3, i takes
                // the values 0, 1 and 2.
                for (int i = EmbeddedDataReader.ReadInt32(105080); i < InstanceHolder07319.Invoke(dayData); i += EmbeddedDataReader.ReadInt32(105084))
                {
                    // Indexes the collection returned by StaticHolder38 with i. The indexing
                    // succeeds only while i stays below that collection's length, so the count
                    // used as the bound must not exceed it.
                    CalculationDataFileInfo fileInfo = StaticHolder38.Invoke(dayData)[i];
                    NullableShortResetter.ResetValue(ref fileValue);
                    // Entries are handled in ascending index order, one call each, each paired
                    // with the fileValue current for that pass.
                    SingletonHolder1255.Invoke(fileInfo, fileValue);
                }
            }

            // Fetched once and reused for every call below, so all 150 calls receive the same
            // object.
            var day = InstanceHolder37.Invoke(dayData);
            // From here on, each call pairs the day with a value read at its own literal offset.
            // The offsets run from 105088 to 105684 in steps of four without gaps. Because each
            // offset is written into the call, moving a call changes when it runs but not which
            // value it receives.
            SingletonSlot069.Invoke(day, EmbeddedDataReader.ReadInt32(105088));
            InstanceHolder1516.Invoke(day, EmbeddedDataReader.ReadInt32(105092));
            Sentinel076.Invoke(day, EmbeddedDataReader.ReadInt32(105096));
            DailyWorkTerm34.Invoke(day, EmbeddedDataReader.ReadInt32(105100));
            InstanceHolder12227.Invoke(day, EmbeddedDataReader.ReadInt32(105104));
            SelfHolder126.Invoke(day, EmbeddedDataReader.ReadInt32(105108));
            SingletonHolder0892.Invoke(day, EmbeddedDataReader.ReadInt32(105112));
            SharedHolder59.Invoke(day, EmbeddedDataReader.ReadInt32(105116));
            AmberJetty.Invoke(day, EmbeddedDataReader.ReadInt32(105120));
            InstanceHolder1385.Invoke(day, EmbeddedDataReader.ReadInt32(105124));
            Marker1402.Invoke(day, EmbeddedDataReader.ReadInt32(105128));
            InstanceHolder0922.Invoke(day, EmbeddedDataReader.ReadInt32(105132));
            Hummock.Invoke(day, EmbeddedDataReader.ReadInt32(105136));
            Sentinel0675.Invoke(day, EmbeddedDataReader.ReadInt32(105140));
            SharedHolder1.Invoke(day, EmbeddedDataReader.ReadInt32(105144));
            InstanceHolder0859.Invoke(day, EmbeddedDataReader.ReadInt32(105148));
            DailyWorkTerm72.Invoke(day, EmbeddedDataReader.ReadInt32(105152));
            InstanceHolder045.Invoke(day, EmbeddedDataReader.ReadInt32(105156));
            FeedReader.Invoke(day, EmbeddedDataReader.ReadInt32(105160));
            InstanceHolder0525.Invoke(day, EmbeddedDataReader.ReadInt32(105164));
            Holder1372.Invoke(day, EmbeddedDataReader.ReadInt32(105168));
            SingletonHolder0788.Invoke(day, EmbeddedDataReader.ReadInt32(105172));
            ThetaSentinel.Invoke(day, EmbeddedDataReader.ReadInt32(105176));
            InstanceHolder04829.Invoke(day, EmbeddedDataReader.ReadInt32(105180));
            Sentinel0975.Invoke(day, EmbeddedDataReader.ReadInt32(105184));
            BirchBeacon.Invoke(day, EmbeddedDataReader.ReadInt32(105188));
            InstanceHolder08026.Invoke(day, EmbeddedDataReader.ReadInt32(105192));
            InstanceHolder13813.Invoke(day, EmbeddedDataReader.ReadInt32(105196));
            Sentinel0155.Invoke(day, EmbeddedDataReader.ReadInt32(105200));
            DailyWorkTerm61.Invoke(day, EmbeddedDataReader.ReadInt32(105204));
            SingletonHolder07629.Invoke(day, EmbeddedDataReader.ReadInt32(105208));
            InstanceHolder1332.Invoke(day, EmbeddedDataReader.ReadInt32(105212));
            // This is the first of fourteen consecutive calls whose values are cast to byte. An
            // explicit int-to-byte cast in an unchecked context keeps only the low eight bits, so
            // a stored 300 arrives as 44, while values 0 to 255 pass unchanged.
            SingletonHolder06319.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105216));
            SingletonHolder10910.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105220));
            InstanceHolder13214.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105224));
            DailyWorkTerm46.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105228));
            StaticHolder54.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105232));
            ServiceHolder121.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105236));
            InstanceHolder353.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105240));
            SingletonHolder1123.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105244));
            SingletonSlot040.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105248));
            Marker076.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105252));
            SharedHolder642.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105256));
            InstanceHolder02722.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105260));
            DailyWorkTerm66.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105264));
            DailyWorkTerm67.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105268));
            // Converted to bool by comparing with zero: 0 gives false, and any other value, such
            // as 1 or -1, gives true.
            SlotHolder0252.Invoke(day, EmbeddedDataReader.ReadInt32(105272) != 0);
            // Full int values resume here and are passed as read, with no narrowing.
            SingletonHolder10420.Invoke(day, EmbeddedDataReader.ReadInt32(105276));
            Holder078.Invoke(day, EmbeddedDataReader.ReadInt32(105280));
            SingletonHolder09725.Invoke(day, EmbeddedDataReader.ReadInt32(105284));
            SingletonHolder09913.Invoke(day, EmbeddedDataReader.ReadInt32(105288));
            Slot0912.Invoke(day, EmbeddedDataReader.ReadInt32(105292));
            InstanceHolder04515.Invoke(day, EmbeddedDataReader.ReadInt32(105296));
            SingletonHolder05311.Invoke(day, EmbeddedDataReader.ReadInt32(105300));
            DailyWorkTerm20.Invoke(day, EmbeddedDataReader.ReadInt32(105304));
            InstanceHolder0432.Invoke(day, EmbeddedDataReader.ReadInt32(105308));
            DuskyHarbor.Invoke(day, EmbeddedDataReader.ReadInt32(105312));
            Valley.Invoke(day, EmbeddedDataReader.ReadInt32(105316));
            SingletonSlot019.Invoke(day, EmbeddedDataReader.ReadInt32(105320));
            SentinelType090.Invoke(day, EmbeddedDataReader.ReadInt32(105324));
            Sentinel0167.Invoke(day, EmbeddedDataReader.ReadInt32(105328));
            DayFieldWriter332.Invoke(day, EmbeddedDataReader.ReadInt32(105332));
            InstanceHolder08311.Invoke(day, EmbeddedDataReader.ReadInt32(105336));
            InstanceHolder04729.Invoke(day, EmbeddedDataReader.ReadInt32(105340));
            Sentinel0248.Invoke(day, EmbeddedDataReader.ReadInt32(105344));
            StaticHolder1424.Invoke(day, EmbeddedDataReader.ReadInt32(105348));
            // Six byte-cast values follow, with the same low-eight-bit truncation as the earlier
            // byte group.
            InstanceHolder11629.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105352));
            SingletonHolder09222.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105356));
            InstanceHolder10733.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105360));
            InstanceHolder00223.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105364));
            DayFieldWriter368.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105368));
            InstanceHolder07117.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105372));
            // The int arguments return here. The cast is written on each call, not tied to the
            // offset, so it has to be kept when a call is moved.
            Sentinel1168.Invoke(day, EmbeddedDataReader.ReadInt32(105376));
            SingletonMarker007.Invoke(day, EmbeddedDataReader.ReadInt32(105380));
            InstanceHolder03910.Invoke(day, EmbeddedDataReader.ReadInt32(105384));
            InstanceHolder01327.Invoke(day, EmbeddedDataReader.ReadInt32(105388));
            SingletonHolder0592.Invoke(day, EmbeddedDataReader.ReadInt32(105392));
            StaticHolder0363.Invoke(day, EmbeddedDataReader.ReadInt32(105396));
            StaticHolder075.Invoke(day, EmbeddedDataReader.ReadInt32(105400));
            InstanceHolder02127.Invoke(day, EmbeddedDataReader.ReadInt32(105404));
            Sentinel0944.Invoke(day, EmbeddedDataReader.ReadInt32(105408));
            Sentinel0872.Invoke(day, EmbeddedDataReader.ReadInt32(105412));
            SingletonHolder0779.Invoke(day, EmbeddedDataReader.ReadInt32(105416));
            InstanceHolder1420.Invoke(day, EmbeddedDataReader.ReadInt32(105420));
            // Nine more byte-cast values follow, read at offsets 105424 through 105456.
            SingletonHolder10223.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105424));
            Holder1074.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105428));
            SingletonMarker138.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105432));
            InstanceHolder0629.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105436));
            InstanceHolder193.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105440));
            SingletonHolder1232.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105444));
            SingletonHolder08914.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105448));
            SingletonHolder06726.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105452));
            Sentinel1198.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105456));
            SingletonHolder06223.Invoke(day, EmbeddedDataReader.ReadInt32(105460));
            InstanceHolder14430.Invoke(day, EmbeddedDataReader.ReadInt32(105464));
            SingletonHolder110.Invoke(day, EmbeddedDataReader.ReadInt32(105468));
            ValeHolder2.Invoke(day, EmbeddedDataReader.ReadInt32(105472));
            StaticHolder101.Invoke(day, EmbeddedDataReader.ReadInt32(105476));
            InstanceHolder0428.Invoke(day, EmbeddedDataReader.ReadInt32(105480));
            SingletonHolder00415.Invoke(day, EmbeddedDataReader.ReadInt32(105484));
            Sentinel1008.Invoke(day, EmbeddedDataReader.ReadInt32(105488));
            DayFieldWriter492.Invoke(day, EmbeddedDataReader.ReadInt32(105492));
            SingletonHolder02014.Invoke(day, EmbeddedDataReader.ReadInt32(105496));
            SingletonHolder1174.Invoke(day, EmbeddedDataReader.ReadInt32(105500));
            EagerIsland.Invoke(day, EmbeddedDataReader.ReadInt32(105504));
            Sentinel1107.Invoke(day, EmbeddedDataReader.ReadInt32(105508));
            ZinniaHolder.Invoke(day, EmbeddedDataReader.ReadInt32(105512));
            Sentinel0313.Invoke(day, EmbeddedDataReader.ReadInt32(105516));
            InstanceHolder12529.Invoke(day, EmbeddedDataReader.ReadInt32(105520));
            InstanceHolder04421.Invoke(day, EmbeddedDataReader.ReadInt32(105524));
            SingletonHolder0762.Invoke(day, EmbeddedDataReader.ReadInt32(105528));
            InstanceHolder14620.Invoke(day, EmbeddedDataReader.ReadInt32(105532));
            Brook.Invoke(day, EmbeddedDataReader.ReadInt32(105536));
            SlotHolder008.Invoke(day, EmbeddedDataReader.ReadInt32(105540));
            // Int and byte arguments start to interleave one call at a time. Dropping or adding a
            // cast changes the argument's type, which can change which overload of Invoke is
            // chosen.
            InstanceHolder09929.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105544));
            InstanceHolder01824.Invoke(day, EmbeddedDataReader.ReadInt32(105548));
            InstanceHolder0886.Invoke(day, EmbeddedDataReader.ReadInt32(105552));
            InstanceHolder966.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105556));
            InstanceHolder11312.Invoke(day, EmbeddedDataReader.ReadInt32(105560));
            TokenDandelion.Invoke(day, EmbeddedDataReader.ReadInt32(105564));
            InstanceHolder01324.Invoke(day, EmbeddedDataReader.ReadInt32(105568));
            InstanceHolder0868.Invoke(day, EmbeddedDataReader.ReadInt32(105572));
            InstanceHolder12210.Invoke(day, EmbeddedDataReader.ReadInt32(105576));
            SingletonHolderFiftySix.Invoke(day, EmbeddedDataReader.ReadInt32(105580));
            ServiceHolder116.Invoke(day, EmbeddedDataReader.ReadInt32(105584));
            SingletonHolder06020.Invoke(day, EmbeddedDataReader.ReadInt32(105588));
            SingletonHolder1038.Invoke(day, EmbeddedDataReader.ReadInt32(105592));
            // Three consecutive bool arguments follow, each true for any nonzero stored int and
            // false only for 0.
            Sentinel0674.Invoke(day, EmbeddedDataReader.ReadInt32(105596) != 0);
            Holder0423.Invoke(day, EmbeddedDataReader.ReadInt32(105600) != 0);
            InstanceHolder1446.Invoke(day, EmbeddedDataReader.ReadInt32(105604) != 0);
            FjordHolder3.Invoke(day, EmbeddedDataReader.ReadInt32(105608));
            ThetaMarker.Invoke(day, EmbeddedDataReader.ReadInt32(105612));
            SingletonHolder07714.Invoke(day, EmbeddedDataReader.ReadInt32(105616));
            HollowKiln.Invoke(day, EmbeddedDataReader.ReadInt32(105620));
            ProtectedSharedInstanceHolder108.Invoke(day, EmbeddedDataReader.ReadInt32(105624));
            ExemptTotalWriter.Invoke(day, EmbeddedDataReader.ReadInt32(105628));
            SurchargeWriter.Invoke(day, EmbeddedDataReader.ReadInt32(105632));
            Singleton123.Invoke(day, EmbeddedDataReader.ReadInt32(105636));
            SingletonHolder00624.Invoke(day, EmbeddedDataReader.ReadInt32(105640));
            // Another zero comparison: a stored 0 yields false here, and anything else yields
            // true.
            SingletonHolder10030.Invoke(day, EmbeddedDataReader.ReadInt32(105644) != 0);
            SentinelType092.Invoke(day, EmbeddedDataReader.ReadInt32(105648));
            Holder0454.Invoke(day, EmbeddedDataReader.ReadInt32(105652));
            Sentinel0877.Invoke(day, EmbeddedDataReader.ReadInt32(105656));
            // The last stretch mixes argument types. DayFieldWriter660, MarkerHolder89,
            // SingletonHolder11019 and Slot041 receive byte-cast values, and the others receive
            // plain ints.
            DayFieldWriter660.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105660));
            SlotHolder147.Invoke(day, EmbeddedDataReader.ReadInt32(105664));
            MarkerHolder89.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105668));
            SingletonHolder11019.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105672));
            SingletonHolder07518.Invoke(day, EmbeddedDataReader.ReadInt32(105676));
            Slot041.Invoke(day, (byte)EmbeddedDataReader.ReadInt32(105680));
            // This is the final read, at offset 105684. The method returns nothing, so its whole
            // effect is whatever these calls do to day and to the file entries visited earlier.
            SingletonHolder11516.Invoke(day, EmbeddedDataReader.ReadInt32(105684));
        }
    }
}
