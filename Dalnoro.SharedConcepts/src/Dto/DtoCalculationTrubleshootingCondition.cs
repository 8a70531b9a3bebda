/*
 * Defines troubleshooting filter conditions: a monthly one keyed by a
 * MonthlyTrubleshootingFieldEnumeration field and a daily one keyed by a
 * DailyTrubleshootingFieldEnumeration field. All limits are nullable, so a limit can stay unset
 * (null), which is distinct from zero.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoCalculationMonthlyTrubleshootingCondition
	{
		[DataMember]
		public MonthlyTrubleshootingFieldEnumeration Field { get; set; }

		[DataMember]
		public int? Count { get; set; }
		
		[DataMember]
		public int? MaxValue { get; set; }

		[DataMember]
		public int? MinValue { get; set; }

		[DataMember]
		public int? MinSumForMonth { get; set; }

	}

	[DataContract]
	public class DtoCalculationDailyTrubleshootingCondition
	{
		[DataMember]
		public DailyTrubleshootingFieldEnumeration Field { get; set; }

		[DataMember]
		public int? IntergerMaxValue { get; set; }

		[DataMember]
		public int? IntergerMinValue { get; set; }

		/// <summary>
		/// Nullable like the integer limits, so it can be set or left null independently of them.
		/// </summary>
		[DataMember]
		public bool? BoolValue { get; set; }

	}
}
