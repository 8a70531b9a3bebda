using System;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using SelleZo.CollectMonitoring.Controllers;
using ServiceShared.DeviceConcepts;
using Xunit;

namespace SelleZo.CollectMonitoring.Tests
{
    public class CollectRealtimeControllerTests
    {
        // The operation the controller calls, as 020's IMonitoringService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IMonitoringService", Name = "IMonitoringService")]
        public interface IRecordReceiver
        {
            [OperationContract]
            void RealTimeRecordReceive(DtoDeviceAttendanceRecord attendanceRecord, string ip);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class RecordReceiver : IRecordReceiver
        {
            public DtoDeviceAttendanceRecord Record;
            public string Ip;

            public void RealTimeRecordReceive(DtoDeviceAttendanceRecord attendanceRecord, string ip)
            {
                Record = attendanceRecord;
                Ip = ip;
            }
        }

        private static CollectRealtimeController.DtoRealTimeRecordTrustOneUniUbi Punch(string personId)
        {
            return new CollectRealtimeController.DtoRealTimeRecordTrustOneUniUbi
            {
                PersonId = personId,
                Model = "0",
                Time = "1700000000123",
                Ip = "10.0.0.5",
                Attendance = new CollectRealtimeController.TrustOneAttendanceStatus { AttendanceId = 1 }
            };
        }

        [Fact]
        public void AClockPunchIsSentOnAsTheEmployeesFaceRecordAndAnUnknownPersonIsNot()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            var receiver = new RecordReceiver();
            var host = new ServiceHost(receiver);
            host.AddServiceEndpoint(typeof(IRecordReceiver), new BasicHttpBinding(), "http://127.0.0.1:28562/Dalnoro/MonitoringService/");
            host.Open();
            try
            {
                new CollectRealtimeController().RealTimeTrustOneUniUbi(Punch("stranger"));
                Assert.Null(receiver.Record);

                new CollectRealtimeController().RealTimeTrustOneUniUbi(Punch("42"));
                var at = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(1700000000).ToLocalTime();
                Assert.Equal("10.0.0.5", receiver.Ip);
                Assert.Equal(42, receiver.Record.UserId);
                Assert.Equal(ClockVerifyModeEnumeration.Face, receiver.Record.VerifyMode);
                Assert.Equal(ConnectionTypeEnumeration.TrustonUniUbi, receiver.Record.IoRetriveCode);
                Assert.Equal(at.ConvertToIntPersianDate(), receiver.Record.Date);
                Assert.Equal(at.GetDalnoroTime(), receiver.Record.Time);
                Assert.Equal(1, receiver.Record.IoType);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
