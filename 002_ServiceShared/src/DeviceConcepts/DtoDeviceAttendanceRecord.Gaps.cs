using SelleZo.Devices.Driver;

namespace ServiceShared.DeviceConcepts
{
    public partial class DtoDeviceAttendanceRecord
    {
        /// <summary>
        /// Run state of the terminal the record was read from (DriverTimmy copies DtoDeviceInfo.DeviceState).
        /// </summary>
        public DeviceState DeviceState { get; set; }
    }
}
