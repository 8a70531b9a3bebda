using Newtonsoft.Json;
using System.Collections.Generic;

namespace SelleZo.ServiceShared.Definitions
{
    /// <summary>
    /// Dto for extended attendance information received from WebApi
    /// </summary>
    public class DtoAttendanceWithInfoFromWebApi
    {
        /// <summary>
        /// Get or set a list of attendances
        /// </summary>
        [JsonProperty(PropertyName = "result")]
        public List<DtoAttendanceFromWebApi> Result { get; set; }
        /// <summary>
        /// Get or sets the status of request
        /// </summary>
        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }
        /// <summary>
        /// Get or sets the error code for response
        /// </summary>
        [JsonProperty(PropertyName = "errorCode")]
        public int ErrorCode { get; set; }
        /// <summary>
        /// Get or sets the error message for response
        /// </summary>
        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
