using SelleZo.Devices.Driver;

namespace ServiceShared.DeviceConcepts
{
    public partial class DtoDeviceInfo
    {
        /// <summary>
        /// Run state of the terminal; a driver connects only a Stopped one (DriverTimmy.Connect).
        /// </summary>
        public DeviceState DeviceState { get; set; }

        /// <summary>
        /// Whether users are enrolled with their card number; otherwise the user id stands as the card
        /// number (DriverZk.SetPoorPersonnelProfiles).
        /// </summary>
        public bool IsCardNumberEnabled { get; set; }

        /// <summary>
        /// Serial number of the terminal (DriverDorviNex copies it into each record).
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Whether the terminal's password/finger verification is in use; a driver then reads and
        /// writes finger templates too (DriverTrustOneUniUbi).
        /// </summary>
        public bool IsDeviceVerificationModePasswordEnabled { get; set; }

        /// <summary>
        /// Id that the terminal's SDK gives the terminal once connected; the driver's later calls name
        /// the terminal by it (DriverSupremaSdk2.Connect).
        /// </summary>
        public int DeviceId { get; set; }
    }
}
