using System;

namespace SelleZo.ServiceShared.Definitions
{
    #region public delegates

    public delegate void ValueEventHandler(String value);

    #endregion

    #region Enums

    /// <summary>
    /// Because of Flags, 11 is binary 1011, so HasFlag treats it as the bits 1, 2 and 8 together.
    /// </summary>
    [Flags]
    public enum OutputRecordTimeEnum
    {
        Chargoon = 11
    }

    public enum MonitoringSendTypeEnum
    {
        /// <summary>
        /// Zero is the default for an unset field, so unconfigured monitoring reads as None.
        /// </summary>
        None = 0,
        /// <summary>
        /// سرویس معین که فقط رکورد حضور و غیاب دریافت می کند
        /// </summary>
        SignalR = 1,
        /// <summary>
        /// سرویس های جانبی که از طریق وب سرویس آخرین تردد را دریافت می کنند
        /// </summary>
        Api = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        BothPhysicalAgentAndRestApi = 3,
        OnlyPhysicalAgent = 4
    }

    #endregion
}
