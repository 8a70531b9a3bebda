/*
 * Data contract summarising a user account. It carries identity, name, employee and section
 * numbers, branch, access settings and flags, plus a computed full name.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoUserSummaryInformation : DtoBase
	{
		[DataMember]
		public Guid UserId { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Family { get; set; }

		/// <summary>
		/// Has no [DataMember], so it is never serialized and is rebuilt from Name and Family: "A"
		/// and "B" give "A B", and a null part becomes empty, leaving a stray space.
		/// </summary>
		public string FullName { get { return this.Name + " " + this.Family; } }

		[DataMember]
		public int? Emp_No { get; set; }

		[DataMember]
		public int? Sec_No { get; set; }

		[DataMember]
		public bool IsActive { get; set; }

		[DataMember]
		public int BranchCode { get; set; }


		[DataMember]
		public short AccessDomain { get; set; }

		[DataMember]
		public short AccessLevel { get; set; }

		[DataMember]
		public short AccessTime { get; set; }

		[DataMember]
		public string SectionTitle { get; set; }

		[DataMember]
		public int? WF_AccessDomain { get; set; }

		[DataMember]
		public byte MaxSession { get; set; }

	
		[DataMember]
		public bool IsChanged { get; set; }

	}
}
