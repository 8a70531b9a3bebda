/*
 * Declares the contract a device driver implements: connection and clock control, reading
 * attendance records (all of them or by date range, in plain and self forms), managing users,
 * templates, guests and allow lists, and a self group that pushes lists to the device. The
 * interface extends IDisposable, so whoever holds a driver must dispose it when finished. Some
 * members report the outcome as a bool or as a list of per-user results, and others return void.
 */
using System;
using System.Collections.Generic;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.DeviceConcepts;

namespace SelleZo.ServiceShared
{
    /// <summary>
    /// Define interface of device drivers
    /// </summary>
    public interface IDeviceDriver : IDisposable
    {
        /// <summary>
        /// Takes two month-and-day pairs as bytes, one for moving the clock forward and one for
        /// moving it back, so each value is limited to 0–255.
        /// </summary>
        void SetForwardAndBackwardClock(byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease);

        void SendFunctionKey(List<DtoDeviceFunctionKey> functionKeys);

        bool SetDateTime(DateTime now);
        bool SetSettings(DtoDeviceSettings settings);
        DtoDeviceInfo GetDeviceInfo();
        DtoDeviceInfoTestLink TestConnection();
        bool Connect();

        void ChangeCommunicationKey(string currentPassword, string newPassword);
        bool IsConnected();
        bool IsNewFirmware();
        int GetRecordCount();
        /// <summary>
        /// Unlike GetData, this takes a start and end date plus a byte count, so a caller can ask
        /// for a window of records instead of all of them.
        /// </summary>
        List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays);
        void DisableDevice(int disableDeviceTimeout);

        List<DtoDeviceAttendanceRecord> GetData();
        bool ClearData();
        bool DeleteUserInfoByUserId(int userId);
        int GetUserCount();
        int GetFingerCount();
        int GetFaceCount();
        /// <summary>
        /// Takes the user id as a uint, while DeleteUserInfoByUserId takes an int, so callers must
        /// convert ids between the two.
        /// </summary>
        DtoDeviceUserInfo GetUserInfoByUserId(uint userId, Dalnoro.SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType);
        List<DtoDeviceUserInfo> GetAllUserInfos(Dalnoro.SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType);
        List<uint> GetAllUserId();
        List<DtoDeviceUserLiteInfo> GetAllUserLiteInfos();
        /// <summary>
        /// The operation is passed as a raw byte rather than an enumeration.
        /// </summary>
        List<DtoDeviceEmployeeOperationResult> SetUserInfo(List<DtoDeviceUserInfo> personnelInfo, byte oper);
        bool SetPersonnelInfo(DtoDeviceUserInfo userInfo);

        List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DtoDeviceUserInfo> userInfos, bool isOverwrite);

        List<DtoDeviceEmployeeOperationResult> SetGuestsInfo(List<DtoDeviceGuestInfo> userInfos);

        List<DtoDeviceEmployeeOperationResult> SetUserPhoto(List<DtoBaseTemplate> userInfos);

        bool SetAllowList(List<int> userIds, bool isAllowList);
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus SendWithoutFinger(List<DtoDeviceEmployeeAndPassword> deviceUser);
        bool ClearAllUserInfoByMachineNumber();
        bool ClearAdministrators();
        List<DtoSelfDeviceAttendanceRecord> GetSelfDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays);

        List<DtoSelfDeviceAttendanceRecord> GetSelfData();

        #region self
        /// <summary>
        /// Each self sender takes the device info and a byte id with its list; SendPreSells also
        /// takes a second byte.
        /// </summary>
        bool SendTerms(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfTerm> term, byte id);

        bool SendMealsOrder(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfMealOrder> mealOrder, byte id);

        bool SendMeals(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfMeal> meal, byte id);

        bool SendPreSells(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfPreSell> preSells, byte id, byte vadeNo);

        #endregion

        /// <summary>
        /// Returns void, unlike the self senders, so a failure is not reported through a return
        /// value.
        /// </summary>
        void SendMessage(DtoDeviceInfo deviceInfo, DtoDeviceSendMessage messageInfo);
    }
}
