/*
 * Data contract for a user access group: an id and title, plus lists of its week-time rows and its
 * users, both left null by the constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoUserAccessGroup : DtoBase
	{
		public DtoUserAccessGroup()
		{
		}

		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Title { get; set; }


		[DataMember]
		public List<DtoUagWeekTime> UagWeekTimes { get; set; }

		[DataMember]
		public List<DtoUser> Users { get; set; }

	}
}
