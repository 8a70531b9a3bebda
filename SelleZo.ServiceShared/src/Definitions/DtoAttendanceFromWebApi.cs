using Newtonsoft.Json;

namespace SelleZo.ServiceShared.Definitions
{
    /// <summary>
    /// Dto attendances from WebApi
    /// </summary>
    public class DtoAttendanceFromWebApi
    {
        /// <summary>
        /// Get or sets the id of attendance
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        /// <summary>
        /// Get or sets the type of attendance: input or output
        /// </summary>
        [JsonProperty(PropertyName = "ioType")]
        public int IoType { get; set; }
        /// <summary>
        /// Get or sets the date of attendance
        /// </summary>
        [JsonProperty(PropertyName = "tDate")]
        public string Date { get; set; }
        /// <summary>
        /// Get or sets the time of attendance
        /// </summary>
        [JsonProperty(PropertyName = "tTime")]
        public string Time { get; set; }
        /// <summary>
        /// Get or sets the personnel code of attendance
        /// </summary>
        [JsonProperty(PropertyName = "emP_No")]
        public string EmpNo { get; set; }
        /// <summary>
        /// Get or sets the device id of attendance
        /// </summary>
        [JsonProperty(PropertyName = "clock_No")]
        public int ClockNo { get; set; }
        /// <summary>
        /// Get or sets the status type of attendance: permanent or temporary
        /// </summary>
        [JsonProperty(PropertyName = "statusType")]
        public int StatusType { get; set; }
    }
}
