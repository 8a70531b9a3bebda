/*
 * Copies a fixed block of embedded values into a CalculationMonthlyWorkParameter with one Apply
 * call per value, and seven flags choose which groups of values are written. It also checks one
 * day's data against a further embedded limit. The values sit at consecutive offsets from 107200
 * to 107620, four bytes apart except for one eight-byte double, so each group reads its own
 * stretch of the block. WriteMonthlyWorkFields runs the groups in a fixed order and passes the
 * same parameter object to every call, so a later Apply sees whatever earlier ones changed.
 * ExceedsDayLimit reads the offset just past the last field value.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
namespace Singletons
{
	internal sealed partial class DailyWorkCalculator2 : IDisposable
	{
		/// <summary>
		/// Each include flag guards one group of reads and applies. Skipping a group does not shift
		/// the other groups, because every offset is a constant. Six calls between the fifth and
		/// sixth groups run whatever the flags say, so with every flag false only those six run.
		/// workParameter goes unchecked to each Apply, so what a null does depends on those
		/// methods.
		/// </summary>
		public static void WriteMonthlyWorkFields(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationMonthlyWorkParameter workParameter, bool includeSection1, bool includeSection2, bool includeSection3, bool includeSection4, bool includeSection5, bool includeSection6, bool includeSection7)
		{
			if (includeSection1)
			{
				// The (byte) cast keeps only the low 8 bits of the stored Int32 in the default
				// unchecked context, so a stored 300 arrives as 44. The value still takes a full
				// four-byte slot, so the next offset is 107204.
				InstanceHolder00321.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107200));
				Sentinel39.Apply(workParameter, EmbeddedDataReader.ReadInt32(107204));
			}
			if (includeSection2)
			{
				// This is the largest group, with 29 values at offsets 107208 through 107320, each
				// four bytes after the one before.
				Slot1302.Apply(workParameter, EmbeddedDataReader.ReadInt32(107208));
				KiteVault.Apply(workParameter, EmbeddedDataReader.ReadInt32(107212));
				InstanceHolder372.Apply(workParameter, EmbeddedDataReader.ReadInt32(107216));
				SingletonHolder1467.Apply(workParameter, EmbeddedDataReader.ReadInt32(107220));
				Holder0732.Apply(workParameter, EmbeddedDataReader.ReadInt32(107224));
				CalmHarbor.Apply(workParameter, EmbeddedDataReader.ReadInt32(107228));
				StaticHolder0742.Apply(workParameter, EmbeddedDataReader.ReadInt32(107232));
				ProtectedSharedInstanceHolder30.Apply(workParameter, EmbeddedDataReader.ReadInt32(107236));
				InstanceHolder129.Apply(workParameter, EmbeddedDataReader.ReadInt32(107240));
				StaticHolder045.Apply(workParameter, EmbeddedDataReader.ReadInt32(107244));
				InstanceHolder01918.Apply(workParameter, EmbeddedDataReader.ReadInt32(107248));
				SentinelType065.Apply(workParameter, EmbeddedDataReader.ReadInt32(107252));
				SingletonHolder05130.Apply(workParameter, EmbeddedDataReader.ReadInt32(107256));
				InstanceHolder0793.Apply(workParameter, EmbeddedDataReader.ReadInt32(107260));
				Marker1102.Apply(workParameter, EmbeddedDataReader.ReadInt32(107264));
				Marker0572.Apply(workParameter, EmbeddedDataReader.ReadInt32(107268));
				PackageWeight.Apply(workParameter, EmbeddedDataReader.ReadInt32(107272));
				SingletonHolder10022.Apply(workParameter, EmbeddedDataReader.ReadInt32(107276));
				SingletonHolder0368.Apply(workParameter, EmbeddedDataReader.ReadInt32(107280));
				InstanceHolder0855.Apply(workParameter, EmbeddedDataReader.ReadInt32(107284));
				InstanceHolder872.Apply(workParameter, EmbeddedDataReader.ReadInt32(107288));
				SlotHolder0013.Apply(workParameter, EmbeddedDataReader.ReadInt32(107292));
				SelfHolder033.Apply(workParameter, EmbeddedDataReader.ReadInt32(107296));
				SingletonHolder09118.Apply(workParameter, EmbeddedDataReader.ReadInt32(107300));
				Sentinel0858.Apply(workParameter, EmbeddedDataReader.ReadInt32(107304));
				InstanceHolder02916.Apply(workParameter, EmbeddedDataReader.ReadInt32(107308));
				SlotHolder057.Apply(workParameter, EmbeddedDataReader.ReadInt32(107312));
				SingletonHolder04127.Apply(workParameter, EmbeddedDataReader.ReadInt32(107316));
				HollowDrift2.Apply(workParameter, EmbeddedDataReader.ReadInt32(107320));
			}
			if (includeSection3)
			{
				// This group holds 22 values at offsets 107324 through 107408. Calls run in the
				// order written, not in the order of the step numbers in the type names.
				Holder096.Apply(workParameter, EmbeddedDataReader.ReadInt32(107324));
				SingletonHolder0433.Apply(workParameter, EmbeddedDataReader.ReadInt32(107328));
				Sentinel0342.Apply(workParameter, EmbeddedDataReader.ReadInt32(107332));
				InstanceHolder0502.Apply(workParameter, EmbeddedDataReader.ReadInt32(107336));
				SlotHolder0132.Apply(workParameter, EmbeddedDataReader.ReadInt32(107340));
				MonthlyWorkStep4B.Apply(workParameter, EmbeddedDataReader.ReadInt32(107344));
				SingletonHolder0699.Apply(workParameter, EmbeddedDataReader.ReadInt32(107348));
				SingletonHolder15013.Apply(workParameter, EmbeddedDataReader.ReadInt32(107352));
				MonthlyWorkStep3B.Apply(workParameter, EmbeddedDataReader.ReadInt32(107356));
				SingletonHolder08919.Apply(workParameter, EmbeddedDataReader.ReadInt32(107360));
				InstanceHolder12512.Apply(workParameter, EmbeddedDataReader.ReadInt32(107364));
				SlotHolder1313.Apply(workParameter, EmbeddedDataReader.ReadInt32(107368));
				InstanceHolder159.Apply(workParameter, EmbeddedDataReader.ReadInt32(107372));
				SingletonHolder07810.Apply(workParameter, EmbeddedDataReader.ReadInt32(107376));
				GraniteTablet.Apply(workParameter, EmbeddedDataReader.ReadInt32(107380));
				SingletonHolder10113.Apply(workParameter, EmbeddedDataReader.ReadInt32(107384));
				InstanceHolder13418.Apply(workParameter, EmbeddedDataReader.ReadInt32(107388));
				SharedHolder131.Apply(workParameter, EmbeddedDataReader.ReadInt32(107392));
				SlotHolder0782.Apply(workParameter, EmbeddedDataReader.ReadInt32(107396));
				MonthlyWorkStep1A.Apply(workParameter, EmbeddedDataReader.ReadInt32(107400));
				InstanceHolder10815.Apply(workParameter, EmbeddedDataReader.ReadInt32(107404));
				InstanceHolder08326.Apply(workParameter, EmbeddedDataReader.ReadInt32(107408));
			}
			if (includeSection4)
			{
				// This group holds 21 values at offsets 107412 through 107492. The first three and
				// the last six are narrowed to byte, and the twelve in between are passed as full
				// Int32 values. Changing a cast does not move any offset.
				Mesa.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107412));
				MarkerHolder86.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107416));
				StaticHolder1262.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107420));
				SingletonHolder04121.Apply(workParameter, EmbeddedDataReader.ReadInt32(107424));
				InstanceHolder1362.Apply(workParameter, EmbeddedDataReader.ReadInt32(107428));
				InstanceHolder1222.Apply(workParameter, EmbeddedDataReader.ReadInt32(107432));
				InstanceHolder07818.Apply(workParameter, EmbeddedDataReader.ReadInt32(107436));
				InstanceHolder0608.Apply(workParameter, EmbeddedDataReader.ReadInt32(107440));
				BirchLedger.Apply(workParameter, EmbeddedDataReader.ReadInt32(107444));
				InstanceHolder05619.Apply(workParameter, EmbeddedDataReader.ReadInt32(107448));
				SingletonHolder10816.Apply(workParameter, EmbeddedDataReader.ReadInt32(107452));
				StaticHolder0133.Apply(workParameter, EmbeddedDataReader.ReadInt32(107456));
				SharedHolder372.Apply(workParameter, EmbeddedDataReader.ReadInt32(107460));
				Singleton0272.Apply(workParameter, EmbeddedDataReader.ReadInt32(107464));
				SingletonSlot143.Apply(workParameter, EmbeddedDataReader.ReadInt32(107468));
				InstanceHolder121.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107472));
				SingletonMarker078.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107476));
				SingletonHolder0708.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107480));
				MarkerHolder148.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107484));
				SingletonHolder0926.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107488));
				SingletonHolder01913.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107492));
			}
			if (includeSection5)
			{
				// This group holds six values at offsets 107496 through 107516.
				InstanceHolder1037.Apply(workParameter, EmbeddedDataReader.ReadInt32(107496));
				SingletonHolder064.Apply(workParameter, EmbeddedDataReader.ReadInt32(107500));
				Singleton1322.Apply(workParameter, EmbeddedDataReader.ReadInt32(107504));
				PebbleHolder3.Apply(workParameter, EmbeddedDataReader.ReadInt32(107508));
				SingletonHolder06425.Apply(workParameter, EmbeddedDataReader.ReadInt32(107512));
				InstanceHolder09913.Apply(workParameter, EmbeddedDataReader.ReadInt32(107516));
			}
			// These six calls sit outside every flag and run on each call. The double occupies
			// eight bytes at 107520, which is why the next read is at 107528 rather than 107524.
			SingletonHolder1365.Apply(workParameter, EmbeddedDataReader.ReadDouble(107520));
			InstanceHolder09023.Apply(workParameter, EmbeddedDataReader.ReadInt32(107528));
			// This narrows to byte like the other casts, so only the low 8 bits of the stored
			// value reach Apply.
			Marker004.Apply(workParameter, (byte)EmbeddedDataReader.ReadInt32(107532));
			InstanceHolder07014.Apply(workParameter, EmbeddedDataReader.ReadInt32(107536));
			SingletonHolder0825.Apply(workParameter, EmbeddedDataReader.ReadInt32(107540));
			InstanceHolder06423.Apply(workParameter, EmbeddedDataReader.ReadInt32(107544));
			if (includeSection6)
			{
				// This group holds nine values at offsets 107548 through 107580.
				SingletonHolder0623.Apply(workParameter, EmbeddedDataReader.ReadInt32(107548));
				InstanceHolderExtra.Apply(workParameter, EmbeddedDataReader.ReadInt32(107552));
				Holder0035.Apply(workParameter, EmbeddedDataReader.ReadInt32(107556));
				SingletonHolder10132.Apply(workParameter, EmbeddedDataReader.ReadInt32(107560));
				Sentinel1135.Apply(workParameter, EmbeddedDataReader.ReadInt32(107564));
				Sentinel1023.Apply(workParameter, EmbeddedDataReader.ReadInt32(107568));
				SingletonHolder12128.Apply(workParameter, EmbeddedDataReader.ReadInt32(107572));
				SingletonHolder11325.Apply(workParameter, EmbeddedDataReader.ReadInt32(107576));
				SingletonHolder0358.Apply(workParameter, EmbeddedDataReader.ReadInt32(107580));
			}
			// The seventh group is guarded by an early return rather than a block. Any code placed
			// after these calls is also skipped when includeSection7 is false, so work that must
			// always happen belongs before this check.
			if (!includeSection7)
			{
				return;
			}
			// The final nine values sit at offsets 107584 through 107616. The next slot, 107620,
			// holds the limit read by ExceedsDayLimit.
			Holder080.Apply(workParameter, EmbeddedDataReader.ReadInt32(107584));
			SingletonHolder862.Apply(workParameter, EmbeddedDataReader.ReadInt32(107588));
			SentinelType080.Apply(workParameter, EmbeddedDataReader.ReadInt32(107592));
			ProtectedSharedInstanceHolder76.Apply(workParameter, EmbeddedDataReader.ReadInt32(107596));
			Sentinel0333.Apply(workParameter, EmbeddedDataReader.ReadInt32(107600));
			InstanceHolder11026.Apply(workParameter, EmbeddedDataReader.ReadInt32(107604));
			Sentinel1332.Apply(workParameter, EmbeddedDataReader.ReadInt32(107608));
			SingletonHolder00220.Apply(workParameter, EmbeddedDataReader.ReadInt32(107612));
			SingletonHolder0062.Apply(workParameter, EmbeddedDataReader.ReadInt32(107616));
		}

		/// <summary>
		/// Passes dayData to InstanceHolder37.Apply, feeds that result to
		/// InstanceHolder08224.Apply, and compares the outcome with the Int32 stored at 107620. The
		/// test is strict, so with a stored limit of 10 a result of 10 returns false and 11 returns
		/// true. The limit is read again on every call.
		/// </summary>
		private static bool ExceedsDayLimit(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayRelatedDataInInterval dayData)
		{
			return InstanceHolder08224.Apply(InstanceHolder37.Apply(dayData)) > EmbeddedDataReader.ReadInt32(107620);
		}
	}
}
