/*
 * Wraps calls to a remote web API for self devices: reading software info, listing devices,
 * validating or saving monitoring data files, and pushing attendance data in real time. Each call
 * opens its own WebApiConnection on DataSetting.ObriliaSoftwareManagerWebApiBaseAddress inside a
 * using block, so no connection is shared between calls. The posting methods attach a token from
 * GenerateTokenForSelf, built from the configured machine serial number. When trace logging is on,
 * they log the payload before the request and the result after it. Attendance data is added to a
 * queue, and may also be posted straight to a client address through HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Dalnoro.Common;
using Dalnoro.Common.ExtensionMethods;
using Dalnoro.Common.Security.HashTransform;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.SelfDto;
using SelleZo.ServiceShared.Definitions;
using SelleZo.ServiceShared.SettingHandler;
using Newtonsoft.Json;

namespace SelleZo.ServiceShared.WebApiHelper
{
    public class SelfApiCaller
    {
        /// <summary>
        /// Starts empty and holds the address with the suffix already added by the setter.
        /// </summary>
        private static string _baseAddress = string.Empty;

        public static string BaseAddress
        {
            get => _baseAddress;
            // The setter adds the suffix, so assigning "abc" stores "abc/Self/Api/", and assigning
            // the getter's value back would add it a second time. The methods shown here build
            // their connections from DataSetting, not from this property.
            set => _baseAddress = value + "/Self/Api/";
        }


        public static DtoSoftwareInfo GetSoftwareInformationInfo()
        {
            using (
                var connection = WebApiConnection.Create(
                    DataSetting.ObriliaSoftwareManagerWebApiBaseAddress,
                    null))
            {
                // A GET with no token; the connection deserializes the response body into
                // DtoSoftwareInfo.
                return connection.Get<DtoSoftwareInfo>("General/GetSoftwareInfo");
            }
        }

        public static string GenerateTokenForSelf(int serialNumber)
        {
            // Only the four placeholders are filled, from args[0] to args[3], and the formatted
            // text is then hashed with SHA256Upper.
            const string unHashedText = "ObriliaSelleZo{0}{1}{2}{3}";
            var args = new object[8];
            // Because this slot depends on the current day, the token changes from day to day; for
            // a day value of 5 it holds 214.
            args[0] = 219 - DateTime.Now.PersianDay();
            args[1] = serialNumber;
            args[2] = DateTime.Now.PersianDay();
            args[3] = DateTime.Now.PersianMonth();
            return string.Format(unHashedText, args).SHA256Upper();
        }

        public static List<DtoSelfDevice> GetSelfDevices(string token, int status)
        {
            using (
                var connection = WebApiConnection.Create(
                    DataSetting.ObriliaSoftwareManagerWebApiBaseAddress,
                    null))
            {
                // The token and status go into the query string exactly as given, with no URL
                // encoding.
                return connection.Get<List<DtoSelfDevice>>(
                    $"Monitoring/GetForSelleZo?obriliaToken={token}&status={status}");
            }
        }

        public static List<DtoResultOfValidationSelf> ValidateSelfDataFile(List<DtoDataFileForSelf> selfDto)
        {
            // A fresh token is computed on each call, so it follows the current date and the
            // serial number in the settings at that moment.
            var obriliaToken = GenerateTokenForSelf(SettingManager.Setting.CurrentMachineSerialNumber);
            using (
                var connection = WebApiConnection.Create(
                    DataSetting.ObriliaSoftwareManagerWebApiBaseAddress,
                    null))
            {
                // The logged address shows "***" in place of the token, so the hash is never
                // written to the trace log.
                if (SettingManager.Setting.EnableTraceLog)
                    LoggingSystem.LogData(
                        "Before PostAsJson To " + DataSetting.ObriliaSoftwareManagerWebApiBaseAddress +
                        "Monitoring/ValidateMonitoringData?obriliaToken=" + "***", selfDto);
                var validateResult =
                    connection.PostAsJson<List<DtoResultOfValidationSelf>>(
                        "Monitoring/ValidateMonitoringData?obriliaToken=" + obriliaToken, selfDto);
                // Logs the deserialized response once the post has returned.
                if (SettingManager.Setting.EnableTraceLog) LoggingSystem.LogData("After validate self data", validateResult);
                return validateResult;
            }
        }

        /// <summary>
        /// Works the same way as ValidateSelfDataFile but posts to the endpoint that also saves,
        /// and its log text names that endpoint.
        /// </summary>
        public static List<DtoResultOfValidationSelf> ValidateAndSaveSelfDataFile(List<DtoDataFileForSelf> selfDto)
        {
            var obriliaToken = GenerateTokenForSelf(SettingManager.Setting.CurrentMachineSerialNumber);
            using (
                var connection = WebApiConnection.Create(
                    DataSetting.ObriliaSoftwareManagerWebApiBaseAddress,
                    null))
            {
                if (SettingManager.Setting.EnableTraceLog)
                    LoggingSystem.LogData(
                        "Before PostAsJson To " + DataSetting.ObriliaSoftwareManagerWebApiBaseAddress +
                        "Monitoring/ValidateAndSaveMonitoringData?obriliaToken=" + "***", selfDto);
                var validateResult =
                    connection.PostAsJson<List<DtoResultOfValidationSelf>>(
                        "Monitoring/ValidateAndSaveMonitoringData?obriliaToken=" + obriliaToken,
                        selfDto);

                if (SettingManager.Setting.EnableTraceLog)
                    LoggingSystem.LogData("After ValidateAndSave self data", validateResult);
                return validateResult;
            }
        }


        /// <summary>
        /// Its input type matches the output type of ValidateSelfDataFile, so those validation
        /// results can be passed straight in.
        /// </summary>
        public static List<DtoResultOfInsertSelf> InsertSelfDataFile(List<DtoResultOfValidationSelf> selfDto)
        {
            var obriliaToken = GenerateTokenForSelf(SettingManager.Setting.CurrentMachineSerialNumber);
            using (
                var connection = WebApiConnection.Create(
                    DataSetting.ObriliaSoftwareManagerWebApiBaseAddress,
                    null))
            {
                if (SettingManager.Setting.EnableTraceLog)
                    LoggingSystem.LogData(
                        "Before PostAsJson To " + DataSetting.ObriliaSoftwareManagerWebApiBaseAddress +
                        "Monitoring/SaveMonitoringData?obriliaToken=" + "***", selfDto);
                var result =
                    connection.PostAsJson<List<DtoResultOfInsertSelf>>(
                        "Monitoring/SaveMonitoringData?obriliaToken=" + obriliaToken,
                        selfDto);
                if (SettingManager.Setting.EnableTraceLog)
                    LoggingSystem.LogData("After insert self data", result);
                return result;
            }
        }


        /// <summary>
        /// Because the method is async void, callers cannot await it or see its exceptions. Every
        /// failure, including one from the awaited HTTP post, is caught below and only logged.
        /// </summary>
        public static async void SendAttendanceToMonitoring(DtoAttendanceMonitoring attendanceMonitoring,
            string clientAddress)
        {
            try
            {
                if (SettingManager.Setting.EnableTraceLog)
                    LoggingSystem.LogData<string>(string.Format(
                        "Send Realtime data with type {0} to address {1}, Data: {2}-{3}",
                        SettingManager.Setting.MonitoringSendType, clientAddress,
                        JsonConvert.SerializeObject(attendanceMonitoring),
                        JsonConvert.SerializeObject(attendanceMonitoring)));

                // A send type other than the two handled here leaves the data unsent.
                switch (SettingManager.Setting.MonitoringSendType)
                {
                    case MonitoringSendTypeEnum.OnlyPhysicalAgent:
                        DataSetting.AddRealtimeDataToQueue(attendanceMonitoring);
                        break;
                    case MonitoringSendTypeEnum.BothPhysicalAgentAndRestApi:
                        DataSetting.AddRealtimeDataToQueue(attendanceMonitoring);
                        // The data is queued before the HTTP post starts, so it stays queued even
                        // if the post fails.
                        await SendDataToMonitoring(attendanceMonitoring, clientAddress);
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogException(ex);
            }
        }


        private static async Task SendDataToMonitoring(DtoAttendanceMonitoring attendanceMonitoring,
            string clientAddress)
        {
            // With NeedProxy set, the configured WebProxy is used; otherwise proxying is switched
            // off entirely rather than falling back to the system default.
            var httpConnection = new HttpClientHandler();
            HttpClient httpClient;

            if (DataSetting.NeedProxy)
                httpConnection.Proxy = DataSetting.WebProxy;
            else
                httpConnection.UseProxy = false;

            // Disposing the HttpClient also disposes the handler it owns, so each call creates and
            // releases its own pair.
            using (httpClient = new HttpClient(httpConnection))
            {
                var dtoAttendanceMonitoringDatas = new List<DtoAttendanceMonitoring>();
                // The single record is wrapped in a list, so the request body is a JSON array with
                // one element.
                dtoAttendanceMonitoringDatas.Add(attendanceMonitoring);
                var content = new StringContent(
                    JsonConvert.SerializeObject(dtoAttendanceMonitoringDatas),
                    Encoding.UTF8,
                    "application/json");

                // The response is discarded, so a non-success status code raises no error. Network
                // failures still throw and reach the caller's catch block.
                await httpClient.PostAsync(clientAddress, content);
            }
        }
    }
}
