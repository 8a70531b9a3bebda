/*
 * Pairs an employee's calculation errors and flags with a per-date list of day states, each entry
 * holding an int Date and a CalculationTrubleshootingDayState.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoCalculationOneEmployeeTrubleshootingItems
	{
		/// <summary>
		/// An int rather than a DateTime, so producer and consumer must agree on its encoding.
		/// </summary>
		[DataMember]
		public int Date { get; set; }
		
		[DataMember]
		public CalculationTrubleshootingDayState State { get; set; }
	}

	[DataContract]
	public class DtoCalculationOneEmployeeTrubleshooting
	{
		[DataMember]
		public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

		/// <summary>
		/// Null until assigned, since no constructor fills it.
		/// </summary>
		[DataMember]
		public DtoCalculationOneEmployeeTrubleshootingItems[] DataInfo { get; set; }
	}
}
