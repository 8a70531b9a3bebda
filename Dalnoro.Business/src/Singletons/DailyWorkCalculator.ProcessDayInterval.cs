/*
 * Runs a fixed chain of steps against one NewCalculationDayRelatedDataInInterval. It first walks
 * the entries returned by SingletonHolder0924 for that data, handing each one, with a freshly
 * reset nullable short, to InstanceHolder0336. That walk happens only when the count from
 * SingletonHolder00612 is above a threshold read from embedded data. It then makes a long,
 * fixed-order series of calls. Each call takes the object StateMarker078 returns for the same
 * data, plus one value read from embedded data at its own offset, passed as an int, a byte or a
 * bool. Only local variables live here; every effect flows through data and the members called.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using System;

#pragma warning disable CS0168
#pragma warning disable CA1031
namespace Singletons
{
	internal sealed partial class DailyWorkCalculator : IDisposable
	{
		/// <summary>
		/// Static and returning nothing, so its whole effect lies in the calls it makes. There is
		/// no try or catch, so an exception from any step stops the method there and the later
		/// steps do not run. Data is not checked for null here; each callee receives it as passed.
		/// </summary>
		public static void ProcessDayInterval(NewCalculationDayRelatedDataInInterval data)
		{
			// The loop runs only when the count is strictly greater than the embedded threshold;
			// an equal or smaller count skips to the fixed series below. The start, step and
			// threshold all come from embedded offsets. The count is asked for again on every
			// pass, so if it changes during the loop, so does the last index reached. Example:
			// with threshold 0, start 0, step 1 and a count of 3, entries 0, 1 and 2 are
			// processed.
			if (SingletonHolder00612.Invoke(data) > EmbeddedDataReader.ReadInt32(97060))
				for (int i = EmbeddedDataReader.ReadInt32(97064); i < SingletonHolder00612.Invoke(data); i += EmbeddedDataReader.ReadInt32(97068))
				{
					// The collection is fetched again for each index rather than held once, so the
					// entry taken is whatever sits at position i at that moment.
					NewCalculationDataFileInfo dataFileInfo = SingletonHolder0924.Invoke(data)[i];

					// Declared inside the loop, so every entry starts from null and a value set
					// while handling one entry never carries into the next.
					short? newFileIndex = null;
					// Passed by reference, so ResetValue can replace the null before use; whatever
					// it leaves in the variable is what InstanceHolder0336 receives.
					NullableShortResetter.ResetValue(ref newFileIndex);

					// Each entry is passed on with its own index value; nothing here reads a
					// result back, so the effect stays inside the callee or the entry.
					InstanceHolder0336.Invoke(dataFileInfo, newFileIndex);
				}

			// From here every step follows one pattern: StateMarker078 is asked anew for the
			// target tied to data, and one Int32 is read at an offset four above the previous
			// step's, matching the four-byte width of each read. There are no branches, so each
			// step below runs exactly once per call of this method, in this order, except where a
			// callee is listed twice.
			InstanceHolder14630.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97072));
			ServiceHolder110.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97076));
			InstanceHolder01322.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97080));
			Singleton1452.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97084));
			InstanceHolder014.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97088));
			SingletonSlot098.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97092));
			InstanceHolder10022.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97096));
			ValueSetter08.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97100));
			Sentinel0998.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97104));
			FernCairn.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97108));
			SingletonHolder0518.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97112));
			FernKeelTwo.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97116));
			Holder1244.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97120));
			SingletonHolder1434.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97124));
			Sentinel078.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97128));
			Slot0302.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97132));
			InstanceHolder0787.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97136));
			InstanceHolder0279.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97140));
			ValueSetter19.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97144));
			InstanceHolder01516.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97148));
			Singleton062.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97152));
			Holder013.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97156));
			ValueSetter23.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97160));
			SingletonHolder07027.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97164));
			GraniteVault.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97168));
			Slot0822.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97172));
			InstanceHolder12128.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97176));
			SingletonHolder03519.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97180));
			SingletonHolder01214.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97184));
			XiAnchor.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97188));
			OmegaToken.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97192));
			Sentinel0128.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97196));
			// Starts a run whose embedded Int32 is narrowed with an explicit byte cast. In the
			// default unchecked context only the low eight bits survive, so a stored 300 would
			// arrive as 44 and -1 as 255.
			SingletonHolder06014.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97200));
			InstanceHolder11131.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97204));
			InstanceHolder13121.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97208));
			InstanceHolder12018.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97212));
			SingletonHolder07923.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97216));
			SingletonHolder04810.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97220));
			InstanceHolder12313.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97224));
			SingletonHolder12017.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97228));
			InstanceHolder185.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97232));
			InstanceHolder0509.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97236));
			SingletonHolder0177.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97240));
			SingletonHolder111.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97244));
			Sentinel0968.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97248));
			Sentinel1102.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97252));
			// This step takes a bool: any nonzero stored value, such as 1 or -5, becomes true, and
			// only 0 becomes false.
			Holder0594.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97256) != 0);
			// Back to plain int arguments, passed through without narrowing.
			SingletonSlot115.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97260));
			SingletonHolder0378.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97264));
			SentinelType147.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97268));
			SingletonHolder0588.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97272));
			SingletonHolder13212.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97276));
			// DailyWorkValueWriter03 is the first of four DailyWorkValueWriter steps; the others,
			// 49, 51 and 52, come near the end of the series, each fed from its own offset.
			DailyWorkValueWriter03.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97280));
			InstanceHolder13911.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97284));
			InstanceHolder1073.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97288));
			SingletonHolder13513.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97292));
			SingletonHolder03314.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97296));
			SingletonHolder00423.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97300));
			// StateMarker022 is simply one more callee here; the first argument of every step
			// still comes from StateMarker078.
			StateMarker022.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97304));
			InstanceHolder06320.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97308));
			Sentinel125.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97312));
			Sentinel60.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97316));
			InstanceHolder06118.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97320));
			SingletonHolder08317.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97324));
			// SingletonSlot048 and SingletonHolder08421 run as a pair twice in a row. The second
			// pair reads the next two offsets, so each callee receives two separate values, in
			// this order.
			SingletonSlot048.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97328));
			SingletonHolder08421.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97332));
			SingletonSlot048.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97336));
			SingletonHolder08421.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97340));
			// Another run of six byte arguments, with the same low-eight-bit narrowing as above.
			SingletonHolder02010.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97344));
			SingletonHolder06715.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97348));
			SingletonHolder0522.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97352));
			Sentinel0595.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97356));
			EpsilonSlot.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97360));
			SingletonHolder14317.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97364));
			// Int arguments resume here and run without narrowing until InstanceHolder11822.
			BirchCrate2.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97368));
			Holder041.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97372));
			SelfInstanceHolder037.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97376));
			SingletonHolder030.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97380));
			InstanceHolder02625.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97384));
			InstanceHolder13932.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97388));
			InstanceHolder00318.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97392));
			Sentinel0836.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97396));
			SingletonHolder03716.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97400));
			SingletonHolder13313.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97404));
			SingletonHolder10530.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97408));
			StaticHolder1063.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97412));
			// These six steps, InstanceHolder08418 through InstanceHolder14833, run again further
			// down with the same mix of int and byte arguments but values from later offsets. The
			// steps between the two runs mean each run happens at a different point in the series.
			InstanceHolder08418.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97416));
			Sentinel0818.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97420));
			// A single byte step inside an int run; the same truncation to the low eight bits
			// applies.
			InstanceHolder11822.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97424));
			InstanceHolder0589.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97428));
			Sentinel1342.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97432));
			// Opens a longer byte run that ends with Dune, every value narrowed the same way.
			InstanceHolder14833.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97436));
			Slot0142.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97440));
			Holder0392.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97444));
			ProtectedSharedInstanceHolder53.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97448));
			SingletonHolder05126.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97452));
			InstanceHolder1418.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97456));
			InstanceHolder02630.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97460));
			InstanceHolder1184.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97464));
			InstanceHolder05423.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97468));
			Dune.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97472));
			// Int arguments again from Slot139 onward.
			Slot139.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97476));
			Sentinel011.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97480));
			MyrtleHolder.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97484));
			InstanceHolder0499.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97488));
			InstanceHolder06330.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97492));
			Sentinel0506.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97496));
			StaticHolder069.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97500));
			KestrelForge.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97504));
			InstanceHolder11223.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97508));
			SingletonHolder00824.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97512));
			SingletonHolder242.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97516));
			InstanceHolder1153.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97520));
			MesaShelf.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97524));
			InstanceHolder610.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97528));
			SingletonHolder13718.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97532));
			InstanceHolder0567.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97536));
			ThornGrid.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97540));
			SingletonHolder0452.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97544));
			ValueSetter120.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97548));
			// Second pass of the six steps that began with InstanceHolder08418 above, fed from its
			// own offsets, so each of these callees has now been called twice.
			InstanceHolder08418.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97552));
			Sentinel0818.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97556));
			InstanceHolder11822.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97560));
			InstanceHolder0589.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97564));
			Sentinel1342.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97568));
			InstanceHolder14833.Invoke(
				StateMarker078.Invoke(data),
				(byte)EmbeddedDataReader.ReadInt32(97572));
			// After the repeated block, the series carries on with new callees taking plain int
			// values.
			InstanceHolder1268.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97576));
			SingletonHolder04625.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97580));
			Holder1053.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97584));
			Marker040.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97588));
			Holder0473.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97592));
			Sentinel10.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97596));
			InstanceHolder02525.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97600));
			InstanceHolder03728.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97604));
			Holder1254.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97608));
			// Three bool steps in a row; each is true for any nonzero stored value and false only
			// for 0.
			InstanceHolder10220.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97612) != 0);
			SingletonMarker135.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97616) != 0);
			InstanceHolder12117.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97620) != 0);
			InstanceHolder02724.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97624));
			Sentinel0917.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97628));
			Lichen.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97632));
			SharedHolder31.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97636));
			Sentinel0343.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97640));
			// Sentinel0848 sits between DailyWorkValueWriter49 and DailyWorkValueWriter51, so the
			// writer steps are not adjacent even here.
			DailyWorkValueWriter49.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97644));
			Sentinel0848.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97648));
			DailyWorkValueWriter51.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97652));
			DailyWorkValueWriter52.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97656));
			// The last bool step; the two calls after it go back to plain int values.
			SingletonHolder07712.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97660) != 0);
			SlotHolder1052.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97664));
			// Final step; after it the method returns with no result, so the caller learns nothing
			// from it about what the steps did.
			Vortex.Invoke(
				StateMarker078.Invoke(data),
				EmbeddedDataReader.ReadInt32(97668));
		}
	}
}
