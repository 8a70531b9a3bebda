/*
 * Carries an Emp_No, a Year and a Month with a nullable shift value in each of 31 numbered day
 * slots, for exchange through DataContract serialization. The type holds no logic: every property
 * is a plain auto-property, and the attributes alone set the wire shape.
 */
using System;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.Dto
{
	/// <summary>
	/// Only DataMember properties are serialized. With no Order set, DataContractSerializer writes
	/// them alphabetically by wire name, after any base-class data members, so D10 to D19 come
	/// before D2.
	/// </summary>
	[DataContract]
	public class DtoEmpShift : DtoBase
	{
		/// <summary>
		/// No Name is given, so the property name itself is the wire name.
		/// </summary>
		[DataMember]
		public Int32 Id { get; set; }
		[DataMember]
		public Int32 Emp_No { get; set; }
		[DataMember]
		public Int32 Year { get; set; }
		[DataMember]
		public Int32 Month { get; set; }
		/// <summary>
		/// Name fixes the wire name as D1, so the property can be renamed freely but changing Name
		/// breaks readers that expect D1; null means no value for that day.
		/// </summary>
		[DataMember(Name = "D1")]
		public Int16? Day1Shift { get; set; }
		[DataMember(Name = "D2")]
		public Int16? Day2Shift { get; set; }
		[DataMember(Name = "D3")]
		public Int16? Day3Shift { get; set; }
		[DataMember(Name = "D4")]
		public Int16? Day4Shift { get; set; }
		[DataMember(Name = "D5")]
		public Int16? Day5Shift { get; set; }
		[DataMember(Name = "D6")]
		public Int16? Day6Shift { get; set; }
		[DataMember(Name = "D7")]
		public Int16? Day7Shift { get; set; }
		[DataMember(Name = "D8")]
		public Int16? Day8Shift { get; set; }
		[DataMember(Name = "D9")]
		public Int16? Day9Shift { get; set; }
		[DataMember(Name = "D10")]
		public Int16? Day10Shift { get; set; }
		[DataMember(Name = "D11")]
		public Int16? Day11Shift { get; set; }
		[DataMember(Name = "D12")]
		public Int16? Day12Shift { get; set; }
		[DataMember(Name = "D13")]
		public Int16? Day13Shift { get; set; }
		[DataMember(Name = "D14")]
		public Int16? Day14Shift { get; set; }
		[DataMember(Name = "D15")]
		public Int16? Day15Shift { get; set; }
		[DataMember(Name = "D16")]
		public Int16? Day16Shift { get; set; }
		[DataMember(Name = "D17")]
		public Int16? Day17Shift { get; set; }
		[DataMember(Name = "D18")]
		public Int16? Day18Shift { get; set; }
		[DataMember(Name = "D19")]
		public Int16? Day19Shift { get; set; }
		[DataMember(Name = "D20")]
		public Int16? Day20Shift { get; set; }
		[DataMember(Name = "D21")]
		public Int16? Day21Shift { get; set; }
		[DataMember(Name = "D22")]
		public Int16? Day22Shift { get; set; }
		[DataMember(Name = "D23")]
		public Int16? Day23Shift { get; set; }
		[DataMember(Name = "D24")]
		public Int16? Day24Shift { get; set; }
		[DataMember(Name = "D25")]
		public Int16? Day25Shift { get; set; }
		[DataMember(Name = "D26")]
		public Int16? Day26Shift { get; set; }
		[DataMember(Name = "D27")]
		public Int16? Day27Shift { get; set; }
		[DataMember(Name = "D28")]
		public Int16? Day28Shift { get; set; }
		[DataMember(Name = "D29")]
		public Int16? Day29Shift { get; set; }
		[DataMember(Name = "D30")]
		public Int16? Day30Shift { get; set; }
		[DataMember(Name = "D31")]
		public Int16? Day31Shift { get; set; }
		/// <summary>
		/// Kept apart from the day slots; nothing here derives it from them or from Month.
		/// </summary>
		[DataMember]
		public Int32 Days { get; set; }
	}
}
