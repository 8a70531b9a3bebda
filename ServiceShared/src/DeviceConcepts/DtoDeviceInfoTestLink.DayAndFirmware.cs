namespace ServiceShared.DeviceConcepts
{
    public partial class DtoDeviceInfoTestLink
    {
        /// <summary>
        /// Day of week the terminal reports (DriverTimmy.TestConnection).
        /// </summary>
        public short DayOfWeek { get; set; }

        /// <summary>
        /// Firmware information value the terminal reports (DriverZk.TestConnection).
        /// </summary>
        public short firmwareVersion;

        /// <summary>
        /// Number of users the terminal holds (DriverTrustOneUniUbi.TestConnection).
        /// </summary>
        public short userCount;
    }
}
