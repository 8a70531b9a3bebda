/*
 * Carries a Title and EmpType_No with several AutoInc and saved values for DataContract
 * serialization; no member sets Name, so each property name is its wire name.
 */
using System;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoEmpType : DtoBase
	{
		[DataMember]
		public String Title { get; set; }
		[DataMember]
		public Int32 EmpType_No { get; set; }
		/// <summary>
		/// Typed as Byte, so only values 0 to 255 can be carried.
		/// </summary>
		[DataMember]
		public Byte CardexAutoIncType { get; set; }
		[DataMember]
		public Int32 AutoIncPerDayTime { get; set; }
		[DataMember]
		public Int32 AutoIncPerMonthDay { get; set; }
		[DataMember]
		public Int32 AutoIncPerMonthTime { get; set; }
		[DataMember]
		public Int32 AutoIncPerYearDay { get; set; }
		[DataMember]
		public Int32 AutoIncPerYearTime { get; set; }
		[DataMember]
		public Int16 SavedMorType { get; set; }
		[DataMember]
		public Int32 SavedMor { get; set; }
	}
}
