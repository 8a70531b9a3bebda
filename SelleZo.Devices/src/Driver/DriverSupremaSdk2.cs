/*
 * Adapts a device reached through the native BS2 SDK to the BaseDriver interface: connecting by IP
 * and port, setting and reading its clock, reading attendance logs, and enrolling, reading,
 * listing and deleting users. The constructor allocates and initializes one SDK context, every
 * native call uses it, and Dispose releases it. Connect must succeed first, because it stores the
 * SDK's device id in DeviceInfo.DeviceId and sets IsDeviceConnected, which most operations check
 * before doing anything. Native return codes are turned into BS2ErrorCode values, and failures
 * become InputParameterValidationException built by ExceptionUtilities. User records are marshaled
 * by hand into unmanaged buffers laid out like the SDK structures, and FaceStationF2 devices take
 * a separate face-capable path.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.DeviceConcepts.Suprema.V2;
using ServiceShared.ServiceLayerShared;
using static ServiceShared.DeviceConcepts.Suprema.V2.API;

#endregion

namespace SelleZo.Devices.Driver
{
    public sealed class DriverSupremaSdk2 : BaseDriver
    {
        #region Variables

        private const int BsUserHdrSize = 1024;

        /// <summary>
        /// Native SDK context created in the constructor and passed as the first argument of every
        /// BS2 call. It is reset to zero once released, so Dispose never releases it twice.
        /// </summary>
        private IntPtr _sdkContext = IntPtr.Zero;
        /// <summary>
        /// Set at the end of Dispose so that a second Dispose call returns at once without touching
        /// the SDK again.
        /// </summary>
        private bool _isDisposed;

        #endregion

        #region API Functions

        /// <summary>
        /// Windows kernel32 block copy of count bytes from src to dest, used to place PNG face
        /// image bytes directly after the face header in unmanaged memory.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CopyMemory")]
        public static extern void CopyMemory(IntPtr dest, IntPtr src, uint count);

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Creates the SDK context for this driver instance. A zero context ends with
        /// DeviceInitializationError, and a failed initialization ends with an exception carrying
        /// the SDK code. Either way the constructor throws, so a constructed driver always holds an
        /// initialized context.
        /// </summary>
        public DriverSupremaSdk2(DtoDeviceInfo deviceInfo) : base(deviceInfo)
        {
            _sdkContext = BS2_AllocateContext();
            if (_sdkContext == IntPtr.Zero)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceInitializationError));
            }
            // Initialization must happen before any connect or data call made with this context.
            var result = BS2_Initialize(_sdkContext);
            if (result != (int) BS2ErrorCode.BS_SDK_SUCCESS)
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(result, deviceInfo.ProducerEnum, deviceInfo.ProductNumberEnumeration), "Operation failed"));
        }


        #endregion

        #region Private Members

        private IntPtr GetSdkContext() => _sdkContext;

        /// <summary>
        /// Produces count managed copies of T by reading them one after another from an unmanaged
        /// buffer of size*count bytes, stepping the pointer by Marshal.SizeOf(T) each time. For
        /// count 1 it reads one structure. The buffer is freed before returning, so only the
        /// managed copies remain. Callers overwrite the fields they use.
        /// </summary>
        private static T[] AllocateAndInitializeArray<T>(int count)
        {
            var ret = new T[count];
            var size = Marshal.SizeOf(typeof(T));
            var ptr = Marshal.AllocHGlobal(size*count);
            var curPtr = ptr;
            for (var i = 0; i < count; i++)
            {
                // PtrToStructure builds a new managed value at each step, including the fixed-size
                // array fields that the callers later clear and fill.
                ret[i] = (T) Marshal.PtrToStructure(curPtr, typeof(T));
                curPtr += size;
            }
            Marshal.FreeHGlobal(ptr);
            return ret;
        }


        /// <summary>
        /// Non-generic counterpart of AllocateStructure&lt;T&gt;. It materializes an instance of
        /// the given structure type through a temporary unmanaged buffer, and the caller then sets
        /// the fields it needs, as FirmwareVersion does with configMask.
        /// </summary>
        private static object AllocateStructure(Type strcutureType)
        {
            var buffer = Marshal.AllocHGlobal(Marshal.SizeOf(strcutureType));
            var ret = Marshal.PtrToStructure(buffer, strcutureType);
            Marshal.FreeHGlobal(buffer);
            return ret;
        }

        /// <summary>
        /// Keeps a native code only if BS2ErrorCode defines it. Any other integer, for example a
        /// code this enum does not list, becomes BS_SDK_ERROR_CODE_NOT_DEFINED, so callers compare
        /// against the enum without handling raw numbers.
        /// </summary>
        private static BS2ErrorCode ProcessDeviceResult(int devRet) => Enum.IsDefined(typeof(BS2ErrorCode), (BS2ErrorCode) devRet) ? (BS2ErrorCode) devRet : BS2ErrorCode.BS_SDK_ERROR_CODE_NOT_DEFINED;


        /// <summary>
        /// Tears down in a fixed order: disconnect while the context still exists, because
        /// Disconnect passes the context to the SDK, then release the context, then let the base
        /// class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }
            if (_sdkContext != IntPtr.Zero)
            {
                // Only a connected device is disconnected. A driver that never connected goes
                // straight to releasing the context.
                if (IsDeviceConnected)
                {
                    Disconnect();
                }
                BS2_ReleaseContext(_sdkContext);
                _sdkContext = IntPtr.Zero;
            }
            _isDisposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Collapses the SDK's successful-authentication event codes into the coarser clock verify
        /// modes. Card and ID successes map to CardAndId, every fingerprint variant maps to
        /// FingerPrint, and face maps to Face. Any code not listed, including all failure codes,
        /// maps to NotDefined.
        /// </summary>
        private static ClockVerifyModeEnumeration ProcessEventCode(BS2EventCodeEnum code)
        {
            switch (code)
            {
                case BS2EventCodeEnum.AUTH_SUCCESS_CARD:
                case BS2EventCodeEnum.ID_AUTH_SUCCESS:
                    return ClockVerifyModeEnumeration.CardAndId;
                case BS2EventCodeEnum.AUTH_SUCCESS_FP_1TON:
                case BS2EventCodeEnum.AUTH_SUCCESS_FP_VERIFY:
                case BS2EventCodeEnum.AUTH_SUCCESS_FP_NOMATCH_CARD:
                case BS2EventCodeEnum.AUTH_SUCCESS_FP_NOMATCH_ID:
                case BS2EventCodeEnum.AUTH_SUCCESS_FP_QUADRUPLE:
                case BS2EventCodeEnum.AUTH_SUCCESS_FP_TRIPLE:
                case BS2EventCodeEnum.AUTH_SUCCESS_FP_DUAL:
                    return ClockVerifyModeEnumeration.FingerPrint;
                case BS2EventCodeEnum.AUTH_SUCCESS_FACE:
                    return ClockVerifyModeEnumeration.Face;
                // All FEK-prefixed success codes, whether fingerprint, card, ID or face, map to
                // Card.
                case BS2EventCodeEnum.AUTH_SUCCESS_FEK_FP:
                case BS2EventCodeEnum.AUTH_SUCCESS_FEK_CARD:
                case BS2EventCodeEnum.AUTH_SUCCESS_FEK_ID:
                case BS2EventCodeEnum.AUTH_SUCCESS_FEK_FACE:
                    return ClockVerifyModeEnumeration.Card;
                default:
                    return ClockVerifyModeEnumeration.NotDefined;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Fetches the device's user list. userBlobs points to consecutive 32-byte user-ID entries,
        /// usedUserCount of them, which GetAllUserId walks. The native result is cast directly
        /// rather than passed through ProcessDeviceResult, so an undefined code keeps its numeric
        /// value.
        /// </summary>
        private BS2ErrorCode GetDevice(out uint usedUserCount, out IntPtr userBlobs)
        {
            return (BS2ErrorCode) BS2_GetUserList(GetSdkContext(), (uint) DeviceInfo.DeviceId, out userBlobs, out usedUserCount, null);
        }

        #endregion


        #region Virtual Attendance Api

        /// <summary>
        /// Pushes the given time to the device as an unsigned Unix timestamp. It throws when not
        /// connected or when the SDK call fails, so a returned value is always true.
        /// </summary>
        public override bool SetDateTime(DateTime now)
        {
            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }
            // Convert.ToUInt32 throws OverflowException for a timestamp below zero or above
            // uint.MaxValue, so times before 1970 cannot be sent.
            var time = Convert.ToUInt32(now.ToUnixTimeStamp());

            var res = ProcessDeviceResult(BS2_SetDeviceTime(GetSdkContext(), (uint) DeviceInfo.DeviceId, time));
            if (res != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int) res, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "Operation failed"));
            }
            return true;
        }

        /// <summary>
        /// Connects and reports the link state. Connect itself throws on a missing IP or a port
        /// below 1. A failed connection returns an empty DTO. A successful one adds the SDK device
        /// id, the device clock and the firmware version, each read over the connection just made.
        /// </summary>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            Connect();
            if (!IsDeviceConnected)
            {
                return new DtoDeviceInfoTestLink();
            }
            var request = new DtoDeviceInfoTestLink();
            request.IsConnected = IsDeviceConnected;
            var deviceId = DeviceInfo.DeviceId;
            request.sysCode = deviceId.ToString();
            request.dateTime = DeviceTime();
            request.ver = FirmwareVersion();
            return request;
        }

        /// <summary>
        /// Returns null instead of throwing when the configuration is incomplete, the device is
        /// disconnected or the SDK call fails. This lets TestConnection report what it can.
        /// </summary>
        public DateTime? DeviceTime()
        {
            if (string.IsNullOrEmpty(DeviceInfo.Ip) || DeviceInfo.TcpPort < 1 || !IsDeviceConnected)
                return null;
            var result = BS2_GetDeviceTime(GetSdkContext(), (uint) DeviceInfo.DeviceId, out var time);
            if (ProcessDeviceResult(result) == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                return DeviceExtentions.ConvertFromUnixTimestamp(time);
            }
            return null;
        }

        /// <summary>
        /// Reads only the factory configuration section and formats its firmware version as
        /// major.minor.ext.reserved, for example 1.5.2.0. It returns an empty string on incomplete
        /// configuration, no connection or an SDK failure.
        /// </summary>
        public string FirmwareVersion()
        {
            if (string.IsNullOrEmpty(DeviceInfo.Ip) || DeviceInfo.TcpPort < 1 || !IsDeviceConnected)
                return string.Empty;
            // The configMask set below limits BS2_GetConfig to the factory section, so only
            // factoryConfig is read from the result.
            BS2Configs info = (BS2Configs) AllocateStructure(typeof(BS2Configs));
            info.configMask = (uint) BS2ConfigMaskEnum.FACTORY;
            if (ProcessDeviceResult(BS2_GetConfig(GetSdkContext(), (uint) DeviceInfo.DeviceId, ref info)) !=
                BS2ErrorCode.BS_SDK_SUCCESS)
            {
                return string.Empty;
            }
            var ver = info.factoryConfig.firmwareVer;
            return $@"{ver.major}.{ver.minor}.{ver.ext}.{ver.reserved}";
        }

        /// <summary>
        /// Opens a TCP connection through the SDK. It returns false without touching the SDK for
        /// any producer other than Suprema, and throws InvalidINI when the IP is empty or the port
        /// is below 1.
        /// </summary>
        public override bool Connect()
        {
            if (DeviceInfo.ProducerEnum != ProducerEnumeration.Suprema) return false;
            if (string.IsNullOrEmpty(DeviceInfo.Ip))
            {
                throw (new InputParameterValidationException(OperationResultStatus.InvalidINI));
            }
            if (DeviceInfo.TcpPort < 1)
            {
                throw (new InputParameterValidationException(OperationResultStatus.InvalidINI));
            }
            var connectResult = BS2_ConnectDeviceViaIP(GetSdkContext(), DeviceInfo.Ip, (ushort) DeviceInfo.TcpPort, out var sdkId);
            // The SDK's device id is stored before the result is checked, so DeviceInfo.DeviceId
            // is overwritten whatever the outcome. Every later call uses this value as the device
            // handle.
            DeviceInfo.DeviceId = (int) sdkId;
            var result = ProcessDeviceResult(connectResult);
            IsDeviceConnected = result == BS2ErrorCode.BS_SDK_SUCCESS;
            return IsDeviceConnected;
        }

        /// <summary>
        /// Disconnects the device identified by DeviceInfo.DeviceId. IsDeviceConnected is cleared
        /// only after the SDK reports success, and any failure throws with the SDK code.
        /// </summary>
        public override void Disconnect()
        {
            var res = ProcessDeviceResult(BS2_DisconnectDevice(GetSdkContext(), (uint) DeviceInfo.DeviceId));
            if (res != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int) res, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "Unable to Disconnect the device"));
            }
            IsDeviceConnected = false;
        }

        /// <summary>
        /// Removes every log record on the device. It requires a connection and throws on any SDK
        /// failure, so the return value is always true.
        /// </summary>
        public override bool ClearData()
        {
            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }
            var res = ProcessDeviceResult(BS2_RemoveAllLog(GetSdkContext(), (uint) DeviceInfo.DeviceId));
            if (res != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int) res, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "Operation failed"));
            }
            return true;
        }

        /// <summary>
        /// Reads from LastReadTime when it is known, otherwise from one month back, up to one hour
        /// past now. The extra hour keeps records stamped slightly ahead of this machine's clock
        /// inside the window.
        /// </summary>
        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            var lastReadTime = DeviceInfo.LastReadTime;
            var readFrom = lastReadTime.HasValue ? lastReadTime.Value : DateTime.Now.AddMonths(-1);
            return GetDataByRangeDates(readFrom, DateTime.Now.AddHours(1), 1);
        }

        /// <summary>
        /// Fetches the whole device log, unmarshals every event, keeps only authentication
        /// successes and failures whose timestamps fall within the range, and maps them to
        /// attendance records. It throws when not connected or when the start date is after the end
        /// date. An SDK failure or an empty log returns an empty list.
        /// </summary>
        public override List<DtoDeviceAttendanceRecord> GetDataByRangeDates(
            DateTime startDate,
            DateTime endDate,
            byte validDays)
        {
            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }
            // Only the date parts are compared, so a start later in the day than an end on the
            // same date still passes. Such a range then matches no events in the timestamp filter
            // below.
            if (startDate.Date > endDate.Date)
            {
                throw (new InputParameterValidationException(OperationResultStatus.InvalidStartDateOrEndDate));
            }
            var ret = new List<DtoDeviceAttendanceRecord>();
            // Both bounds become Unix seconds so they can be compared directly with the event
            // dateTime field. A date before 1970 makes Convert.ToUInt32 throw.
            var startDateVal = Convert.ToUInt32(startDate.AddDays(0).ToUnixTimeStamp());
            var endDateVal = Convert.ToUInt32(endDate.ToUnixTimeStamp());
            if (ProcessDeviceResult(BS2_GetLog(GetSdkContext(), (uint) DeviceInfo.DeviceId, 0,
                    0, out var logData, out var count)) != BS2ErrorCode.BS_SDK_SUCCESS || count < 1)
            {
                return ret;
            }

            var logTemp = logData;
            var logSize = Marshal.SizeOf(typeof(BS2Event));
            List<BS2Event> events = new List<BS2Event>();
            // The log is a contiguous native array of count BS2Event structures, read one by one
            // by advancing the pointer by the marshaled structure size.
            for (var i = 0; i < count; i++)
            {
                var item = (BS2Event) Marshal.PtrToStructure(logTemp, typeof(BS2Event));
                events.Add(item);
                logTemp = IntPtr.Add(logTemp, logSize);
            }

            // The FIRST and LAST codes act as exclusive bounds: only codes strictly between them
            // count as authentication results. The time filter includes both ends, so an event
            // stamped exactly at endDate's second is kept.
            var selectedEvents = events.Where(x => (x.code > (int) BS2EventCodeEnum.AUTH_SUCCESS_FIRST &&
                                                    x.code < (int) BS2EventCodeEnum.AUTH_SUCCESS_LAST) ||
                                                   (x.code > (int) BS2EventCodeEnum.AUTH_FAIL_FIRST &&
                                                    x.code < (int) BS2EventCodeEnum.AUTH_FAIL_LAST))
                .Where(x => x.dateTime >= startDateVal && x.dateTime <= endDateVal);
            foreach (var ev in selectedEvents)
            {
                var dt = DeviceExtentions.ConvertFromUnixTimestamp(Convert.ToDouble(ev.dateTime));
                // UserId comes from the event's ASCII user ID with trailing NUL bytes removed. A
                // non-numeric ID makes Convert.ToUInt32 throw and aborts the whole read.
                ret.Add(new DtoDeviceAttendanceRecord
                {
                    Id = (int) ev.id,
                    Date = dt.ConvertToIntPersianDate(),
                    Time = dt.GetDalnoroTime(),
                    DeviceNumber = DeviceInfo.MachineNumber,
                    StandardDateTime = dt,
                    IoRetriveCode = DeviceInfo.ConnectionTypeEnum,
                    ProducerEnum = DeviceInfo.ProducerEnum,
                    UserId = Convert.ToUInt32(Encoding.ASCII.GetString(ev.userID).TrimEnd('\0')),
                    VerifyMode = ProcessEventCode((BS2EventCodeEnum) ev.code)
                });
            }
            // The native log buffer is released here, after every event has been copied into
            // managed values.
            BS2_ReleaseObject(logData);
            return ret;
        }

        /// <summary>
        /// Counts the records GetData returns for its default window, not the raw number of log
        /// entries on the device.
        /// </summary>
        public override int GetRecordCount()
        {
            return GetData().Count;
        }

        /// <summary>
        /// Removes a user by ID. The ID is sent as a 32-byte, NUL-padded UTF-8 buffer: for user 42
        /// the bytes are the digits '4' and '2' followed by 30 zero bytes. It throws when not
        /// connected or when either SDK call fails.
        /// </summary>
        public override bool DeleteUserInfoByUserId(int userId)
        {
            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }
            // An int's decimal text is at most 11 characters ("-2147483648"), so the unclamped
            // copy below always fits in 32 bytes.
            byte[] b = new byte[32];
            byte[] uid = Encoding.UTF8.GetBytes(userId.ToString());
            IntPtr p = Marshal.AllocHGlobal(32);
            Array.Clear(b, 0, b.Length);
            Array.Copy(uid, 0, b, 0, uid.Length);
            Marshal.Copy(b, 0, p, 32);
            var res = ProcessDeviceResult(BS2_DeleteUserAll(GetSdkContext(), (uint) DeviceInfo.DeviceId, p, 1));
            Marshal.FreeHGlobal(p);
            if (res != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int) res, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "Operation failed"));
            }
            byte[] chars = new byte[32];
            p = Marshal.AllocHGlobal(32);
            Array.Clear(chars, 0, chars.Length);
            byte[] u = Encoding.UTF8.GetBytes(userId.ToString());
            Array.Copy(u, chars, Math.Min(u.Length, chars.Length));
            Marshal.Copy(chars, 0, p, chars.Length);
            // The same 32-byte ID is then passed to BS2_ModifyUser with a count of one. A
            // non-success code here also throws, after the deletion above has already happened.
            var ret = BS2_ModifyUser(GetSdkContext(), (uint) DeviceInfo.DeviceId, p, 1);
            Marshal.FreeHGlobal(p);
            if (ret != (int) BS2ErrorCode.BS_SDK_SUCCESS)
            {
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(ret, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "Operation failed"));
            }
            return true;
        }

        /// <summary>
        /// Removes all users from the connected device. It throws on any SDK failure, so the return
        /// value is always true.
        /// </summary>
        public override bool ClearAllUserInfoByMachineNumber()
        {
            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }
            var res = ProcessDeviceResult(BS2_RemoveAllUser(GetSdkContext(), (uint) DeviceInfo.DeviceId));
            if (res != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int) res, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "Operation failed"));
            }
            return true;
        }

        /// <summary>
        /// Enrolls one user including templates and turns any non-success result into an exception
        /// carrying that status.
        /// </summary>
        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            var result = SetUser(userInfo, true);
            if (result.Result != OperationResultStatus.Success)
            {
                throw (new InputParameterValidationException(result.Result));
            }
            return true;
        }

        /// <summary>
        /// Enrolls each user in turn with templates. Failure results carry Emp_No set to the user's
        /// ID, while success results are created without assigning Emp_No. The Emp_No match
        /// therefore keeps failed enrollments. An exception from SetUser, such as an ID below 1,
        /// stops the loop.
        /// </summary>
        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(
            List<DtoDeviceUserInfo> userInfos,
            bool isOverwrite)
        {
            var result = new List<DtoDeviceEmployeeOperationResult>();
            foreach (var info in userInfos)
            {
                var operationResult = SetUser(info, true);
                if (operationResult.Emp_No != info.UserId) continue;
                result.Add(operationResult);
            }
            return result;
        }

        /// <summary>
        /// Builds one user record in unmanaged-compatible form and enrolls it. FaceStationF2
        /// devices get a BS2UserFaceExBlob with a PNG photo and face image, and other products get
        /// a BS2UserBlob. On success the user is also registered with an operator level. Throws for
        /// an ID below 1 or no connection; SDK failures are returned as a result instead of thrown.
        /// </summary>
        public DtoDeviceEmployeeOperationResult SetUser(DtoDeviceUserInfo userInfo,
            bool setTemplate)
        {
            if (userInfo.UserId < 1)
            {
                throw (new InputParameterValidationException(OperationResultStatus.InvalidUserId,
                    "Please insert your id."));
            }
            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }
            // ret is set only on the non-FaceStationF2 path and res only on the FaceStationF2
            // path. The other stays NOT_DEFINED, so the success test later can check either one.
            var ret = BS2ErrorCode.BS_SDK_ERROR_CODE_NOT_DEFINED;
            var res = BS2ErrorCode.BS_SDK_ERROR_CODE_NOT_DEFINED;
            if (DeviceInfo.ProductNumberEnumeration != ProductsEnumeration.FaceStationF2)
            {
                // Common setup on this path: the ID as NUL-padded UTF-8, validity from one month
                // ago to ten years ahead, card-only authentication with fingerprint disabled, and
                // every native pointer zeroed so the cleanup after enrollment frees only what this
                // method allocated.
                var userList = AllocateAndInitializeArray<BS2UserBlob>(1);
                Array.Clear(userList[0].user.userID, 0, userList[0].user.userID.Length);
                var employeeNumber = userInfo.UserId;
                var userBytes = Encoding.UTF8.GetBytes(employeeNumber.ToString());
                Array.Copy(userBytes, 0, userList[0].user.userID, 0, userBytes.Length);
                userList[0].setting.startTime = Convert.ToUInt32(
                    DateTime.Now.AddMonths(-1).ToUnixTimeStamp());

                userList[0].setting.endTime = Convert.ToUInt32(
                    DateTime.Now.AddYears(10).ToUnixTimeStamp());

                userList[0].setting.fingerAuthMode = (byte) BS2AuthModeEnum.DISABLED;
                userList[0].setting.cardAuthMode = (byte) BS2AuthModeEnum.CARD_ONLY;
                userList[0].setting.idAuthMode = (byte) BS2AuthModeEnum.NONE;
                userList[0].setting.securityLevel = (byte) BS2UserSecurityLevelEnum.DEFAULT_SECURITY;
                userList[0].faceObjs = IntPtr.Zero;
                userList[0].fingerObjs = IntPtr.Zero;
                userList[0].cardObjs = IntPtr.Zero;
                Array.Clear(userList[0].name, 0, userList[0].name.Length);
                // The name's UTF-8 bytes are copied without truncation. A name longer than the
                // name field makes Array.Copy throw ArgumentException.
                if (userInfo.UserName.Length > 0)
                {
                    var nameBytes = Encoding.UTF8.GetBytes(userInfo.UserName);
                    Array.Copy(nameBytes, 0, userList[0].name, 0, nameBytes.Length);
                }
                Array.Clear(userList[0].photo.data, 0, userList[0].photo.data.Length);
                // The photo is copied raw only if it fits the fixed photo.data buffer. A larger
                // image is skipped and the user is enrolled without a photo.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(userInfo.EmployeeImage))
                {
                    if (userInfo.EmployeeImage.Length <= userList[0].photo.data.Length)
                    {
                        userList[0].photo.size = (uint) userInfo.EmployeeImage.Length;
                        Array.Copy(userInfo.EmployeeImage, 0, userList[0].photo.data, 0, userInfo.EmployeeImage.Length);
                    }
                }
                // Only passwords of 1 to 15 characters are turned into a PIN. If BS2_MakePinCode
                // fails, the pin field keeps its prior contents and enrollment still proceeds.
                if (userInfo.Password.Length > 0)
                {
                    if (userInfo.Password.Length < 16)
                    {
                        var passwordPtr = Marshal.StringToHGlobalAnsi(userInfo.Password);
                        var pinPtr = Marshal.AllocHGlobal(userList[0].pin.Length);
                        if (BS2_MakePinCode(GetSdkContext(), passwordPtr, pinPtr) == (int) BS2ErrorCode.BS_SDK_SUCCESS)
                        {
                            Marshal.Copy(pinPtr, userList[0].pin, 0, userList[0].pin.Length);
                        }
                        Marshal.FreeHGlobal(passwordPtr);
                        Marshal.FreeHGlobal(pinPtr);
                    }
                }
                if (setTemplate)
                {
                    // Each fingerprint takes 770 bytes: finger index, template index 0, then 768
                    // template bytes. For two fingers the buffer is SizeOf(BS2Fingerprint)*2.
                    // TemplateData shorter than 768 bytes makes Marshal.Copy throw.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(userInfo.FingerDataList))
                    {
                        userList[0].user.numFingers = (byte) userInfo.FingerDataList.Count;
                        userList[0].fingerObjs = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BS2Fingerprint)) *
                                                                      userInfo.FingerDataList.Count);
                        var fingerObjs = userList[0].fingerObjs;
                        foreach (var finger in userInfo.FingerDataList)
                        {
                            Marshal.WriteByte(fingerObjs, Convert.ToByte(finger.FingerIndex));
                            fingerObjs = IntPtr.Add(fingerObjs, 1);
                            Marshal.WriteByte(fingerObjs, (byte) BS2TemplateIndexEnum.TEMPLATE_INDEX_0);
                            fingerObjs = IntPtr.Add(fingerObjs, 1);
                            Marshal.Copy(finger.TemplateData, 0, fingerObjs, 768);
                            fingerObjs = IntPtr.Add(fingerObjs, 768);
                        }

                    }
                }
                // Enrolls a single blob. After the call, every unmanaged buffer attached to the
                // blob is freed, since the SDK call is complete.
                ret = (BS2ErrorCode) BS2_EnrollUserBlob(GetSdkContext(), (uint) DeviceInfo.DeviceId, userList, 1, 1);
                if (userList[0].cardObjs != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(userList[0].cardObjs);
                }
                if (userList[0].fingerObjs != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(userList[0].fingerObjs);
                }
                if (userList[0].faceObjs != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(userList[0].faceObjs);
                }
            }
            else
            {
                // FaceStationF2 path. It uses the extended blob, which also carries settingEx auth
                // modes, a separate photo object and faceEx objects. Every pointer is zeroed first
                // so the cleanup checks below can tell allocated buffers from empty ones.
                var userList = AllocateAndInitializeArray<BS2UserFaceExBlob>(1);
                Array.Clear(userList[0].phrase, 0, userList[0].phrase.Length);
                userList[0].cardObjs = IntPtr.Zero;
                userList[0].fingerObjs = IntPtr.Zero;
                userList[0].faceObjs = IntPtr.Zero;
                userList[0].user_photo_obj = IntPtr.Zero;
                userList[0].faceExObjs = IntPtr.Zero;
                var encoding = Encoding.UTF8;
                var employeeNumber = userInfo.UserId;
                byte[] userBytes = encoding.GetBytes(employeeNumber.ToString());
                // The ID is copied as UTF-8 with NUL padding, the same encoding as the other path
                // and as DeleteUserInfoByUserId.
                Array.Clear(userList[0].user.userID, 0, userList[0].user.userID.Length);
                Array.Copy(userBytes, userList[0].user.userID, userBytes.Length);
                Array.Clear(userList[0].name, 0, userList[0].name.Length);
                if (userInfo.UserName.Length > 0)
                {
                    var nameBytes = Encoding.UTF8.GetBytes(userInfo.UserName);
                    Array.Copy(nameBytes, 0, userList[0].name, 0, nameBytes.Length);
                }
                userList[0].setting.startTime = Convert.ToUInt32(
                    DateTime.Now.AddMonths(-1).ToUnixTimeStamp());
                userList[0].setting.endTime = Convert.ToUInt32(
                    DateTime.Now.AddYears(10).ToUnixTimeStamp());
                Array.Clear(userList[0].pin, 0, userList[0].pin.Length);
                if (userInfo.Password.Length > 0)
                {
                    if (userInfo.Password.Length < 16)
                    {
                        var passwordPtr = Marshal.StringToHGlobalAnsi(userInfo.Password);
                        var pinPtr = Marshal.AllocHGlobal(userList[0].pin.Length);
                        if (BS2_MakePinCode(GetSdkContext(), passwordPtr, pinPtr) == (int) BS2ErrorCode.BS_SDK_SUCCESS)
                        {
                            Marshal.Copy(pinPtr, userList[0].pin, 0, userList[0].pin.Length);
                        }
                        Marshal.FreeHGlobal(passwordPtr);
                        Marshal.FreeHGlobal(pinPtr);
                    }
                }
                userList[0].setting.fingerAuthMode = (byte) BS2AuthModeEnum.DISABLED;
                userList[0].setting.cardAuthMode = (byte) BS2AuthModeEnum.CARD_ONLY;
                userList[0].setting.idAuthMode = (byte) BS2AuthModeEnum.NONE;
                userList[0].settingEx.faceAuthMode = (byte) BS2AuthModeEnum.DISABLED;
                userList[0].settingEx.fingerprintAuthMode = (byte) BS2AuthModeEnum.DISABLED;
                userList[0].settingEx.cardAuthMode = (byte) BS2AuthModeEnum.CARD_ONLY;
                userList[0].settingEx.idAuthMode = (byte) BS2AuthModeEnum.NONE;
                userList[0].setting.securityLevel = (byte) BS2UserSecurityLevelEnum.DEFAULT_SECURITY;
                Array.Clear(userList[0].accessGroupId, 0, userList[0].accessGroupId.Length);
                userList[0].user.authGroupID = 0;
                userList[0].user.flag = 1;
                userList[0].user.numCards = 0;
                userList[0].user.numFingers = 0;
                userList[0].user.numFaces = 1;
                userList[0].faceObjs = IntPtr.Zero;
                userList[0].fingerObjs = IntPtr.Zero;
                userList[0].cardObjs = IntPtr.Zero;
                // The size limit of 16384 bytes applies to the supplied image bytes. The image is
                // decoded with System.Drawing and re-encoded as PNG, so bytes that are not a
                // decodable image make the Bitmap constructor throw.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(userInfo.EmployeeImage))
                {
                    if (userInfo.EmployeeImage.Length <= 16384)
                    {
                        uint size;
                        IntPtr buffer;
                        using (var stream = new MemoryStream(userInfo.EmployeeImage))
                        using (var img = new Bitmap(stream))
                        using (var pngStream = new MemoryStream())
                        {
                            img.Save(pngStream, ImageFormat.Png);
                            var pngBytes = pngStream.ToArray();
                            size = (uint) pngBytes.Length;
                            buffer = Marshal.AllocHGlobal(pngBytes.Length);
                            Marshal.Copy(pngBytes, 0, buffer, pngBytes.Length);
                        }
                        // The photo object is a 4-byte length field followed by the PNG bytes,
                        // copied one at a time from the temporary buffer, which is then freed.
                        userList[0].user_photo_obj = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BS2UserPhoto)));
                        var user_photo_obj = userList[0].user_photo_obj;
                        Marshal.WriteInt32(user_photo_obj, userInfo.EmployeeImage.Length);
                        user_photo_obj = IntPtr.Add(user_photo_obj, 4);
                        var imgDataPtr = user_photo_obj;
                        var startPtr = buffer;
                        for (var i = 0; i < size; i++)
                        {
                            Marshal.WriteByte(imgDataPtr, Marshal.ReadByte(startPtr));
                            imgDataPtr = IntPtr.Add(imgDataPtr, 1);
                            startPtr = IntPtr.Add(startPtr, 1);
                        }
                        Marshal.FreeHGlobal(buffer);
                    }
                }
                if (setTemplate)
                {
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(userInfo.FingerDataList))
                    {
                        userList[0].user.numFingers = (byte) userInfo.FingerDataList.Count;
                        userList[0].fingerObjs = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BS2Fingerprint)) *
                                                                      userInfo.FingerDataList.Count);
                        var fingerObjs = userList[0].fingerObjs;
                        foreach (var finger in userInfo.FingerDataList)
                        {
                            Marshal.WriteByte(fingerObjs, Convert.ToByte(finger.FingerIndex));
                            fingerObjs = IntPtr.Add(fingerObjs, 1);
                            Marshal.WriteByte(fingerObjs, (byte) BS2TemplateIndexEnum.TEMPLATE_INDEX_0);
                            fingerObjs = IntPtr.Add(fingerObjs, 1);
                            Marshal.Copy(finger.TemplateData, 0, fingerObjs, 768);
                            fingerObjs = IntPtr.Add(fingerObjs, 768);
                        }
                    }
                    // Only the first entry of FaceDataList is used. Its bytes are decoded as an
                    // image and re-encoded as PNG, just like the photo above.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(userInfo.FaceDataList))
                    {
                        uint size;
                        IntPtr buffer;
                        using (var stream = new MemoryStream(userInfo.FaceDataList.First().TemplateData))
                        using (var img = new Bitmap(stream))
                        using (var pngStream = new MemoryStream())
                        {
                            img.Save(pngStream, ImageFormat.Png);
                            var pngBytes = pngStream.ToArray();
                            size = (uint) pngBytes.Length;
                            buffer = Marshal.AllocHGlobal(pngBytes.Length);
                            Marshal.Copy(pngBytes, 0, buffer, pngBytes.Length);
                        }
                        if (size > 0)
                        {
                            // The face object is a BS2FaceExUnwarped header, with flag 1 and
                            // imageLen equal to the PNG length, followed directly by the PNG
                            // bytes. For a 5000-byte PNG the buffer is header size plus 5000.
                            var sizeArray = Marshal.SizeOf(typeof(BS2FaceExUnwarped));
                            var dataSize = sizeArray + (int) size;
                            userList[0].faceExObjs = Marshal.AllocHGlobal(dataSize);
                            var finsMemory = userList[0].faceExObjs;
                            // The zero-filled generic AllocateStructure starts every header field
                            // at zero, so only flag and imageLen differ from zero.
                            BS2FaceExUnwarped info = AllocateStructure<BS2FaceExUnwarped>();
                            info.flag = 0x01;
                            info.imageLen = size;
                            Marshal.StructureToPtr(info, finsMemory, false);

                            finsMemory = IntPtr.Add(finsMemory, sizeArray);
                            CopyMemory(finsMemory, buffer, size);
                            userList[0].user.numFaces = 0x01;
                        }
                        Marshal.FreeHGlobal(buffer);
                    }
                }
                // After enrollment every buffer the method attached is released, including the
                // faceEx object built above.
                res = (BS2ErrorCode) BS2_EnrollUserFaceExBlob(GetSdkContext(), (uint) DeviceInfo.DeviceId, userList, 1,
                    1);
                if (userList[0].cardObjs != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(userList[0].cardObjs);
                }
                if (userList[0].fingerObjs != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(userList[0].fingerObjs);
                }
                if (userList[0].faceObjs != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(userList[0].faceObjs);
                }
                if (userList[0].faceExObjs != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(userList[0].faceExObjs);
                }
            }
            // On success the user is also registered as an auth operator. Admin privilege gets
            // ALL, and every other user gets ENROLL_USER. The operator-level call's return code is
            // not examined, so the result reflects only the enrollment.
            if (ret == BS2ErrorCode.BS_SDK_SUCCESS || res == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                var admin = (BS2AuthOperatorLevel) AllocateStructure(typeof(BS2AuthOperatorLevel));
                var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BS2AuthOperatorLevel)));
                var adminNumber = userInfo.UserId;
                var adminBytes = Encoding.UTF8.GetBytes(adminNumber.ToString());
                Array.Clear(admin.userID, 0, admin.userID.Length);
                Array.Copy(adminBytes, admin.userID, adminBytes.Length);
                admin.level = (byte) (userInfo.Privilege == ClockPrivilegeEnumeration.Admin
                    ? BS2AuthOperatorLevelEnum.ALL
                    : BS2AuthOperatorLevelEnum.ENROLL_USER);
                Marshal.StructureToPtr(admin, ptr, false);
                BS2_SetAuthOperatorLevel(GetSdkContext(), (uint) DeviceInfo.DeviceId, ptr, 1);
                Marshal.FreeHGlobal(ptr);
                return new DtoDeviceEmployeeOperationResult { Result = OperationResultStatus.Success };
            }

            // The failure status comes from the code of whichever enrollment path ran, converted
            // by ExceptionUtilities, and the result carries the user's ID in Emp_No.
            var resultValue = ExceptionUtilities.CreateVeryNormalException(
                (int) (DeviceInfo.ProductNumberEnumeration != ProductsEnumeration.FaceStationF2 ? ret : res),
                DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration);
            return new DtoDeviceEmployeeOperationResult
            {
                Emp_No = userInfo.UserId,
                Result = resultValue
            };
        }

        /// <summary>
        /// Returns a T marshaled from a zero-filled unmanaged buffer, so blittable fields start at
        /// zero and by-value arrays come back allocated at their declared lengths.
        /// </summary>
        public static T AllocateStructure<T>()
        {
            var size = Marshal.SizeOf(typeof(T));
            var ptrBytes = new byte[size];
            Array.Clear(ptrBytes, 0, ptrBytes.Length);
            var ptr = Marshal.AllocHGlobal(size);
            Marshal.Copy(ptrBytes, 0, ptr, size);
            var ret = (T) Marshal.PtrToStructure(ptr, typeof(T));
            Marshal.FreeHGlobal(ptr);
            return ret;
        }

        /// <summary>
        /// Lists users as DTOs with only UserId filled in. Names, templates and other details are
        /// not read here.
        /// </summary>
        public override List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType) => GetAllUserId().Select(bc => new DtoDeviceUserInfo { UserId = bc }).ToList();

        /// <summary>
        /// Reads one user's record and returns its fingerprint and/or face templates as selected by
        /// enrollType. Fingerprints are included when the FingerPrint flag is set, and faces when
        /// the Face flag is set. It throws when not connected or when the SDK read fails.
        /// </summary>
        public override DtoDeviceUserInfo GetUserInfoByUserId(
            uint userId,
            EnrollTypeEnumeration enrollType)
        {
            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }
            // The user ID goes to the SDK as a 32-byte ASCII buffer padded with zero bytes,
            // matching the padding used elsewhere in this driver.
            var p = Marshal.AllocHGlobal(32);
            var data = new byte[32];
            var uid = Encoding.ASCII.GetBytes(userId.ToString());
            for (var i = uid.Length; i < 32; i++)
            {
                data[i] = 0;
            }
            Array.Copy(uid, data, uid.Length);
            Marshal.Copy(data, 0, p, 32);
            var blobs = new BS2UserBlob[1];
            // Requests exactly one user. blobs is sized to one element, so the loop below handles
            // a single record.
            var result = (BS2ErrorCode) BS2_GetUserDatas(GetSdkContext(), (uint) DeviceInfo.DeviceId, p, 1, blobs);
            if (result != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int) result, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "Operation failed"));
            }
            var users = new List<BS2UserHandle>();
            for (var i = 0; i < blobs.Length; i++)
            {
                var user = new BS2UserHandle();
                user.SetUserBlob(blobs[i]);
                users.Add(user);
                if (user.user.numCards > 0)
                {
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(user.cardList))
                    {
                        blobs[i].cardObjs = IntPtr.Zero;
                        BS2_ReleaseObject(blobs[i].cardObjs);
                    }
                }
                if (user.user.numFingers > 0)
                {
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(user.fingerprintList))
                    {
                        blobs[i].fingerObjs = IntPtr.Zero;
                        BS2_ReleaseObject(blobs[i].fingerObjs);
                    }
                }
                if (blobs[i].faceObjs == IntPtr.Zero)
                {
                    blobs[i].faceObjs = IntPtr.Zero;
                    BS2_ReleaseObject(blobs[i].faceObjs);
                }
                // FaceStationF2 devices keep faces in the extended blob, so when the record
                // reports faces a second read fetches it. The warped face image becomes a BS2Face
                // in the handle's face list.
                if (DeviceInfo.ProductNumberEnumeration == ProductsEnumeration.FaceStationF2 && blobs[i].user.numFaces != 0)
                {
                    var faceBlobs = new BS2UserFaceExBlob[1];
                    if (BS2_GetUserDatasFaceEx(GetSdkContext(), (uint) DeviceInfo.DeviceId, p, 1, faceBlobs,
                            (uint) BS2UserMaskEnum.ALL) == (int) BS2ErrorCode.BS_SDK_SUCCESS)
                    {
                        if (faceBlobs[0].faceExObjs != IntPtr.Zero && user.user.numFaces > 0)
                        {
                            var faceEx = (BS2FaceExWarped) Marshal.PtrToStructure(faceBlobs[0].faceExObjs,
                                typeof(BS2FaceExWarped));
                            var face = new BS2Face();
                            face.data = faceEx.imageData;
                            face.faceIndex = faceEx.faceIndex;
                            user.faceList.Add(face);
                        }
                        if (faceBlobs[0].faceExObjs != IntPtr.Zero)
                        {
                            BS2_ReleaseObject(faceBlobs[0].faceExObjs);
                        }
                    }
                    if (p != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(p);
                    }
                }
            }

            // The DTO always carries the requested ID. Template lists stay empty unless a matching
            // flag is set and the device returned data.
            var info = new DtoDeviceUserInfo { UserId = userId };

            if (enrollType.HasFlag(EnrollTypeEnumeration.FingerPrint))
            {
                foreach (var user in users)
                {
                    var fingerIndex = 0;
                    // Templates made entirely of zero bytes are treated as empty slots and
                    // skipped. FingerIndex counts the kept templates from 0, except that a device
                    // index above 9 becomes 9. For example, kept fingers with device indices 0, 3
                    // and 12 get 0, 1 and 9.
                    IEnumerable<BS2Fingerprint> fingers = user.fingerprintList.Where(x => x.data.Any(c => c > 0));
                    foreach (var finger in fingers)
                    {
                        info.FingerDataList.Add(new DtoDeviceFingerData
                        {
                            UserId = Convert.ToUInt32(user.GetUidString()),
                            FingerIndex = finger.index > 9 ? 9 : fingerIndex,
                            TemplateData = finger.data
                        });
                        fingerIndex++;
                    }
                }
            }
            // Without the Face flag the method returns here with at most the fingerprint data.
            if (!enrollType.HasFlag(EnrollTypeEnumeration.Face)) return info;
            foreach (var user in users)
            {
                // Faces whose data is all zero bytes are skipped, and template indices above 9 are
                // capped at 9.
                var faces = user.faceList.Where(x => x.data.Any(c => c > 0));
                foreach (var face in faces)
                {
                    info.FaceDataList.Add(new DtoDeviceFaceData
                    {
                        UserId = Convert.ToUInt32(user.GetUidString()),
                        FaceIndex = face.templateIndex > 9 ? 9 : face.templateIndex,
                        TemplateData = face.data
                    });
                }
            }
            return info;
        }

        /// <summary>
        /// Returns every user ID stored on the device, in list order. It throws when not connected
        /// or when the list cannot be read.
        /// </summary>
        public override List<uint> GetAllUserId()
        {

            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }
            var ret = new List<uint>();
            var status = GetDevice(out var userCount, out var userBlobs);
            if (status != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                throw (new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int) status, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "Operation failed"));
            }

            // Each entry is a 32-byte NUL-padded ASCII ID, read by stepping the pointer 32 bytes
            // per user. A non-numeric ID makes Convert.ToUInt32 throw.
            for (uint i = 0; i < userCount; i++)
            {
                var userIdText = Marshal.PtrToStringAnsi(userBlobs, 32).TrimEnd('\0');
                ret.Add(Convert.ToUInt32(userIdText));
                userBlobs = IntPtr.Add(userBlobs, 32);
            }
            return ret;
        }

        /// <summary>
        /// Returns the device's user count. Unlike GetAllUserId, an SDK failure yields 0 instead of
        /// an exception, although a missing connection still throws.
        /// </summary>
        public override int GetUserCount()
        {
            if (!IsDeviceConnected)
            {
                throw (new InputParameterValidationException(OperationResultStatus.DeviceConnectionEstablished));
            }

            if (GetDevice(out var userCount, out var userBlobs) != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                return 0;
            }
            return (int) userCount;
        }

        #endregion
    }
}
