using System;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Devices.Driver;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using Xunit;

namespace Dalnoro.Tests.SelleZoDevices
{
    public class DriverVirdiTests
    {
        /// <summary>
        /// Each placed terminal gets the next machine number and a port of 9870 plus that number,
        /// so terminals placed by different tests never share an address. The first is machine 41
        /// on port 9911.
        /// </summary>
        static int nextMachine = 41;

        static AxisTerminal PlaceTerminal(out DtoDeviceInfo info)
        {
            var machine = nextMachine++;
            info = new DtoDeviceInfo { Ip = "10.0.3.7", TcpPort = 9870 + machine, MachineNumber = machine, ConnectionTypeEnum = ConnectionTypeEnumeration.Ethernet, ProducerEnum = ProducerEnumeration.Virdi };
            return AxisTerminal.Place(info.Ip, info.TcpPort);
        }

        static DtoDeviceAttendanceRecord Punch(long userId, DateTime at)
        {
            return new DtoDeviceAttendanceRecord { UserId = userId, StandardDateTime = at };
        }

        [Fact]
        public void ConnectsAndReadsTheNewRecordsWhileTheCountKeepsEveryRecord()
        {
            DtoDeviceInfo info;
            var terminal = PlaceTerminal(out info);
            var morning = new DateTime(2026, 12, 1, 7, 58, 0);
            terminal.Log.Add(Punch(12, morning));
            terminal.Log.Add(Punch(13, morning.AddMinutes(3)));

            IDeviceDriver driver = new DriverVirdi(info);
            var link = driver.TestConnection();
            Assert.True(link.IsConnected);
            Assert.True(driver.IsConnected());
            Assert.Equal(terminal.ProductData, link.ver);
            // The driver reports the terminal's machine number, as text, as the system code.
            Assert.Equal(info.MachineNumber.ToString(), link.sysCode);

            // GetData returns only records not read before. The first call yields both punches,
            // the next only the one added since, and the third nothing.
            Assert.Equal(new long[] { 12, 13 }, driver.GetData().Select(r => r.UserId).ToArray());
            terminal.Log.Add(Punch(12, morning.AddHours(9)));
            Assert.Equal(morning.AddHours(9), driver.GetData().Single().StandardDateTime);
            Assert.Empty(driver.GetData());
            // The record count still covers all three records, whether read or not.
            Assert.Equal(3, driver.GetRecordCount());
        }

        [Fact]
        public void SendsCountsListsAndDeletesUsers()
        {
            DtoDeviceInfo info;
            var terminal = PlaceTerminal(out info);
            IDeviceDriver driver = new DriverVirdi(info);
            Assert.True(driver.Connect());

            var withFace = new DtoDeviceUserInfo { UserId = 7, UserName = "Sara", CardId = 30000001 };
            withFace.FaceDataList.Add(new DtoDeviceFaceData());
            var withFinger = new DtoDeviceUserInfo { UserId = 20100400, CardId = 20100400 };
            withFinger.FingerDataList.Add(new DtoDeviceFingerData());
            var cardOnly = new DtoDeviceUserInfo { UserId = 9, CardId = 555 };
            Assert.True(driver.SetPersonnelInfo(withFace));
            Assert.True(driver.SetPersonnelInfo(withFinger));
            Assert.True(driver.SetPersonnelInfo(cardOnly));

            Assert.Equal(3, driver.GetUserCount());
            // User ids come back in ascending order, not in the order they were sent.
            Assert.Equal(new uint[] { 7, 9, 20100400 }, driver.GetAllUserId().ToArray());
            // Face and finger counts count the users holding such data, one of each here.
            Assert.Equal(1, driver.GetFaceCount());
            Assert.Equal(1, driver.GetFingerCount());
            Assert.Equal("Sara", driver.GetUserInfoByUserId(7, EnrollTypeEnumeration.Face).UserName);

            // Only a card of the device's card range that is not the user id itself is the user's card.
            var lite = driver.GetAllUserLiteInfos().ToDictionary(u => u.UserId, u => u.UserCardNoInDevice);
            Assert.Equal(30000001L, lite[7]);
            Assert.Null(lite[9]);
            Assert.Null(lite[20100400]);

            Assert.True(driver.DeleteUserInfoByUserId(7));
            Assert.Null(driver.GetUserInfoByUserId(7, EnrollTypeEnumeration.All));
            Assert.True(driver.ClearAllUserInfoByMachineNumber());
            Assert.Empty(terminal.Users);
        }

        [Fact]
        public void AnUnreachableTerminalIsNotConnected()
        {
            // No terminal is placed at this address.
            var info = new DtoDeviceInfo { Ip = "10.0.3.250", TcpPort = 9999, MachineNumber = 99, ConnectionTypeEnum = ConnectionTypeEnumeration.Ethernet, ProducerEnum = ProducerEnumeration.Virdi };
            IDeviceDriver driver = new DriverVirdi(info);

            Assert.False(driver.Connect());
            var link = driver.TestConnection();
            Assert.False(link.IsConnected);
            Assert.Null(link.ver);
            Assert.False(driver.IsConnected());
            // Reading from a driver that is not connected throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => driver.GetData());
        }
    }
}
