/*
 * Receives real-time attendance transactions from a ZK device through the zkemkeeper COM client
 * and routes each valid one by device type. Axczkem1_OnAttTransactionEx turns the raw event values
 * into a DtoDeviceAttendanceRecord. Attendance records are saved with SaveRecord. Restaurant
 * records go to SendDataForMonitoring, which resets the device clock, sends the record and passes
 * the outcome to SendToUi. Every device call uses the shared _axCZKEM1 client with DeviceNumber.
 * After Dispose disconnects the client, that field is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Data.Classes;
using ServiceShared.DeviceConcepts;
using zkemkeeper;


namespace SelleZo.Devices.RealTime_Driver
{
    public partial class ZkMonitorAgent : IDisposable
    {
        #region Fields

        readonly NewDevice _device;
        public readonly DeviceTypeEnumeration _deviceType;

        /// <summary>
        /// The COM client is created with the agent and released only in Dispose, which sets this
        /// field to null.
        /// </summary>
        private zkemkeeper.CZKEMClass _axCZKEM1 = new zkemkeeper.CZKEMClass();

        const string UnknownErrorMessage = @"خطا ناشناخته از سمت سرور"; 

        #endregion

        #region CTor

        public ZkMonitorAgent(NewDevice device, DeviceTypeEnumeration deviceType)
        {
            _device = device;
            _deviceType = deviceType;
        }

        #endregion

        #region Properies

        public int DeviceNumber
        {
            // A device with no number resolves to 0, and that 0 is then used in log text, the
            // record and every COM call.
            get { return _device.DeviceNumber.GetValueOrDefault(); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The parameters match the extended attendance-transaction event: the enroll number, a
        /// validity flag, the in/out state, the verify mode and the separate date-time parts.
        /// </summary>
        void Axczkem1_OnAttTransactionEx(string strEnrollNumber, int isInValid, int anInOutMode, int anVerifyMode, int anYear, int anMonth, int anDay, int anHour, int anMinute, int anSecond, int anWorkCode)
        {
            DateTime dayOfAttendance = default(DateTime);
            try
            {
                if (Cwh.Log.CwhCommon.LogEnabled)
                {
                    var message = "New record receive from device number {0} in {1} device".FormatWith(DeviceNumber, _deviceType != DeviceTypeEnumeration.Restaurant ? "attendance" : "restaurant");

                    Cwh.Log.CwhCommon.LogInfo(message);
                }

                // A nonzero validity flag drops the event, but only after the receipt has been
                // logged.
                if (isInValid != 0)
                {
                    return;
                }

                // dayOfAttendance starts as default(DateTime) and is passed by ref. The helper's
                // result is ignored, so the record fields below use whatever value it leaves
                // there.
                DateTimeHelpers.TryCreateMiladiDateTimeFromValues(ref dayOfAttendance, anYear, anMonth, anDay, anHour, anMinute, anSecond);

                var dto = new DtoDeviceAttendanceRecord();

                dto.BadgeNumber = strEnrollNumber.Trim();
                dto.DeviceVerifyType = (ZkVerifyStyleEnum)anVerifyMode;
                dto.DeviceStateNumber = anInOutMode;
                dto.DeviceNumber = DeviceNumber;
                dto.ConnectionType = ConnectionTypeEnumeration.Usb;
                dto.Producer = ProducerEnumeration.Zk;
                dto.RecordDate = dayOfAttendance.DateToString();
                dto.RecordHour = dayOfAttendance.ToHourAndMinuteString();
                dto.RecordTime = dayOfAttendance;

                // Any device type other than Attendance or Restaurant builds the record but does
                // nothing with it.
                switch (_deviceType)
                {
                    case DeviceTypeEnumeration.Attendance:
                        dto.SaveRecord();
                        break;
                    case DeviceTypeEnumeration.Restaurant:
                        SendDataForMonitoring(dto);
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any failure while building or routing the record is caught here, so the event
                // callback does not throw.
                SendToUi(UnknownErrorMessage, MessageTypeEnum.AgentProperty1);
                Cwh.Log.CwhCommon.Log(ex, "Error while receive real time data from device number {0} in {1} device".FormatWith(DeviceNumber, _deviceType != DeviceTypeEnumeration.Restaurant ? "attendance" : "restaurant"));
            }
        }


        private void SendDataForMonitoring(DtoDeviceAttendanceRecord dataForMonitoring)
        {
            // The clock is set from the host's current time, so the device is re-stamped with the
            // host's clock value, not its own reported time.
            SetDeviceTimeWithSystemTime(DateTime.Now);

            var result = dataForMonitoring.SendDataForMonitoring().ToList();

            if (result.IsCollectionNullOrEmpty())
            {
                return;
            }

            IEnumerable<Tuple<string, byte>> errors;
            // With exactly one result, its message is passed on directly. A non-success status is
            // cast to MessageTypeEnum and used as the message type.
            if (result.Count() == 1)
            {

                var res = result.First();

                var msgStatus = res.ValidationResult == OperationResultStatus.Success ? MessageTypeEnum.AgentProperty1 : (MessageTypeEnum)res.ValidationResult;

                SendToUi(res.Message, msgStatus);
                return;
            }
            // This is a deferred query over the materialized list, so the check and the loop below
            // each evaluate it again.
            errors = result
                .Where(x => x.ValidationResult != OperationResultStatus.Success)
                .Select(x => new Tuple<string, byte>(
                    x.ProducerRecordId + " " + x.RecordInItOrOut + Environment.NewLine + x.Message, (byte)x.ValidationResult));

            // Monitoring entries from all successful results are grouped by device number. For
            // example, entries for device 5 with RecordCount 2 and 1 form one group, which gives
            // one line carrying 3 and then 5.
            var success = result
                                    .Where(x => x.ValidationResult == OperationResultStatus.Success)
                                    .SelectMany(x => x.DataForMonitoring)
                                    .ToList()
                                    .GroupBy(x => x.DeviceNumber)
                                    .ToList();

            var msg = new StringBuilder();
            foreach (var succes in success)
            {
                var deviceNumber = succes.First().DeviceNumber;
                var recordCount = succes.Sum(x => x.RecordCount);
                msg.Append("{0} پرس {1}".FormatWith(recordCount, deviceNumber));
                msg.AppendLine();
            }

            // A message is sent only if at least one group produced text.
            if (msg.ToString().Any())
            {
                SendToUi(msg.ToString(), MessageTypeEnum.AgentProperty1);
            }

            if (Dalnoro.Common.CollectionHelper.IsCollectionNotNullOrEmpty(errors))
            {
                LogThis("Send data confirm contain error");
                foreach (var error in errors)
                {
                    SendToUi(error.Item1, (MessageTypeEnum)error.Item2);
                    LogThis("Error={0}, StatusCode={1}".FormatWith(error.Item1, error.Item2));
                }
            }
        }

        void SendToUi(string msgContent, MessageTypeEnum msgType)
        {
        }

        void SetDeviceTimeWithSystemTime(DateTime systemTime)
        {
            _axCZKEM1.RefreshData(DeviceNumber);
            // The parts are written without zero padding. For example, 9:05:07 is sent as 9:5:7.
            _axCZKEM1.SetDeviceTimeStr(DeviceNumber, string.Format("{0}-{1}-{2} {3}:{4}:{5}", systemTime.Year, systemTime.Month, systemTime.Day, systemTime.Hour,
                systemTime.Minute, systemTime.Second));
            _axCZKEM1.RefreshData(DeviceNumber);
        }



        #endregion

        #region Disposing

        public void Dispose()
        {
            Dispose(true);
            // The finalizer call is suppressed because Dispose(true) has already released the
            // device.
            GC.SuppressFinalize(this);
        }

        private bool _disposed;

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;
            // The connection state is read and the device disconnected before the reference is
            // dropped; _disposed guards against running this twice.
            var isConnected = Connected();
            _axCZKEM1.Disconnect();
            _axCZKEM1 = null;
            _disposed = true;
            Cwh.Log.CwhCommon.LogInfo("Zk class was disposed");
        }


        #endregion
    }
}
