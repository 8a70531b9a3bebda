/*
 * Holds one day's calculation values and a per-card item as WCF data contracts. Every public
 * property is a plain get/set over a private field, and only the properties marked DataMember are
 * serialized, so the backing fields stay out of the wire form. A day record holds counters,
 * calendar and work-program enums and, through DataFiles, the DtoNewCalculationDataFile records
 * declared alongside the Excel settings. Nothing here checks or computes a value, so whatever the
 * producer sets is what the receiver reads, and the properties can be filled in any order.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// DataContractSerializer skips members without DataMember. With no Name or Order given, data
    /// members are written under their property names in alphabetical order, so renaming a property
    /// changes the contract that both ends must share.
    /// </summary>
    [DataContract]
    public class DtoNewCalculationOneEmployeeKarkardDayInfo
    {
        /// <summary>
        /// Hidden from the debugger so watch windows show the value once, through the Date property
        /// rather than also through its field. Every backing field below repeats this pattern.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _date;

        /// <summary>
        /// A plain int with no range check. A receiver sees 0 both when the sender set 0 and when
        /// it never set the value.
        /// </summary>
        [DataMember]
        public int Date
        {
            get { return _date; }
            set { _date = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CalculationDayState _state;

        /// <summary>
        /// Non-nullable enum, so an unset state arrives as the enum's zero value.
        /// </summary>
        [DataMember]
        public CalculationDayState State
        {
            get { return _state; }
            set { _state = value; }
        }



        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _hozoor;
        /// <summary>
        /// Hozoor, Kasr, Delay, Ezafe1 and Ezafe2 are independent ints. Nothing here ties them
        /// together, keeps them non-negative or limits their size.
        /// </summary>
        [DataMember]
        public int Hozoor
        {
            get { return _hozoor; }
            set { _hozoor = value; }
        }



        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _kasr;
        [DataMember]
        public int Kasr
        {
            get { return _kasr; }
            set { _kasr = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _delay;
        [DataMember]
        public int Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ezafe1;
        [DataMember]
        public int Ezafe1
        {
            get { return _ezafe1; }
            set { _ezafe1 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ezafe2;

        [DataMember]
        public int Ezafe2
        {
            get { return _ezafe2; }
            set { _ezafe2 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _morMamCode;

        /// <summary>
        /// Nullable, so a missing code travels as nil and stays distinct from a real code of 0,
        /// unlike the non-nullable sums below.
        /// </summary>
        [DataMember]
        public int? MorMamCode
        {
            get { return _morMamCode; }
            set { _morMamCode = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _sumOfBhMors;

        /// <summary>
        /// SumOfBhMors, SumOfMors and SumOfMams are stored as given and never recomputed from
        /// MorMamCode or DataFiles, so the sender must keep them consistent.
        /// </summary>
        [DataMember]
        public int SumOfBhMors
        {
            get { return _sumOfBhMors; }
            set { _sumOfBhMors = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _sumOfMors;

        [DataMember]
        public int SumOfMors
        {
            get { return _sumOfMors; }
            set { _sumOfMors = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _sumOfMams;

        [DataMember]
        public int SumOfMams
        {
            get { return _sumOfMams; }
            set { _sumOfMams = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _holidayWork;

        [DataMember]
        public int HolidayWork
        {
            get { return _holidayWork; }
            set { _holidayWork = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _nightWork;

        [DataMember]
        public int NightWork
        {
            get { return _nightWork; }
            set { _nightWork = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _shift_No;

        /// <summary>
        /// A short, so a value above 32767 cannot be assigned without an explicit cast.
        /// </summary>
        [DataMember]
        public short Shift_No
        {
            get { return _shift_No; }
            set { _shift_No = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isRamezan;

        /// <summary>
        /// Defaults to false, which is also what a receiver gets when the sender leaves it unset.
        /// </summary>
        [DataMember]
        public bool IsRamezan
        {
            get { return _isRamezan; }
            set { _isRamezan = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DayStatusCalenEnumeration _calendarDayStatusEnum;

        /// <summary>
        /// Non-nullable, so an unset value deserializes as the enum's zero member, whereas
        /// WorkProgramEnum below can be null.
        /// </summary>
        [DataMember]
        public DayStatusCalenEnumeration CalendarDayStatusEnum
        {
            get { return _calendarDayStatusEnum; }
            set { _calendarDayStatusEnum = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DayStatusEmployeeWorkProgramEnumeration? _workProgramEnum;

        [DataMember]
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum
        {
            get { return _workProgramEnum; }
            set { _workProgramEnum = value; }
        }



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DtoNewCalculationDataFile[] _dataFiles;
        /// <summary>
        /// Never initialized, so a new or deserialized instance may hold null here and readers must
        /// check before iterating.
        /// </summary>
        [DataMember]
        public DtoNewCalculationDataFile[] DataFiles
        {
            get { return _dataFiles; }
            set { _dataFiles = value; }
        }
    }

    /// <summary>
    /// Per-card value holder. Value1 is always present, while Value2 and Value3 may be null; which
    /// of them a given Card_No uses is not decided here.
    /// </summary>
    [DataContract]
    public class DtoNewCalculationOneEmployeeKarkardItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private short _card_No;

        [DataMember]
        public short Card_No
        {
            get { return _card_No; }
            set { _card_No = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _value1;

        [DataMember]
        public int Value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _value2;

        [DataMember]
        public int? Value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _value3;

        [DataMember]
        public string Value3
        {
            get { return _value3; }
            set { _value3 = value; }
        }
    }


}
