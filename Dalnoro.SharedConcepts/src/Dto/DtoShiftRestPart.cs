/*
 * Carries one rest interval within a shift: id, day type, shift number and start and end times,
 * serialized through its [DataMember] properties. Unlike the shift part type, it has no Clone.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoShiftRestPart: DtoBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _id;
        /// <summary>
        /// Declared before _shiftNo here, but with no Order set on DataMember the serializer writes
        /// members alphabetically, so declaration order does not change the wire form.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private short _dayType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private short _shiftNo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _startTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _endTime;

        public DtoShiftRestPart() { }

        [DataMember]
        public int Id { get => _id; set => _id = value; }

        [DataMember]
        public short DayType { get => _dayType; set => _dayType = value; }

        [DataMember]
        public short Shift_No { get => _shiftNo; set => _shiftNo = value; }

        [DataMember]
        public int Start_Time { get => _startTime; set => _startTime = value; }

        [DataMember]
        public int End_Time { get => _endTime; set => _endTime = value; }
    }
}
