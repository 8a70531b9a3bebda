/*
 * Holds one record per employee and day as plain values, with no behavior of its own. Each private
 * field is read and written by exactly one public property, and the setters store whatever they
 * are given without checks. Callers fill an instance through the setters, either one by one or
 * with an object initializer, and read it back through the getters. Nullable members start as null
 * and the other members start at their type's default, so a freshly built instance carries no data
 * until something assigns it.
 */
namespace Dalnoro.Data
{
    using System;
    
    /// <summary>
    /// Nothing here ties related members together. A Card value and its Status value, or a total
    /// and the parts it might be summed from, stay as the caller set them, so any consistency rule
    /// has to be kept by the code that fills or reads the object.
    /// </summary>
    public class DailyWork : EntityBaseType
    {
        #region Fields
        /// <summary>
        /// The properties below are the only code that touches these fields. Changing a field's
        /// type therefore means changing its property too, and every caller that reads or assigns
        /// that property must change with it.
        /// </summary>
        private int _id;
        private int _empNo;
        /// <summary>
        /// The day is kept as an int and not as a DateTime. The type puts no bound on the value, so
        /// whatever encoding callers use is not checked, and an unset instance holds 0.
        /// </summary>
        private int _date;
        private int _dayAbsentState;
        /// <summary>
        /// Fields declared as System.Nullable start as null. This lets a reader tell "never set"
        /// apart from an explicit 0, unlike the plain int fields further down, which start at 0.
        /// </summary>
        private System.Nullable<short> _shiftNo;
        private System.Nullable<short> _morMam;
        /// <summary>
        /// The twenty-four card slots are separate fields, not an array. Code that walks them has
        /// to name each property from Card1 to Card24, and adding a slot means adding both a field
        /// and a property. Each slot can be null on its own, so filled slots need not be
        /// contiguous.
        /// </summary>
        private System.Nullable<int> _card1;
        private System.Nullable<int> _card2;
        private System.Nullable<int> _card3;
        private System.Nullable<int> _card4;
        private System.Nullable<int> _card5;
        private System.Nullable<int> _card6;
        private System.Nullable<int> _card7;
        private System.Nullable<int> _card8;
        private System.Nullable<int> _card9;
        private System.Nullable<int> _card10;
        private System.Nullable<int> _card11;
        private System.Nullable<int> _card12;
        private System.Nullable<int> _card13;
        private System.Nullable<int> _card14;
        private System.Nullable<int> _card15;
        private System.Nullable<int> _card16;
        private System.Nullable<int> _card17;
        private System.Nullable<int> _card18;
        private System.Nullable<int> _card19;
        private System.Nullable<int> _card20;
        private System.Nullable<int> _card21;
        private System.Nullable<int> _card22;
        private System.Nullable<int> _card23;
        private System.Nullable<int> _card24;
        /// <summary>
        /// The status slots follow the same 1 to 24 numbering as the card slots. The only link
        /// between a card and its status is the shared number in the name, and nothing here keeps
        /// them in step.
        /// </summary>
        private System.Nullable<short> _status1;
        private System.Nullable<short> _status2;
        private System.Nullable<short> _status3;
        private System.Nullable<short> _status4;
        private System.Nullable<short> _status5;
        private System.Nullable<short> _status6;
        private System.Nullable<short> _status7;
        private System.Nullable<short> _status8;
        private System.Nullable<short> _status9;
        private System.Nullable<short> _status10;
        private System.Nullable<short> _status11;
        private System.Nullable<short> _status12;
        private System.Nullable<short> _status13;
        private System.Nullable<short> _status14;
        private System.Nullable<short> _status15;
        private System.Nullable<short> _status16;
        private System.Nullable<short> _status17;
        private System.Nullable<short> _status18;
        private System.Nullable<short> _status19;
        private System.Nullable<short> _status20;
        private System.Nullable<short> _status21;
        private System.Nullable<short> _status22;
        private System.Nullable<short> _status23;
        private System.Nullable<short> _status24;
        /// <summary>
        /// From here on most fields are plain int, which defaults to 0. A value of 0 cannot be told
        /// apart from a value that was never assigned.
        /// </summary>
        private int _holidayW;
        private int _shabkari;
        private int _totalW;
        private int _timeHozor;
        private int _sMa1;
        private int _sMa2;
        private int _sMa3;
        private int _sMa4;
        private int _sMa5;
        private int _sMa6;
        private int _sAbs;
        private int _sSha;
        private int _sJan;
        private int _sTahs;
        private int _sEste;
        private int _sBh1;
        private int _sBh2;
        private int _sBh3;
        private int _sVar;
        private int _sBa1;
        private int _sBa2;
        private int _ezafe1;
        private int _ezafe2;
        private int _prevEz;
        private int _prevEz2;
        private int _afterEz;
        private int _afterEz2;
        private int _takhirS;
        private int _absS;
        private int _delay;
        private int _hurry;
        private int _absence;
        private int _milkTime;
        private int _milkTimeToEzafe;
        private int _delayFloatingTime;
        private int _hurryFloatingTime;
        /// <summary>
        /// These bool fields default to false on a new instance. A flag that is never assigned
        /// reads the same as one deliberately set to false.
        /// </summary>
        private bool _isRamezan;
        private bool _delay2Null;
        private bool _hurry2Null;
        private bool _mor2Null;
        private bool _ezafe2Null;
        private bool _abs2Null;
        /// <summary>
        /// This field is an int even though it sits among the bool flags. Its property, Abs2Mor,
        /// exposes an int as well.
        /// </summary>
        private int _abs2Mor;
        /// <summary>
        /// The type is a non-nullable short and defaults to 0, while the four time fields after it
        /// are nullable. A record can therefore hold an OverType with all four of those times null.
        /// </summary>
        private short _overType;
        private System.Nullable<int> _overTime;
        private System.Nullable<int> _prevTime;
        private System.Nullable<int> _bainTime;
        private System.Nullable<int> _afterTime;
        private int _dayHozoor;
        private int _nightHozoor;
        private int _totalHozoor;
        /// <summary>
        /// The counters and timers are numbered 1 to 9 as individual fields, like the card and
        /// status slots, so they can only be reached by naming each one.
        /// </summary>
        private int _counter1;
        private int _counter2;
        private int _counter3;
        private int _counter4;
        private int _counter5;
        private int _counter6;
        private int _counter7;
        private int _counter8;
        private int _counter9;
        private int _timer1;
        private int _timer2;
        private int _timer3;
        private int _timer4;
        private int _timer5;
        private int _timer6;
        private int _timer7;
        private int _timer8;
        private int _timer9;
        private int _movajahDelay;
        private int _sHoz;
        private int _fMojTime;
        private int _branchCode;
        #endregion
        /// <summary>
        /// The constructor assigns nothing, so every member keeps its language default: null for
        /// the Nullable types, 0 for the numbers and false for the bools.
        /// </summary>
        public DailyWork()
        {
        }
        /// <summary>
        /// The public names use underscores and different casing from their backing fields, for
        /// example Emp_No over _empNo. Anything that finds members by name, such as reflection,
        /// serializers or data binding, sees only these public names. Renaming a property changes
        /// what those lookups match, while renaming a private field does not.
        /// </summary>
        public int Id { get { return _id; } set { _id = value; } }
        public int Emp_No { get { return _empNo; } set { _empNo = value; } }
        /// <summary>
        /// Date is an int, so callers that need a calendar value have to convert it themselves. A
        /// new instance reads 0.
        /// </summary>
        public int Date { get { return _date; } set { _date = value; } }
        public int DayAbsentState { get { return _dayAbsentState; } set { _dayAbsentState = value; } }
        /// <summary>
        /// Reading .Value on a null Nullable throws InvalidOperationException. Readers of Shift_No
        /// and Mor_Mam should check HasValue or call GetValueOrDefault, which returns 0 when no
        /// value is set.
        /// </summary>
        public System.Nullable<short> Shift_No { get { return _shiftNo; } set { _shiftNo = value; } }
        public System.Nullable<short> Mor_Mam { get { return _morMam; } set { _morMam = value; } }
        /// <summary>
        /// Card1 through Card24 may each be null independently. A loop over them has to skip nulls
        /// rather than stop at the first one, because the setters allow gaps.
        /// </summary>
        public System.Nullable<int> Card1 { get { return _card1; } set { _card1 = value; } }
        public System.Nullable<int> Card2 { get { return _card2; } set { _card2 = value; } }
        public System.Nullable<int> Card3 { get { return _card3; } set { _card3 = value; } }
        public System.Nullable<int> Card4 { get { return _card4; } set { _card4 = value; } }
        public System.Nullable<int> Card5 { get { return _card5; } set { _card5 = value; } }
        public System.Nullable<int> Card6 { get { return _card6; } set { _card6 = value; } }
        public System.Nullable<int> Card7 { get { return _card7; } set { _card7 = value; } }
        public System.Nullable<int> Card8 { get { return _card8; } set { _card8 = value; } }
        public System.Nullable<int> Card9 { get { return _card9; } set { _card9 = value; } }
        public System.Nullable<int> Card10 { get { return _card10; } set { _card10 = value; } }
        public System.Nullable<int> Card11 { get { return _card11; } set { _card11 = value; } }
        public System.Nullable<int> Card12 { get { return _card12; } set { _card12 = value; } }
        public System.Nullable<int> Card13 { get { return _card13; } set { _card13 = value; } }
        public System.Nullable<int> Card14 { get { return _card14; } set { _card14 = value; } }
        public System.Nullable<int> Card15 { get { return _card15; } set { _card15 = value; } }
        public System.Nullable<int> Card16 { get { return _card16; } set { _card16 = value; } }
        public System.Nullable<int> Card17 { get { return _card17; } set { _card17 = value; } }
        public System.Nullable<int> Card18 { get { return _card18; } set { _card18 = value; } }
        public System.Nullable<int> Card19 { get { return _card19; } set { _card19 = value; } }
        public System.Nullable<int> Card20 { get { return _card20; } set { _card20 = value; } }
        public System.Nullable<int> Card21 { get { return _card21; } set { _card21 = value; } }
        public System.Nullable<int> Card22 { get { return _card22; } set { _card22 = value; } }
        public System.Nullable<int> Card23 { get { return _card23; } set { _card23 = value; } }
        public System.Nullable<int> Card24 { get { return _card24; } set { _card24 = value; } }
        /// <summary>
        /// Status1 through Status24 line up with Card1 through Card24 only by number. Setting one
        /// does not touch the other.
        /// </summary>
        public System.Nullable<short> Status1 { get { return _status1; } set { _status1 = value; } }
        public System.Nullable<short> Status2 { get { return _status2; } set { _status2 = value; } }
        public System.Nullable<short> Status3 { get { return _status3; } set { _status3 = value; } }
        public System.Nullable<short> Status4 { get { return _status4; } set { _status4 = value; } }
        public System.Nullable<short> Status5 { get { return _status5; } set { _status5 = value; } }
        public System.Nullable<short> Status6 { get { return _status6; } set { _status6 = value; } }
        public System.Nullable<short> Status7 { get { return _status7; } set { _status7 = value; } }
        public System.Nullable<short> Status8 { get { return _status8; } set { _status8 = value; } }
        public System.Nullable<short> Status9 { get { return _status9; } set { _status9 = value; } }
        public System.Nullable<short> Status10 { get { return _status10; } set { _status10 = value; } }
        public System.Nullable<short> Status11 { get { return _status11; } set { _status11 = value; } }
        public System.Nullable<short> Status12 { get { return _status12; } set { _status12 = value; } }
        public System.Nullable<short> Status13 { get { return _status13; } set { _status13 = value; } }
        public System.Nullable<short> Status14 { get { return _status14; } set { _status14 = value; } }
        public System.Nullable<short> Status15 { get { return _status15; } set { _status15 = value; } }
        public System.Nullable<short> Status16 { get { return _status16; } set { _status16 = value; } }
        public System.Nullable<short> Status17 { get { return _status17; } set { _status17 = value; } }
        public System.Nullable<short> Status18 { get { return _status18; } set { _status18 = value; } }
        public System.Nullable<short> Status19 { get { return _status19; } set { _status19 = value; } }
        public System.Nullable<short> Status20 { get { return _status20; } set { _status20 = value; } }
        public System.Nullable<short> Status21 { get { return _status21; } set { _status21 = value; } }
        public System.Nullable<short> Status22 { get { return _status22; } set { _status22 = value; } }
        public System.Nullable<short> Status23 { get { return _status23; } set { _status23 = value; } }
        public System.Nullable<short> Status24 { get { return _status24; } set { _status24 = value; } }
        /// <summary>
        /// The casing differs between members, for example Holiday_w with a lower-case w and
        /// Total_W with a capital. Name-based lookups that are case-sensitive must use the exact
        /// spelling shown.
        /// </summary>
        public int Holiday_w { get { return _holidayW; } set { _holidayW = value; } }
        public int Shabkari { get { return _shabkari; } set { _shabkari = value; } }
        public int Total_W { get { return _totalW; } set { _totalW = value; } }
        public int TimeHozor { get { return _timeHozor; } set { _timeHozor = value; } }
        /// <summary>
        /// The S_ properties are plain ints with no relation enforced among them. A setter accepts
        /// negative values as readily as positive ones.
        /// </summary>
        public int S_Ma1 { get { return _sMa1; } set { _sMa1 = value; } }
        public int S_Ma2 { get { return _sMa2; } set { _sMa2 = value; } }
        public int S_Ma3 { get { return _sMa3; } set { _sMa3 = value; } }
        public int S_Ma4 { get { return _sMa4; } set { _sMa4 = value; } }
        public int S_Ma5 { get { return _sMa5; } set { _sMa5 = value; } }
        public int S_Ma6 { get { return _sMa6; } set { _sMa6 = value; } }
        public int S_Abs { get { return _sAbs; } set { _sAbs = value; } }
        public int S_Sha { get { return _sSha; } set { _sSha = value; } }
        public int S_Jan { get { return _sJan; } set { _sJan = value; } }
        public int S_Tahs { get { return _sTahs; } set { _sTahs = value; } }
        public int S_Este { get { return _sEste; } set { _sEste = value; } }
        public int S_Bh1 { get { return _sBh1; } set { _sBh1 = value; } }
        public int S_Bh2 { get { return _sBh2; } set { _sBh2 = value; } }
        public int S_Bh3 { get { return _sBh3; } set { _sBh3 = value; } }
        public int S_Var { get { return _sVar; } set { _sVar = value; } }
        public int S_Ba1 { get { return _sBa1; } set { _sBa1 = value; } }
        public int S_Ba2 { get { return _sBa2; } set { _sBa2 = value; } }
        /// <summary>
        /// Ezafe1, Ezafe2 and the Prev_Ez and After_Ez pairs are independent ints. If one of them
        /// is assigned, nothing here derives or updates the others.
        /// </summary>
        public int Ezafe1 { get { return _ezafe1; } set { _ezafe1 = value; } }
        public int Ezafe2 { get { return _ezafe2; } set { _ezafe2 = value; } }
        public int Prev_Ez { get { return _prevEz; } set { _prevEz = value; } }
        public int Prev_Ez2 { get { return _prevEz2; } set { _prevEz2 = value; } }
        public int After_Ez { get { return _afterEz; } set { _afterEz = value; } }
        public int After_Ez2 { get { return _afterEz2; } set { _afterEz2 = value; } }
        public int Takhir_S { get { return _takhirS; } set { _takhirS = value; } }
        public int Abs_S { get { return _absS; } set { _absS = value; } }
        public int Delay { get { return _delay; } set { _delay = value; } }
        public int Hurry { get { return _hurry; } set { _hurry = value; } }
        public int Absence { get { return _absence; } set { _absence = value; } }
        public int MilkTime { get { return _milkTime; } set { _milkTime = value; } }
        public int MilkTimeToEzafe { get { return _milkTimeToEzafe; } set { _milkTimeToEzafe = value; } }
        public int DelayFloatingTime { get { return _delayFloatingTime; } set { _delayFloatingTime = value; } }
        public int HurryFloatingTime { get { return _hurryFloatingTime; } set { _hurryFloatingTime = value; } }
        /// <summary>
        /// The bool properties store the flag only. Setting Delay2Null, Hurry2Null, Mor2Null,
        /// Ezafe2Null or Abs2Null to true does not clear Delay, Hurry or any other value on this
        /// object.
        /// </summary>
        public bool IsRamezan { get { return _isRamezan; } set { _isRamezan = value; } }
        public bool Delay2Null { get { return _delay2Null; } set { _delay2Null = value; } }
        public bool Hurry2Null { get { return _hurry2Null; } set { _hurry2Null = value; } }
        public bool Mor2Null { get { return _mor2Null; } set { _mor2Null = value; } }
        public bool Ezafe2Null { get { return _ezafe2Null; } set { _ezafe2Null = value; } }
        public bool Abs2Null { get { return _abs2Null; } set { _abs2Null = value; } }
        /// <summary>
        /// Abs2Mor is an int, not a bool, despite its place among the flag properties.
        /// </summary>
        public int Abs2Mor { get { return _abs2Mor; } set { _abs2Mor = value; } }
        /// <summary>
        /// OverType cannot be null and reads 0 when unset.
        /// </summary>
        public short OverType { get { return _overType; } set { _overType = value; } }
        /// <summary>
        /// OverTime, PrevTime, BainTime and AfterTime can be null. Readers have to handle a missing
        /// value separately from 0.
        /// </summary>
        public System.Nullable<int> OverTime { get { return _overTime; } set { _overTime = value; } }
        public System.Nullable<int> PrevTime { get { return _prevTime; } set { _prevTime = value; } }
        public System.Nullable<int> BainTime { get { return _bainTime; } set { _bainTime = value; } }
        public System.Nullable<int> AfterTime { get { return _afterTime; } set { _afterTime = value; } }
        /// <summary>
        /// DayHozoor, NightHozoor and TotalHozoor are set separately. TotalHozoor is not computed
        /// from the other two, so they can disagree if callers assign them inconsistently.
        /// </summary>
        public int DayHozoor { get { return _dayHozoor; } set { _dayHozoor = value; } }
        public int NightHozoor { get { return _nightHozoor; } set { _nightHozoor = value; } }
        public int TotalHozoor { get { return _totalHozoor; } set { _totalHozoor = value; } }
        /// <summary>
        /// Counter1 through Counter9 are independent ints that start at 0.
        /// </summary>
        public int Counter1 { get { return _counter1; } set { _counter1 = value; } }
        public int Counter2 { get { return _counter2; } set { _counter2 = value; } }
        public int Counter3 { get { return _counter3; } set { _counter3 = value; } }
        public int Counter4 { get { return _counter4; } set { _counter4 = value; } }
        public int Counter5 { get { return _counter5; } set { _counter5 = value; } }
        public int Counter6 { get { return _counter6; } set { _counter6 = value; } }
        public int Counter7 { get { return _counter7; } set { _counter7 = value; } }
        public int Counter8 { get { return _counter8; } set { _counter8 = value; } }
        public int Counter9 { get { return _counter9; } set { _counter9 = value; } }
        /// <summary>
        /// Timer1 through Timer9 are independent ints that start at 0, just like the counters above
        /// them.
        /// </summary>
        public int Timer1 { get { return _timer1; } set { _timer1 = value; } }
        public int Timer2 { get { return _timer2; } set { _timer2 = value; } }
        public int Timer3 { get { return _timer3; } set { _timer3 = value; } }
        public int Timer4 { get { return _timer4; } set { _timer4 = value; } }
        public int Timer5 { get { return _timer5; } set { _timer5 = value; } }
        public int Timer6 { get { return _timer6; } set { _timer6 = value; } }
        public int Timer7 { get { return _timer7; } set { _timer7 = value; } }
        public int Timer8 { get { return _timer8; } set { _timer8 = value; } }
        public int Timer9 { get { return _timer9; } set { _timer9 = value; } }
        public int MovajahDelay { get { return _movajahDelay; } set { _movajahDelay = value; } }
        public int SHoz { get { return _sHoz; } set { _sHoz = value; } }
        public int FMojTime { get { return _fMojTime; } set { _fMojTime = value; } }
        /// <summary>
        /// BranchCode is a plain int that defaults to 0, so an instance never given a branch reads
        /// as branch 0.
        /// </summary>
        public int BranchCode { get { return _branchCode; } set { _branchCode = value; } }
    }
}
