/*
 * Adapts one device to the BaseDriver contract by forwarding each operation to the static
 * AxisLinkManager, keyed by the device's connection type and machine number. Most calls also pass
 * a random per-instance number chosen in the constructor. The rest of the class reshapes or counts
 * what the manager returns. Reading counts and lite user lists all come from full user or
 * attendance fetches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using ServiceShared.DeviceConcepts;
using SelleZo.ServiceShared;
using ServiceShared.Enums;
using Dalnoro.SharedConcepts;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.Devices.Driver
{
    public class DriverVirdi : BaseDriver
    {
        /// <summary>
        /// Drawn once per driver instance, from 9999 to 99998 because Random.Next excludes its
        /// upper bound, and reused unchanged in most AxisLinkManager calls.
        /// </summary>
        readonly int _numberIndex1;
        ConnectionTypeEnumeration ConnectionType => DeviceInfo.ConnectionTypeEnum;
        int MachineNumber => DeviceInfo.MachineNumber;
        public DriverVirdi(DtoDeviceInfo deviceInfo) : base(deviceInfo)
        {
            // The generator is seeded from a fresh GUID's hash rather than the default seed, so
            // drivers built in quick succession still get independent seeds.
            var random = new Random(Guid.NewGuid().GetHashCode());
            _numberIndex1 = random.Next(9999, 99999);
        }

        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            return AxisLinkManager.GetAttendanceData(ConnectionType, _numberIndex1, MachineNumber, (DeviceLogTypeEnum)1);
        }

        public override bool Connect()
        {
            return AxisLinkManager.Connect(this);
        }
        public override bool IsConnected()
        {
            return AxisLinkManager.IsConnected(ConnectionType, MachineNumber);
        }

        /// <summary>
        /// Sets IsDeviceConnected as a side effect, so callers see the connection state this test
        /// found.
        /// </summary>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            IsDeviceConnected = AxisLinkManager.Connect(this);
            if (!IsDeviceConnected)
            {
                // A failed connect yields a default DTO with no date, version or system code
                // filled in.
                return new DtoDeviceInfoTestLink();
            }

            var resultInfo = new DtoDeviceInfoTestLink();
            resultInfo.IsConnected = IsDeviceConnected;

            ZKError.DateTimeToString(ref resultInfo.dateTime);

            resultInfo.ver = GetVersion();

            // A property cannot be passed by ref, so the machine number is copied into a local for
            // the ref call.
            int iSdkError = MachineNumber;
            resultInfo.sysCode = ZKError.ErrorCodeToString(ref iSdkError);

            return resultInfo;
        }

        private string GetVersion()
        {
            return AxisLinkManager.GetProductData(ConnectionType, _numberIndex1, MachineNumber);
        }

        public override bool ClearData()
        {
            return (1 == 1);
        }

        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            // Returns true whatever the manager call did, so a false result never reaches the
            // caller from here.
            AxisLinkManager.SetPersonnelInfo(ConnectionType, _numberIndex1, MachineNumber, userInfo);
            return (1 == 1);
        }

        public override List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType)
        {
            return AxisLinkManager.GetUserInfos(ConnectionType, _numberIndex1, MachineNumber, enrollType);
        }

        public override DtoDeviceUserInfo GetUserInfoByUserId(uint userId, EnrollTypeEnumeration enrollType)
        {
            return AxisLinkManager.GetUserInfo(ConnectionType, _numberIndex1, MachineNumber, (int)userId, enrollType);
        }

        public override List<uint> GetAllUserId()
        {
            // Fetches full user records with EnrollTypeEnumeration.All just to project the ids, so
            // its cost matches a full user download.
            var allUser = AxisLinkManager.GetUserInfos(ConnectionType, _numberIndex1, MachineNumber, EnrollTypeEnumeration.All);
            return allUser.Select(x => x.UserId).ToList();
        }

        public override int GetUserCount()
        {
            return AxisLinkManager.GetUserCount(ConnectionType, MachineNumber);
        }

        public override int GetFaceCount()
        {
            // Counts users who have at least one face, not total faces. Three users with 2, 0 and
            // 1 faces give 2.
            var allUser = AxisLinkManager.GetUserInfos(ConnectionType, _numberIndex1, MachineNumber, EnrollTypeEnumeration.Face);
            return allUser.Count(x => x.NumberOfFace > default(int));
        }
        
        public override int GetFingerCount()
        {
            var allUser = AxisLinkManager.GetUserInfos(ConnectionType, _numberIndex1, MachineNumber, EnrollTypeEnumeration.FingerPrint);
            return allUser.Count(x => x.NumberOfFinger > default(int));
        }

        public override int GetRecordCount()
        {
            // The count comes from downloading the attendance records and then counting them, not
            // from a stored device counter.
            return AxisLinkManager.GetLogCount(AxisLinkManager.GetAttendanceData
                                                    (ConnectionType, _numberIndex1, MachineNumber, (DeviceLogTypeEnum)2));
        }

        public override bool DeleteUserInfoByUserId(int userId)
        {
            AxisLinkManager.DeleteUserInfo(ConnectionType, _numberIndex1, MachineNumber, userId);
            return (1 == 1);
        }

        public override bool ClearAllUserInfoByMachineNumber()
        {
            AxisLinkManager.ClearAllUserInfo(ConnectionType, _numberIndex1, MachineNumber);
            return (1 == 1);
        }

        public override List<DtoDeviceUserLiteInfo> GetAllUserLiteInfos()
        {
            var users = AxisLinkManager.GetUserInfos(ConnectionType, _numberIndex1, MachineNumber, EnrollTypeEnumeration.All);
            // A null or empty user list gives an empty list, never null.
            if(users.IsCollectionNullOrEmpty())
                return new List<DtoDeviceUserLiteInfo>();

            return users.Select(userInfo => {
                var user = new DtoDeviceUserLiteInfo
                {
                    UserId = (int)userInfo.UserId
                };

                // The card number in the device is the user's card only when it is at least
                // 20100326 and differs from the user id. Otherwise it stays null: no card.
                uint? num = userInfo.CardId >= 20100326
                    ? (userInfo.CardId == userInfo.UserId ? (uint?)null : userInfo.CardId)
                    : null; 
                
                // UserId is cast from uint to int above. The card number is copied only after the
                // checks in the existing comment.
                user.UserCardNoInDevice = num;
                return user;
            }).ToList();
        }
    }
}
