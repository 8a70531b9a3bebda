using System.Collections.Generic;

namespace SelleZo.ServiceShared.Definitions
{
    /// <summary>
    /// Request body of device log entries; without JsonProperty attributes, Newtonsoft uses the C#
    /// property names as JSON keys.
    /// </summary>
    public class DtoDeviceWebApiAttendance
    {
        /// <summary>
        /// List of log data
        /// </summary>
        public List<DtoLogDataWebApi> LogData { get; set; }

        /// <summary>
        /// Gets or sets the specific request id (not used for enter attendance)
        /// </summary>
        public string RequestId { get; set; }
    }
}
