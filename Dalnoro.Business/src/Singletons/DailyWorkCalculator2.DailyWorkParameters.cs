/*
 * Both static methods pass a parameter object, one call at a time, to a fixed series of members,
 * and each call also gets an int read from embedded data. PopulateDailyWorkParameters works on a
 * CalculationDailyWorkParameterFinal it is given. BuildDailyWorkParameters first walks the data
 * files of a CalculationDayRelatedDataInInterval. For each file whose enumeration value is in a
 * known set, it passes a freshly reset nullable short along with the file. It then takes the
 * parameter object from that same day data and runs its own series of calls. Neither method
 * returns anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        public static void PopulateDailyWorkParameters(CalculationDailyWorkParameterFinal dailyWorkParam)
        {
            // The 24 calls run in a fixed order, each with the same object and its own embedded
            // int. The read offsets step by four from 105960 to 106052. The next offset, 106056,
            // is already read by BuildDailyWorkParameters.
            SingletonHolder09913.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105960));
            Slot0912.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105964));
            InstanceHolder04515.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105968));
            SingletonHolder05311.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105972));
            DailyWorkTerm20.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105976));
            InstanceHolder0432.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105980));
            DuskyHarbor.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105984));
            Valley.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105988));
            SingletonSlot019.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105992));
            SentinelType090.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(105996));
            Sentinel0167.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106000));
            ParameterSlot12.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106004));
            InstanceHolder08311.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106008));
            InstanceHolder04729.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106012));
            Sentinel0248.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106016));
            StaticHolder1424.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106020));
            SingletonHolder10420.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106024));
            Holder078.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106028));
            SingletonHolder09725.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106032));
            HazelMarshTwo.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106036));
            FjordHolder3.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106040));
            ThetaMarker.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106044));
            SingletonHolder07714.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106048));
            Holder0454.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106052));
        }

        public static void BuildDailyWorkParameters(CalculationDayRelatedDataInInterval dayRelatedData)
        {
            int index;
            // default(short?) makes this start as null. It is declared outside the loop, so
            // ResetValue runs on it before each use.
            short? resetValue = default(short?);
            // The file loop runs only when the count from InstanceHolder07319 is greater than an
            // embedded threshold. Otherwise no file is visited and control goes straight to the
            // parameter calls.
            if (InstanceHolder07319.Invoke(dayRelatedData) > EmbeddedDataReader.ReadInt32(106056))
            {
                index = EmbeddedDataReader.ReadInt32(106060);
                // The start index and the step both come from embedded data. The upper bound is
                // read again through InstanceHolder07319 on every pass, so each visited index is
                // checked against the current count.
                while (index < InstanceHolder07319.Invoke(dayRelatedData))
                {
                    // The GetValues result is cast to IEnumerable<CardNumberEnumeration> and
                    // searched with the default equality comparer. A file qualifies only when the
                    // value SingletonHolder10817 yields for it equals one of those members, and
                    // duplicates in the set make no difference.
                    if (Enumerable.Contains((IEnumerable<CardNumberEnumeration>)InstanceHolder0197.GetValues(), SingletonHolder10817.Invoke(StaticHolder38.Invoke(dayRelatedData)[index])))
                    {
                        CalculationDataFileInfo dataFile = StaticHolder38.Invoke(dayRelatedData)[index];
                        // resetValue goes through ResetValue by reference right before each call,
                        // so every matching file gets whatever value that reset leaves. Because
                        // short? is a struct, SingletonHolder1255 receives a copy and cannot
                        // change the local.
                        NullableShortResetter.ResetValue(ref resetValue);
                        SingletonHolder1255.Invoke(dataFile, resetValue);
                    }
                    index += EmbeddedDataReader.ReadInt32(106064);
                }
            }

            // The parameter object comes from the same day data the loop just walked, so all file
            // calls above finish before any call below.
            CalculationDailyWorkParameterFinal dailyWorkParam = InstanceHolder37.Invoke(dayRelatedData);
            // Thirteen of the calls in this method pass a byte cast. In an unchecked context, an
            // int outside 0 to 255 keeps only its low eight bits; for example, 300 becomes 44.
            SingletonHolder10223.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106068));
            InstanceHolder0629.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106072));
            Holder1074.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106076));
            SingletonMarker138.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106080));
            InstanceHolder193.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106084));
            SingletonHolder1232.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106088));
            SingletonHolder08914.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106092));
            SingletonHolder06726.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106096));
            Sentinel1198.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106100));
            // From here the embedded value is passed as an int, unchanged. The offsets keep
            // stepping by four whether or not a value is cast.
            SingletonHolder06223.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106104));
            ValeHolder2.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106108));
            InstanceHolder14430.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106112));
            SingletonHolder110.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106116));
            StaticHolder101.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106120));
            InstanceHolder0428.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106124));
            SingletonHolder00415.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106128));
            Sentinel1008.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106132));
            ParameterSlot18.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106136));
            SingletonHolder02014.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106140));
            Sentinel1107.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106144));
            SingletonHolder1174.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106148));
            EagerIsland.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106152));
            ZinniaHolder.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106156));
            Sentinel0313.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106160));
            InstanceHolder12529.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106164));
            InstanceHolder04421.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106168));
            SingletonHolder0762.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106172));
            Sentinel0975.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106176));
            BirchBeacon.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106180));
            // This stretch mixes byte and int calls again. A line copied to add a new call keeps
            // its cast, so the cast has to be checked against the member being called.
            InstanceHolder353.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106184));
            SingletonHolder1123.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106188));
            InstanceHolder08026.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106192));
            InstanceHolder13813.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106196));
            SingletonSlot040.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106200));
            Marker076.Invoke(dailyWorkParam, (byte)EmbeddedDataReader.ReadInt32(106204));
            HollowKiln.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106208));
            ProtectedSharedInstanceHolder108.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106212));
            ExemptTotalWriter.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106216));
            SurchargeWriter.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106220));
            Singleton123.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106224));
            // This is the last read, at 106228. Together the two methods use 68 offsets from
            // 105960 to 106228 with no gaps: 24 in PopulateDailyWorkParameters, 3 for the loop and
            // 41 for the calls here.
            SingletonHolder00624.Invoke(dailyWorkParam, EmbeddedDataReader.ReadInt32(106228));
        }
    }
}
