namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// Codes GetLastError of the FP terminal control (AxFP_CLOCK) gives; DriverTimmy compares them
    /// with NoErrorSucess.
    /// </summary>
    public enum TimmyErrorEnum : short
    {
        NoErrorSucess = 0,
        PortNotOpened = 1,
        InvalidParameter = 4,
        NotEnrolled = 5,
        NoData = 6,
        CannotConnect = 7
    }

    /// <summary>
    /// One attendance log entry as GetGeneralLogData of the FP terminal control returns it.
    /// </summary>
    internal sealed class GeneralLogInfo
    {
        public int dwTMachineNumber;
        public int dwEnrollNumber;
        public int dwEMachineNumber;
        public int dwVerifyMode;
        public int dwYear;
        public int dwMonth;
        public int dwDay;
        public int dwHour;
        public int dwMinute;
        public int dwSecond;
    }
}
