/*
 * Data contract for one day's row of a user access group's weekly timetable. It holds 24 separate
 * hourly flags for the day in DayOfWeek, and links to its group both by UserAccessGroupId and,
 * optionally, by the group object itself.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoUagWeekTime : DtoBase
	{
		public DtoUagWeekTime()
		{
		}

		[DataMember]
		public int Id { get; set; }
		[DataMember]
		public int UserAccessGroupId { get; set; }
		/// <summary>
		/// Nothing here checks this value; the byte type alone limits it to 0 through 255.
		/// </summary>
		[DataMember]
		public byte DayOfWeek { get; set; }


		/// <summary>
		/// The hour flags are numbered from 1, so code indexing slots from 0 must add one: slot 0
		/// is Hour1 and slot 23 is Hour24.
		/// </summary>
		[DataMember]
		public bool Hour1 { get; set; }

		[DataMember]
		public bool Hour2 { get; set; }

		[DataMember]
		public bool Hour3 { get; set; }

		[DataMember]
		public bool Hour4 { get; set; }

		[DataMember]
		public bool Hour5 { get; set; }

		[DataMember]
		public bool Hour6 { get; set; }

		[DataMember]
		public bool Hour7 { get; set; }

		[DataMember]
		public bool Hour8 { get; set; }

		[DataMember]
		public bool Hour9 { get; set; }

		[DataMember]
		public bool Hour10 { get; set; }

		[DataMember]
		public bool Hour11 { get; set; }

		[DataMember]
		public bool Hour12 { get; set; }

		[DataMember]
		public bool Hour13 { get; set; }

		[DataMember]
		public bool Hour14 { get; set; }

		[DataMember]
		public bool Hour15 { get; set; }

		[DataMember]
		public bool Hour16 { get; set; }

		[DataMember]
		public bool Hour17 { get; set; }

		[DataMember]
		public bool Hour18 { get; set; }

		[DataMember]
		public bool Hour19 { get; set; }

		[DataMember]
		public bool Hour20 { get; set; }

		[DataMember]
		public bool Hour21 { get; set; }

		[DataMember]
		public bool Hour22 { get; set; }

		[DataMember]
		public bool Hour23 { get; set; }

		[DataMember]
		public bool Hour24 { get; set; }

		/// <summary>
		/// The group's UagWeekTimes list can hold this same object, so filling both directions
		/// forms a loop in the object graph.
		/// </summary>
		[DataMember]
		public DtoUserAccessGroup UserAccessGroup { get; set; }

	}
}
