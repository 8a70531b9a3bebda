/*
 * Extends the user summary contract with a nullable Pers_No.
 */
using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoUserExtendedInformation : DtoUserSummaryInformation
	{
		[DataMember]
		public long? Pers_No { get; set; }


		/// <summary>
		/// Hides the base SectionTitle with separate storage, so a DtoUserSummaryInformation
		/// reference reads the other value.
		/// </summary>
		[DataMember]
		new public string SectionTitle { get; set; }
	}
}
