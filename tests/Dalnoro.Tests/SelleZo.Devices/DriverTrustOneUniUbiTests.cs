using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using SelleZo.Devices.Driver;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using Xunit;

namespace Dalnoro.Tests.SelleZoDevices
{
    public class DriverTrustOneUniUbiTests
    {
        /// <summary>
        /// Ports count up from 18730. The unreachable test uses 18729, just below, where no clock
        /// listens.
        /// </summary>
        static int nextPort = 18730;

        static TrustOneClock PlaceClock(out DtoDeviceInfo info)
        {
            info = new DtoDeviceInfo { Ip = "127.0.0.1", TcpPort = nextPort++, MachineNumber = 6, CommunicationPassword = "k3y", ProducerEnum = ProducerEnumeration.TrustOne, ConnectionTypeEnum = ConnectionTypeEnumeration.TrustonUniUbi };
            // The clock is disposed at the end of each test, which frees its port.
            return new TrustOneClock(info.TcpPort, info.CommunicationPassword);
        }

        [Fact]
        public void CollectsThePassedRecordsOfEmployeesSinceTheLastRead()
        {
            DtoDeviceInfo info;
            using (var clock = PlaceClock(out info))
            {
                var punch = DateTime.Now.Date.AddDays(-1).AddHours(8).AddMinutes(5);
                // Only 41 should come back: 42 did not pass, 43 carries "guest" in place of a
                // numeric id, and 44 is older than LastReadTime.
                clock.AddRecord("41", "41", punch, true, (int)DriverTrustOneUniUbi.DeviceVerificationMode.Card);
                clock.AddRecord("42", "42", punch, false, 0);
                clock.AddRecord("43", "guest", punch, true, 0);
                clock.AddRecord("44", "44", punch.AddDays(-10), true, 0);
                info.LastReadTime = punch.AddDays(-2);

                using (IDeviceDriver driver = new DriverTrustOneUniUbi(info))
                {
                    // GetData works without calling Connect first.
                    var record = Assert.Single(driver.GetData());
                    Assert.Equal(41, record.UserId);
                    Assert.Equal(ClockVerifyModeEnumeration.CardId, record.VerifyMode);
                    Assert.Equal(punch, record.StandardDateTime);
                    // Unlike DorviNex, this driver writes the date as an integer Persian date and
                    // the time through GetDalnoroTime.
                    Assert.Equal(punch.ConvertToIntPersianDate(), record.Date);
                    Assert.Equal(punch.GetDalnoroTime(), record.Time);
                    Assert.Equal(6, record.DeviceNumber);
                    // IoRetriveCode carries the connection type of the device info.
                    Assert.Equal(ConnectionTypeEnumeration.TrustonUniUbi, record.IoRetriveCode);
                }
            }
        }

        [Fact]
        public void SendsAUserWithThePermissionsOfItsVerifyModeThenDeletesIt()
        {
            DtoDeviceInfo info;
            using (var clock = PlaceClock(out info))
            using (IDeviceDriver driver = new DriverTrustOneUniUbi(info))
            {
                // The user is sent as FaceCard and then resent as Face. The clock ends with
                // facePermission 2 and cardPermission 1, and the card number is kept.
                var user = new DtoDeviceUserInfo { UserId = 12, FirstName = "Sara", LastName = "12", AuthenticationType = (int)ClockVerifyModeEnumeration.FaceCard, CardId = 1234567890 };
                // An empty result means the send was accepted.
                Assert.Empty(driver.SetPoorPersonnelProfiles(new List<DtoDeviceUserInfo> { user }, true));
                user.AuthenticationType = (int)ClockVerifyModeEnumeration.Face;
                Assert.Empty(driver.SetPoorPersonnelProfiles(new List<DtoDeviceUserInfo> { user }, true));

                var person = clock.People["12"];
                Assert.Equal("Sara", (string)person["name"]);
                // LastName is sent as organizationName.
                Assert.Equal("12", (string)person["organizationName"]);
                Assert.Equal("1234567890", (string)person["cardNo"]);
                Assert.Equal(2, (int)person["facePermission"]);
                Assert.Equal(1, (int)person["cardPermission"]);
                Assert.Equal(new uint[] { 12 }, driver.GetAllUserId());
                Assert.Equal(ClockVerifyModeEnumeration.Face, (ClockVerifyModeEnumeration)driver.GetUserInfoByUserId(12, EnrollTypeEnumeration.Face).AuthenticationType);

                Assert.True(driver.DeleteUserInfoByUserId(12));
                Assert.Empty(clock.People);
                // Deleting a user that is already gone returns false here, whereas the other
                // drivers throw.
                Assert.False(driver.DeleteUserInfoByUserId(12));
            }
        }

        [Fact]
        public void SetsTheClockTimeAndReportsItOnTheTestLink()
        {
            DtoDeviceInfo info;
            using (var clock = PlaceClock(out info))
            using (IDeviceDriver driver = new DriverTrustOneUniUbi(info))
            {
                var wanted = DateTime.Now.AddHours(-3);
                // SetDateTime works before Connect.
                Assert.True(driver.SetDateTime(wanted));
                Assert.True(driver.Connect());
                var link = driver.TestConnection();
                Assert.True(link.IsConnected);
                Assert.True(Math.Abs((link.dateTime.Value - wanted).TotalSeconds) < 5);
                Assert.Equal("TO-1.2", link.ver);
                Assert.Equal("6", link.sysCode);

                // The driver reads CommunicationPassword from the same info object, so changing it
                // after construction makes later calls fail with false.
                info.CommunicationPassword = "wrong";
                Assert.False(driver.SetDateTime(DateTime.Now));
                Assert.False(driver.Connect());
            }
        }

        [Fact]
        public void AnUnreachableClockFailsTheCall()
        {
            var info = new DtoDeviceInfo { Ip = "127.0.0.1", TcpPort = 18729, MachineNumber = 1, CommunicationPassword = "k3y" };
            using (IDeviceDriver driver = new DriverTrustOneUniUbi(info))
            {
                // An unreachable clock makes Connect and GetData throw, unlike the other drivers,
                // whose Connect returns false.
                Assert.ThrowsAny<Exception>(() => driver.Connect());
                Assert.ThrowsAny<Exception>(() => driver.GetData());
            }
        }
    }
}
