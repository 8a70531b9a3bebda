namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// Named values DriverDorviNex uses.
    /// </summary>
    public static class SysProgConstants
    {
        public const bool TrueValue = true;
        public const bool FalseValue = false;
        public const string EmptyString = "";
        public const int MinValue = 0;
    }

    /// <summary>
    /// Where an attendance record came from: the terminal as punched, edited on the terminal, or a
    /// punch the terminal could not match.
    /// </summary>
    public enum DataSourceType
    {
        DEVICE = 0,
        EDITED_RECORD = 1,
        BAD_RECORD = 2
    }
}
