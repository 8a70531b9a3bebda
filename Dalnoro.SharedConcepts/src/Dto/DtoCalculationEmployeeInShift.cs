/*
 * Holds one employee's per-shift counts together with their calculation errors and flags, as a
 * data contract whose every property is serialized.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoCalculationEmployeeInShift
	{
		[DataMember]
		public int Emp_No { get; set; }

		[DataMember]
		public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

		[DataMember]
		public int CountMovazaf { get; set; }

		[DataMember]
		public int CountPresentInMovazaf { get; set; }

		[DataMember]
		public int CountHoliday { get; set; }
	}
}
