/*
 * Carries a flat record of numeric, flag and nullable fields between tiers, keyed by Id and tagged
 * with Emp_No, Pers_No, Year and Month. Every property is an auto-property marked DataMember, so
 * DataContractSerializer writes and reads all of them by property name. The class adds no methods,
 * checks or derived values, so each field holds whatever the producer assigned. Related-looking
 * fields, such as an R_ name and its R2T_ counterpart, are stored independently and nothing here
 * keeps them in step.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// DataContract is opt-in, so only members marked DataMember travel. No Order is given, so
    /// base-class members are serialized first and the members below follow in alphabetical order,
    /// not in source order. Without Name or Namespace, the contract name is the class name and the
    /// namespace is derived from the CLR namespace, so renaming or moving the class changes the
    /// wire contract.
    /// </summary>
    [DataContract]
    public class DtoKarkerd : DtoBase
    {
        /// <summary>
        /// DataContractSerializer builds DataContract objects without calling this constructor, and
        /// property initializers do not run either. Setup added here would apply only to instances
        /// created with new, not to deserialized ones.
        /// </summary>
        public DtoKarkerd()
        {
        }

        /// <summary>
        /// No Name is set on any DataMember, so each element is named after its property. Renaming
        /// a property therefore breaks any peer that still sends or expects the old element name.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// IsRequired defaults to false, so a missing element does not fail deserialization. An int
        /// such as this one is left at 0, a bool at false and a nullable at null.
        /// </summary>
        [DataMember]
        public int Emp_No { get; set; }

        /// <summary>
        /// Pers_No is long while Emp_No is int. A value above int.MaxValue (2147483647) fits only
        /// here, so copying Pers_No into an int needs an explicit, range-aware conversion.
        /// </summary>
        [DataMember]
        public long Pers_No { get; set; }

        /// <summary>
        /// Year and Month are plain ints with no range check. Any value round-trips unchanged, for
        /// example Month = 13.
        /// </summary>
        [DataMember]
        public int Year { get; set; }

        [DataMember]
        public int Month { get; set; }

        /// <summary>
        /// Haftegi and Shift1 to Shift3 are short, range -32768 to 32767. Assigning a larger int
        /// such as 40000 needs a cast, and in an unchecked context that cast yields -25536.
        /// </summary>
        [DataMember]
        public short Haftegi { get; set; }

        [DataMember]
        public short Shift1 { get; set; }

        [DataMember]
        public short Shift2 { get; set; }

        [DataMember]
        public short Shift3 { get; set; }

        /// <summary>
        /// This is the only double field, so its values carry binary rounding. For example, 0.1 +
        /// 0.2 is stored as 0.30000000000000004, and an exact equality test against 0.3 fails.
        /// </summary>
        [DataMember]
        public double Peldavia_Prsnt { get; set; }

        [DataMember]
        public int Nowbat { get; set; }

        [DataMember]
        public int Abs_Days { get; set; }

        /// <summary>
        /// R_Mam1 to R_Mam6 form a numbered set of separate properties rather than an array. Code
        /// reaches each one by name, so a seventh slot would mean a new property and a contract
        /// change.
        /// </summary>
        [DataMember]
        public int R_Mam1 { get; set; }

        [DataMember]
        public int R_Mam2 { get; set; }

        [DataMember]
        public int R_Mam3 { get; set; }

        [DataMember]
        public int R_Mam4 { get; set; }

        [DataMember]
        public int R_Mam5 { get; set; }

        [DataMember]
        public int R_Mam6 { get; set; }

        [DataMember]
        public int R_Bim { get; set; }

        [DataMember]
        public int R_Este { get; set; }

        [DataMember]
        public int R_Esth { get; set; }

        [DataMember]
        public int R_Bh1 { get; set; }

        [DataMember]
        public int R_Bh2 { get; set; }

        [DataMember]
        public int R_Bh3 { get; set; }

        [DataMember]
        public int R_Bh4 { get; set; }

        [DataMember]
        public int R_h2 { get; set; }

        [DataMember]
        public int R_Bh_Off { get; set; }

        [DataMember]
        public int R_Za { get; set; }

        [DataMember]
        public int R_Tahs { get; set; }

        [DataMember]
        public int R_Tash { get; set; }

        [DataMember]
        public int R_Varz { get; set; }

        [DataMember]
        public int R_Ezd { get; set; }

        [DataMember]
        public int R_Fout { get; set; }

        [DataMember]
        public int R_Jan { get; set; }

        [DataMember]
        public int Tavafoghi { get; set; }

        [DataMember]
        public int Mo_R_HW { get; set; }

        [DataMember]
        public int Tat_Rasmi { get; set; }

        [DataMember]
        public int Tat_Shift { get; set; }

        [DataMember]
        public int Tatil { get; set; }

        [DataMember]
        public int Tat_Khas { get; set; }

        /// <summary>
        /// S_Ma1 to S_Ma6 repeat the six-slot pattern of R_Mam1 to R_Mam6 as independent
        /// properties. Nothing in the class relates the two sets.
        /// </summary>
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
        public int Takhir_S { get; set; }

        [DataMember]
        public int Adi { get; set; }

        [DataMember]
        public int TNakhales { get; set; }

        [DataMember]
        public int Total_W { get; set; }

        [DataMember]
        public int Shabkari { get; set; }

        [DataMember]
        public int Ezafe1 { get; set; }

        [DataMember]
        public int Ez_Mazad { get; set; }

        [DataMember]
        public int Ezafe2 { get; set; }

        [DataMember]
        public int EzafeM { get; set; }

        [DataMember]
        public int Ezafe_T { get; set; }

        [DataMember]
        public int Ezafe_S { get; set; }

        [DataMember]
        public int Ez_Pay { get; set; }

        [DataMember]
        public int Holiday_W { get; set; }

        [DataMember]
        public int Delay_Time { get; set; }

        [DataMember]
        public int Hurry_Time { get; set; }

        [DataMember]
        public int Lunch { get; set; }

        [DataMember]
        public int Diner { get; set; }

        [DataMember]
        public int Service { get; set; }

        /// <summary>
        /// Full_N defaults to false, and EmitDefaultValue defaults to true. So false is still
        /// written as an element rather than omitted.
        /// </summary>
        [DataMember]
        public bool Full_N { get; set; }

        [DataMember]
        public int Abs_2_Mor { get; set; }

        [DataMember]
        public int K_Inc_Work { get; set; }

        [DataMember]
        public int K_R2T_Abs { get; set; }

        [DataMember]
        public int K_R2T_Bh { get; set; }

        [DataMember]
        public int K_R2T_Bh2 { get; set; }

        [DataMember]
        public int K_R2T_Bim { get; set; }

        [DataMember]
        public int K_R2T_Esth { get; set; }

        [DataMember]
        public int K_R2T_Nakh { get; set; }

        [DataMember]
        public int K_Jobran { get; set; }

        /// <summary>
        /// Counter1 to Counter9 and Timer1 to Timer9 are two fixed sets of nine ints. As with the
        /// other numbered sets, each slot is addressed individually by name.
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

        [DataMember]
        public int Timer9 { get; set; }

        [DataMember]
        public int R_Not_Emp { get; set; }

        [DataMember]
        public int R_Mandeh { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        /// <summary>
        /// Grp_No is the only nullable field outside D1 to D31. Null stays distinct from 0, and it
        /// is also the value left when the element is absent on input.
        /// </summary>
        [DataMember]
        public short? Grp_No { get; set; }

        [DataMember]
        public int Breakfast { get; set; }

        [DataMember]
        public int Prev_Ez { get; set; }

        [DataMember]
        public int Prev_Ez2 { get; set; }

        [DataMember]
        public int After_Ez { get; set; }

        [DataMember]
        public int After_Ez2 { get; set; }

        [DataMember]
        public int Ezafe_J { get; set; }

        /// <summary>
        /// InsertToPayRoll is a plain flag with no logic attached here. It is false unless set or
        /// received as true.
        /// </summary>
        [DataMember]
        public bool InsertToPayRoll { get; set; }

        [DataMember]
        public int Abs2Null { get; set; }

        [DataMember]
        public int Mor2Null { get; set; }

        [DataMember]
        public int Ezafeh2Null { get; set; }

        [DataMember]
        public int ShiftHozoor { get; set; }

        [DataMember]
        public int EzHozoor { get; set; }

        [DataMember]
        public int DelayFloatingTime { get; set; }

        [DataMember]
        public int HurryFloatingTime { get; set; }

        [DataMember]
        public int NofRamezan { get; set; }

        [DataMember]
        public int NightHozoor { get; set; }

        [DataMember]
        public int DayHozoor { get; set; }

        [DataMember]
        public int NightMMS { get; set; }

        [DataMember]
        public int DayMMS { get; set; }

        [DataMember]
        public int TatilHozoor { get; set; }

        [DataMember]
        public int MorDayHozoor { get; set; }

        [DataMember]
        public int MamDayHozoor { get; set; }

        [DataMember]
        public int ShiftMMS { get; set; }

        [DataMember]
        public int EzMMS { get; set; }

        /// <summary>
        /// D1 to D31 are nullable ints numbered 1 through 31. With EmitDefaultValue at its default
        /// of true, a null is written as a nil element rather than dropped, and a missing element
        /// reads back as null, not 0.
        /// </summary>
        [DataMember]
        public int? D1 { get; set; }

        [DataMember]
        public int? D2 { get; set; }

        [DataMember]
        public int? D3 { get; set; }

        [DataMember]
        public int? D4 { get; set; }

        [DataMember]
        public int? D5 { get; set; }

        [DataMember]
        public int? D6 { get; set; }

        [DataMember]
        public int? D7 { get; set; }

        [DataMember]
        public int? D8 { get; set; }

        [DataMember]
        public int? D9 { get; set; }

        [DataMember]
        public int? D10 { get; set; }

        [DataMember]
        public int? D11 { get; set; }

        [DataMember]
        public int? D12 { get; set; }

        [DataMember]
        public int? D13 { get; set; }

        [DataMember]
        public int? D14 { get; set; }

        [DataMember]
        public int? D15 { get; set; }

        [DataMember]
        public int? D16 { get; set; }

        [DataMember]
        public int? D17 { get; set; }

        [DataMember]
        public int? D18 { get; set; }

        [DataMember]
        public int? D19 { get; set; }

        [DataMember]
        public int? D20 { get; set; }

        [DataMember]
        public int? D21 { get; set; }

        [DataMember]
        public int? D22 { get; set; }

        [DataMember]
        public int? D23 { get; set; }

        [DataMember]
        public int? D24 { get; set; }

        [DataMember]
        public int? D25 { get; set; }

        [DataMember]
        public int? D26 { get; set; }

        [DataMember]
        public int? D27 { get; set; }

        [DataMember]
        public int? D28 { get; set; }

        [DataMember]
        public int? D29 { get; set; }

        [DataMember]
        public int? D30 { get; set; }

        [DataMember]
        public int? D31 { get; set; }

        /// <summary>
        /// R_Tavafoghi through R_Rasmi and the R2T_ fields that follow share stems with earlier
        /// fields such as Tavafoghi and R_Bim. Each is a separate value, so setting one never
        /// updates its namesake.
        /// </summary>
        [DataMember]
        public int R_Tavafoghi { get; set; }

        [DataMember]
        public int R_HardWork { get; set; }

        [DataMember]
        public int R_Rasmi { get; set; }

        [DataMember]
        public int R2T_Bim { get; set; }

        [DataMember]
        public int R2T_Este { get; set; }

        [DataMember]
        public int R2T_Esth { get; set; }

        [DataMember]
        public int R2T_Bh1 { get; set; }

        [DataMember]
        public int R2T_Bh2 { get; set; }

        [DataMember]
        public int R2T_Bh3 { get; set; }

        [DataMember]
        public int R2T_Bh4 { get; set; }

        [DataMember]
        public int R2T_Za { get; set; }

        [DataMember]
        public int R2T_Tahs { get; set; }

        [DataMember]
        public int R2T_Tash { get; set; }

        [DataMember]
        public int R2T_Varz { get; set; }

        [DataMember]
        public int R2T_Ezd { get; set; }

        [DataMember]
        public int R2T_Fout { get; set; }

        [DataMember]
        public int R2T_Jan { get; set; }

        [DataMember]
        public int R2T_Tavafoghi { get; set; }

        [DataMember]
        public int R2T_HardWork { get; set; }

        [DataMember]
        public int R2T_Rasmi { get; set; }

        /// <summary>
        /// Exit_Time sits among the R2T_ fields in source order only. Because no Order is given,
        /// serialization places it alphabetically instead.
        /// </summary>
        [DataMember]
        public int Exit_Time { get; set; }

        [DataMember]
        public int R2T_Abs { get; set; }

        [DataMember]
        public int R2T_Nakhales { get; set; }

        [DataMember]
        public int Mandeh { get; set; }

        [DataMember]
        public int R_Adi { get; set; }

        [DataMember]
        public int R_Holiday_W { get; set; }

        [DataMember]
        public int R_Shabkari { get; set; }

        [DataMember]
        public int R_Nowbat { get; set; }

        [DataMember]
        public int EzafeN { get; set; }

        [DataMember]
        public int Sum_Ezafe { get; set; }

        /// <summary>
        /// R_Bim1To30 and R_Za1To30 are stored apart from R_Bim and R_Za. Any relation between the
        /// two sets must be kept by whoever fills them.
        /// </summary>
        [DataMember]
        public int R_Bim1To30 { get; set; }

        [DataMember]
        public int R_Za1To30 { get; set; }
    }
}
