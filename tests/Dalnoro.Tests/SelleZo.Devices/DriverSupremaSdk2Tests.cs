using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Devices.Driver;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.DeviceConcepts.Suprema.V2;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.SelleZoDevices
{
    public class DriverSupremaSdk2Tests
    {
        /// <summary>
        /// This port range is kept apart from the other drivers' tests.
        /// </summary>
        static int nextPort = 5300;

        static BS2Device PlaceDevice(out DtoDeviceInfo info)
        {
            var port = nextPort++;
            info = new DtoDeviceInfo { Ip = "10.0.0.9", TcpPort = port, ProducerEnum = ProducerEnumeration.Suprema, MachineNumber = 4 };
            return BS2Device.Place(info.Ip, port);
        }

        [Fact]
        public void CollectsTheAuthenticationsSinceTheLastReadAndNoOtherEvents()
        {
            DtoDeviceInfo info;
            var device = PlaceDevice(out info);
            var now = DateTime.Now;
            // The card punch is older than LastReadTime, and DOOR_OPENED is not an authentication,
            // so only user 13 is returned.
            device.Punch("12", BS2EventCodeEnum.AUTH_SUCCESS_CARD, now.AddDays(-3));
            var punch = now.AddHours(-2);
            device.Punch("13", BS2EventCodeEnum.AUTH_SUCCESS_FP_1TON, punch);
            device.Punch("14", BS2EventCodeEnum.DOOR_OPENED, now.AddHours(-1));
            info.LastReadTime = now.AddDays(-1);

            using (IDeviceDriver driver = new DriverSupremaSdk2(info))
            {
                Assert.True(driver.Connect());
                var record = Assert.Single(driver.GetData());

                Assert.Equal(13, record.UserId);
                Assert.Equal(ClockVerifyModeEnumeration.FingerPrint, record.VerifyMode);
                Assert.Equal(4, record.DeviceNumber);
                // Time is hour*1000+minute: 08:05 gives 8005.
                Assert.Equal(punch.Hour * 1000 + punch.Minute, record.Time);
                // The range read ignores LastReadTime. Four days back covers both authentications
                // but still leaves out the door event.
                Assert.Equal(2, driver.GetDataByRangeDates(now.AddDays(-4), now, 0).Count);
            }
        }

        [Fact]
        public void SendsAUserWithPinAndFingerThenDeletesIt()
        {
            DtoDeviceInfo info;
            var device = PlaceDevice(out info);
            // The template is 768 bytes with every value between 1 and 250.
            var template = Enumerable.Range(0, 768).Select(i => (byte)(i % 250 + 1)).ToArray();
            var user = new DtoDeviceUserInfo { UserId = 42, UserName = "Sara Ahmadi", Password = "1234", Privilege = ClockPrivilegeEnumeration.Admin };
            user.FingerDataList.Add(new DtoDeviceFingerData { FingerIndex = 3, TemplateData = template });

            using (IDeviceDriver driver = new DriverSupremaSdk2(info))
            {
                Assert.True(driver.Connect());
                Assert.True(driver.SetPersonnelInfo(user));

                // The Admin privilege is sent as operator level ALL.
                Assert.Equal((byte)BS2AuthOperatorLevelEnum.ALL, device.Users["42"].OperatorLevel);
                // The 32-byte PIN field must be filled from Password, not left as a blank array.
                Assert.NotEqual(new byte[32], device.Users["42"].Pin);
                Assert.Equal(new List<uint> { 42 }, driver.GetAllUserId());
                var read = driver.GetUserInfoByUserId(42, EnrollTypeEnumeration.FingerPrint);
                Assert.Equal(template, Assert.Single(read.FingerDataList).TemplateData);

                Assert.True(driver.DeleteUserInfoByUserId(42));
                Assert.Empty(device.Users);
            }
        }

        [Fact]
        public void SetsTheDeviceToThisComputersTime()
        {
            DtoDeviceInfo info;
            var device = PlaceDevice(out info);
            // The device starts three hours off, so a reported time near now proves the set took
            // effect.
            device.ClockOffset = TimeSpan.FromHours(3);

            using (IDeviceDriver driver = new DriverSupremaSdk2(info))
            {
                Assert.True(driver.Connect());
                Assert.True(driver.SetDateTime(DateTime.Now));
                var link = driver.TestConnection();
                Assert.True(link.IsConnected);
                Assert.Equal("1.8.2.0", link.ver);
                Assert.True(Math.Abs((link.dateTime.Value - DateTime.Now).TotalMinutes) < 2);
            }
        }

        [Fact]
        public void AnUnreachableDeviceDoesNotConnectAndADeleteOfAnUnknownUserFails()
        {
            // An unreachable device makes Connect return false, and TestConnection reports not
            // connected instead of throwing.
            var info = new DtoDeviceInfo { Ip = "10.0.0.251", TcpPort = 51211, ProducerEnum = ProducerEnumeration.Suprema };
            using (IDeviceDriver driver = new DriverSupremaSdk2(info))
            {
                Assert.False(driver.Connect());
                Assert.False(driver.TestConnection().IsConnected);
            }

            DtoDeviceInfo placed;
            PlaceDevice(out placed);
            using (IDeviceDriver driver = new DriverSupremaSdk2(placed))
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
