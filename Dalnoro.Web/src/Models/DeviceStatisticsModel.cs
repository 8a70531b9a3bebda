/*
 * Serializable per-device counters in which each nullable count has a string companion, so null
 * marks an unknown count distinct from zero. DeviceNumber and IsConnected are not nullable, so
 * they always hold a value.
 */
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class DeviceStatisticsModel
    {
        public int DeviceNumber { get; set; }
        public int? CountOfUsers { get; set; }
        public string CountOfUsersString { get; set; }
        public int? CountOfFaces { get; set; }
        public string CountOfFAccesstring { get; set; }
        public int? CountOfFingers { get; set; }
        public string CountOfFingersString { get; set; }
        public int? CountOfUnreadAttendance { get; set; }
        public string CountOfUnreadAttendanceString { get; set; }
        public bool IsConnected { get; set; }
    }
}
