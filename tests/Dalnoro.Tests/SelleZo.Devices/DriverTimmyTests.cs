using System;
using System.Collections.Generic;
using System.Linq;
using AxFP_CLOCKLib;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Devices.Driver;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.SelleZoDevices
{
    public class DriverTimmyTests
    {
        static int nextPort = 5100;

        static FpClock PlaceClock(out DtoDeviceInfo info)
        {
            var port = nextPort++;
            // CommunicationPassword "0" is sent with every connection; the unreachable test uses
            // the same value.
            info = new DtoDeviceInfo { Ip = "10.0.0.7", TcpPort = port, CommunicationPassword = "0", MachineNumber = 1 };
            return FpClock.Place(info.Ip, port);
        }

        [Fact]
        public void CollectsTheClockLogAfterTheLastReadAndDropsEntriesItCannotDate()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            var now = DateTime.Now;
            // The three-day-old entry is before LastReadTime. The 1999 entry is older than either
            // window. User 0 falls inside both windows yet is never returned.
            clock.Log.Add(new FpLogRecord { UserId = 12, VerifyMode = 1, Time = now.AddDays(-3) });
            var punch = now.AddHours(-2);
            // VerifyMode 3 reads as OnlyRFID.
            clock.Log.Add(new FpLogRecord { UserId = 13, VerifyMode = 3, Time = punch });
            clock.Log.Add(new FpLogRecord { UserId = 0, VerifyMode = 1, Time = now.AddHours(-1) });
            clock.Log.Add(new FpLogRecord { UserId = 14, VerifyMode = 2, Time = new DateTime(1999, 5, 1, 8, 0, 0) });
            info.LastReadTime = now.AddDays(-1);

            using (IDeviceDriver driver = new DriverTimmy(info))
            {
                Assert.True(driver.Connect());
                var records = driver.GetData();

                var record = Assert.Single(records);
                Assert.Equal(13, record.UserId);
                Assert.Equal(ClockVerifyModeEnumeration.OnlyRFID, record.VerifyMode);
                Assert.Equal(1, record.DeviceNumber);
                // Time is hour*1000+minute, the same as the Suprema driver and unlike DorviNex.
                Assert.Equal(punch.Hour * 1000 + punch.Minute, record.Time);
                // The range read ignores LastReadTime: users 12 and 13 fall inside four days,
                // while user 0 is still dropped.
                Assert.Equal(2, driver.GetDataByRangeDates(now.AddDays(-4), now, 0).Count);
            }
        }

        [Fact]
        public void SendsAUserWithPasswordCardAndFingerThenDeletesIt()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            // The 4000-byte template covers every byte value, repeating from 0 to 255.
            var template = Enumerable.Range(0, 4000).Select(i => (byte)i).ToArray();
            var user = new DtoDeviceUserInfo { UserId = 42, UserName = "Sara Ahmadi", Password = "1234", IsEnable = true };
            user.FingerDataList.Add(new DtoDeviceFingerData { FingerIndex = 3, TemplateData = template });

            using (IDeviceDriver driver = new DriverTimmy(info))
            {
                Assert.True(driver.Connect());
                Assert.True(driver.SetPersonnelInfo(user));

                Assert.Equal("Sara Ahmadi", clock.Names[42]);
                // The password string is enrolled as the number 1234 under backup number 10.
                Assert.Equal(1234, clock.Enrollments.Single(e => e.UserId == 42 && e.BackupNumber == 10).Password);
                Assert.Equal(new List<uint> { 42 }, driver.GetAllUserId());
                var read = driver.GetUserInfoByUserId(42, EnrollTypeEnumeration.FingerPrint);
                Assert.Equal(template, Assert.Single(read.FingerDataList).TemplateData);

                Assert.True(driver.DeleteUserInfoByUserId(42));
                // Delete removes every enrollment the user holds, not only the finger.
                Assert.DoesNotContain(clock.Enrollments, e => e.UserId == 42);
            }
        }

        [Fact]
        public void SetsTheClockToThisComputersTime()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            // The clock starts three hours off, so a reported time near now proves the set took
            // effect.
            clock.ClockOffset = TimeSpan.FromHours(3);

            using (IDeviceDriver driver = new DriverTimmy(info))
            {
                Assert.True(driver.Connect());
                Assert.True(driver.SetDateTime(DateTime.Now));
                var link = driver.TestConnection();
                Assert.True(link.IsConnected);
                Assert.True(Math.Abs((link.dateTime.Value - DateTime.Now).TotalMinutes) < 2);
            }
        }

        [Fact]
        public void AnUnreachableClockDoesNotConnectAndADeleteOfAnUnknownUserFails()
        {
            var info = new DtoDeviceInfo { Ip = "10.0.0.250", TcpPort = 4370, CommunicationPassword = "0", MachineNumber = 1 };
            using (IDeviceDriver driver = new DriverTimmy(info))
            {
                Assert.False(driver.Connect());
                Assert.False(driver.TestConnection().IsConnected);
            }

            DtoDeviceInfo placed;
            PlaceClock(out placed);
            using (IDeviceDriver driver = new DriverTimmy(placed))
            {
                Assert.True(driver.Connect());
                // Deleting an unknown user throws with DeviceFailedResponse rather than returning
                // false.
                var error = Assert.Throws<InputParameterValidationException>(() => driver.DeleteUserInfoByUserId(77));
                Assert.Contains(OperationResultStatus.DeviceFailedResponse, error.OperationResult.Errors);
            }
        }
    }
}
