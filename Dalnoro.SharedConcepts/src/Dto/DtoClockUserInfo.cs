/*
 * Extends DtoClockOperationResult, so it carries that type's members along with device and gate
 * titles, a connection flag and finger and face counts.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoClockUserInfo : DtoClockOperationResult
    {
        [DataMember]
        public string DeviceTitle { get; set; }

        [DataMember]
        public string GateTitle { get; set; }

        [DataMember]
        public bool IsEmployeeDefined { get; set; }

        /// <summary>
        /// The counts come in pairs, one for the device and one for the database, so the two can be
        /// compared side by side; as bytes, each is limited to 0–255.
        /// </summary>
        [DataMember]
        public byte FingerCountInDevice { get; set; }

        [DataMember]
        public byte FaceCountInDevice { get; set; }

        [DataMember]
        public byte FingerCountInDatabase { get; set; }

        [DataMember]
        public byte FaceCountInDatabase { get; set; }

        [DataMember]
        public bool IsDeviceConnected { get; set; }
    }
}
