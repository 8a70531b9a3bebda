/*
 * Carries the result of one employee's karkard calculation: errors and flags, two arrays of
 * per-day and per-item detail, and a set of integer totals. Every property has DataMember, so all
 * of them are serialized. Nothing initializes the arrays, so each stays null until a producer
 * assigns it.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoCalculationOneEmployeeKarkard
	{
		[DataMember]
		public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

		/// <summary>
		/// A plain array, so the contract serializes it as an ordered sequence; receivers should
		/// expect null as well as an empty array.
		/// </summary>
		[DataMember]
		public DtoCalculationOneEmployeeKarkardDayInfo[] DayInfo { get; set; }

		[DataMember]
		public DtoCalculationOneEmployeeKarkardItem[] KarkardworkItems { get; set; }

		/// <summary>
		/// The only 16-bit member. Everything from Mazad_Time on is Int32, so values stored here
		/// must fit Int16's range of -32768 to 32767.
		/// </summary>
		[DataMember]
		public Int16 Ez_Type { get; set; }

		/// <summary>
		/// Mazad_Time, Mazad_TimeR and Mazad_TimeRz are three independent values; this class does
		/// not derive one from another.
		/// </summary>
		[DataMember]
		public Int32 Mazad_Time { get; set; }

		[DataMember]
		public Int32 Mazad_TimeR { get; set; }

		[DataMember]
		public Int32 Mazad_TimeRz { get; set; }

		[DataMember]
		public Int32 CalenNormalDaysCount { get; set; }

		[DataMember]
		public Int32 CalenRamezanDaysCount { get; set; }

		[DataMember]
		public Int32 EzafeJobran { get; set; }

		[DataMember]
		public Int32 Abs_2_Mor { get; set; }

		[DataMember]
		public Int32 K_Inc_Work { get; set; }

		[DataMember]
		public Int32 R_Not_Emp { get; set; }

		[DataMember]
		public Int32 Abs2Null { get; set; }

		[DataMember]
		public Int32 Mor2Null { get; set; }

		[DataMember]
		public Int32 EzHozoor { get; set; }

		[DataMember]
		public Int32 DelayFloatingTime { get; set; }

		[DataMember]
		public Int32 HurryFloatingTime { get; set; }

		[DataMember]
		public Int32 Mor2Bh { get; set; }

		[DataMember]
		public Int32 Movazaf { get; set; }

		[DataMember]
		public Int32 Sabet { get; set; }

		[DataMember]
		public Int32 Hozoor { get; set; }

		[DataMember]
		public Int32 Karkard { get; set; }

		[DataMember]
		public Int32 Ezafe_T { get; set; }

		[DataMember]
		public Int32 EstehDayTime { get; set; }

		[DataMember]
		public Int32 KasrMazad { get; set; }
	}
}
