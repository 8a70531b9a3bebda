/*
 * Holds one record of 198 values: employee numbers, a Year/Month pair, a long run of ints, two
 * bools, nullable numbers and a Group reference, in a mutable object derived from EntityBaseType.
 * Every member is a private backing field paired with a public property. Each getter returns its
 * field and each setter stores the value unchanged, so no property computes, checks or links
 * anything. Callers build an instance with the parameterless constructor and fill it through the
 * setters in any order. Until a setter runs, each value keeps its type's default.
 */
using System;

namespace Dalnoro.Data
{
    /// <summary>
    /// None of the members declared here override or call into EntityBaseType. The class is not
    /// sealed and Group is its only virtual member, so a subclass can intercept reads and writes of
    /// Group only. Every other property remains a direct field access.
    /// </summary>
    public class Karkerd : EntityBaseType
    {
        /// <summary>
        /// _Id holds whatever integer a caller assigns. After the empty constructor it is 0, and
        /// nothing in this class generates or checks it, so two instances can carry the same Id.
        /// </summary>
        private int _Id;
        /// <summary>
        /// _Emp_No is an int while _Pers_No below is a long. Copying Pers_No into an int needs an
        /// explicit cast, and in an unchecked context 3,000,000,000 wraps to -1,294,967,296.
        /// </summary>
        private int _Emp_No;
        private long _Pers_No;
        /// <summary>
        /// _Year and _Month are plain ints with no range check. Month accepts 0, 13 or a negative
        /// number as readily as 1 through 12, and both start at 0 until set.
        /// </summary>
        private int _Year;
        private int _Month;
        /// <summary>
        /// _Haftegi and the three shift fields are short, range -32,768 to 32,767. Arithmetic on
        /// shorts produces int in C#, so storing Shift1 + Shift2 back needs a cast. An unchecked
        /// (short)40000 becomes -25,536.
        /// </summary>
        private short _Haftegi;
        private short _Shift1;
        private short _Shift2;
        private short _Shift3;
        /// <summary>
        /// _Peldavia_Prsnt is the only double field. Values produced by arithmetic may not compare
        /// equal with ==: for example, 0.1 + 0.2 == 0.3 is false. Exact comparisons of this field
        /// against a computed number can therefore fail.
        /// </summary>
        private double _Peldavia_Prsnt;
        /// <summary>
        /// _Nowbat and _Abs_Days start at 0. No setter ties Abs_Days to the D1 through D31 values
        /// further down, so each must be assigned on its own.
        /// </summary>
        private int _Nowbat;
        private int _Abs_Days;
        /// <summary>
        /// _R_Mam1 through _R_Mam6 form a numbered run of six ints exposed as six separate
        /// properties. Code that wants to loop over them has to name each one or go through
        /// reflection.
        /// </summary>
        private int _R_Mam1;
        private int _R_Mam2;
        private int _R_Mam3;
        private int _R_Mam4;
        private int _R_Mam5;
        private int _R_Mam6;
        /// <summary>
        /// Each R_ field from _R_Bim to _R_Jan has an R2T_ namesake declared later, for example
        /// _R_Bim and _R2T_Bim. _R_Bh_Off has none. The class keeps every pair as two unrelated
        /// ints, so updating one leaves the other unchanged.
        /// </summary>
        private int _R_Bim;
        private int _R_Este;
        private int _R_Esth;
        private int _R_Bh1;
        private int _R_Bh2;
        private int _R_Bh3;
        private int _R_Bh4;
        private int _R_Bh_Off;
        private int _R_Za;
        private int _R_Tahs;
        private int _R_Tash;
        private int _R_Varz;
        private int _R_Ezd;
        private int _R_Fout;
        private int _R_Jan;
        /// <summary>
        /// _Tat_Rasmi and _Tat_Shift are separate from _Tatil and _Tat_Khas declared further down.
        /// Each of the four keeps only what was last assigned to it.
        /// </summary>
        private int _Tat_Rasmi;
        private int _Tat_Shift;
        /// <summary>
        /// _S_Ma1 through _S_Ma6 have the same six-member numbering as _R_Mam1 through _R_Mam6.
        /// Nothing here copies or compares values between the two runs.
        /// </summary>
        private int _S_Ma1;
        private int _S_Ma2;
        private int _S_Ma3;
        private int _S_Ma4;
        private int _S_Ma5;
        private int _S_Ma6;
        private int _S_Abs;
        private int _S_Sha;
        private int _S_Jan;
        private int _S_Tahs;
        private int _S_Este;
        private int _S_Bh1;
        private int _S_Bh2;
        private int _S_Bh3;
        private int _S_Var;
        private int _S_Ba1;
        private int _S_Ba2;
        /// <summary>
        /// _Takhir_S, _Adi and _TNakhales are stored ints. _TNakhales and _R2T_Nakhales are
        /// distinct fields with no link between them.
        /// </summary>
        private int _Takhir_S;
        private int _Adi;
        private int _TNakhales;
        /// <summary>
        /// _Total_W is stored, not computed: its getter returns whatever was last assigned. It does
        /// not follow changes to any other field of this class.
        /// </summary>
        private int _Total_W;
        private int _Shabkari;
        /// <summary>
        /// Every field whose name starts with _Ezafe, spread through the class, is an independent
        /// int. _Sum_Ezafe, declared much later, is another stored value that the class never
        /// derives from them.
        /// </summary>
        private int _Ezafe1;
        private int _Ez_Mazad;
        private int _Ezafe2;
        private int _EzafeM;
        private int _Ezafe_T;
        private int _Ezafe_S;
        private int _Ez_Pay;
        private int _Holiday_W;
        /// <summary>
        /// _Delay_Time and _Hurry_Time are kept apart from _DelayFloatingTime, _HurryFloatingTime,
        /// _MovajahDelay and _SDelayTime. Each of these holds its own value and none is updated
        /// from another.
        /// </summary>
        private int _Delay_Time;
        private int _Hurry_Time;
        /// <summary>
        /// _Lunch, _Diner, _Service and _Breakfast (declared later) are ints, not bools. They can
        /// hold any integer, including negatives, and start at 0.
        /// </summary>
        private int _Lunch;
        private int _Diner;
        private int _Service;
        /// <summary>
        /// _Full_N is one of only two bool fields, the other being _InsertToPayRoll. Both start
        /// false.
        /// </summary>
        private bool _Full_N;
        private int _Abs_2_Mor;
        /// <summary>
        /// _K_Inc_Work and _K_Jobran are ordinary ints with no relation enforced to any other
        /// field.
        /// </summary>
        private int _K_Inc_Work;
        private int _K_Jobran;
        /// <summary>
        /// _Counter1 through _Counter9 and _Timer1 through _Timer9 are two runs of nine ints each.
        /// No array backs them, so a tenth member would mean adding both a field and a property.
        /// </summary>
        private int _Counter1;
        private int _Counter2;
        private int _Counter3;
        private int _Counter4;
        private int _Counter5;
        private int _Counter6;
        private int _Counter7;
        private int _Counter8;
        private int _Counter9;
        private int _Timer1;
        private int _Timer2;
        private int _Timer3;
        private int _Timer4;
        private int _Timer5;
        private int _Timer6;
        private int _Timer7;
        private int _Timer8;
        private int _Timer9;
        /// <summary>
        /// _R_Not_Emp and _R_Mandeh start at 0. _R_Mandeh and _Mandeh, declared later, are separate
        /// fields.
        /// </summary>
        private int _R_Not_Emp;
        private int _R_Mandeh;
        /// <summary>
        /// _Sec_No is a non-nullable int, so an unset value reads as 0. By contrast, _Grp_No on the
        /// next line can be null.
        /// </summary>
        private int _Sec_No;
        /// <summary>
        /// _Grp_No is a nullable short, so it can record no value as null, distinct from 0. It is
        /// declared apart from the _Group reference at the end of the field list. No member keeps
        /// the number and the object in agreement.
        /// </summary>
        private Nullable<short> _Grp_No;
        private int _Breakfast;
        /// <summary>
        /// _Prev_Ez, _Prev_Ez2, _After_Ez and _After_Ez2 are four independent ints. No setter
        /// orders or sums them.
        /// </summary>
        private int _Prev_Ez;
        private int _Prev_Ez2;
        private int _After_Ez;
        private int _After_Ez2;
        private int _Ezafe_J;
        /// <summary>
        /// _InsertToPayRoll defaults to false. An instance built with the empty constructor reports
        /// false until a caller sets it.
        /// </summary>
        private bool _InsertToPayRoll;
        /// <summary>
        /// _Abs2Null, _Mor2Null and _Ezafeh2Null are plain ints despite the word in their names.
        /// They cannot be null and start at 0.
        /// </summary>
        private int _Abs2Null;
        private int _Mor2Null;
        private int _Ezafeh2Null;
        /// <summary>
        /// The Hozoor and MMS ints from here to _EzMMS are each stored separately. No field among
        /// them is computed from the others by this class.
        /// </summary>
        private int _ShiftHozoor;
        private int _EzHozoor;
        private int _DelayFloatingTime;
        private int _HurryFloatingTime;
        private int _NofRamezan;
        private int _NightHozoor;
        private int _DayHozoor;
        private int _NightMMS;
        private int _DayMMS;
        private int _TatilHozoor;
        private int _MorDayHozoor;
        private int _MamDayHozoor;
        private int _ShiftMMS;
        private int _EzMMS;
        /// <summary>
        /// _D1 through _D31 are 31 nullable ints, so null and 0 are different states. Lifted
        /// arithmetic propagates null: D1 + D2 with D1 = 5 and D2 = null gives null. D1.Value on a
        /// null entry throws InvalidOperationException, while GetValueOrDefault() returns 0.
        /// </summary>
        private Nullable<int> _D1;
        private Nullable<int> _D2;
        private Nullable<int> _D3;
        private Nullable<int> _D4;
        private Nullable<int> _D5;
        private Nullable<int> _D6;
        private Nullable<int> _D7;
        private Nullable<int> _D8;
        private Nullable<int> _D9;
        private Nullable<int> _D10;
        private Nullable<int> _D11;
        private Nullable<int> _D12;
        private Nullable<int> _D13;
        private Nullable<int> _D14;
        private Nullable<int> _D15;
        private Nullable<int> _D16;
        private Nullable<int> _D17;
        private Nullable<int> _D18;
        private Nullable<int> _D19;
        private Nullable<int> _D20;
        private Nullable<int> _D21;
        private Nullable<int> _D22;
        private Nullable<int> _D23;
        private Nullable<int> _D24;
        private Nullable<int> _D25;
        private Nullable<int> _D26;
        private Nullable<int> _D27;
        private Nullable<int> _D28;
        private Nullable<int> _D29;
        private Nullable<int> _D30;
        private Nullable<int> _D31;
        /// <summary>
        /// _Tatil and _Tat_Khas start at 0. Neither is derived from _Tat_Rasmi, _Tat_Shift or
        /// _TatilHozoor.
        /// </summary>
        private int _Tatil;
        private int _Tat_Khas;
        /// <summary>
        /// _R_Tavafoghi, _R_HardWork and _R_Rasmi each have an R2T_ namesake a few lines down. As
        /// with the earlier R_ fields, the pairs are not linked.
        /// </summary>
        private int _R_Tavafoghi;
        private int _R_HardWork;
        private int _R_Rasmi;
        /// <summary>
        /// These R2T_ ints start at 0, and this class never fills them from their R_ namesakes.
        /// _R2T_Abs and _R2T_Nakhales, declared after _Exit_Time, have no R_ namesake here.
        /// </summary>
        private int _R2T_Bim;
        private int _R2T_Este;
        private int _R2T_Esth;
        private int _R2T_Bh1;
        private int _R2T_Bh2;
        private int _R2T_Bh3;
        private int _R2T_Bh4;
        private int _R2T_Za;
        private int _R2T_Tahs;
        private int _R2T_Tash;
        private int _R2T_Varz;
        private int _R2T_Ezd;
        private int _R2T_Fout;
        private int _R2T_Jan;
        private int _R2T_Tavafoghi;
        private int _R2T_HardWork;
        private int _R2T_Rasmi;
        private int _Exit_Time;
        private int _R2T_Abs;
        private int _R2T_Nakhales;
        private int _Mandeh;
        /// <summary>
        /// _R_Adi, _R_Holiday_W, _R_Shabkari and _R_Nowbat share names with _Adi, _Holiday_W,
        /// _Shabkari and _Nowbat declared earlier. Each pair is two independent ints.
        /// </summary>
        private int _R_Adi;
        private int _R_Holiday_W;
        private int _R_Shabkari;
        private int _R_Nowbat;
        private int _EzafeN;
        private int _Sum_Ezafe;
        private int _MovajahDelay;
        private int _Ez2Terms;
        private int _Khales;
        /// <summary>
        /// _R_Bim1To30 and _R_Za1To30 sit alongside _R_Bim and _R_Za. The class does not compute
        /// either from those fields.
        /// </summary>
        private int _R_Bim1To30;
        private int _R_Za1To30;
        /// <summary>
        /// Four int fields are each followed by a byte field: _FMovajah with _Nof_FMovajah,
        /// _FMorTime with _Nof_FMor, _FMamTime with _Nof_FMam, and _SDelayTime with _Nof_SDelay.
        /// The byte halves hold only 0 to 255.
        /// </summary>
        private int _FMovajah;
        private byte _Nof_FMovajah;
        private int _FMorTime;
        private byte _Nof_FMor;
        private int _FMamTime;
        private byte _Nof_FMam;
        private int _SDelayTime;
        private byte _Nof_SDelay;
        /// <summary>
        /// _BranchCode is an int starting at 0, with no range or format check on assignment.
        /// </summary>
        private int _BranchCode;
        /// <summary>
        /// _Group is the only field of a class type. It starts null, so dereferencing the Group
        /// property on a fresh instance throws NullReferenceException until a caller assigns an
        /// object.
        /// </summary>
        private Group _Group;
        
        /// <summary>
        /// The empty body leaves every field at its default: 0 for the numeric fields, false for
        /// the two bools, and null for the nullable values and Group. Being public and
        /// parameterless, it also allows object-initializer syntax such as new Karkerd { Emp_No =
        /// 12, Month = 3 }.
        /// </summary>
        public Karkerd()
        {
        }
        /// <summary>
        /// Getter and setter go straight to _Id. The setter accepts any int, including 0 and
        /// negatives, and triggers nothing else.
        /// </summary>
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        public int Emp_No
        {
            get
            {
                return _Emp_No;
            }
            set
            {
                _Emp_No = value;
            }
        }
        /// <summary>
        /// Exposed as long, so it accepts values beyond int's range. An int such as Emp_No converts
        /// to it implicitly, but the reverse needs a cast.
        /// </summary>
        public long Pers_No
        {
            get
            {
                return _Pers_No;
            }
            set
            {
                _Pers_No = value;
            }
        }
        /// <summary>
        /// Setting Year does not adjust Month or any other field. Every member of this class is
        /// assigned independently.
        /// </summary>
        public int Year
        {
            get
            {
                return _Year;
            }
            set
            {
                _Year = value;
            }
        }
        /// <summary>
        /// Reading Month on a fresh instance returns 0, which lies outside 1 to 12. A caller cannot
        /// treat the default as a valid month without checking.
        /// </summary>
        public int Month
        {
            get
            {
                return _Month;
            }
            set
            {
                _Month = value;
            }
        }
        /// <summary>
        /// Typed short like Shift1 to Shift3. A value outside -32,768 to 32,767 has to be cast
        /// before assignment, and the cast wraps unless the code runs in a checked context, where
        /// it throws OverflowException.
        /// </summary>
        public short Haftegi
        {
            get
            {
                return _Haftegi;
            }
            set
            {
                _Haftegi = value;
            }
        }
        public short Shift1
        {
            get
            {
                return _Shift1;
            }
            set
            {
                _Shift1 = value;
            }
        }
        public short Shift2
        {
            get
            {
                return _Shift2;
            }
            set
            {
                _Shift2 = value;
            }
        }
        public short Shift3
        {
            get
            {
                return _Shift3;
            }
            set
            {
                _Shift3 = value;
            }
        }
        /// <summary>
        /// Returns the stored double unchanged. NaN and infinities are accepted like any other
        /// value, and NaN never compares equal to itself, not even to NaN.
        /// </summary>
        public double Peldavia_Prsnt
        {
            get
            {
                return _Peldavia_Prsnt;
            }
            set
            {
                _Peldavia_Prsnt = value;
            }
        }
        public int Nowbat
        {
            get
            {
                return _Nowbat;
            }
            set
            {
                _Nowbat = value;
            }
        }
        public int Abs_Days
        {
            get
            {
                return _Abs_Days;
            }
            set
            {
                _Abs_Days = value;
            }
        }
        public int R_Mam1
        {
            get
            {
                return _R_Mam1;
            }
            set
            {
                _R_Mam1 = value;
            }
        }
        public int R_Mam2
        {
            get
            {
                return _R_Mam2;
            }
            set
            {
                _R_Mam2 = value;
            }
        }
        public int R_Mam3
        {
            get
            {
                return _R_Mam3;
            }
            set
            {
                _R_Mam3 = value;
            }
        }
        public int R_Mam4
        {
            get
            {
                return _R_Mam4;
            }
            set
            {
                _R_Mam4 = value;
            }
        }
        public int R_Mam5
        {
            get
            {
                return _R_Mam5;
            }
            set
            {
                _R_Mam5 = value;
            }
        }
        public int R_Mam6
        {
            get
            {
                return _R_Mam6;
            }
            set
            {
                _R_Mam6 = value;
            }
        }
        public int R_Bim
        {
            get
            {
                return _R_Bim;
            }
            set
            {
                _R_Bim = value;
            }
        }
        public int R_Este
        {
            get
            {
                return _R_Este;
            }
            set
            {
                _R_Este = value;
            }
        }
        public int R_Esth
        {
            get
            {
                return _R_Esth;
            }
            set
            {
                _R_Esth = value;
            }
        }
        public int R_Bh1
        {
            get
            {
                return _R_Bh1;
            }
            set
            {
                _R_Bh1 = value;
            }
        }
        public int R_Bh2
        {
            get
            {
                return _R_Bh2;
            }
            set
            {
                _R_Bh2 = value;
            }
        }
        public int R_Bh3
        {
            get
            {
                return _R_Bh3;
            }
            set
            {
                _R_Bh3 = value;
            }
        }
        public int R_Bh4
        {
            get
            {
                return _R_Bh4;
            }
            set
            {
                _R_Bh4 = value;
            }
        }
        public int R_Bh_Off
        {
            get
            {
                return _R_Bh_Off;
            }
            set
            {
                _R_Bh_Off = value;
            }
        }
        public int R_Za
        {
            get
            {
                return _R_Za;
            }
            set
            {
                _R_Za = value;
            }
        }
        public int R_Tahs
        {
            get
            {
                return _R_Tahs;
            }
            set
            {
                _R_Tahs = value;
            }
        }
        public int R_Tash
        {
            get
            {
                return _R_Tash;
            }
            set
            {
                _R_Tash = value;
            }
        }
        public int R_Varz
        {
            get
            {
                return _R_Varz;
            }
            set
            {
                _R_Varz = value;
            }
        }
        public int R_Ezd
        {
            get
            {
                return _R_Ezd;
            }
            set
            {
                _R_Ezd = value;
            }
        }
        public int R_Fout
        {
            get
            {
                return _R_Fout;
            }
            set
            {
                _R_Fout = value;
            }
        }
        public int R_Jan
        {
            get
            {
                return _R_Jan;
            }
            set
            {
                _R_Jan = value;
            }
        }
        public int Tat_Rasmi
        {
            get
            {
                return _Tat_Rasmi;
            }
            set
            {
                _Tat_Rasmi = value;
            }
        }
        public int Tat_Shift
        {
            get
            {
                return _Tat_Shift;
            }
            set
            {
                _Tat_Shift = value;
            }
        }
        public int S_Ma1
        {
            get
            {
                return _S_Ma1;
            }
            set
            {
                _S_Ma1 = value;
            }
        }
        public int S_Ma2
        {
            get
            {
                return _S_Ma2;
            }
            set
            {
                _S_Ma2 = value;
            }
        }
        public int S_Ma3
        {
            get
            {
                return _S_Ma3;
            }
            set
            {
                _S_Ma3 = value;
            }
        }
        public int S_Ma4
        {
            get
            {
                return _S_Ma4;
            }
            set
            {
                _S_Ma4 = value;
            }
        }
        public int S_Ma5
        {
            get
            {
                return _S_Ma5;
            }
            set
            {
                _S_Ma5 = value;
            }
        }
        public int S_Ma6
        {
            get
            {
                return _S_Ma6;
            }
            set
            {
                _S_Ma6 = value;
            }
        }
        public int S_Abs
        {
            get
            {
                return _S_Abs;
            }
            set
            {
                _S_Abs = value;
            }
        }
        public int S_Sha
        {
            get
            {
                return _S_Sha;
            }
            set
            {
                _S_Sha = value;
            }
        }
        public int S_Jan
        {
            get
            {
                return _S_Jan;
            }
            set
            {
                _S_Jan = value;
            }
        }
        public int S_Tahs
        {
            get
            {
                return _S_Tahs;
            }
            set
            {
                _S_Tahs = value;
            }
        }
        public int S_Este
        {
            get
            {
                return _S_Este;
            }
            set
            {
                _S_Este = value;
            }
        }
        public int S_Bh1
        {
            get
            {
                return _S_Bh1;
            }
            set
            {
                _S_Bh1 = value;
            }
        }
        public int S_Bh2
        {
            get
            {
                return _S_Bh2;
            }
            set
            {
                _S_Bh2 = value;
            }
        }
        public int S_Bh3
        {
            get
            {
                return _S_Bh3;
            }
            set
            {
                _S_Bh3 = value;
            }
        }
        public int S_Var
        {
            get
            {
                return _S_Var;
            }
            set
            {
                _S_Var = value;
            }
        }
        public int S_Ba1
        {
            get
            {
                return _S_Ba1;
            }
            set
            {
                _S_Ba1 = value;
            }
        }
        public int S_Ba2
        {
            get
            {
                return _S_Ba2;
            }
            set
            {
                _S_Ba2 = value;
            }
        }
        public int Takhir_S
        {
            get
            {
                return _Takhir_S;
            }
            set
            {
                _Takhir_S = value;
            }
        }
        /// <summary>
        /// Adi and R_Adi are separate properties. Writing one does not change the value returned by
        /// the other.
        /// </summary>
        public int Adi
        {
            get
            {
                return _Adi;
            }
            set
            {
                _Adi = value;
            }
        }
        public int TNakhales
        {
            get
            {
                return _TNakhales;
            }
            set
            {
                _TNakhales = value;
            }
        }
        /// <summary>
        /// Total_W returns only its own field. It does not add up any of the other int properties
        /// when read.
        /// </summary>
        public int Total_W
        {
            get
            {
                return _Total_W;
            }
            set
            {
                _Total_W = value;
            }
        }
        public int Shabkari
        {
            get
            {
                return _Shabkari;
            }
            set
            {
                _Shabkari = value;
            }
        }
        public int Ezafe1
        {
            get
            {
                return _Ezafe1;
            }
            set
            {
                _Ezafe1 = value;
            }
        }
        public int Ez_Mazad
        {
            get
            {
                return _Ez_Mazad;
            }
            set
            {
                _Ez_Mazad = value;
            }
        }
        public int Ezafe2
        {
            get
            {
                return _Ezafe2;
            }
            set
            {
                _Ezafe2 = value;
            }
        }
        public int EzafeM
        {
            get
            {
                return _EzafeM;
            }
            set
            {
                _EzafeM = value;
            }
        }
        public int Ezafe_T
        {
            get
            {
                return _Ezafe_T;
            }
            set
            {
                _Ezafe_T = value;
            }
        }
        public int Ezafe_S
        {
            get
            {
                return _Ezafe_S;
            }
            set
            {
                _Ezafe_S = value;
            }
        }
        public int Ez_Pay
        {
            get
            {
                return _Ez_Pay;
            }
            set
            {
                _Ez_Pay = value;
            }
        }
        public int Holiday_W
        {
            get
            {
                return _Holiday_W;
            }
            set
            {
                _Holiday_W = value;
            }
        }
        public int Delay_Time
        {
            get
            {
                return _Delay_Time;
            }
            set
            {
                _Delay_Time = value;
            }
        }
        public int Hurry_Time
        {
            get
            {
                return _Hurry_Time;
            }
            set
            {
                _Hurry_Time = value;
            }
        }
        public int Lunch
        {
            get
            {
                return _Lunch;
            }
            set
            {
                _Lunch = value;
            }
        }
        public int Diner
        {
            get
            {
                return _Diner;
            }
            set
            {
                _Diner = value;
            }
        }
        public int Service
        {
            get
            {
                return _Service;
            }
            set
            {
                _Service = value;
            }
        }
        /// <summary>
        /// Plain bool with no third state. Unlike Grp_No or D1 through D31, it cannot express an
        /// unset value separately from false.
        /// </summary>
        public bool Full_N
        {
            get
            {
                return _Full_N;
            }
            set
            {
                _Full_N = value;
            }
        }
        public int Abs_2_Mor
        {
            get
            {
                return _Abs_2_Mor;
            }
            set
            {
                _Abs_2_Mor = value;
            }
        }
        public int K_Inc_Work
        {
            get
            {
                return _K_Inc_Work;
            }
            set
            {
                _K_Inc_Work = value;
            }
        }
        public int K_Jobran
        {
            get
            {
                return _K_Jobran;
            }
            set
            {
                _K_Jobran = value;
            }
        }
        /// <summary>
        /// Counter1 through Counter9 are independent properties. The class keeps no total of them
        /// and no link to Timer1 through Timer9.
        /// </summary>
        public int Counter1
        {
            get
            {
                return _Counter1;
            }
            set
            {
                _Counter1 = value;
            }
        }
        public int Counter2
        {
            get
            {
                return _Counter2;
            }
            set
            {
                _Counter2 = value;
            }
        }
        public int Counter3
        {
            get
            {
                return _Counter3;
            }
            set
            {
                _Counter3 = value;
            }
        }
        public int Counter4
        {
            get
            {
                return _Counter4;
            }
            set
            {
                _Counter4 = value;
            }
        }
        public int Counter5
        {
            get
            {
                return _Counter5;
            }
            set
            {
                _Counter5 = value;
            }
        }
        public int Counter6
        {
            get
            {
                return _Counter6;
            }
            set
            {
                _Counter6 = value;
            }
        }
        public int Counter7
        {
            get
            {
                return _Counter7;
            }
            set
            {
                _Counter7 = value;
            }
        }
        public int Counter8
        {
            get
            {
                return _Counter8;
            }
            set
            {
                _Counter8 = value;
            }
        }
        public int Counter9
        {
            get
            {
                return _Counter9;
            }
            set
            {
                _Counter9 = value;
            }
        }
        /// <summary>
        /// Timer1 is a stored int like the Counter properties. Reading or writing it does not
        /// start, stop or measure anything.
        /// </summary>
        public int Timer1
        {
            get
            {
                return _Timer1;
            }
            set
            {
                _Timer1 = value;
            }
        }
        public int Timer2
        {
            get
            {
                return _Timer2;
            }
            set
            {
                _Timer2 = value;
            }
        }
        public int Timer3
        {
            get
            {
                return _Timer3;
            }
            set
            {
                _Timer3 = value;
            }
        }
        public int Timer4
        {
            get
            {
                return _Timer4;
            }
            set
            {
                _Timer4 = value;
            }
        }
        public int Timer5
        {
            get
            {
                return _Timer5;
            }
            set
            {
                _Timer5 = value;
            }
        }
        public int Timer6
        {
            get
            {
                return _Timer6;
            }
            set
            {
                _Timer6 = value;
            }
        }
        public int Timer7
        {
            get
            {
                return _Timer7;
            }
            set
            {
                _Timer7 = value;
            }
        }
        public int Timer8
        {
            get
            {
                return _Timer8;
            }
            set
            {
                _Timer8 = value;
            }
        }
        public int Timer9
        {
            get
            {
                return _Timer9;
            }
            set
            {
                _Timer9 = value;
            }
        }
        public int R_Not_Emp
        {
            get
            {
                return _R_Not_Emp;
            }
            set
            {
                _R_Not_Emp = value;
            }
        }
        public int R_Mandeh
        {
            get
            {
                return _R_Mandeh;
            }
            set
            {
                _R_Mandeh = value;
            }
        }
        public int Sec_No
        {
            get
            {
                return _Sec_No;
            }
            set
            {
                _Sec_No = value;
            }
        }
        /// <summary>
        /// HasValue is false on a fresh instance. Comparing Grp_No == 3 while it is null yields
        /// false rather than throwing, but Grp_No.Value throws InvalidOperationException.
        /// </summary>
        public Nullable<short> Grp_No
        {
            get
            {
                return _Grp_No;
            }
            set
            {
                _Grp_No = value;
            }
        }
        public int Breakfast
        {
            get
            {
                return _Breakfast;
            }
            set
            {
                _Breakfast = value;
            }
        }
        public int Prev_Ez
        {
            get
            {
                return _Prev_Ez;
            }
            set
            {
                _Prev_Ez = value;
            }
        }
        public int Prev_Ez2
        {
            get
            {
                return _Prev_Ez2;
            }
            set
            {
                _Prev_Ez2 = value;
            }
        }
        public int After_Ez
        {
            get
            {
                return _After_Ez;
            }
            set
            {
                _After_Ez = value;
            }
        }
        public int After_Ez2
        {
            get
            {
                return _After_Ez2;
            }
            set
            {
                _After_Ez2 = value;
            }
        }
        public int Ezafe_J
        {
            get
            {
                return _Ezafe_J;
            }
            set
            {
                _Ezafe_J = value;
            }
        }
        /// <summary>
        /// Setting this flag only stores it. The class takes no action in response.
        /// </summary>
        public bool InsertToPayRoll
        {
            get
            {
                return _InsertToPayRoll;
            }
            set
            {
                _InsertToPayRoll = value;
            }
        }
        /// <summary>
        /// Although named with Null, the property type is a non-nullable int. Assigning null does
        /// not compile, and reading an unset value returns 0.
        /// </summary>
        public int Abs2Null
        {
            get
            {
                return _Abs2Null;
            }
            set
            {
                _Abs2Null = value;
            }
        }
        public int Mor2Null
        {
            get
            {
                return _Mor2Null;
            }
            set
            {
                _Mor2Null = value;
            }
        }
        public int Ezafeh2Null
        {
            get
            {
                return _Ezafeh2Null;
            }
            set
            {
                _Ezafeh2Null = value;
            }
        }
        public int ShiftHozoor
        {
            get
            {
                return _ShiftHozoor;
            }
            set
            {
                _ShiftHozoor = value;
            }
        }
        public int EzHozoor
        {
            get
            {
                return _EzHozoor;
            }
            set
            {
                _EzHozoor = value;
            }
        }
        public int DelayFloatingTime
        {
            get
            {
                return _DelayFloatingTime;
            }
            set
            {
                _DelayFloatingTime = value;
            }
        }
        public int HurryFloatingTime
        {
            get
            {
                return _HurryFloatingTime;
            }
            set
            {
                _HurryFloatingTime = value;
            }
        }
        public int NofRamezan
        {
            get
            {
                return _NofRamezan;
            }
            set
            {
                _NofRamezan = value;
            }
        }
        public int NightHozoor
        {
            get
            {
                return _NightHozoor;
            }
            set
            {
                _NightHozoor = value;
            }
        }
        public int DayHozoor
        {
            get
            {
                return _DayHozoor;
            }
            set
            {
                _DayHozoor = value;
            }
        }
        public int NightMMS
        {
            get
            {
                return _NightMMS;
            }
            set
            {
                _NightMMS = value;
            }
        }
        public int DayMMS
        {
            get
            {
                return _DayMMS;
            }
            set
            {
                _DayMMS = value;
            }
        }
        public int TatilHozoor
        {
            get
            {
                return _TatilHozoor;
            }
            set
            {
                _TatilHozoor = value;
            }
        }
        public int MorDayHozoor
        {
            get
            {
                return _MorDayHozoor;
            }
            set
            {
                _MorDayHozoor = value;
            }
        }
        public int MamDayHozoor
        {
            get
            {
                return _MamDayHozoor;
            }
            set
            {
                _MamDayHozoor = value;
            }
        }
        public int ShiftMMS
        {
            get
            {
                return _ShiftMMS;
            }
            set
            {
                _ShiftMMS = value;
            }
        }
        public int EzMMS
        {
            get
            {
                return _EzMMS;
            }
            set
            {
                _EzMMS = value;
            }
        }
        /// <summary>
        /// D1 returns _D1 as it is, so null comes back as null. Summing D1 through D31 with + gives
        /// null if any single entry is null, while summing their GetValueOrDefault() results counts
        /// nulls as 0.
        /// </summary>
        public Nullable<int> D1
        {
            get
            {
                return _D1;
            }
            set
            {
                _D1 = value;
            }
        }
        public Nullable<int> D2
        {
            get
            {
                return _D2;
            }
            set
            {
                _D2 = value;
            }
        }
        public Nullable<int> D3
        {
            get
            {
                return _D3;
            }
            set
            {
                _D3 = value;
            }
        }
        public Nullable<int> D4
        {
            get
            {
                return _D4;
            }
            set
            {
                _D4 = value;
            }
        }
        public Nullable<int> D5
        {
            get
            {
                return _D5;
            }
            set
            {
                _D5 = value;
            }
        }
        public Nullable<int> D6
        {
            get
            {
                return _D6;
            }
            set
            {
                _D6 = value;
            }
        }
        public Nullable<int> D7
        {
            get
            {
                return _D7;
            }
            set
            {
                _D7 = value;
            }
        }
        public Nullable<int> D8
        {
            get
            {
                return _D8;
            }
            set
            {
                _D8 = value;
            }
        }
        public Nullable<int> D9
        {
            get
            {
                return _D9;
            }
            set
            {
                _D9 = value;
            }
        }
        public Nullable<int> D10
        {
            get
            {
                return _D10;
            }
            set
            {
                _D10 = value;
            }
        }
        public Nullable<int> D11
        {
            get
            {
                return _D11;
            }
            set
            {
                _D11 = value;
            }
        }
        public Nullable<int> D12
        {
            get
            {
                return _D12;
            }
            set
            {
                _D12 = value;
            }
        }
        public Nullable<int> D13
        {
            get
            {
                return _D13;
            }
            set
            {
                _D13 = value;
            }
        }
        public Nullable<int> D14
        {
            get
            {
                return _D14;
            }
            set
            {
                _D14 = value;
            }
        }
        public Nullable<int> D15
        {
            get
            {
                return _D15;
            }
            set
            {
                _D15 = value;
            }
        }
        public Nullable<int> D16
        {
            get
            {
                return _D16;
            }
            set
            {
                _D16 = value;
            }
        }
        public Nullable<int> D17
        {
            get
            {
                return _D17;
            }
            set
            {
                _D17 = value;
            }
        }
        public Nullable<int> D18
        {
            get
            {
                return _D18;
            }
            set
            {
                _D18 = value;
            }
        }
        public Nullable<int> D19
        {
            get
            {
                return _D19;
            }
            set
            {
                _D19 = value;
            }
        }
        public Nullable<int> D20
        {
            get
            {
                return _D20;
            }
            set
            {
                _D20 = value;
            }
        }
        public Nullable<int> D21
        {
            get
            {
                return _D21;
            }
            set
            {
                _D21 = value;
            }
        }
        public Nullable<int> D22
        {
            get
            {
                return _D22;
            }
            set
            {
                _D22 = value;
            }
        }
        public Nullable<int> D23
        {
            get
            {
                return _D23;
            }
            set
            {
                _D23 = value;
            }
        }
        public Nullable<int> D24
        {
            get
            {
                return _D24;
            }
            set
            {
                _D24 = value;
            }
        }
        public Nullable<int> D25
        {
            get
            {
                return _D25;
            }
            set
            {
                _D25 = value;
            }
        }
        public Nullable<int> D26
        {
            get
            {
                return _D26;
            }
            set
            {
                _D26 = value;
            }
        }
        public Nullable<int> D27
        {
            get
            {
                return _D27;
            }
            set
            {
                _D27 = value;
            }
        }
        public Nullable<int> D28
        {
            get
            {
                return _D28;
            }
            set
            {
                _D28 = value;
            }
        }
        public Nullable<int> D29
        {
            get
            {
                return _D29;
            }
            set
            {
                _D29 = value;
            }
        }
        public Nullable<int> D30
        {
            get
            {
                return _D30;
            }
            set
            {
                _D30 = value;
            }
        }
        /// <summary>
        /// D31 is the last of the run. The class has no indexer, so picking Dn for a computed n
        /// needs a switch over all 31 properties or a reflection lookup by name.
        /// </summary>
        public Nullable<int> D31
        {
            get
            {
                return _D31;
            }
            set
            {
                _D31 = value;
            }
        }
        /// <summary>
        /// Tatil and Tat_Khas are stored separately from Tat_Rasmi and Tat_Shift. None of the four
        /// is recalculated when another is set.
        /// </summary>
        public int Tatil
        {
            get
            {
                return _Tatil;
            }
            set
            {
                _Tatil = value;
            }
        }
        public int Tat_Khas
        {
            get
            {
                return _Tat_Khas;
            }
            set
            {
                _Tat_Khas = value;
            }
        }
        public int R_Tavafoghi
        {
            get
            {
                return _R_Tavafoghi;
            }
            set
            {
                _R_Tavafoghi = value;
            }
        }
        public int R_HardWork
        {
            get
            {
                return _R_HardWork;
            }
            set
            {
                _R_HardWork = value;
            }
        }
        public int R_Rasmi
        {
            get
            {
                return _R_Rasmi;
            }
            set
            {
                _R_Rasmi = value;
            }
        }
        /// <summary>
        /// Independent of R_Bim: setting one leaves the other at its previous value.
        /// </summary>
        public int R2T_Bim
        {
            get
            {
                return _R2T_Bim;
            }
            set
            {
                _R2T_Bim = value;
            }
        }
        public int R2T_Este
        {
            get
            {
                return _R2T_Este;
            }
            set
            {
                _R2T_Este = value;
            }
        }
        public int R2T_Esth
        {
            get
            {
                return _R2T_Esth;
            }
            set
            {
                _R2T_Esth = value;
            }
        }
        public int R2T_Bh1
        {
            get
            {
                return _R2T_Bh1;
            }
            set
            {
                _R2T_Bh1 = value;
            }
        }
        public int R2T_Bh2
        {
            get
            {
                return _R2T_Bh2;
            }
            set
            {
                _R2T_Bh2 = value;
            }
        }
        public int R2T_Bh3
        {
            get
            {
                return _R2T_Bh3;
            }
            set
            {
                _R2T_Bh3 = value;
            }
        }
        public int R2T_Bh4
        {
            get
            {
                return _R2T_Bh4;
            }
            set
            {
                _R2T_Bh4 = value;
            }
        }
        public int R2T_Za
        {
            get
            {
                return _R2T_Za;
            }
            set
            {
                _R2T_Za = value;
            }
        }
        public int R2T_Tahs
        {
            get
            {
                return _R2T_Tahs;
            }
            set
            {
                _R2T_Tahs = value;
            }
        }
        public int R2T_Tash
        {
            get
            {
                return _R2T_Tash;
            }
            set
            {
                _R2T_Tash = value;
            }
        }
        public int R2T_Varz
        {
            get
            {
                return _R2T_Varz;
            }
            set
            {
                _R2T_Varz = value;
            }
        }
        public int R2T_Ezd
        {
            get
            {
                return _R2T_Ezd;
            }
            set
            {
                _R2T_Ezd = value;
            }
        }
        public int R2T_Fout
        {
            get
            {
                return _R2T_Fout;
            }
            set
            {
                _R2T_Fout = value;
            }
        }
        public int R2T_Jan
        {
            get
            {
                return _R2T_Jan;
            }
            set
            {
                _R2T_Jan = value;
            }
        }
        public int R2T_Tavafoghi
        {
            get
            {
                return _R2T_Tavafoghi;
            }
            set
            {
                _R2T_Tavafoghi = value;
            }
        }
        public int R2T_HardWork
        {
            get
            {
                return _R2T_HardWork;
            }
            set
            {
                _R2T_HardWork = value;
            }
        }
        public int R2T_Rasmi
        {
            get
            {
                return _R2T_Rasmi;
            }
            set
            {
                _R2T_Rasmi = value;
            }
        }
        public int Exit_Time
        {
            get
            {
                return _Exit_Time;
            }
            set
            {
                _Exit_Time = value;
            }
        }
        /// <summary>
        /// R2T_Abs has no R_ counterpart in this class. It is also unrelated to Abs_Days and S_Abs
        /// as far as these setters go.
        /// </summary>
        public int R2T_Abs
        {
            get
            {
                return _R2T_Abs;
            }
            set
            {
                _R2T_Abs = value;
            }
        }
        public int R2T_Nakhales
        {
            get
            {
                return _R2T_Nakhales;
            }
            set
            {
                _R2T_Nakhales = value;
            }
        }
        /// <summary>
        /// Mandeh and R_Mandeh are distinct properties backed by distinct fields. Assigning one
        /// does not affect the other.
        /// </summary>
        public int Mandeh
        {
            get
            {
                return _Mandeh;
            }
            set
            {
                _Mandeh = value;
            }
        }
        public int R_Adi
        {
            get
            {
                return _R_Adi;
            }
            set
            {
                _R_Adi = value;
            }
        }
        public int R_Holiday_W
        {
            get
            {
                return _R_Holiday_W;
            }
            set
            {
                _R_Holiday_W = value;
            }
        }
        public int R_Shabkari
        {
            get
            {
                return _R_Shabkari;
            }
            set
            {
                _R_Shabkari = value;
            }
        }
        public int R_Nowbat
        {
            get
            {
                return _R_Nowbat;
            }
            set
            {
                _R_Nowbat = value;
            }
        }
        public int EzafeN
        {
            get
            {
                return _EzafeN;
            }
            set
            {
                _EzafeN = value;
            }
        }
        /// <summary>
        /// Stored, not computed: the getter returns the last assigned value. It does not change
        /// when any other property changes unless a caller reassigns it.
        /// </summary>
        public int Sum_Ezafe
        {
            get
            {
                return _Sum_Ezafe;
            }
            set
            {
                _Sum_Ezafe = value;
            }
        }
        public int MovajahDelay
        {
            get
            {
                return _MovajahDelay;
            }
            set
            {
                _MovajahDelay = value;
            }
        }
        public int Ez2Terms
        {
            get
            {
                return _Ez2Terms;
            }
            set
            {
                _Ez2Terms = value;
            }
        }
        public int Khales
        {
            get
            {
                return _Khales;
            }
            set
            {
                _Khales = value;
            }
        }
        /// <summary>
        /// R_Bim1To30 is assigned independently of R_Bim and R2T_Bim. Its setter stores the int
        /// unchanged.
        /// </summary>
        public int R_Bim1To30
        {
            get
            {
                return _R_Bim1To30;
            }
            set
            {
                _R_Bim1To30 = value;
            }
        }
        public int R_Za1To30
        {
            get
            {
                return _R_Za1To30;
            }
            set
            {
                _R_Za1To30 = value;
            }
        }
        public int FMovajah
        {
            get
            {
                return _FMovajah;
            }
            set
            {
                _FMovajah = value;
            }
        }
        /// <summary>
        /// A byte property, so assigning an int expression needs a cast. x.Nof_FMovajah++ on 255
        /// wraps to 0 in an unchecked context, and in a checked context the same step throws
        /// OverflowException.
        /// </summary>
        public byte Nof_FMovajah
        {
            get
            {
                return _Nof_FMovajah;
            }
            set
            {
                _Nof_FMovajah = value;
            }
        }
        public int FMorTime
        {
            get
            {
                return _FMorTime;
            }
            set
            {
                _FMorTime = value;
            }
        }
        /// <summary>
        /// Adding two byte properties, such as Nof_FMor + Nof_FMam, produces an int. For example,
        /// 200 + 100 = 300, which only fits back into a byte after a cast that yields 44.
        /// </summary>
        public byte Nof_FMor
        {
            get
            {
                return _Nof_FMor;
            }
            set
            {
                _Nof_FMor = value;
            }
        }
        public int FMamTime
        {
            get
            {
                return _FMamTime;
            }
            set
            {
                _FMamTime = value;
            }
        }
        /// <summary>
        /// Nof_FMam stores its byte unchanged and is not recomputed from FMamTime. The two values
        /// are kept in agreement only by whatever code assigns them.
        /// </summary>
        public byte Nof_FMam
        {
            get
            {
                return _Nof_FMam;
            }
            set
            {
                _Nof_FMam = value;
            }
        }
        public int SDelayTime
        {
            get
            {
                return _SDelayTime;
            }
            set
            {
                _SDelayTime = value;
            }
        }
        /// <summary>
        /// Unsigned, so it cannot hold a negative value. Casting an int variable holding -1 to byte
        /// in an unchecked context stores 255.
        /// </summary>
        public byte Nof_SDelay
        {
            get
            {
                return _Nof_SDelay;
            }
            set
            {
                _Nof_SDelay = value;
            }
        }
        /// <summary>
        /// BranchCode is a plain int property with no relation to Sec_No or Grp_No enforced here.
        /// </summary>
        public int BranchCode
        {
            get
            {
                return _BranchCode;
            }
            set
            {
                _BranchCode = value;
            }
        }

        /// <summary>
        /// The only virtual member: a derived class may override its getter or setter, so reading
        /// Group can run code other than returning _Group. Its setter stores the reference without
        /// looking at Grp_No, and Grp_No's setter does not touch it.
        /// </summary>
        public virtual Group Group
        {
            get
            {
                return _Group;
            }
            set
            {
                _Group = value;
            }
        }
    }
}
