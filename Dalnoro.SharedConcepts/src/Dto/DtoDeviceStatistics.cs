using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// A clocking device's state as read over its link: whether it answers, its place, and the
    /// users, face and finger templates and unread attendance records it holds.
    /// </summary>
    [DataContract]
    public class DtoDeviceStatistics
    {
        [DataMember]
        public int DeviceNumber { get; set; }

        [DataMember]
        public string DeviceDescription { get; set; }

        [DataMember]
        public string DeviceLocation { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public bool IsConnected { get; set; }

        [DataMember]
        public int? CountOfUsers { get; set; }

        [DataMember]
        public int? CountOfFaces { get; set; }

        [DataMember]
        public int? CountOfFingers { get; set; }

        [DataMember]
        public int? CountOfUnreadAttendance { get; set; }

        [DataMember]
        public int? LastEmployeeTurn { get; set; }
    }
}
