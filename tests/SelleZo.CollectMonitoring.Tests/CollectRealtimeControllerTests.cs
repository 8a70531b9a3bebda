using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Web.Http;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared.DeviceConcepts;
using Xunit;

namespace SelleZo.CollectMonitoring.Tests
{
    /// <summary>
    /// The clock posts its recognition callback to the program's route; the controller hands the
    /// record on to the monitoring service (hosted here on the endpoint of App.config).
    /// </summary>
    public class CollectRealtimeControllerTests
    {
        // The service side of the one operation used here, under the contract's own name and namespace.
        [ServiceContract(Namespace = "http://www.contracts.example/IMonitoringService", Name = "IMonitoringService")]
        public interface IRealTimeRecordService
        {
            [OperationContract]
            void RealTimeRecordReceive(DtoDeviceAttendanceRecord attendanceRecord, string ip);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class MonitoringService : IRealTimeRecordService
        {
            public readonly List<Tuple<DtoDeviceAttendanceRecord, string>> Received = new List<Tuple<DtoDeviceAttendanceRecord, string>>();

            public void RealTimeRecordReceive(DtoDeviceAttendanceRecord attendanceRecord, string ip)
            {
                Received.Add(Tuple.Create(attendanceRecord, ip));
            }
        }

        private static MonitoringService PostWithServiceRunning(string json, out string answer)
        {
            // Loads the test configuration, which holds the monitoring endpoint the controller's
            // client calls.
            Dalnoro.Tests.TestAppConfig.Use();
            var service = new MonitoringService();
            // Hosting a given instance requires InstanceContextMode.Single, which the service
            // declares.
            var host = new ServiceHost(service);
            // This address must match the App.config endpoint. Otherwise the controller's call
            // reaches no host.
            host.AddServiceEndpoint(typeof(IRealTimeRecordService), new BasicHttpBinding(), "http://127.0.0.1:28571/Dalnoro/MonitoringService/");
            host.Open();
            try
            {
                var config = new HttpConfiguration();
                WebApiConfig.Register(config);
                using (var server = new HttpServer(config))
                using (var client = new HttpClient(server))
                {
                    var response = client.PostAsync("http://localhost/api/CollectRealtime", new StringContent(json, Encoding.UTF8, "application/json")).Result;
                    // The post answers OK even when the record is refused. The refusal shows only
                    // in the body.
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    answer = response.Content.ReadAsStringAsync().Result;
                }
            }
            finally
            {
                // Closed in finally, so a failed assertion never leaves port 28571 bound for the
                // next test, which uses the same port.
                host.Close();
            }
            return service;
        }

        [Fact]
        public void ARecognitionRecordReachesTheMonitoringService()
        {
            string answer;
            // The time is milliseconds since the Unix epoch: 1700000000 seconds is 2023-11-14
            // 22:13:20 UTC, plus 123 ms.
            var service = PostWithServiceRunning(
                "{\"deviceKey\":\"84E0F42\",\"ip\":\"10.0.0.9\",\"personId\":\"15\",\"time\":\"1700000000123\",\"model\":\"3\",\"type\":\"face_0\",\"attendance\":{\"attendanceId\":1}}",
                out answer);

            Assert.Equal("{\"result\":0,\"success\":true}", answer);
            var received = Assert.Single(service.Received);
            Assert.Equal("10.0.0.9", received.Item2);
            var record = received.Item1;
            // The expected time has no milliseconds, so the 123 ms must be dropped. It is
            // converted to local time, as the record is.
            var punch = new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc).ToLocalTime();
            Assert.Equal(15, record.UserId);
            Assert.Equal(punch, record.StandardDateTime);
            Assert.Equal(punch.ConvertToIntPersianDate(), record.Date);
            Assert.Equal(punch.GetDalnoroTime(), record.Time);
            Assert.Equal(ClockVerifyModeEnumeration.CardId, record.VerifyMode);
            Assert.Equal(ConnectionTypeEnumeration.TrustonUniUbi, record.IoRetriveCode);
            Assert.Equal(1, record.IoType);
        }

        [Fact]
        public void ARecordWithoutANumericPersonIsNotHandedOn()
        {
            string answer;
            // A person that is not a number is answered with success false and is never handed on.
            var service = PostWithServiceRunning("{\"ip\":\"10.0.0.9\",\"personId\":\"STRANGER\",\"time\":\"1700000000123\",\"model\":\"0\"}", out answer);
            Assert.Equal("{\"result\":0,\"success\":false}", answer);
            Assert.Empty(service.Received);
            // A record with no person at all is not handed on either. Its answer is not checked.
            service = PostWithServiceRunning("{\"ip\":\"10.0.0.9\",\"time\":\"1700000000123\",\"model\":\"0\"}", out answer);
            Assert.Empty(service.Received);
        }
    }
}
