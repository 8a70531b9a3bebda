/*
 * Carries one employee's calculation result for one int-encoded date, pairing its errors and flags
 * with that day's data files.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoCalculationEmployeeDayAttendance
	{
		public DtoCalculationEmployeeDayAttendance(){}

		[DataMember]
		public int Emp_No { get; set; }

		[DataMember]
		public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

		[DataMember]
		public int Date { get; set; }

		[DataMember]
		public DtoCalculationDataFile[] DataFiles { get; set; }
	}
}
