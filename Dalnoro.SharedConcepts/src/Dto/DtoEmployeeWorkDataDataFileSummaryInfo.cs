/*
 * Summarises one data-file entry as three integers: its time, status and duration.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoEmployeeWorkDataDataFileSummaryInfo
	{
		public DtoEmployeeWorkDataDataFileSummaryInfo(){}

		[DataMember]
		public int Time { get; set; }
		
		[DataMember]
		public int Status { get; set; }
		
		[DataMember]
		public int Duration { get; set; }
	}
}
