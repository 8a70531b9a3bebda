/*
 * Carries the device attendance records from a clock operation, along with the shared operation
 * result fields.
 */
using System.Collections.Generic;
using ServiceShared.DeviceConcepts;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ClockAttendanceDataCollection : ClockOperationResult
    {
        public List<DtoDeviceAttendanceRecord> LogRecords { get; set; }
    }
}
