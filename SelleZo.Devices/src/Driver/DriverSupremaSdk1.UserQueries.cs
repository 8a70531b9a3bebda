/*
 * Reads and writes user records on a connected device through the BS_SDKInterface native calls,
 * using the shared deviceHandle and the DeviceType/IsDeviceConnected state from the base driver.
 * Bulk queries first fetch the user id list with GetUserIds, then load each user one at a time
 * through GetUserInfoByUserId, which strips biometric data the caller did not ask for. Counting
 * and deletion go through native status codes, where zero marks a successful SDK call. Small
 * marshalling helpers move native structures into managed objects and turn the firmware version
 * text into a float.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using SelleZo.ServiceShared;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using ServiceShared.DeviceConcepts.Superma.v1_8;
using ServiceShared.DeviceConcepts.Superma.v1_8.BSAPI;
using ServiceShared.DeviceConcepts.Superma.v1_8.BSSDK;
using ServiceShared.ServiceLayerShared;

namespace SelleZo.Devices.Driver
{
    public sealed partial class DriverSupremaSdk1 : BaseDriver
    {
        /// <summary>
        /// Writes each user in turn; a user whose write succeeds adds nothing to the result, so the
        /// returned list holds only the users whose write failed, each tagged NotImplemented. An
        /// empty input list gives an empty result.
        /// </summary>
        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DtoDeviceUserInfo> userInfos, bool isOverwrite)
        {
            var result = new List<DtoDeviceEmployeeOperationResult>() { };
            foreach (var userInfo in userInfos)
            {
                if (WriteUserToDevice(userInfo, isOverwrite == true) == true)
                {
                    continue;
                }

                var itemResult = new DtoDeviceEmployeeOperationResult() { };
                itemResult.DeviceEmployeeId = userInfo.UserId;
                itemResult.OperationStatus = OperationResultStatus.NotImplemented;
                result.Add(itemResult);
            }
            return result;
        }

        public override DtoDeviceUserInfo GetUserInfoByUserId(uint userId, EnrollTypeEnumeration enrollType)
        {
            if (IsDeviceConnected == false)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");
            }
            // The full record is loaded first, and the biometric parts are then dropped according
            // to the enrollType flags. For example, passing only FingerPrint keeps the
            // fingerprints but sets the face data to null.
            DtoDeviceUserInfo result = LoadUserInfoByUserId(userId, true);

            if (!enrollType.HasFlag(EnrollTypeEnumeration.FingerPrint))
            {
                result.UserFingerPrintList.Clean();
            }

            if (!enrollType.HasFlag(EnrollTypeEnumeration.Face))
            {
                result.UserFaceInfo.Data = null;
            }
            return result;
        }

        public override List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType)
        {
            // GetUserIds is called here without a connection check, while each per-user load below
            // checks the connection itself. The device is queried once per user id.
            List<uint> userIdList = GetUserIds();
            return userIdList.Select(userId => GetUserInfoByUserId(userId, enrollType)).ToList();
        }

        public override List<uint> GetAllUserId()
        {
            if (IsDeviceConnected == false)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");
            }
            return GetUserIds();
        }

        public override int GetFaceCount()
        {
            int enrolledNumberOfUsers = 0;
            int enrolledNumberOfFaces = 0;

            // Only BIOSTATION reaches the native count call. Every other type named in this switch
            // throws. A type that no case names falls through and returns 0.
            switch ((DeviceTypeSDK1)DeviceType)
            {
                //Device type error
                case DeviceTypeSDK1.NOT_SET:
                case DeviceTypeSDK1.FBI:
                case DeviceTypeSDK1.FDI:
                case DeviceTypeSDK1.AC:
                case DeviceTypeSDK1.VL_05:
                case DeviceTypeSDK1.VL_05A:
                    throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");

                //SDK error
                case DeviceTypeSDK1.NOT_YET_SUPPORTED:
                    throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");

                case DeviceTypeSDK1.BIOSTATION:
                    {
                        // The same native call fills both the user count and the face count; only
                        // the face count is used here. A non-zero status is thrown as the error
                        // code.
                        var res = BS_SDKInterface.BS_GetConfiguredUserNum(deviceHandle, ref enrolledNumberOfUsers, ref enrolledNumberOfFaces);
                        if (res != 0)
                        {
                            throw new InputParameterValidationException(res, Enum.GetName(typeof(OperationResultStatus), this), res.ToString(), "Cannot get user Face info");
                        }
                    }
                    break;

                case DeviceTypeSDK1.BIOSTATION_L:
                    throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");

                case DeviceTypeSDK1.BIOSTATION_2:
                    throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");

                //Not relevant to device
                case DeviceTypeSDK1.XPASS:
                    throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");

            }

            return enrolledNumberOfFaces;
        }

        public override int GetUserCount()
        {
            if (IsDeviceConnected == false)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");
            }
            int enrolledNumberOfUsers = 0;
            int enrolledNumberOfFaces = 0;
            // The native call also reports the face count, which is ignored here. On a non-zero
            // status the method returns the integer value of Fail rather than a count, so a caller
            // must compare against that value before treating the result as a number of users.
            if (BS_SDKInterface.BS_GetConfiguredUserNum(deviceHandle, ref enrolledNumberOfUsers, ref enrolledNumberOfFaces) == 0)
            {
                return enrolledNumberOfUsers;
            }
            return (int)OperationResultStatus.Fail;
        }

        public override List<DtoDeviceUserLiteInfo> GetAllUserLiteInfos()
        {
            // Full records are loaded with Card as the enroll type and then reduced to lite DTOs.
            // A null or empty result becomes an empty list, so callers never get null.
            List<DtoDeviceUserInfo> result = GetAllUserInfos(EnrollTypeEnumeration.Card);
            if (CollectionHelper.IsCollectionNullOrEmpty(result) == true)
            {
                return new List<DtoDeviceUserLiteInfo>();
            }
            return result.Select(item => new DtoDeviceUserLiteInfo(item)).ToList();
        }

        #region private OBJECT methods

        private T[] CreateArray<T>(int length)
        {
            T[] result = new T[length];
            var size = Marshal.SizeOf(typeof(T));
            var pointer = Marshal.AllocHGlobal((size * length));
            var walker = pointer;
            for (var i = 0; i < length; i = (i + 1))
            {
                result[i] = (T)Marshal.PtrToStructure(walker, typeof(T));
                walker = (IntPtr)((Int64)walker + size);
            }
            Marshal.FreeHGlobal(pointer);
            return result;
        }

        object ReadUnmanagedObject(Type type)
        {
            var pointer = Marshal.AllocHGlobal(Marshal.SizeOf(type));
            var result = Marshal.PtrToStructure(pointer, type);
            Marshal.FreeHGlobal(pointer);
            return result;
        }

        /// <summary>
        /// Takes a native device handle rather than the instance handle because the method is
        /// static. The native buffer is freed right after the structure is copied out, so only the
        /// managed copy is used afterwards.
        /// </summary>
        private static float GetFirmwareVersion(int handle)
        {
            var pointer = Marshal.AllocHGlobal(Marshal.SizeOf<BSSysInfoConfig>());
            var status = BS_SDKInterface.BS_GetSysInfoConfig(handle, pointer);
            var info = (BSSysInfoConfig)Marshal.PtrToStructure(pointer, typeof(BSSysInfoConfig));
            Marshal.FreeHGlobal(pointer);
            // The text is scanned character by character, and only digits and '.' (character code
            // 46) are kept. For example, the text "1.8" becomes "01.8" after the "0" prefix, and
            // parsing it with the invariant culture gives 1.8f. The float is parsed only when the
            // scan finishes without meeting a character whose code is zero; otherwise 0 is
            // returned.
            var ver = string.Concat("0", info.firmwareVer);
            var otkaya = string.Empty;
            var endni = true;
            var max = 0f;
            var index = 0;
            while (index < ver.Length)
            {
                var c = ver[index];
                if (c == 0)
                {
                    endni = false;
                    break;
                }
                if (Char.IsDigit(c) || c == 46)
                {
                    otkaya = string.Concat(otkaya, c);
                }
                index += 1;
            }
            max = 0f;
            if (endni == true)
            {
                max = Convert.ToSingle(otkaya, CultureInfo.InvariantCulture);
            }
            return max;
        }

        private bool DeleteUser(int userId)
        {
            if (IsDeviceConnected == false)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");
            }

            int result = (int)OperationResultStatus.ParameterException;

            if ((int)DeviceType == (int)DeviceTypeSDK1.BIOSTATION)
            {
                // The counter takes the values 0 and then 60, so the delete call is tried at most
                // twice and stops at the first zero status. Device types other than BIOSTATION
                // skip the call and keep the ParameterException value.
                for (int count = 0; count < 120; count += 60)
                {
                    result = BS_SDKInterface.BS_DeleteUser(deviceHandle, userId);
                    if (result == 0)
                    {
                        break;
                    }
                }
            }
            return (result == (int)OperationResultStatus.Success);
        }

        private bool IsDeviceReady()
        {
            if (IsDeviceConnected == false)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParameterException, "");
            }

            int result = (int)OperationResultStatus.ParameterException;

            // Only BIOSTATION issues the native auto-search call. Any other device type keeps the
            // ParameterException value, so the method reports not ready for it.
            if ((int)DeviceType == (int)DeviceTypeSDK1.BIOSTATION)
            {

                result = BS_SDKInterface.BS_SetTerminalAutoSearch(deviceHandle);
            }
            return (result == (int)OperationResultStatus.Success);
        }

        #endregion

    }
}
