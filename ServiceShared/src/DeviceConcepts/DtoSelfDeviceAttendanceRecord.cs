/*
 * Extends the device attendance record data contract with eleven more serialized fields, nine
 * bytes and two ushorts, all left at zero because neither the constructor nor any initializer sets
 * them.
 */
using System.Runtime.Serialization;

namespace ServiceShared.DeviceConcepts
{
    [DataContract]
    public class DtoSelfDeviceAttendanceRecord : DtoDeviceAttendanceRecord
    {
        public DtoSelfDeviceAttendanceRecord()
        {
        }

        [DataMember]
        public byte Almosana { get; set; }
        [DataMember]
        public byte Desert1 { get; set; }
        [DataMember]
        public byte Desert2 { get; set; }
        [DataMember]
        public byte Desert3 { get; set; }
        [DataMember]
        public byte Desert4 { get; set; }
        [DataMember]
        public byte Desert5 { get; set; }
        /// <summary>
        /// MealCode and TicketSNo are ushort, so they hold 0 to 65535, unlike the 0 to 255 of the
        /// byte fields.
        /// </summary>
        [DataMember]
        public ushort MealCode { get; set; }
        [DataMember]
        public byte MealCount { get; set; }
        [DataMember]
        public byte RestCode { get; set; }
        [DataMember]
        public byte TermCode { get; set; }
        [DataMember]
        public ushort TicketSNo { get; set; }
    }
}
