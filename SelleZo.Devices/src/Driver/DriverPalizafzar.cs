/*
 * Adapts the generic device-driver contract to a Palizafzar terminal by forwarding each operation
 * to the object returned by PalizafzarServer.Get(), identifying the terminal by DeviceInfo.ModelId
 * or, for connecting and power queries, by DeviceInfo itself. The inherited IsDeviceConnected flag
 * is the only state the driver writes, refreshed by TestConnection and IsConnected. Attendance
 * reads start at DeviceInfo.LastSyncDate, or twenty years back when no sync date is stored.
 */
namespace SelleZo.Devices.Driver
{
    using Concepts.Setting;
    using Dalnoro.SharedConcepts;
    using SelleZo.Data;
    using SelleZo.Devices.RealTime_Driver;
    using SelleZo.ServiceShared;
    using ServiceShared.DeviceConcepts;
    using System;
    using System.Collections.Generic;

    public sealed class DriverPalizafzar : BaseDriver
    {
        public DriverPalizafzar([NotNull] DtoDeviceInfo deviceInfo) : base(deviceInfo)
        {
        }

        public override bool Connect()
        {
            return PalizafzarServer.Get().Connect(DeviceInfo);
        }

        /// <summary>
        /// Stores the connect result in IsDeviceConnected first. On failure it returns the bare
        /// not-connected DTO. On success it fills a fresh DTO with the power status cast to short,
        /// the device clock, the GetDeviceInfo string as version and ModelId as text for sysCode.
        /// </summary>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            var testResult = PalizafzarServer.Get().Connect(DeviceInfo);
            IsDeviceConnected = testResult;

            if (!IsDeviceConnected)
                return DtoDevice.CreateNotConnected();

            var deviceInfo = DtoDevice.CreateNotConnected();
            deviceInfo.isConnected = IsDeviceConnected;
            deviceInfo.devicePowerStatus = (short)PalizafzarServer.Get().QueryPower(DeviceInfo);
            deviceInfo.dateTime = GetDateTime();
            deviceInfo.ver = GetDevVersion();
            var sysCode = DeviceInfo.ModelId;
            deviceInfo.sysCode = sysCode.ToString();

            return deviceInfo;
        }

        public override bool IsConnected()
        {
            // Result blocks the calling thread until the online check finishes. Exceptions from
            // the task arrive wrapped in an AggregateException.
            IsDeviceConnected = PalizafzarServer.Get().IsTerminalOnlineAsync(DeviceInfo.ModelId).Result;
            return IsDeviceConnected;
        }

        public override int GetFaceCount()
        {
            // The figure returned as the face count is the server's storage-used value for this
            // model id.
            return PalizafzarServer.Get().GetStorageUsed(DeviceInfo.ModelId);
        }

        public override int GetUserCount()
        {
            return PalizafzarServer.Get().GetUserIdCount(DeviceInfo.ModelId);
        }

        public override int GetFingerCount()
        {
            // The figure returned as the finger count is the server's storage capacity value.
            return PalizafzarServer.Get().GetStorageCapacity(DeviceInfo.ModelId);
        }

        public override bool SetDateTime(DateTime currentTime)
        {
            return PalizafzarServer.Get().SetDeviceDateTime(DeviceInfo.ModelId, currentTime);
        }

        public override int GetRecordCount()
        {
            // Counts by fetching the full record list and taking its length. The window ends at
            // the current time, whereas GetData ends a day later.
            return PalizafzarServer.Get().GetAttendanceRecords(DeviceInfo.ModelId,
                DeviceInfo.LastSyncDate
                ?? DateTime.Now.AddYears(-20),
                DateTime.Now).Count;
        }

        private DateTime GetDateTime()
        {
            return PalizafzarServer.Get().GetDeviceDateTime(DeviceInfo.ModelId);
        }

        private string GetDevVersion()
        {
            return PalizafzarServer.Get().GetDeviceInfo(DeviceInfo.ModelId);
        }

        public override List<uint> GetAllUserId()
        {
            return PalizafzarServer.Get().GetUserIds(DeviceInfo.ModelId);
        }

        public override bool ClearAllUserInfoByMachineNumber()
        {
            // Clearing all users is delegated to ExecuteSetAction, which receives only the model
            // id.
            return PalizafzarServer.Get().ExecuteSetAction(DeviceInfo.ModelId);
        }

        public override bool DeleteUserInfoByUserId(int userId)
        {
            return PalizafzarServer.Get().ExecuteUserAction(DeviceInfo.ModelId, userId);
        }

        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            return PalizafzarServer.Get().EnrollUser(DeviceInfo.ModelId, userInfo);
        }

        public override List<DtoDeviceUserInfo> GetAllUserInfos(DalnoroDefinitions.EnrollTypeEnumeration enrollType)
        {
            return PalizafzarServer.Get().GetUserInfoList(DeviceInfo.ModelId, enrollType);
        }

        public override DtoDeviceUserInfo GetUserInfoByUserId(uint userId, DalnoroDefinitions.EnrollTypeEnumeration enrollType)
        {
            return PalizafzarServer.Get().GetUserInfo(DeviceInfo.ModelId, (int)userId, enrollType);
        }

        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DtoDeviceUserInfo> userInfos, bool isOverwrite)
        {
            // Uploads the whole list in one UploadEmployees call and returns that call's
            // per-employee results as they are.
            return PalizafzarServer.Get().UploadEmployees(DeviceInfo.ModelId, userInfos);
        }


        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            return
                PalizafzarServer.Get()
                    .GetAttendanceRecords(DeviceInfo.ModelId,
                        DeviceInfo.LastSyncDate
                        ?? DateTime.Now.AddYears(-20),
                        DateTime.Now.AddDays(1));
        }

        public override List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            return
                PalizafzarServer.Get().FetchAttendanceRecords(DeviceInfo.ModelId, startDate, endDate);
        }
    }
}
