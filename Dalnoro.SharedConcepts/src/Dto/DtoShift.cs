/*
 * Holds one shift's settings as a serializable data object. It carries scalar values for
 * numbering, titles, start and end times, lengths, Kasr values, overtime limits and day offsets,
 * plus three child lists of parts, rest parts and overtime entries. Every public property is a
 * [DataMember] over a private field hidden from the debugger, so both serialization and inspection
 * go through the properties. Getters and setters only store and return, so no property derives
 * from or updates another, and any agreement among related values is left to whoever fills them.
 * Clone gives a shallow copy whose lists are shared with the original.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// With [DataContract], DataContractSerializer writes only members marked [DataMember]. With no
    /// Name or Order given, each member goes on the wire under its property name, in alphabetical
    /// order after DtoBase's members, so renaming a property changes the serialized form.
    /// </summary>
    [DataContract]
    public class DtoShift : DtoBase, ICloneable
    {
        /// <summary>
        /// Leaves every field at its default: numbers 0, bools false, HpShiftId null, and the two
        /// strings and three lists null. DataContractSerializer does not run this constructor when
        /// it rebuilds an instance, so initialisation added here would not reach deserialized
        /// objects.
        /// </summary>
        public DtoShift()
        {
        }

        /// <summary>
        /// Held as a short, so values must fit -32768 to 32767, whereas BShift_No is an int.
        /// Assigning an int here needs an explicit cast that wraps silently outside that range in
        /// an unchecked context; for example, 40000 becomes -25536.
        /// </summary>
        [DataMember]
        public short Shift_No
        {
            get { return _shift_No; }
            set { _shift_No = value; }
        }


        /// <summary>
        /// Hidden from the debugger's variable views, like every other backing field here, so
        /// watches show each value once, under its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _shift_No;


        [DataMember]
        public int BShift_No
        {
            get { return _bShift_No; }
            set { _bShift_No = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _bShift_No;


        /// <summary>
        /// Null until set; the setter stores null, empty or any other string as given.
        /// </summary>
        [DataMember]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;


        /// <summary>
        /// A string kept apart from the numeric Shift_No and BShift_No; nothing here keeps the
        /// three in step.
        /// </summary>
        [DataMember]
        public string Shift_Id
        {
            get { return _shift_Id; }
            set { _shift_Id = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _shift_Id;


        /// <summary>
        /// A short holding any value assigned; no mapping to named values is applied here.
        /// </summary>
        [DataMember]
        public short Shift_Type
        {
            get { return _shift_Type; }
            set { _shift_Type = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _shift_Type;


        /// <summary>
        /// Nullable, so null and 0 are distinct states and both survive serialization; reading
        /// .Value while it is null throws InvalidOperationException, so check HasValue first.
        /// </summary>
        [DataMember]
        public int? HpShiftId
        {
            get { return _hpShiftId; }
            set { _hpShiftId = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _hpShiftId;


        /// <summary>
        /// First of a four-member family: Start_Time, Start_Time5, Start_TimeRz and Start_Time5Rz.
        /// The same plain, 5, Rz and 5Rz pattern repeats for End_Time, Shift_Time, Shift_Length,
        /// Kasr_Gh, Kasr_Bh, Kasr_Bim and AddedDay. Each member is stored on its own, so setting
        /// one leaves its siblings unchanged.
        /// </summary>
        [DataMember]
        public int Start_Time
        {
            get { return _start_Time; }
            set { _start_Time = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _start_Time;


        /// <summary>
        /// Has no computed link to Start_Time; if the two are to agree, the caller must set both.
        /// </summary>
        [DataMember]
        public int Start_Time5
        {
            get { return _start_Time5; }
            set { _start_Time5 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _start_Time5;


        [DataMember]
        public int Start_TimeRz
        {
            get { return _start_TimeRz; }
            set { _start_TimeRz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _start_TimeRz;


        [DataMember]
        public int Start_Time5Rz
        {
            get { return _start_Time5Rz; }
            set { _start_Time5Rz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _start_Time5Rz;


        /// <summary>
        /// Stored independently of the Start_Time family; nothing here ties an end value to its
        /// matching start value.
        /// </summary>
        [DataMember]
        public int End_Time
        {
            get { return _end_Time; }
            set { _end_Time = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _end_Time;


        [DataMember]
        public int End_Time5
        {
            get { return _end_Time5; }
            set { _end_Time5 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _end_Time5;


        [DataMember]
        public int End_TimeRz
        {
            get { return _end_TimeRz; }
            set { _end_TimeRz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _end_TimeRz;


        [DataMember]
        public int End_Time5Rz
        {
            get { return _end_Time5Rz; }
            set { _end_Time5Rz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _end_Time5Rz;


        /// <summary>
        /// Not computed from the start and end values; it returns whatever was last assigned, 0 by
        /// default.
        /// </summary>
        [DataMember]
        public int Shift_Time
        {
            get { return _shift_Time; }
            set { _shift_Time = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _shift_Time;


        [DataMember]
        public int Shift_Time5
        {
            get { return _shift_Time5; }
            set { _shift_Time5 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _shift_Time5;


        [DataMember]
        public int Shift_TimeRz
        {
            get { return _shift_TimeRz; }
            set { _shift_TimeRz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _shift_TimeRz;


        [DataMember]
        public int Shift_Time5Rz
        {
            get { return _shift_Time5Rz; }
            set { _shift_Time5Rz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _shift_Time5Rz;


        /// <summary>
        /// Like Shift_Time, a stored value rather than a derived one; 0 until assigned.
        /// </summary>
        [DataMember]
        public int Shift_Length
        {
            get { return _shift_Length; }
            set { _shift_Length = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _shift_Length;


        [DataMember]
        public int Shift_Length5
        {
            get { return _shift_Length5; }
            set { _shift_Length5 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _shift_Length5;


        [DataMember]
        public int Shift_LengthRz
        {
            get { return _shift_LengthRz; }
            set { _shift_LengthRz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _shift_LengthRz;


        [DataMember]
        public int Shift_Length5Rz
        {
            get { return _shift_Length5Rz; }
            set { _shift_Length5Rz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _shift_Length5Rz;


        /// <summary>
        /// Kasr_Gh, Kasr_Bh and Kasr_Bim follow the same four-variant pattern. All twelve are plain
        /// ints defaulting to 0, so an unset member cannot be told apart from an explicit 0, unlike
        /// the nullable HpShiftId.
        /// </summary>
        [DataMember]
        public int Kasr_Gh
        {
            get { return _kasr_Gh; }
            set { _kasr_Gh = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Gh;


        [DataMember]
        public int Kasr_Gh5
        {
            get { return _kasr_Gh5; }
            set { _kasr_Gh5 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Gh5;


        [DataMember]
        public int Kasr_GhRz
        {
            get { return _kasr_GhRz; }
            set { _kasr_GhRz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_GhRz;


        [DataMember]
        public int Kasr_Gh5Rz
        {
            get { return _kasr_Gh5Rz; }
            set { _kasr_Gh5Rz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Gh5Rz;


        [DataMember]
        public int Kasr_Bh
        {
            get { return _kasr_Bh; }
            set { _kasr_Bh = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Bh;


        [DataMember]
        public int Kasr_Bh5
        {
            get { return _kasr_Bh5; }
            set { _kasr_Bh5 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Bh5;


        [DataMember]
        public int Kasr_BhRz
        {
            get { return _kasr_BhRz; }
            set { _kasr_BhRz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_BhRz;


        [DataMember]
        public int Kasr_Bh5Rz
        {
            get { return _kasr_Bh5Rz; }
            set { _kasr_Bh5Rz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Bh5Rz;


        [DataMember]
        public int Kasr_Bim
        {
            get { return _kasr_Bim; }
            set { _kasr_Bim = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Bim;


        [DataMember]
        public int Kasr_Bim5
        {
            get { return _kasr_Bim5; }
            set { _kasr_Bim5 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Bim5;


        [DataMember]
        public int Kasr_BimRz
        {
            get { return _kasr_BimRz; }
            set { _kasr_BimRz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_BimRz;


        [DataMember]
        public int Kasr_Bim5Rz
        {
            get { return _kasr_Bim5Rz; }
            set { _kasr_Bim5Rz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _kasr_Bim5Rz;


        /// <summary>
        /// The Max and Min values for Prev, Bain and After come in pairs. Each setter stores any
        /// int, so nothing here stops a Min from exceeding its Max or either from being negative.
        /// </summary>
        [DataMember]
        public int MaxPrevOver
        {
            get { return _maxPrevOver; }
            set { _maxPrevOver = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _maxPrevOver;


        [DataMember]
        public int MaxBainOver
        {
            get { return _maxBainOver; }
            set { _maxBainOver = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _maxBainOver;


        [DataMember]
        public int MaxAfterOver
        {
            get { return _maxAfterOver; }
            set { _maxAfterOver = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _maxAfterOver;


        [DataMember]
        public int MinPrevOver
        {
            get { return _minPrevOver; }
            set { _minPrevOver = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _minPrevOver;


        [DataMember]
        public int MinBainOver
        {
            get { return _minBainOver; }
            set { _minBainOver = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _minBainOver;


        [DataMember]
        public int MinAfterOver
        {
            get { return _minAfterOver; }
            set { _minAfterOver = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _minAfterOver;


        /// <summary>
        /// A plain int with default 0; no lookup or check against other data happens here.
        /// </summary>
        [DataMember]
        public int BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _branchCode;


        /// <summary>
        /// DelayTime and HurryTime are independent ints; negative values are stored unchanged.
        /// </summary>
        [DataMember]
        public int DelayTime
        {
            get { return _delayTime; }
            set { _delayTime = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _delayTime;


        [DataMember]
        public int HurryTime
        {
            get { return _hurryTime; }
            set { _hurryTime = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _hurryTime;


        /// <summary>
        /// Stored separately from the Prev, Bain and After limits above; no total is checked
        /// against it here.
        /// </summary>
        [DataMember]
        public int MaxShiftOver
        {
            get { return _maxShiftOver; }
            set { _maxShiftOver = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _maxShiftOver;


        /// <summary>
        /// MaxAbsS and MaxMorS are plain ints with no bounds enforced.
        /// </summary>
        [DataMember]
        public int MaxAbsS
        {
            get { return _maxAbsS; }
            set { _maxAbsS = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _maxAbsS;


        [DataMember]
        public int MaxMorS
        {
            get { return _maxMorS; }
            set { _maxMorS = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _maxMorS;


        /// <summary>
        /// Another four-variant family (AddedDay, AddedDay5, AddedDayRz, AddedDay5Rz). Any int,
        /// including negatives, is stored unchanged.
        /// </summary>
        [DataMember]
        public int AddedDay
        {
            get { return _addedDay; }
            set { _addedDay = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _addedDay;


        [DataMember]
        public int AddedDay5
        {
            get { return _addedDay5; }
            set { _addedDay5 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _addedDay5;


        [DataMember]
        public int AddedDayRz
        {
            get { return _addedDayRz; }
            set { _addedDayRz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _addedDayRz;


        [DataMember]
        public int AddedDay5Rz
        {
            get { return _addedDay5Rz; }
            set { _addedDay5Rz = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _addedDay5Rz;


        /// <summary>
        /// Defaults to false, so a freshly constructed instance reads false here until it is set.
        /// </summary>
        [DataMember]
        public bool SysActive
        {
            get { return _sysActive; }
            set { _sysActive = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _sysActive;


        /// <summary>
        /// Only two states, false by default.
        /// </summary>
        [DataMember]
        public bool AfterOverTimeType
        {
            get { return _afterOverTimeType; }
            set { _afterOverTimeType = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _afterOverTimeType;


        /// <summary>
        /// Prev_BNOver, Bain_BNOver and After_BNOver reuse the Prev, Bain and After naming of the
        /// limits above but are stored on their own.
        /// </summary>
        [DataMember]
        public int Prev_BNOver
        {
            get { return _prev_BNOver; }
            set { _prev_BNOver = value; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _prev_BNOver;


        [DataMember]
        public int Bain_BNOver
        {
            get { return _bain_BNOver; }
            set { _bain_BNOver = value; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _bain_BNOver;


        [DataMember]
        public int After_BNOver
        {
            get { return _after_BNOver; }
            set { _after_BNOver = value; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _after_BNOver;


        /// <summary>
        /// Null until assigned, so callers must null-check before iterating or adding. The getter
        /// hands out the list itself, so changes made through it affect this instance and any clone
        /// sharing the list.
        /// </summary>
        [DataMember]
        public List<DtoShiftPart> ShiftParts
        {
            get { return _shiftParts; }
            set { _shiftParts = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<DtoShiftPart> _shiftParts;


        /// <summary>
        /// Same handling as ShiftParts: null by default and exposed by reference.
        /// </summary>
        [DataMember]
        public List<DtoShiftRestPart> ShiftRestParts
        {
            get { return _shiftRestParts; }
            set { _shiftRestParts = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<DtoShiftRestPart> _shiftRestParts;


        /// <summary>
        /// Same handling as ShiftParts: null by default and exposed by reference.
        /// </summary>
        [DataMember]
        public List<DtoShiftOverTime> ShiftOverTimes
        {
            get { return _shiftOverTimes; }
            set { _shiftOverTimes = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<DtoShiftOverTime> _shiftOverTimes;

        /// <summary>
        /// Returns a shallow copy via MemberwiseClone, typed as object, so callers cast to
        /// DtoShift. Every field is copied, including DtoBase's fields and the nullable HpShiftId.
        /// ShiftParts, ShiftRestParts and ShiftOverTimes still point to the same list objects as
        /// the original, so adding to or removing from a list on the copy changes the original too.
        /// Assigning a new list to the copy's property leaves the original untouched.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
