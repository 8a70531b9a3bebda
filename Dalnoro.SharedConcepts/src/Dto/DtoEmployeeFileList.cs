/*
 * Lists the file names held for one employee, with a flag for whether that employee has an email.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoEmployeeFileList : DtoBase
	{
		public DtoEmployeeFileList(){}

		[DataMember]
		public int Emp_No { get; set; }

		[DataMember]
		public bool HasEmail { get; set; }

		[DataMember]
		public string[] FilesList { get; set; }
	}
}
