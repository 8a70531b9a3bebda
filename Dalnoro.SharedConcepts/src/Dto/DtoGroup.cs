/*
 * Holds one group's settings as a serializable data transfer object, with a title, numeric codes,
 * time and limit values, on/off flags and forty optional slots from Sh1 to Sh40. It has no logic
 * of its own. The DataContract and DataMember attributes decide what goes over the wire, and the
 * DefaultValue attributes only describe the intended defaults, since nothing in the class assigns
 * them. Clone hands copying to CloneObject, so a caller can change a copy without touching the
 * original.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.Dto
{
	/// <summary>
	/// DataContract serialization is opt-in, so a property without DataMember would be silently
	/// dropped. Every property here carries the attribute, and any new property needs it too to
	/// travel.
	/// </summary>
	[DataContract]
	public class DtoGroup : DtoBase, ICloneable
	{
		/// <summary>
		/// DataContractSerializer does not call this constructor when it deserializes. In both
		/// paths every value starts at its CLR default (0, false or null) until it is set or read
		/// from the stream.
		/// </summary>
		public DtoGroup() { }

		[DataMember]
		public string Title { get; set; }

		[DataMember]
		public short Grp_No { get; set; }

		[DataMember]
		public int BGrp_No { get; set; }
		[DataMember]
		public int? P_SDate { get; set; }
		[DataMember]
		public short? P_Days { get; set; }
		[DataMember]
		public short? P_Tat { get; set; }
		/// <summary>
		/// The Type plus string form converts "1" to a short. A plain DefaultValue(1) would hold a
		/// boxed int, which does not equal a boxed short 1, so tools comparing against the default
		/// would see a mismatch.
		/// </summary>
		[DefaultValue(typeof(short), "1")]
		[DataMember]
		public short Ez_Type { get; set; }
		/// <summary>
		/// DefaultValue assigns nothing, so a new instance holds 0 here, not 18200. Only designers
		/// or serializers that read the attribute act on it, for example by omitting the value when
		/// it equals 18200.
		/// </summary>
		[DefaultValue(18200)]
		[DataMember]
		public int Mazad_Time { get; set; }
		[DefaultValue(720)]
		[DataMember]
		public int Mazad_TimeRz { get; set; }
		[DefaultValue(4800)]
		[DataMember]
		public int MaxHolidayW { get; set; }
		[DefaultValue(1)]
		[DataMember]
		public int H_S_Time { get; set; }
		[DefaultValue(2400)]
		[DataMember]
		public int H_E_Time { get; set; }
		[DefaultValue(typeof(short), "1")]
		[DataMember]
		public short Kasr_EsthType { get; set; }
		[DefaultValue(800)]
		[DataMember]
		public int Kasr_Esth { get; set; }
		[DefaultValue(true)]
		[DataMember]
		public bool Fard_Absnt { get; set; }
		[DefaultValue(true)]
		[DataMember]
		public bool Fard_Abs_T { get; set; }
		[DefaultValue(false)]
		[DataMember]
		public bool Peldavia_Dif { get; set; }
		[DefaultValue(false)]
		[DataMember]
		public bool Peldavia_Shabka { get; set; }
		[DefaultValue(false)]
		[DataMember]
		public bool Bain_Esth { get; set; }
		[DefaultValue(false)]
		[DataMember]
		public bool Bain_Bim { get; set; }
		[DefaultValue(false)]
		[DataMember]
		public bool Bain_Bh { get; set; }
		[DefaultValue(false)]
		[DataMember]
		public bool Bain_Gh { get; set; }
		[DefaultValue(false)]
		[DataMember]
		public bool After_Gh_Holiday { get; set; }
		[DefaultValue(0)]
		[DataMember]
		public int HolidayOffOvertime { get; set; }
		[DataMember]
		public int BranchCode { get; set; }
		/// <summary>
		/// Sh1 to Sh40 are nullable, so "not set" (null) stays distinct from a stored 0 through
		/// serialization.
		/// </summary>
		[DataMember]
		public short? Sh1 { get; set; }
		[DataMember]
		public short? Sh2 { get; set; }
		[DataMember]
		public short? Sh3 { get; set; }
		[DataMember]
		public short? Sh4 { get; set; }
		[DataMember]
		public short? Sh5 { get; set; }
		[DataMember]
		public short? Sh6 { get; set; }
		[DataMember]
		public short? Sh7 { get; set; }
		[DataMember]
		public short? Sh8 { get; set; }
		[DataMember]
		public short? Sh9 { get; set; }
		[DataMember]
		public short? Sh10 { get; set; }
		[DataMember]
		public short? Sh11 { get; set; }
		[DataMember]
		public short? Sh12 { get; set; }
		[DataMember]
		public short? Sh13 { get; set; }
		[DataMember]
		public short? Sh14 { get; set; }
		[DataMember]
		public short? Sh15 { get; set; }
		[DataMember]
		public short? Sh16 { get; set; }
		[DataMember]
		public short? Sh17 { get; set; }
		[DataMember]
		public short? Sh18 { get; set; }
		[DataMember]
		public short? Sh19 { get; set; }
		[DataMember]
		public short? Sh20 { get; set; }
		[DataMember]
		public short? Sh21 { get; set; }
		[DataMember]
		public short? Sh22 { get; set; }
		[DataMember]
		public short? Sh23 { get; set; }
		[DataMember]
		public short? Sh24 { get; set; }
		[DataMember]
		public short? Sh25 { get; set; }
		[DataMember]
		public short? Sh26 { get; set; }
		[DataMember]
		public short? Sh27 { get; set; }
		[DataMember]
		public short? Sh28 { get; set; }
		[DataMember]
		public short? Sh29 { get; set; }
		[DataMember]
		public short? Sh30 { get; set; }
		[DataMember]
		public short? Sh31 { get; set; }
		[DataMember]
		public short? Sh32 { get; set; }
		[DataMember]
		public short? Sh33 { get; set; }
		[DataMember]
		public short? Sh34 { get; set; }
		[DataMember]
		public short? Sh35 { get; set; }
		[DataMember]
		public short? Sh36 { get; set; }
		[DataMember]
		public short? Sh37 { get; set; }
		[DataMember]
		public short? Sh38 { get; set; }
		[DataMember]
		public short? Sh39 { get; set; }
		[DataMember]
		public short? Sh40 { get; set; }
		[DefaultValue(800)]
		[DataMember]
		public int Holiday_KasrEsth { get; set; }
		[DefaultValue(0)]
		[DataMember]
		public int MinHolidOver { get; set; }
		[DefaultValue(2400)]
		[DataMember]
		public int MaxHolidOver { get; set; }
		[DefaultValue(0)]
		[DataMember]
		public int HolidayMissionOvertime { get; set; }
		[DefaultValue(0)]
		[DataMember]
		public int RasmiMissionOvertime { get; set; }
		[DefaultValue(720)]
		[DataMember]
		public int Mazad_TimeR { get; set; }
		[DefaultValue(720)]
		[DataMember]
		public int Holiday_KasrBh { get; set; }
		[DefaultValue(1)]
		[DataMember]
		public int H_S_TimeRz { get; set; }
		[DefaultValue(2400)]
		[DataMember]
		public int H_E_TimeRz { get; set; }
		[DefaultValue(0)]
		[DataMember]
		public double Peldavia_Prsnt { get; set; }
		[DefaultValue(0)]
		[DataMember]
		public int HolidayOtherMorTime { get; set; }
		[DefaultValue(0)]
		[DataMember]
		public int HolidayMissionTime { get; set; }
		[DefaultValue(false)]
		[DataMember]
		public bool Sh3_Shabka { get; set; }

		/// <summary>
		/// Returns object to satisfy ICloneable, so callers must cast the result back to DtoGroup.
		/// </summary>
		public object Clone()
		{
			// The copy, including how deep it goes, is produced by CloneObject. This method adds
			// no per-field handling, so new properties need no change here.
			return this.CloneObject();
		}
	}
}
