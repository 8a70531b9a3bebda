/*
 * Supplies a default device driver that subclasses extend by overriding only the operations their
 * hardware supports. Nearly every operation here throws InputParameterValidationException carrying
 * an OperationResultStatus and an empty message, so a caller that reaches an operation a subclass
 * did not override gets that exception instead of a result. The only working members report and
 * change in-memory state: the DeviceInfo given at construction and two flags for connection and
 * enablement. Disposal follows the standard pattern, with a guard that makes repeated Dispose
 * calls do nothing.
 */
using System;
using System.Collections.Generic;
using ServiceShared.DeviceConcepts; // DtoDeviceInfo
using ServiceShared.ServiceLayerShared; // InputParameterValidationException
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using Dalnoro.SharedConcepts.SelfDto;


namespace SelleZo.ServiceShared
{
    /// <summary>
    /// Implements IDeviceDriver in full, so every concrete driver exposes the same surface even
    /// when most members only throw.
    /// </summary>
    public abstract class BaseDriver : IDeviceDriver, IDisposable
    {
        #region Props .ctor dispose

        /// <summary>
        /// Stays null after the parameterless constructor unless a subclass assigns it.
        /// GetDeviceInfo returns it as is.
        /// </summary>
        protected DtoDeviceInfo DeviceInfo { get; set; }
        /// <summary>
        /// Read by IsConnected, but nothing in this class assigns it, so it stays false until a
        /// subclass sets it, for instance in an overridden Connect.
        /// </summary>
        protected bool IsDeviceConnected;
        /// <summary>
        /// Starts false. EnableDevice and DisableDevice toggle it, and IsEnable reads it.
        /// </summary>
        protected bool IsDeviceEnable;

        protected BaseDriver(DtoDeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }

        /// <summary>
        /// Leaves DeviceInfo null. A subclass using this constructor must assign it before
        /// GetDeviceInfo returns anything but null.
        /// </summary>
        protected BaseDriver()
        {

        }


        #endregion


        public virtual void SetForwardAndBackwardClock(byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease)
        {
            // Unlike most defaults here, the status carried is Enable, not Disable.
            throw new InputParameterValidationException(OperationResultStatus.Enable, "");
        }

        public virtual void SendFunctionKey(List<DtoDeviceFunctionKey> functionKeys)
        {
            // Carries NotImplementException, as SetGuestsInfo and SetUserPhoto also do. Most other
            // throwing defaults carry Disable.
            throw new InputParameterValidationException(OperationResultStatus.NotImplementException, "");
        }

        public virtual bool SetDateTime(DateTime now)
        {
            // Throws before anything reaches a device, so no clock change happens without an
            // override.
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual DtoDeviceInfo GetDeviceInfo()
        {
            return DeviceInfo;
        }

        public virtual bool IsConnected()
        {
            // Reports only the flag; no device round trip happens here.
            return IsDeviceConnected;
        }

        public virtual bool IsEnable()
        {
            return IsDeviceEnable;
        }

        public virtual void EnableDevice()
        {
            IsDeviceEnable = true;
        }

        /// <summary>
        /// The timeout argument is not used here; only the flag is cleared.
        /// </summary>
        public virtual void DisableDevice(int timeout)
        {
            IsDeviceEnable = false;

        }

        public virtual bool IsNewFirmware()
        {
            // Returns false instead of throwing, so callers can query it on any driver.
            return false;
        }

        public virtual bool SetCommunicationPassword(int passwordKey)
        {
            // Carries EnableNuSupport, distinct from the Disable status used by most other
            // defaults.
            throw new InputParameterValidationException(OperationResultStatus.EnableNuSupport, "");


        }

        public virtual void ChangeCommunicationKey(string oldPassword, string newPassword)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool ChangeDevicePassword(string key)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");

        }

        public virtual DtoDeviceInfoTestLink TestConnection()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        /// <summary>
        /// Throws instead of returning false and never sets IsDeviceConnected, so IsConnected stays
        /// false for a driver that does not override this.
        /// </summary>
        public virtual bool Connect()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual void Disconnect()
        {
            // A subclass that overrides Connect but not Disconnect throws here when disconnecting.
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual string GetInterfaceVersion()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool SetSettings(DtoDeviceSettings settings)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual int GetRecordCount()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        /// <summary>
        /// Throws without looking at the date range or validDays.
        /// </summary>
        public virtual List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate,
            byte validDays)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual List<DtoDeviceAttendanceRecord> GetData()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool ClearData()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool DeleteUserInfoByUserId(int userId)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual int GetUserCount()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual int GetFingerCount()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual int GetFaceCount()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual DtoDeviceUserInfo GetUserInfoByUserId(uint userId, EnrollTypeEnumeration enrollType)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");

        }

        public virtual List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual List<uint> GetAllUserId()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual List<DtoDeviceUserLiteInfo> GetAllUserLiteInfos()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual List<DtoDeviceEmployeeOperationResult> SetUserInfo(List<DtoDeviceUserInfo> userInfo, byte oper)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DtoDeviceUserInfo> userInfos, bool isOverwrite)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual List<DtoDeviceEmployeeOperationResult> SetGuestsInfo(List<DtoDeviceGuestInfo> userInfos)
        {
            throw new InputParameterValidationException(OperationResultStatus.NotImplementException, "");

        }

        public virtual List<DtoDeviceEmployeeOperationResult> SetUserPhoto(List<DtoBaseTemplate> userInfos)
        {
            throw new InputParameterValidationException(OperationResultStatus.NotImplementException, "");
        }

        public virtual bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");

        }

        public virtual bool SetAllowList(List<int> userIds, bool isAllowList)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        /// <summary>
        /// Although the return type is OperationResultStatus, the default does not return Disable
        /// but throws it inside the exception.
        /// </summary>
        public virtual OperationResultStatus SendWithoutFinger(List<DtoDeviceEmployeeAndPassword> deviceUser)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool ClearAllUserInfoByMachineNumber()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool ClearAdministrators()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }
        /// <summary>
        /// Self-service counterparts of GetDataByRangeDates and GetData with their own record type.
        /// Both default to throwing Disable.
        /// </summary>
        public virtual List<DtoSelfDeviceAttendanceRecord> GetSelfDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual List<DtoSelfDeviceAttendanceRecord> GetSelfData()
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        /// <summary>
        /// This and the other Send defaults below take the target DtoDeviceInfo as a parameter,
        /// separate from the DeviceInfo property, and throw Disable.
        /// </summary>
        public virtual bool SendTerms(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfTerm> term, byte id)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool SendMealsOrder(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfMealOrder> mealOrder, byte id)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool SendMeals(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfMeal> meal, byte id)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual bool SendPreSells(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfPreSell> preSale, byte id, byte vadeNo)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        public virtual void SendMessage(DtoDeviceInfo deviceInfo, DtoDeviceSendMessage messageInfo)
        {
            throw new InputParameterValidationException(OperationResultStatus.Disable, "");
        }

        /// <summary>
        /// Calls the virtual overload with disposing set to true, then suppresses finalization.
        /// Subclasses add their own cleanup by overriding Dispose(bool).
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Set by the first Dispose(bool) call so that later calls return at once.
        /// </summary>
        private bool disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            // Only the flag is set, since the base class holds nothing to release.
            this.disposed = true;
        }




    }
}
