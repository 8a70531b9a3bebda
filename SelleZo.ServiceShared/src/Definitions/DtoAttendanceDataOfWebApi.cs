using Newtonsoft.Json;

namespace SelleZo.ServiceShared.Definitions
{
    /// <summary>
    /// Dto for attendance data of from WebApi
    /// </summary>
    public class DtoAttendanceDataOfWebApi : DtoWebApiBase
    {
        /// <summary>
        /// Get or sets the result of request
        /// </summary>
        [JsonProperty(PropertyName = "result")]
        public DtoAttendanceWithInfoFromWebApi Result { get; set; }
    }
}
