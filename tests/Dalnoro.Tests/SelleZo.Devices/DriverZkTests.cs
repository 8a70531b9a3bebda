using System;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Devices.Driver;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using zkemkeeper;
using Xunit;

namespace Dalnoro.Tests.SelleZoDevices
{
    public class DriverZkTests
    {
        /// <summary>
        /// Each placed clock listens on its own port from 4400 upward. The machine number is always
        /// 1.
        /// </summary>
        static int nextPort = 4400;

        static ZkClock PlaceClock(out DtoDeviceInfo info)
        {
            info = new DtoDeviceInfo { Ip = "10.0.1.9", TcpPort = nextPort++, MachineNumber = 1, ConnectionTypeEnum = ConnectionTypeEnumeration.Ethernet };
            return ZkClock.Place(info.Ip, info.TcpPort);
        }

        [Fact]
        public void CollectsTheLogAndKeepsARecordWhoseEnrollNumberIsNotNumeric()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            var punch = new DateTime(2026, 12, 1, 7, 45, 10);
            clock.Log.Add(new ZkLogRecord { EnrollNumber = "1025", VerifyMode = 1, InOutMode = 0, Time = punch });
            clock.Log.Add(new ZkLogRecord { EnrollNumber = "A-7", VerifyMode = 15, InOutMode = 1, Time = punch.AddHours(9) });

            using (IDeviceDriver driver = new DriverZk(info))
            {
                Assert.True(driver.Connect());
                var records = driver.GetData();

                Assert.Equal(2, records.Count);
                Assert.Equal(1025, records[0].UserId);
                Assert.Equal(punch, records[0].StandardDateTime);
                // The punch at 07:45:10 reads 7045 in Time.
                Assert.Equal(7045, records[0].Time);
                Assert.Equal(1, records[0].DeviceNumber);
                // IoRetriveCode carries the connection type from the device info.
                Assert.Equal(ConnectionTypeEnumeration.Ethernet, records[0].IoRetriveCode);
                // A record whose enroll number is not numeric is kept, with user id -1.
                Assert.Equal(-1, records[1].UserId);
                // IoType carries the record's InOutMode.
                Assert.Equal(1, records[1].IoType);
            }
        }

        [Fact]
        public void SendsAUserWithAFingerReadsItBackAndDeletesIt()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            // A 64-byte template holding the values 1 to 64, so the round trip checks every byte
            // and its order.
            var template = Enumerable.Range(1, 64).Select(i => (byte)i).ToArray();
            var user = new DtoDeviceUserInfo { UserId = 310, UserName = "Reza Karimi", Password = "77", IsEnable = true, Privilege = ClockPrivilegeEnumeration.User };
            user.FingerDataList.Add(new DtoDeviceFingerData { FingerIndex = 6, TemplateData = template });

            using (IDeviceDriver driver = new DriverZk(info))
            {
                Assert.True(driver.Connect());
                Assert.True(driver.SetPersonnelInfo(user));
                Assert.Equal("Reza Karimi", clock.Users.Single().Name);

                var read = driver.GetUserInfoByUserId(310, EnrollTypeEnumeration.FingerPrint);
                Assert.Equal("Reza Karimi", read.UserName);
                Assert.Equal("77", read.Password);
                var finger = Assert.Single(read.FingerDataList);
                Assert.Equal(6, finger.FingerIndex);
                Assert.Equal(template, finger.TemplateData);

                Assert.True(driver.DeleteUserInfoByUserId(310));
                Assert.Empty(clock.Users);
                // A user the clock does not hold counts as deleted.
                Assert.True(driver.DeleteUserInfoByUserId(310));
            }
        }

        [Fact]
        public void SetsTheClockTime()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            // This is forty minutes in the past, so a clock left at the current time would fail
            // the check.
            var wanted = DateTime.Now.AddMinutes(-40);

            using (IDeviceDriver driver = new DriverZk(info))
            {
                Assert.True(driver.Connect());
                Assert.True(driver.SetDateTime(wanted));
                // Five seconds of slack allow for time passing between the call and the check.
                Assert.True(Math.Abs((clock.Now - wanted).TotalSeconds) < 5);
                var link = driver.TestConnection();
                Assert.True(link.IsConnected);
                Assert.Equal(clock.Firmware, link.ver);
            }
        }

        [Fact]
        public void AnUnreachableClockIsNotConnectedAndRefusesReads()
        {
            // No clock is placed here, and 4370 is below the ports handed out from 4400.
            var info = new DtoDeviceInfo { Ip = "10.0.1.250", TcpPort = 4370, MachineNumber = 1, ConnectionTypeEnum = ConnectionTypeEnumeration.Ethernet };
            using (IDeviceDriver driver = new DriverZk(info))
            {
                Assert.False(driver.Connect());
                Assert.False(driver.TestConnection().IsConnected);
                // This driver refuses with an InputParameterValidationException whose errors
                // include DeviceNotConnected, not with InvalidOperationException.
                var error = Assert.Throws<InputParameterValidationException>(() => driver.GetData());
                Assert.Contains(OperationResultStatus.DeviceNotConnected, error.OperationResult.Errors);
            }
        }
    }
}
