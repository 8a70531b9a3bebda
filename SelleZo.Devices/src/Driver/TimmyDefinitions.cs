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
}
