/*
 * Declares a serializable data-transfer record holding one row of per-day values. The row has an
 * integer Id, an Emp_No field, an integer Date, 24 numbered nullable Card and Status slots, and a
 * long run of integer totals, counters, timers and flags. It carries data only: no method reads or
 * changes these values, so any rules about them live in the code that fills and reads the object.
 * Every member opts into DataContractSerializer through attributes. The class extends DtoBase, so
 * its contract also includes whatever that base contributes.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
  /// <summary>
  /// With DataContract, only members marked DataMember are serialized. None here sets Name or
  /// Order, so each property name is its wire name and the serializer writes them alphabetically
  /// rather than in declaration order. Renaming a property therefore changes the contract the other
  /// side sees.
  /// </summary>
  [DataContract]
  public class DtoDailyWork : DtoBase
  {
    #region Properties
    /// <summary>
    /// No member sets IsRequired, so an incoming message that omits a value deserializes without
    /// error and leaves the property at its type default, for example 0 for this int.
    /// </summary>
    [DataMember]
    public int Id { get; set; }
    [DataMember]
    public int Emp_No { get; set; }
    /// <summary>
    /// Date is an int rather than DateTime, so it crosses the wire as a plain number and any
    /// conversion to a calendar date happens outside this class.
    /// </summary>
    [DataMember]
    public int Date { get; set; }
    [DataMember]
    public int DayAbsentState { get; set; }
    /// <summary>
    /// The nullable short fields here and below can carry null apart from 0. The non-nullable ints
    /// further down cannot: they arrive as 0 both when sent as 0 and when absent.
    /// </summary>
    [DataMember]
    public short? Shift_No { get; set; }
    [DataMember]
    public short? Mor_Mam { get; set; }
    /// <summary>
    /// Card1 through Card24 are 24 fixed, individually named slots rather than a collection. Code
    /// that walks them must name each property or use reflection, and a 25th slot means adding
    /// another member.
    /// </summary>
    [DataMember]
    public int? Card1 { get; set; }
    [DataMember]
    public int? Card2 { get; set; }
    [DataMember]
    public int? Card3 { get; set; }
    [DataMember]
    public int? Card4 { get; set; }
    [DataMember]
    public int? Card5 { get; set; }
    [DataMember]
    public int? Card6 { get; set; }
    [DataMember]
    public int? Card7 { get; set; }
    [DataMember]
    public int? Card8 { get; set; }
    [DataMember]
    public int? Card9 { get; set; }
    [DataMember]
    public int? Card10 { get; set; }
    [DataMember]
    public int? Card11 { get; set; }
    [DataMember]
    public int? Card12 { get; set; }
    [DataMember]
    public int? Card13 { get; set; }
    [DataMember]
    public int? Card14 { get; set; }
    [DataMember]
    public int? Card15 { get; set; }
    [DataMember]
    public int? Card16 { get; set; }
    [DataMember]
    public int? Card17 { get; set; }
    [DataMember]
    public int? Card18 { get; set; }
    [DataMember]
    public int? Card19 { get; set; }
    [DataMember]
    public int? Card20 { get; set; }
    [DataMember]
    public int? Card21 { get; set; }
    [DataMember]
    public int? Card22 { get; set; }
    [DataMember]
    public int? Card23 { get; set; }
    [DataMember]
    public int? Card24 { get; set; }
    /// <summary>
    /// Status1 through Status24 follow the same numbering as the Card slots, each a nullable short.
    /// This class does not tie them together, so a slot may hold a Card value with a null Status or
    /// the reverse.
    /// </summary>
    [DataMember]
    public short? Status1 { get; set; }
    [DataMember]
    public short? Status2 { get; set; }
    [DataMember]
    public short? Status3 { get; set; }
    [DataMember]
    public short? Status4 { get; set; }
    [DataMember]
    public short? Status5 { get; set; }
    [DataMember]
    public short? Status6 { get; set; }
    [DataMember]
    public short? Status7 { get; set; }
    [DataMember]
    public short? Status8 { get; set; }
    [DataMember]
    public short? Status9 { get; set; }
    [DataMember]
    public short? Status10 { get; set; }
    [DataMember]
    public short? Status11 { get; set; }
    [DataMember]
    public short? Status12 { get; set; }
    [DataMember]
    public short? Status13 { get; set; }
    [DataMember]
    public short? Status14 { get; set; }
    [DataMember]
    public short? Status15 { get; set; }
    [DataMember]
    public short? Status16 { get; set; }
    [DataMember]
    public short? Status17 { get; set; }
    [DataMember]
    public short? Status18 { get; set; }
    [DataMember]
    public short? Status19 { get; set; }
    [DataMember]
    public short? Status20 { get; set; }
    [DataMember]
    public short? Status21 { get; set; }
    [DataMember]
    public short? Status22 { get; set; }
    [DataMember]
    public short? Status23 { get; set; }
    [DataMember]
    public short? Status24 { get; set; }
    /// <summary>
    /// From here on the int fields are non-nullable and default to 0, so a consumer cannot tell a
    /// recorded zero from a value that was never filled in.
    /// </summary>
    [DataMember]
    public int Holiday_w { get; set; }
    [DataMember]
    public int Shabkari { get; set; }
    [DataMember]
    public int Total_W { get; set; }
    [DataMember]
    public int TimeHozor { get; set; }
    [DataMember]
    public int S_Ma1 { get; set; }
    [DataMember]
    public int S_Ma2 { get; set; }
    [DataMember]
    public int S_Ma3 { get; set; }
    [DataMember]
    public int S_Ma4 { get; set; }
    [DataMember]
    public int S_Ma5 { get; set; }
    [DataMember]
    public int S_Ma6 { get; set; }
    [DataMember]
    public int S_Abs { get; set; }
    [DataMember]
    public int S_Sha { get; set; }
    [DataMember]
    public int S_Jan { get; set; }
    [DataMember]
    public int S_Tahs { get; set; }
    [DataMember]
    public int S_Este { get; set; }
    [DataMember]
    public int S_Bh1 { get; set; }
    [DataMember]
    public int S_Bh2 { get; set; }
    [DataMember]
    public int S_Bh3 { get; set; }
    [DataMember]
    public int S_Var { get; set; }
    [DataMember]
    public int S_Ba1 { get; set; }
    [DataMember]
    public int S_Ba2 { get; set; }
    [DataMember]
    public int Ezafe1 { get; set; }
    [DataMember]
    public int Ezafe2 { get; set; }
    [DataMember]
    public int Prev_Ez { get; set; }
    [DataMember]
    public int Prev_Ez2 { get; set; }
    [DataMember]
    public int After_Ez { get; set; }
    [DataMember]
    public int After_Ez2 { get; set; }
    [DataMember]
    public int Takhir_S { get; set; }
    [DataMember]
    public int Abs_S { get; set; }
    [DataMember]
    public int Delay { get; set; }
    [DataMember]
    public int Hurry { get; set; }
    [DataMember]
    public int Absence { get; set; }
    [DataMember]
    public int MilkTime { get; set; }
    [DataMember]
    public int MilkTimeToEzafe { get; set; }
    [DataMember]
    public int DelayFloatingTime { get; set; }
    [DataMember]
    public int HurryFloatingTime { get; set; }
    /// <summary>
    /// These bool flags default to false when not set or not present in the serialized data.
    /// </summary>
    [DataMember]
    public bool IsRamezan { get; set; }
    [DataMember]
    public bool Delay2Null { get; set; }
    [DataMember]
    public bool Hurry2Null { get; set; }
    [DataMember]
    public bool Mor2Null { get; set; }
    [DataMember]
    public bool Ezafe2Null { get; set; }
    [DataMember]
    public bool Abs2Null { get; set; }
    /// <summary>
    /// Abs2Mor sits among the flags but is an int, not a bool, and defaults to 0.
    /// </summary>
    [DataMember]
    public int Abs2Mor { get; set; }
    /// <summary>
    /// OverType is a non-nullable short, narrower than the ints around it, so its values are
    /// limited to -32768 through 32767.
    /// </summary>
    [DataMember]
    public short OverType { get; set; }
    [DataMember]
    public int OverTime { get; set; }
    [DataMember]
    public int PrevTime { get; set; }
    [DataMember]
    public int BainTime { get; set; }
    [DataMember]
    public int AfterTime { get; set; }
    [DataMember]
    public int DayHozoor { get; set; }
    [DataMember]
    public int NightHozoor { get; set; }
    [DataMember]
    public int TotalHozoor { get; set; }
    /// <summary>
    /// Counter1 through Counter9 and Timer1 through Timer9 below are two parallel runs of nine int
    /// slots, both defaulting to 0.
    /// </summary>
    [DataMember]
    public int Counter1 { get; set; }
    [DataMember]
    public int Counter2 { get; set; }
    [DataMember]
    public int Counter3 { get; set; }
    [DataMember]
    public int Counter4 { get; set; }
    [DataMember]
    public int Counter5 { get; set; }
    [DataMember]
    public int Counter6 { get; set; }
    [DataMember]
    public int Counter7 { get; set; }
    [DataMember]
    public int Counter8 { get; set; }
    [DataMember]
    public int Counter9 { get; set; }
    [DataMember]
    public int Timer1 { get; set; }
    [DataMember]
    public int Timer2 { get; set; }
    [DataMember]
    public int Timer3 { get; set; }
    [DataMember]
    public int Timer4 { get; set; }
    [DataMember]
    public int Timer5 { get; set; }
    [DataMember]
    public int Timer6 { get; set; }
    [DataMember]
    public int Timer7 { get; set; }
    [DataMember]
    public int Timer8 { get; set; }
    /// <summary>
    /// Timer9 ends the property list. Any new member needs its own DataMember attribute, or the
    /// serializer will leave it out without raising an error.
    /// </summary>
    [DataMember]
    public int Timer9 { get; set; }

    #endregion

  }
}
