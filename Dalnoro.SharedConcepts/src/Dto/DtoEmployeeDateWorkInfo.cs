/*
 * Describes one employee's work on one int-encoded date: the calendar day status, the shift and
 * MorMamCode values, an optional work-program status and the day's data files.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	public class DtoEmployeeDateWorkInfo
	{
		public DtoEmployeeDateWorkInfo(){}

		[DataMember]
		public int Emp_No { get; set; }
		
		[DataMember]
		public int Date { get; set; }
		
		[DataMember]
		public short MorMamCode { get; set; }

		[DataMember]
		public short Shift_No { get; set; }

		[DataMember]
		public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }

		/// <summary>
		/// Null when no work-program status is set.
		/// </summary>
		[DataMember]
		public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

		[DataMember]
		public DtoCalculationDataFile[] DataFiles { get; set; }
	}
}
