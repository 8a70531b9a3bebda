/*
 * Stores values as a plain mutable model: each public property reads and writes its own private
 * backing field with no checks, conversions or side effects, so the class keeps no rule between
 * any two values. Validation and column metadata are only declared through attributes from the
 * Support namespace on a few header properties, and the class itself never reads them. The data
 * has three parts. The header values are Title, Grp_No, the StartDateFormatted and P_SDate pair,
 * P_Days, P_Tat, BranchCode and BeginPersianDayOfWeek. Then come two lists, and forty numbered
 * pairs, Sh1 to Sh40 with the matching Sh1String to Sh40String. Nothing here copies between the
 * lists and the numbered pairs, so callers must fill and read each of them themselves.
 */
using Support;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Has no constructor, so a new instance starts with every string and list field null, every
    /// short and int field zero and every nullable field null; code that builds or binds this model
    /// must assign whatever it later reads, above all the two lists.
    /// </summary>
    public class GroupCycleProgramModel
    {
        /// <summary>
        /// DebuggerBrowsableState.Never hides this backing field from debugger variable windows, so
        /// while debugging only the Title property appears; the same attribute sits on every
        /// backing field below for the same reason.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Title;
        /// <summary>
        /// The ColumnName argument matches the property name here, unlike Grp_No,
        /// StartDateFormatted and P_Tat further down, so the attribute text cannot be inferred from
        /// the property name and must be kept in step by hand when either is renamed.
        /// </summary>
        [ColumnName("Title")]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Grp_No;
        /// <summary>
        /// Grp_No is a non-nullable short, so an unset group reads as 0 rather than null. An int
        /// variable needs an explicit cast to be assigned here, and in an unchecked context that
        /// cast wraps out-of-range values, for example 40000 becomes -25536. Its ColumnName is
        /// "Group", not the property name.
        /// </summary>
        [ClientInteger]
        [ColumnName("Group")]
        public short Grp_No
        {
            get { return _Grp_No; }
            set { _Grp_No = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StartDateFormatted;
        /// <summary>
        /// SourcePropertyName is a plain string naming P_SDate rather than a nameof expression, so
        /// renaming P_SDate still compiles but leaves this attribute naming a property that no
        /// longer exists. This string and the int? P_SDate are separate fields; setting one never
        /// updates the other.
        /// </summary>
        [PersianDateValidation(SourcePropertyName = "P_SDate")]
        [ColumnName("P_SDate")]
        [RequiredValidation("")]
        public string StartDateFormatted
        {
            get { return _StartDateFormatted; }
            set { _StartDateFormatted = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _P_SDate;
        /// <summary>
        /// P_SDate is nullable, so null is the only state meaning no integer was set, and 0 is a
        /// distinct stored value. The ColumnName "P_SDate" is on StartDateFormatted, not here; this
        /// property carries no attributes of its own.
        /// </summary>
        public int? P_SDate
        {
            get { return _P_SDate; }
            set { _P_SDate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _P_Days;
        /// <summary>
        /// Unlike Grp_No this short is nullable, so an absent value stays null and can be told
        /// apart from an entered 0.
        /// </summary>
        [ColumnName("P_Days")]
        [ClientInteger]
        [RequiredValidation("")]
        public short? P_Days
        {
            get { return _P_Days; }
            set { _P_Days = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _P_Tat;
        /// <summary>
        /// P_Tat is exposed under the column name "CalendarHolidays"; a search for either name
        /// alone will miss the other. It is nullable and, unlike P_Days, carries no validation
        /// attribute.
        /// </summary>
        [ColumnName("CalendarHolidays")]
        public short? P_Tat
        {
            get { return _P_Tat; }
            set { _P_Tat = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BranchCode;
        /// <summary>
        /// BranchCode is a plain int with no attributes, so an unassigned value reads as 0 and
        /// nothing in this class checks it.
        /// </summary>
        public int BranchCode
        {
            get { return _BranchCode; }
            set { _BranchCode = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BeginPersianDayOfWeek;
        /// <summary>
        /// No range is enforced: any int, for example -1 or 100, is stored unchanged, so code that
        /// uses this value as an index or lookup must check it first.
        /// </summary>
        public int BeginPersianDayOfWeek
        {
            get { return _BeginPersianDayOfWeek; }
            set { _BeginPersianDayOfWeek = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<short> _Shifts;
        /// <summary>
        /// Shifts has no initializer, so it is null until assigned. The getter returns the same
        /// List instance, so adding to or clearing the returned list changes this model directly.
        /// Assigning a list shares it with the caller rather than copying it.
        /// </summary>
        public List<short> Shifts
        {
            get { return _Shifts; }
            set { _Shifts = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<DayShiftsWithDate> _ShiftsWithDate;
        /// <summary>
        /// ShiftsWithDate follows the same rules as Shifts: it is null until set and is shared by
        /// reference. Neither list is kept in step with the other or with Sh1 to Sh40, so their
        /// lengths and contents may differ.
        /// </summary>
        public List<DayShiftsWithDate> ShiftsWithDate
        {
            get { return _ShiftsWithDate; }
            set { _ShiftsWithDate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh1;
        /// <summary>
        /// Sh1 opens forty numbered short values, Sh1 through Sh40, each in its own field rather
        /// than an array. There is no index access, so a loop over them needs one statement per
        /// property or reflection; unset ones read as 0.
        /// </summary>
        public short Sh1
        {
            get { return _Sh1; }
            set { _Sh1 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh1String;
        /// <summary>
        /// Sh1String is independent of Sh1: setting the short does not produce the string, nor the
        /// reverse, so both must be assigned by the caller.
        /// </summary>
        public string Sh1String
        {
            get { return _Sh1String; }
            set { _Sh1String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh2;
        /// <summary>
        /// Sh2 and Sh2String repeat the Sh1 pattern with no attributes, so none of the numbered
        /// values get the ColumnName, ClientInteger or RequiredValidation metadata that the header
        /// properties have.
        /// </summary>
        public short Sh2
        {
            get { return _Sh2; }
            set { _Sh2 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh2String;
        public string Sh2String
        {
            get { return _Sh2String; }
            set { _Sh2String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh3;
        public short Sh3
        {
            get { return _Sh3; }
            set { _Sh3 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh3String;
        public string Sh3String
        {
            get { return _Sh3String; }
            set { _Sh3String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh4;
        public short Sh4
        {
            get { return _Sh4; }
            set { _Sh4 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh4String;
        public string Sh4String
        {
            get { return _Sh4String; }
            set { _Sh4String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh5;
        /// <summary>
        /// As with every numbered short, any value including negatives is accepted. Because the
        /// type is not nullable, 0 cannot be told apart from a value that was never set.
        /// </summary>
        public short Sh5
        {
            get { return _Sh5; }
            set { _Sh5 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh5String;
        public string Sh5String
        {
            get { return _Sh5String; }
            set { _Sh5String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh6;
        public short Sh6
        {
            get { return _Sh6; }
            set { _Sh6 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh6String;
        public string Sh6String
        {
            get { return _Sh6String; }
            set { _Sh6String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh7;
        public short Sh7
        {
            get { return _Sh7; }
            set { _Sh7 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh7String;
        public string Sh7String
        {
            get { return _Sh7String; }
            set { _Sh7String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh8;
        public short Sh8
        {
            get { return _Sh8; }
            set { _Sh8 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh8String;
        public string Sh8String
        {
            get { return _Sh8String; }
            set { _Sh8String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh9;
        public short Sh9
        {
            get { return _Sh9; }
            set { _Sh9 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh9String;
        public string Sh9String
        {
            get { return _Sh9String; }
            set { _Sh9String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh10;
        public short Sh10
        {
            get { return _Sh10; }
            set { _Sh10 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh10String;
        public string Sh10String
        {
            get { return _Sh10String; }
            set { _Sh10String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh11;
        public short Sh11
        {
            get { return _Sh11; }
            set { _Sh11 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh11String;
        public string Sh11String
        {
            get { return _Sh11String; }
            set { _Sh11String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh12;
        public short Sh12
        {
            get { return _Sh12; }
            set { _Sh12 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh12String;
        public string Sh12String
        {
            get { return _Sh12String; }
            set { _Sh12String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh13;
        /// <summary>
        /// The numbering has no gaps from Sh1 to Sh40, so a caller that builds property names as
        /// "Sh" plus a number can rely on every number from 1 to 40 existing, each with a matching
        /// String property.
        /// </summary>
        public short Sh13
        {
            get { return _Sh13; }
            set { _Sh13 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh13String;
        public string Sh13String
        {
            get { return _Sh13String; }
            set { _Sh13String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh14;
        public short Sh14
        {
            get { return _Sh14; }
            set { _Sh14 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh14String;
        public string Sh14String
        {
            get { return _Sh14String; }
            set { _Sh14String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh15;
        public short Sh15
        {
            get { return _Sh15; }
            set { _Sh15 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh15String;
        public string Sh15String
        {
            get { return _Sh15String; }
            set { _Sh15String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh16;
        public short Sh16
        {
            get { return _Sh16; }
            set { _Sh16 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh16String;
        public string Sh16String
        {
            get { return _Sh16String; }
            set { _Sh16String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh17;
        public short Sh17
        {
            get { return _Sh17; }
            set { _Sh17 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh17String;
        public string Sh17String
        {
            get { return _Sh17String; }
            set { _Sh17String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh18;
        public short Sh18
        {
            get { return _Sh18; }
            set { _Sh18 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh18String;
        public string Sh18String
        {
            get { return _Sh18String; }
            set { _Sh18String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh19;
        public short Sh19
        {
            get { return _Sh19; }
            set { _Sh19 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh19String;
        public string Sh19String
        {
            get { return _Sh19String; }
            set { _Sh19String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh20;
        public short Sh20
        {
            get { return _Sh20; }
            set { _Sh20 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh20String;
        /// <summary>
        /// The numbered strings, Sh20String among them, default to null, so code that calls methods
        /// on them or formats them must handle null.
        /// </summary>
        public string Sh20String
        {
            get { return _Sh20String; }
            set { _Sh20String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh21;
        public short Sh21
        {
            get { return _Sh21; }
            set { _Sh21 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh21String;
        public string Sh21String
        {
            get { return _Sh21String; }
            set { _Sh21String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh22;
        public short Sh22
        {
            get { return _Sh22; }
            set { _Sh22 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh22String;
        public string Sh22String
        {
            get { return _Sh22String; }
            set { _Sh22String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh23;
        public short Sh23
        {
            get { return _Sh23; }
            set { _Sh23 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh23String;
        public string Sh23String
        {
            get { return _Sh23String; }
            set { _Sh23String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh24;
        public short Sh24
        {
            get { return _Sh24; }
            set { _Sh24 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh24String;
        public string Sh24String
        {
            get { return _Sh24String; }
            set { _Sh24String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh25;
        public short Sh25
        {
            get { return _Sh25; }
            set { _Sh25 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh25String;
        public string Sh25String
        {
            get { return _Sh25String; }
            set { _Sh25String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh26;
        public short Sh26
        {
            get { return _Sh26; }
            set { _Sh26 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh26String;
        public string Sh26String
        {
            get { return _Sh26String; }
            set { _Sh26String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh27;
        public short Sh27
        {
            get { return _Sh27; }
            set { _Sh27 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh27String;
        public string Sh27String
        {
            get { return _Sh27String; }
            set { _Sh27String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh28;
        public short Sh28
        {
            get { return _Sh28; }
            set { _Sh28 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh28String;
        public string Sh28String
        {
            get { return _Sh28String; }
            set { _Sh28String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh29;
        public short Sh29
        {
            get { return _Sh29; }
            set { _Sh29 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh29String;
        public string Sh29String
        {
            get { return _Sh29String; }
            set { _Sh29String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh30;
        /// <summary>
        /// Like the rest, Sh30 is read and written only through its own property, so renaming or
        /// removing one pair means updating every caller that names it, including any that build
        /// the name as a string.
        /// </summary>
        public short Sh30
        {
            get { return _Sh30; }
            set { _Sh30 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh30String;
        public string Sh30String
        {
            get { return _Sh30String; }
            set { _Sh30String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh31;
        public short Sh31
        {
            get { return _Sh31; }
            set { _Sh31 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh31String;
        public string Sh31String
        {
            get { return _Sh31String; }
            set { _Sh31String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh32;
        public short Sh32
        {
            get { return _Sh32; }
            set { _Sh32 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh32String;
        public string Sh32String
        {
            get { return _Sh32String; }
            set { _Sh32String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh33;
        public short Sh33
        {
            get { return _Sh33; }
            set { _Sh33 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh33String;
        public string Sh33String
        {
            get { return _Sh33String; }
            set { _Sh33String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh34;
        public short Sh34
        {
            get { return _Sh34; }
            set { _Sh34 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh34String;
        public string Sh34String
        {
            get { return _Sh34String; }
            set { _Sh34String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh35;
        public short Sh35
        {
            get { return _Sh35; }
            set { _Sh35 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh35String;
        public string Sh35String
        {
            get { return _Sh35String; }
            set { _Sh35String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh36;
        public short Sh36
        {
            get { return _Sh36; }
            set { _Sh36 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh36String;
        public string Sh36String
        {
            get { return _Sh36String; }
            set { _Sh36String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh37;
        public short Sh37
        {
            get { return _Sh37; }
            set { _Sh37 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh37String;
        public string Sh37String
        {
            get { return _Sh37String; }
            set { _Sh37String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh38;
        public short Sh38
        {
            get { return _Sh38; }
            set { _Sh38 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh38String;
        public string Sh38String
        {
            get { return _Sh38String; }
            set { _Sh38String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh39;
        public short Sh39
        {
            get { return _Sh39; }
            set { _Sh39 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh39String;
        public string Sh39String
        {
            get { return _Sh39String; }
            set { _Sh39String = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _Sh40;
        /// <summary>
        /// Sh40 and Sh40String are the last pair. The count of forty is fixed by these
        /// declarations, so supporting a forty-first value means adding both a new field pair and a
        /// new property pair here.
        /// </summary>
        public short Sh40
        {
            get { return _Sh40; }
            set { _Sh40 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Sh40String;
        public string Sh40String
        {
            get { return _Sh40String; }
            set { _Sh40String = value; }
        }
    }
}
