namespace ServiceShared.DeviceConcepts.Suprema.V2
{
    /// <summary>
    /// These are bit flags: values can be combined with OR, and the values ending in ALL set every
    /// bit.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_MODULE_KEEP_ALIVE = 1;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_MODULE_SOCKET_MANAGER = 2;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_MODULE_SOCKET_HANDLER = 4;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_MODULE_DEVICE = 8;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_MODULE_DEVICE_MANAGER = 16;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_MODULE_EVENT_DISPATCHER = 32;
        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_MODULE_API = 64;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_MODULE_ALL = 0xFFFFFFFF;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_LOG_FATAL = 1;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_LOG_ERROR = 2;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_LOG_WARN = 4;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_LOG_INFO = 8;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_LOG_TRACE = 256;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_LOG_OPERATION_ALL = 255;

        /// <summary>
        /// debug masks
        /// </summary>
        public const uint DEBUG_LOG_ALL = 0xFFFFFFFF;
    }
}
