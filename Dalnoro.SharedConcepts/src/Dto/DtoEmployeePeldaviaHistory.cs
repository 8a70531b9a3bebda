using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	/// <summary>
	/// Each instance covers one employee for one Year and Month. Peldavia_Prsnt is a double, so compare
	/// it with a tolerance.
	/// </summary>
	[DataContract]
	public class DtoEmployeePeldaviaHistory
	{
		public DtoEmployeePeldaviaHistory(){}

		[DataMember]
		public int Emp_No { get; set; }

		[DataMember]
		public double Peldavia_Prsnt { get; set; }

		[DataMember]
		public int Year { get; set; }

		[DataMember]
		public int Month { get; set; }
	}
}
