namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// Per-employee enrolment status on one time-clock device; device and database counts are kept
    /// separately so they can be compared.
    /// </summary>
    public class ClockUserInfo : ClockOperationResult
    {
        public string DeviceTitle { get; set; }

        public string GateTitle { get; set; }

        public bool IsEmployeeDefined { get; set; }

        /// <summary>
        /// تعداد اثر انگشت تعریف شده برای کارمند روی دستگاه
        /// </summary>
        public byte FingerCountInDevice { get; set; }

        /// <summary>
        /// تعداد چهره تعریف شده برای کارمند روی دستگاه
        /// </summary>
        public byte FaceCountInDevice { get; set; }

        /// <summary>
        /// تعداد اثر انگشت تعریف شده برای کارمند در دیتابیس
        /// </summary>
        public byte FingerCountInDatabase { get; set; }

        /// <summary>
        /// تعداد چهره تعریف شده برای کارمند در دیتابیس
        /// </summary>
        public byte FaceCountInDatabase { get; set; }

        /// <summary>
        /// Byte counts above cap at 255, which bounds the enrolled fingers or faces per store.
        /// </summary>
        public bool IsDeviceConnected { get; set; }

    }
}
