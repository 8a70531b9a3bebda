/*
 * Carries only Title and EmpType_No, with the same wire names as DtoEmpType.
 */
using System;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoEmpTypeSummaryInformation : DtoBase
	{
		[DataMember]
		public String Title { get; set; }
		[DataMember]
		public Int32 EmpType_No { get; set; }
	}
}
