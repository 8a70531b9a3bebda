/*
 * Keeps a process-wide registry of devices that push recognition results back over HTTP, and
 * routes each pushed record by the type of the device that sent it. ManageMonitoring asks a device
 * over HTTP to start or stop sending recognition callbacks and adds or drops it in a list keyed by
 * IP. GetRealTimeRecord looks up the sender by IP and stamps the record with the device's
 * identifiers. Attendance records are saved directly. Restaurant records first trigger a throttled
 * purge of the device's stored records, then are checked for age and validated; when validation
 * reports an error code, the first result is sent to XServer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using SelleZo.Data.Classes;
using SelleZo.ServiceShared.Definitions.TrustOneUniUbi;
using SelleZo.ServiceShared.WebApiHelper;
using ServiceShared.DeviceConcepts;
using Singletons;

namespace SelleZo.Devices.RealTime_Driver
{
    public class TrustOneUniUbiServer : IDisposable
    {
        /// <summary>
        /// Lazy creates the shared instance on first access to Instance; the public constructor
        /// still allows separate instances with their own device lists.
        /// </summary>
        private static readonly Lazy<TrustOneUniUbiServer>
            GetInstanceUbiServer = new Lazy<TrustOneUniUbiServer>(()=>new TrustOneUniUbiServer());
        public static TrustOneUniUbiServer Instance => GetInstanceUbiServer.Value;

        private bool _disposed;


        /// <summary>
        /// Keyed in practice by IP, compared case-insensitively; ManageMonitoring keeps at most one
        /// entry per IP.
        /// </summary>
        private readonly List<NewDevice> _monitoringDevice = new List<NewDevice>();


        public TrustOneUniUbiServer()
        {

        }

        public bool ManageMonitoring(NewDevice device,string callBackRecognitionAddress)
        {
            try
            {
                // An empty address is still posted to the device, and success with an empty
                // address is treated as deregistration further down.
                var apiSet = new TrustOneSetIdentifyCallBack
                {
                    Pass = device.CommunicationPassword,
                    Address = callBackRecognitionAddress
                };
                var url =  $"http://{device.Ip}:{device.Port}/";
                TrustOneBaseReturnClass<string> apiResult;
                using (var wc = new WebApiConnection(url, token: ""))
                    apiResult = wc.PostAsJson<TrustOneBaseReturnClass<string>>("setIdentifyCallBack", apiSet);
                // On a failed reply the list is left unchanged, so a device that was already
                // monitored stays registered.
                if (!WebApiProtocolExtension.IsOperationDone(apiResult))
                {
                    LoggingSystem.Log("{0} device with ip: {1} in {2} not go to online because: {3} with error code: {4}",device.Id,device.Ip,GetDeviceConcepts(device.DeviceType),apiResult.Message,apiResult.ReturnCode);
                    return false;
                }
                // Any existing entry for this IP is removed, so deregistration drops the device and
                // registering the same IP again replaces the earlier entry.
                var currentDevice = _monitoringDevice.FindIndex(x => x.Ip.Equals(device.Ip, StringComparison.OrdinalIgnoreCase));
                if (currentDevice >= 0)
                    _monitoringDevice.RemoveAt(currentDevice);
                if (string.IsNullOrEmpty(callBackRecognitionAddress))
                {
                    LoggingSystem.Log("{0} device with ip: {1} in {2} go to offline", device.Id, device.Ip, GetDeviceConcepts(device.DeviceType));
                }
                else
                {
                    // This sets the start of DeleteRecord's 30-second throttle, so the first purge
                    // can happen only 30 seconds after registration.
                    device.LastUpdate = DateTime.Now;
                    _monitoringDevice.Add(device);
                    LoggingSystem.Log("{0} device with ip: {1} in {2} go to online", device.Id, device.Ip, GetDeviceConcepts(device.DeviceType));
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggingSystem.Log(ex, "{0} device with ip: {1} in {2} not go to Online", device.Id, device.Ip, GetDeviceConcepts(device.DeviceType));

                return false;
            }

        }

        public void GetRealTimeRecord(DtoDeviceAttendanceRecord currentRecord,string ip)
        {
            var device = _monitoringDevice.Find(a => a.Ip.Equals(ip, StringComparison.OrdinalIgnoreCase));
            try
            {
                if (device == null)
                {
                    LoggingSystem.Log("Device ip: "+ip+" not found in list of monitoring devices");
                    return;
                }

                if (LoggingSystem.LoggingEnabled)
                {
                    LoggingSystem.Log("New record received from ip: " + ip + " in " +
                        GetDeviceConcepts(device.DeviceType));
                }



                // Records arrive only with an IP, so the device identifiers are copied from the
                // registered entry before any saving.
                currentRecord.DeviceId = device.DeviceNumber;
                currentRecord.NewDeviceId = device.Id;


                var type = device.DeviceType;
                if (type == DeviceTypeEnumeration.Attendance)
                {
                    RealTimeRecordHandler.SaveAttendanceRecord(currentRecord);
                    return;
                }

                // Device types other than Attendance and Restaurant fall through, and their
                // records are neither saved nor processed.
                if (type == DeviceTypeEnumeration.Restaurant)
                {
                    AttendanceDeleteRecord(currentRecord, device);
                }

            }
            catch (Exception ex)
            {
                LoggingSystem.Log(ex, "Error while receive real time data from device number {0} in {1} device", device.DeviceNumber, GetDeviceConcepts(device.DeviceType));
            }
        }



        private void AttendanceDeleteRecord(DtoDeviceAttendanceRecord dtoData, NewDevice device)
        {
            // The purge runs before the age check, so a record that is then ignored can still
            // cause a delete request.
            DeleteRecord(device,dtoData.AttendanceDateTime);
            var time = DateTime.Now;
            var ts = time.Subtract(dtoData.AttendanceDateTime);
            // The seconds are truncated. A record 31.5 seconds old gives 31 and is ignored, while
            // one 30.9 seconds old gives 30 and is kept. A device clock ahead of local time gives
            // a negative value, so the record passes.
            if ((int)ts.TotalSeconds > 30)
            {
                if (LoggingSystem.LoggingEnabled)
                {
                    Dalnoro.Common.LoggingSystem.LogData("The record ignored for difference between now and device time",dtoData);
                }
                return;
            }
            var records = RealTimeRecordHandler.ValidateRecord(dtoData);
            if (records.IsCollectionNullOrEmpty()) return;
            // Processing continues only when at least one validated record has a nonzero
            // ErrorCode. Otherwise it stops here.
            if (!records.Any(x => x.ErrorCode != 0)) return;

            if (XServer.IsRunning)
            {
                // The first result is the one sent, whichever record carried the error.
                var rr = records.First();
                var ll = XServer.Instance.InsertPersonnelRecordInDevice(rr, rr.ResultPersonnelGH);
            }
        }

        private void DeleteRecord(NewDevice device,DateTime recordTime)
        {
            // A device with no LastUpdate is never purged. Otherwise, purges are at least 30 whole
            // seconds apart.
            if (!device.LastUpdate.HasValue) return;
            var elapsed = DateTime.Now.Subtract(device.LastUpdate.Value);
            if ((int)elapsed.TotalSeconds < 30) return;

            var myUrl = $"http://{device.Ip}:{device.Port}/";
            // The end time is one second after the record. For example, a record at 12:00:05 sends
            // "…12:00:06", so the deletion includes that record itself.
            var time   =  recordTime.AddSeconds(1);
            var record = new TrustOneDeleteRecord();
            record.Pass = device.CommunicationPassword;
            record.Uid    = "-1";
            record.RecordNumber="0";
            record.EndTime = time.ToString("yyyy-MM-dd HH:mm:ss");

            var packet = record;

            using (var wc = new WebApiConnection(myUrl, token: ""))
            {
                // An exception here skips the LastUpdate refresh and reaches the catch in
                // GetRealTimeRecord. A failed reply only gets logged, and the timestamp is still
                // refreshed.
                var response = wc.PostAsJson<TrustOneBaseReturnClass<string>>("newDeleteRecords", packet);
                if (LoggingSystem.LoggingEnabled)
                {
                    LoggingSystem.LogData("Result of delete record from device in restaurant EndTime " +record.EndTime,response);
                }
            }
            device.LastUpdate= DateTime.Now;
        }


        private string GetDeviceConcepts(DeviceTypeEnumeration deviceType)
        {
            // Used only for log text. Every type except Restaurant is labelled "attendance".
            switch (deviceType)
            {
                case DeviceTypeEnumeration.Restaurant:
                    return "restaurant";

                default:
                    return "attendance";
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return at once. Disposal only logs, and it leaves the device list
            // untouched.
            if (_disposed)
                return;
            _disposed = true;
            LoggingSystem.Log("TrustOneUniUbiServer class was terminate");
        }
    }
}
