using SelleZo.Devices.Driver;

namespace ServiceShared.DeviceConcepts
{
    public partial class DtoDeviceAttendanceRecord
    {
        /// <summary>
        /// Run state of the terminal the record was read from (DriverTimmy copies DtoDeviceInfo.DeviceState).
        /// </summary>
        public DeviceState DeviceState { get; set; }

        /// <summary>
        /// Whether the terminal punched, edited or could not match the record (DriverDorviNex).
        /// </summary>
        public DataSourceType SourceDataType { get; set; }

        /// <summary>
        /// Serial number of the terminal the record was read from.
        /// </summary>
        public string DeviceSerialNumber { get; set; }
    }
}
