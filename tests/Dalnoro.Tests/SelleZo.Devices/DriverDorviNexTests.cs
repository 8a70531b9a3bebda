/*
 * Tests the DorviNex clock driver against clocks placed at an address with a queue of records:
 * connecting, draining and classifying punches, passing over a record that cannot be read, setting
 * and reporting the clock time, and refusing an unreachable address or another producer's device.
 * Each placed clock takes its own port from a shared counter.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using EosClocks;
using SelleZo.Devices.Driver;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.SelleZoDevices
{
    public class DriverDorviNexTests
    {
        /// <summary>
        /// Incremented on every PlaceClock call, so no two tests place a clock on the same port.
        /// </summary>
        static int nextPort = 6600;

        static EosClock PlaceClock(out DtoDeviceInfo info)
        {
            // The machine number comes back as the link's sysCode, and the serial number is
            // stamped on each record read.
            info = new DtoDeviceInfo { Ip = "10.0.2.3", TcpPort = nextPort++, MachineNumber = 4, ProducerEnum = ProducerEnumeration.DorviNex, ConnectTimeout = 50, SerialNumber = "DN-0042" };
            return EosClock.Place(info.Ip, info.TcpPort);
        }

        [Fact]
        public void DrainsTheClockMarkingEditedAndUnmatchedPunches()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            var punch = new DateTime(2026, 11, 30, 8, 5, 0);
            // Read in order, these become DEVICE, EDITED_RECORD and BAD_RECORD; true maps to the
            // in event and false to the out event.
            clock.Records.Enqueue(new ClockRecord(punch, true));
            clock.Records.Enqueue(new ClockRecord(punch.AddHours(8), false, manuallyAdded: true));
            clock.Records.Enqueue(new ClockRecord(punch.AddHours(9), false, noMatch: true));

            using (IDeviceDriver driver = new DriverDorviNex(info))
            {
                Assert.True(driver.Connect());
                Assert.Equal(3, driver.GetRecordCount());
                var records = driver.GetData();

                Assert.Equal(new[] { DataSourceType.DEVICE, DataSourceType.EDITED_RECORD, DataSourceType.BAD_RECORD }, records.Select(r => r.SourceDataType).ToArray());
                Assert.Equal(new[] { ClockVerifyModeEnumeration.CTVME_InEvent, ClockVerifyModeEnumeration.CTVME_OutEvent, ClockVerifyModeEnumeration.CTVME_OutEvent }, records.Select(r => r.VerifyMode).ToArray());
                // Date is Gregorian yyyyMMdd and Time is hhmm, so 08:05 on 2026-11-30 gives
                // 20261130 and 805.
                Assert.Equal(20261130, records[0].Date);
                Assert.Equal(805, records[0].Time);
                Assert.Equal(punch, records[0].StandardDateTime);
                Assert.Equal("DN-0042", records[0].DeviceSerialNumber);
                // Reading empties the clock's queue, so a second read returns nothing.
                Assert.Empty(clock.Records);
                Assert.Empty(driver.GetData());
            }
        }

        [Fact]
        public void ARecordThatCannotBeReadIsPassedOverAndTheRestAreRead()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            var punch = new DateTime(2026, 12, 1, 7, 50, 0);
            clock.Records.Enqueue(new ClockRecord(punch, true));
            clock.Records.Enqueue(null);
            clock.Records.Enqueue(new ClockRecord(punch.AddHours(9), false));

            using (IDeviceDriver driver = new DriverDorviNex(info))
            {
                Assert.True(driver.Connect());
                // The null entry cannot be read; the read runs on a task with a ten-second limit,
                // so a driver stuck on it fails the test instead of hanging, and the two readable
                // punches come back in order.
                var read = Task.Run(() => driver.GetData());
                Assert.True(read.Wait(TimeSpan.FromSeconds(10)), "GetData kept reading the same record");
                Assert.Equal(new[] { punch, punch.AddHours(9) }, read.Result.Select(r => r.StandardDateTime).ToArray());
                Assert.Empty(clock.Records);
            }
        }

        [Fact]
        public void SetsTheClockTimeAndReportsIt()
        {
            DtoDeviceInfo info;
            var clock = PlaceClock(out info);
            // Two hours behind local time, so the reported time shows the set took effect; five
            // seconds of slack cover the time between set and read.
            var wanted = DateTime.Now.AddHours(-2);

            using (IDeviceDriver driver = new DriverDorviNex(info))
            {
                Assert.True(driver.Connect());
                Assert.True(driver.SetDateTime(wanted));
                var link = driver.TestConnection();
                Assert.True(link.IsConnected);
                Assert.True(Math.Abs((link.dateTime.Value - wanted).TotalSeconds) < 5);
                Assert.Equal(clock.Version, link.ver);
                Assert.Equal("4", link.sysCode);
            }
        }

        [Fact]
        public void AnUnreachableClockOrAnotherProducerIsNotConnectedAndReadsAreRefused()
        {
            // No clock is placed here, so Connect fails and a later read throws with
            // AccessingDeviceFailed among its errors.
            var info = new DtoDeviceInfo { Ip = "10.0.2.250", TcpPort = 5005, MachineNumber = 1, ProducerEnum = ProducerEnumeration.DorviNex, ConnectTimeout = 50 };
            using (IDeviceDriver driver = new DriverDorviNex(info))
            {
                Assert.False(driver.Connect());
                var error = Assert.Throws<InputParameterValidationException>(() => driver.GetData());
                Assert.Contains(OperationResultStatus.AccessingDeviceFailed, error.OperationResult.Errors);
            }

            DtoDeviceInfo placed;
            PlaceClock(out placed);
            // A clock is placed, but the info names another producer, so the driver does not
            // connect.
            placed.ProducerEnum = ProducerEnumeration.Zk;
            using (IDeviceDriver driver = new DriverDorviNex(placed))
            {
                Assert.False(driver.Connect());
            }
        }
    }
}
