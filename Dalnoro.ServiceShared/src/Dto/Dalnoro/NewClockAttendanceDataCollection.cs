/*
 * Result DTO that adds a list of device attendance records to the shared clock result fields.
 */
using System.Collections.Generic;
using ServiceShared.DeviceConcepts;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClockAttendanceDataCollection : NewClockOperationResult
    {
        /// <summary>
        /// Not set by the class itself, so it stays null until a caller assigns a list.
        /// </summary>
        public List<DtoDeviceAttendanceRecord> LogRecords { get; set; }
    }
}
