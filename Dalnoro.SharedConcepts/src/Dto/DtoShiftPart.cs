/*
 * Carries one part of a shift across a DataContract boundary: an id, shift number, day type, start
 * and end times and two further time values. Each is a [DataMember] property over a private field,
 * and Clone gives a copy.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoShiftPart : DtoBase, System.ICloneable
    {
        /// <summary>
        /// Backing fields are hidden from the debugger, so watch windows show only the properties,
        /// which are what gets serialized.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private short _shiftNo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private short _dayType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _startTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _endTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _delayTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _hurryTime;

        public DtoShiftPart() { }

        [DataMember]
        public int Id { get => _id; set => _id = value; }

        [DataMember]
        public short Shift_No { get => _shiftNo; set => _shiftNo = value; }

        [DataMember]
        public short DayType { get => _dayType; set => _dayType = value; }

        [DataMember]
        public int Start_Time { get => _startTime; set => _startTime = value; }

        [DataMember]
        public int End_Time { get => _endTime; set => _endTime = value; }

        [DataMember]
        public int DelayTime { get => _delayTime; set => _delayTime = value; }

        [DataMember]
        public int HurryTime { get => _hurryTime; set => _hurryTime = value; }

        /// <summary>
        /// MemberwiseClone copies every field, and the fields declared here are all value types, so
        /// editing the copy does not change the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
