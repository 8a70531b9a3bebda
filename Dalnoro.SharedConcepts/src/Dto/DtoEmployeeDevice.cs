/*
 * Adds no members to DtoEmployeeSummaryInformation, only a separate contract type.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoEmployeeDevice : DtoEmployeeSummaryInformation
	{
		public DtoEmployeeDevice(){}
	}
}
