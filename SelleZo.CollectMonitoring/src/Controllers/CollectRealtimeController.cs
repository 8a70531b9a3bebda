/*
 * Receives a POSTed JSON record from a device and rejects it when it is empty or has no numeric
 * person id. It then turns the record's millisecond timestamp into a date and time, builds an
 * attendance record and hands it to the monitoring service along with the sender's IP. Every path
 * replies with a result/success object, and success is true only when the service call returns
 * without throwing.
 */
using SelleZo.Devices.Driver;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.ServiceProxy.MonitoringServiceReference;
using Newtonsoft.Json;
using ServiceShared.DeviceConcepts;
using System;
using System.Configuration;
using System.Web.Http;

namespace SelleZo.CollectMonitoring.Controllers
{
    public class CollectRealtimeController : ApiController
    {
        [HttpPost]
        public ReturnType RealTimeTrustOneUniUbi(DtoRealTimeRecordTrustOneUniUbi realTimeRecord)
        {
            try
            {
                // A missing LogInfo key converts to false. A value that is not a boolean throws
                // and ends in the failure reply.
                if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogInfo"]))
                    LoggingSystem.LogData("New real time record received:", realTimeRecord);

                // Guards the Convert.ToInt64 below, so nothing is built for a null body or a
                // non-numeric person id.
                if (realTimeRecord == null || !realTimeRecord.PersonId.CanConvertToInt32())
                    return new ReturnType { Result = 0, Success = false };

                // Dropping three characters divides by 1000 without rounding, e.g. "12345678"
                // becomes "12345". A null Time, or one shorter than three characters, throws and
                // is caught below.
                var dateTime = DeviceExtentions.ConvertFromUnixTimestamp(
                    Convert.ToDouble(realTimeRecord.Time.Substring(0, realTimeRecord.Time.Length - 3))); // Time alert is milisecond. Change to second.

                // IoType falls back to 0 when the request has no attendance object.
                var record = new DtoDeviceAttendanceRecord
                {
                    UserId = Convert.ToInt64(realTimeRecord.PersonId),
                    IoRetriveCode = Dalnoro.SharedConcepts.DalnoroDefinitions.ConnectionTypeEnumeration.TrustonUniUbi,
                    VerifyMode = DriverTrustOneUniUbi.ConvertDeviceToDalnoroVerifyMode((DriverTrustOneUniUbi.DeviceVerificationMode)realTimeRecord.Model.ToInt()),
                    StandardDateTime = dateTime,
                    Date = dateTime.ConvertToIntPersianDate(),
                    Time = dateTime.GetDalnoroTime(),
                    DeviceNumber = 0,
                    IoType = realTimeRecord.Attendance?.AttendanceId ?? 0
                };

                // A new client is created for each request, and the payload's IP is passed
                // alongside the record.
                var client = new MonitoringServiceClient();
                client.RealTimeRecordReceive(record, realTimeRecord.Ip);
                return new ReturnType { Result = 0, Success = true };
            }
            catch (Exception exc)
            {
                // Any failure in conversion or in the service call is logged and falls through to
                // the failure reply.
                LoggingSystem.LogError(exc, "Exception when receive new data from " + realTimeRecord.Ip);
            }

            return new ReturnType { Result = 0, Success = false };
        }


        /// <summary>
        /// This controller always sets Result to 0, so only Success carries the outcome.
        /// </summary>
        public class ReturnType
        {
            [JsonProperty("result")]
            public int Result { get; set; }

            [JsonProperty("success")]
            public bool Success { get; set; }
        }


        /// <summary>
        /// The action reads only PersonId, Time, Model, Ip and Attendance from this body.
        /// </summary>
        public class DtoRealTimeRecordTrustOneUniUbi
        {
            [JsonProperty("aliveType")]
            public string AliveType { get; set; }

            [JsonProperty("appId")]
            public string AppId { get; set; }

            [JsonProperty("base64")]
            public string Base64 { get; set; }

            [JsonProperty("data")]
            public string Data { get; set; }

            [JsonProperty("deviceKey")]
            public string DeviceKey { get; set; }

            [JsonProperty("idcardNum")]
            public string IdCardNum { get; set; }

            [JsonProperty("identifyType")]
            public string IdentifyType { get; set; }

            [JsonProperty("ip")]
            public string Ip { get; set; }

            [JsonProperty("passTimeType")]
            public string PassTimeType { get; set; }

            [JsonProperty("path")]
            public string Path { get; set; }

            [JsonProperty("permissionTimeType")]
            public string PermissionTimeType { get; set; }

            [JsonProperty("personId")]
            public string PersonId { get; set; }

            [JsonProperty("model")]
            public string Model { get; set; }

            [JsonProperty("recModeType")]
            public string RecModeType { get; set; }

            [JsonProperty("recType")]
            public int RecType { get; set; }

            /// <summary>
            /// Milliseconds since the Unix epoch, as text.
            /// </summary>
            [JsonProperty("time")]
            public string Time { get; set; }

            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("attendance")]
            public TrustOneAttendanceStatus Attendance { get; set; }
        }

        public class TrustOneAttendanceStatus
        {
            [JsonProperty("attendanceId")]
            public int AttendanceId { get; set; }
        }
    }
}
