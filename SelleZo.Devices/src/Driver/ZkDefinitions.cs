namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// Codes GetLastError of the ZK SDK (zkemkeeper) gives after a failed call.
    /// </summary>
    public enum ZkGeneralErrorCode
    {
        ERR_NO_USEFUL_DATA = 0,
        ERR_NOT_CONNECTED = -1,
        ERR_READ_WRITE = -2,
        ERR_BUFFER_CRC = -12,
        ERR_TIMEOUT = -7,
        ERR_NO_FOUND = -100,
        ERR_CONNECT = -201,
        ERR_COMM_PASSWORD = -307
    }

    /// <summary>
    /// Items DriverZk reads through GetDeviceInfo: the counts the terminal holds.
    /// </summary>
    public enum ZkDeviceStringInformationEnum
    {
        InformationFirmwareVersion = 0,
        InformationUsersCountSupported = 2,
        InformationFingerPrintCountSupported = 3,
        InformationLogSignaturesCountSupported = 6,
        InformationFacesCountSupported = 21
    }

    /// <summary>
    /// Backup numbers of SSR_DeleteEnrollData(Ext): the user with its fingers, or with all its
    /// templates (faces too).
    /// </summary>
    public enum ZkBackupingNumberEnum
    {
        DeleteUserTemplateRecord = 12,
        DeleteFaceTemplateRecord = 13
    }

    /// <summary>
    /// Data flags of ClearData.
    /// </summary>
    public enum ZkClearDataFlagEnum
    {
        AttendanceRecords = 1,
        FingerprintTemplates = 2,
        UserInformation = 5
    }
    /// <summary>
    /// Named numbers DriverZk uses.
    /// </summary>
    public static class DefinedNumericConcepts
    {
        public const int Zero = 0;
        public const int One = 1;
        public const int Five = 5;
        public const int Ten = 10;
        public const int Kilobyte = 1024;
    }

    public static class ZkPortTypeExtensions
    {
        /// <summary>
        /// A polled network link keeps its sockets in a pool; every other port type opens its own.
        /// </summary>
        public static bool IsPortTypeSupportSocketPool(this Dalnoro.SharedConcepts.DalnoroDefinitions.ConnectionTypeEnumeration portType)
        {
            return portType == Dalnoro.SharedConcepts.DalnoroDefinitions.ConnectionTypeEnumeration.NetworkPoll;
        }
    }
}
