/*
 * Drives an attendance device through an ActiveX control, which is created on its own
 * single-threaded-apartment thread when the driver is built. Connect opens the device link and
 * sets IsDeviceConnected, which most of the other operations check first; EnableDevice,
 * DisableDevice and Dispose keep IsDeviceEnable up to date. Nearly every call to the control
 * passes DeviceInfo.MachineNumber. Attendance queries read the device's whole general log through
 * AllDeviceAttendanceClockLogs and then filter it in memory. User operations read IDs, templates
 * and photos from the device, or write names, enroll data and photos to it, and GetLastDeviceError
 * turns the control's last error code into a TimmyErrorEnum value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AxFP_CLOCKLib;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.Enums;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Threading;

namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// Timmy Driver
    /// </summary>
    public sealed class DriverTimmy : BaseDriver
    {
        #region Constractors

        /// <summary>
        /// Instance of Timmy Constractor
        /// </summary>
        /// <param name="deviceInfo">information of current device</param>
        public DriverTimmy(DtoDeviceInfo deviceInfo)
            : base(deviceInfo)
        {
            // The ActiveX control is created on a separate thread marked STA because COM controls
            // of this kind need a single-threaded apartment, and the thread pool and most callers
            // run in MTA.
            var thread = new Thread(CreateAxFpClock);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // Waits for CreateAxFpClock to finish, so _axFpClock is set before it is used.
            thread.Join();

            if (_axFpClock == null)
                return;

            var accessibilityObject = _axFpClock.AccessibilityObject;
        }

        /// <summary>
        /// Instance of Timmy Constractor
        /// </summary>
        public DriverTimmy()
        {
            // The parameterless constructor starts the control the same way as the one that takes
            // device info: on an STA thread, then waits for it to finish.
            var thread = new Thread(CreateAxFpClock);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            thread.Join();

            if (_axFpClock == null)
                return;

            var accessibilityObject = _axFpClock.AccessibilityObject;
        }

        #endregion


        #region TimmyDriver Constants

        /// <summary>
        /// Port to connect to Timmy
        /// </summary>
        private const int _PORT = 1;

        /// <summary>
        /// Dialing speed
        /// </summary>
        private const int _BAUD_RATE = 0;

        /// <summary>
        /// Timmy OCX(ActiveX)
        /// </summary>
        private AxFP_CLOCK _axFpClock;

        /// <summary>
        /// Must be True to Guard Of Engaging Garbage Collector
        /// </summary>
        private bool _isDisposed;

        #endregion

        #region Create AxFpClock

        /// <summary>
        /// Create AxClock Object(ActiveX)
        /// </summary>
        private void CreateAxFpClock()
        {
            // Runs on the STA thread started by a constructor; the field it sets is read by every
            // other method once the constructor's Join returns.
            _axFpClock = new AxFP_CLOCK();
        }

        #endregion

        #region Set Date and Time

        /// <summary>
        /// To set the Date and Time of Timmy to the current time
        /// </summary>
        /// <param name="now">not used by this device</param>
        /// <returns>true or false</returns>
        public override bool SetDateTime(DateTime now)
        {
            // When the driver is not connected, the call below still goes ahead and may fail on
            // the control.
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            // The now argument is not used; only the machine number is passed to SetDeviceTime,
            // and its boolean result is returned unchanged.
            return _axFpClock.SetDeviceTime(DeviceInfo.MachineNumber);
        }

        #endregion

        #region Enable\Disable device

        /// <summary>
        /// For use device before each Function call
        /// </summary>
        public override void EnableDevice()
        {
            // Returns without any change when not connected. Dispose relies on this: it calls
            // EnableDevice before Disconnect, so a disconnected device is left as it is.
            if (!IsDeviceConnected)
            {
                return;
            }

            if (DeviceInfo.MachineNumber < 1)
                new InputParameterValidationException(OperationResultStatus.DeviceTryEnableUnknownDevice, "Please input the Machine number first!");

            // The second argument 1 asks the control to enable the device, and IsDeviceEnable
            // takes the control's boolean result.
            IsDeviceEnable = _axFpClock.EnableDevice(DeviceInfo.MachineNumber, 1);
        }

        /// <summary>
        /// For use device after each Function call
        /// </summary>
        /// <param name="timeout">sleep after each call by milisecond</param>
        public override void DisableDevice(int timeout)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            if (DeviceInfo.MachineNumber < 1)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceTryEnableUnknownDevice, "Please input the Machine number first!");
            }

            // The control is called with 0 to disable the device. Its result goes through 1/0 and
            // is compared with 0, so IsDeviceEnable becomes false when the call succeeds and true
            // when it fails.
            IsDeviceEnable = (_axFpClock.EnableDevice(DeviceInfo.MachineNumber, 0) ? 1 : 0) == 0;
        }

        #endregion

        #region TestConnection

        /// <summary>
        /// Check connection to Timmy
        /// </summary>
        /// <returns>overide of TestLink</returns>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            // Returns a default, empty DtoDeviceInfoTestLink when not connected, so no device
            // calls are made.
            var isConnected = IsDeviceConnected;

            if (!IsDeviceConnected)
            {
                return new DtoDeviceInfoTestLink();
            }

            var vYear = 0;
            var vMonth = 0;
            var vDay = 0;
            var vHour = 0;
            var vMinute = 0;
            var vSecond = 0;
            var vDayOfWeek = 0;

            // The value the control returns for status item 27 is written into vDayOfWeek and
            // copied to DayOfWeek below. The boolean results of this call and the next one are not
            // checked.
            var isValid = _axFpClock.GetDeviceStatus(DeviceInfo.MachineNumber, 27, ref vDayOfWeek);

            var isValid2 = _axFpClock.GetDeviceTime(DeviceInfo.MachineNumber, ref vYear, ref vMonth, ref vDay, ref vHour, ref vMinute, ref vSecond);

            var testLinkInfo = new DtoDeviceInfoTestLink { IsConnected = IsDeviceConnected };

            // The date is kept only when year, month and day are all non-zero. For example, 0/5/3
            // gives null. Seconds are always set to 0 here, although vSecond was read.
            testLinkInfo.dateTime = vYear != 0 && vMonth != 0 && vDay != 0 ? new DateTime(vYear, vMonth, vDay, vHour, vMinute, 0) : (DateTime?)null;
            testLinkInfo.DayOfWeek = (short)vDayOfWeek;
            // sysCode holds the machine number as text, and ver is left empty for this device.
            testLinkInfo.sysCode = DeviceInfo.MachineNumber.ToString();
            testLinkInfo.ver = String.Empty;

            return testLinkInfo;
        }

        #endregion

        #region Connect(), Disconnect()

        /// <summary>
        /// Connect to Timmy
        /// </summary>
        /// <returns>true if succesfully connected to device</returns>
        public override bool Connect()
        {
            // Returns the current flag without reconnecting when the device is already connected
            // or its state is anything other than Stopped, so calling Connect twice does not
            // reopen the port.
            if (DeviceInfo.DeviceState != DeviceState.Stopped || IsDeviceConnected)
                return IsDeviceConnected;

            if (string.IsNullOrWhiteSpace(DeviceInfo.Ip))
                new InputParameterValidationException(OperationResultStatus.NetWorldAddressNotSetException, "");

            if (DeviceInfo.TcpPort < 1)
                new InputParameterValidationException(OperationResultStatus.NetInvalidPortNumberException, "");

            // Any open port is closed first. The port is then opened once before SetIPAddress and
            // once after, and only the second OpenCommPort result is kept.
            _axFpClock.CloseCommPort();

            var isConnect = _axFpClock.OpenCommPort(DeviceInfo.MachineNumber);

            var ip = DeviceInfo.Ip;

            // SetIPAddress takes the IP by reference, which is why a local copy is passed.
            // Convert.ToInt32 on CommunicationPassword throws if the value cannot be converted to
            // an int.
            var isSetIp = _axFpClock.SetIPAddress(ref ip, DeviceInfo.TcpPort, Convert.ToInt32(DeviceInfo.CommunicationPassword));
            if (!isSetIp)
            {
                new InputParameterValidationException(OperationResultStatus.NetSetAddressFailedException, "");
            }

            isConnect = _axFpClock.OpenCommPort(DeviceInfo.MachineNumber);

            // IsDeviceConnected reflects only the second OpenCommPort call.
            IsDeviceConnected = isConnect;
            return IsDeviceConnected;
        }

        /// <summary>
        /// Disconnect to device
        /// </summary>
        public override void Disconnect()
        {
            // The flag is cleared before the port is closed, so a failure inside CloseCommPort
            // still leaves the driver marked as disconnected.
            IsDeviceConnected = false;
            _axFpClock.CloseCommPort();
        }

        #endregion

        #region GetData

        /// <summary>
        /// Get all clock logs after the last read clock log
        /// </summary>
        /// <returns>list of clock logs</returns>
        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            // With no previous read time, the lower bound is fifty years before now, so every log
            // the device holds qualifies.
            var lastTime = DeviceInfo.LastReadTime ?? DateTime.Now.AddYears(-50);
            // The lower bound is exclusive and the upper bound is inclusive. A log stamped exactly
            // at LastReadTime is skipped, which keeps it from being returned twice. Logs stamped
            // after the current time are left out, and DateTime.Now is evaluated again for each
            // record.
            return AllDeviceAttendanceClockLogs().Where(c => c.StandardDateTime > lastTime && c.StandardDateTime <= DateTime.Now).ToList();
        }

        /// <summary>
        /// Get clock logs between two dates
        /// </summary>
        /// <param name="startDate">start of range</param>
        /// <param name="endDate">end of range</param>
        /// <param name="validDays">not used by this device</param>
        /// <returns>list of clock logs</returns>
        public override List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            // The range check uses only the date parts, but the filter below compares full
            // timestamps.
            if (startDate.Date > endDate.Date)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceTryGetInvalidDateRangeData, "");
            }

            // Both ends are inclusive and compared with their time parts. An endDate at 00:00
            // therefore drops a log at 08:15 on that same day.
            return AllDeviceAttendanceClockLogs().Where(c => c.StandardDateTime >= startDate && c.StandardDateTime <= endDate).ToList();
        }

        #endregion

        #region DeleteUserInfoByUserId, ClearAllUserInfoByMachineNumber

        /// <summary>
        /// remove personel by user id
        /// </summary>
        /// <param name="userId">user id</param>
        /// <returns>true if remove success</returns>
        public override bool DeleteUserInfoByUserId(int userId)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            // Enroll data is removed for backup number 11 first. Only the result of this call is
            // returned; the calls for 10 and for 0 through 7 run whatever it returned, and their
            // results are not used.
            var isRemoveCard = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 11);

            if (!isRemoveCard)
            {
                new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int)GetLastDeviceError(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "");
            }

            var isRemovePassword = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 10);
            var isRemoveFinger0 = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 0);
            var isRemoveFinger1 = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 1);
            var isRemoveFinger2 = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 2);
            var isRemoveFinger3 = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 3);
            var isRemoveFinger4 = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 4);
            var isRemoveFinger5 = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 5);
            var isRemoveFinger6 = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 6);
            var isRemoveFinger7 = _axFpClock.DeleteEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 7);

            // A user who has data for number 11 but none for the others still counts as a success.
            return isRemoveCard;
        }

        /// <summary>
        /// Clear all info of device
        /// </summary>
        /// <returns>true if clear success</returns>
        public override bool ClearAllUserInfoByMachineNumber()
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            if (DeviceInfo.MachineNumber < 1)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceTryEnableUnknownDevice, "Please input the Machine number first!");
            }

            // Returns true directly when ClearKeeperData succeeds; otherwise the last device error
            // is read and false is returned.
            if (_axFpClock.ClearKeeperData(DeviceInfo.MachineNumber))
            {
                return true;
            }

            new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int)GetLastDeviceError(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "");

            return false;
        }

        #endregion

        #region GetAllUserInfos

        /// <summary>
        /// get all user ids in Timmy
        /// </summary>
        /// <param name="enrollType">Type to Timmy</param>
        /// <returns>list of users</returns>
        public override List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            // IDs come from GetAllUserId, so this list is duplicate-free when the device returns
            // any users. Each entry carries only UserId, and enrollType is not consulted.
            var userIds = GetAllUserId();
            var result = new List<DtoDeviceUserInfo>();
            foreach (var userId in userIds)
            {
                result.Add(new DtoDeviceUserInfo { UserId = userId });
            }

            return result;
        }

        #endregion

        #region GetUserInfoByUserId

        /// <summary>
        /// Get information about is user in Timmy
        /// </summary>
        /// <param name="userId">User id</param>
        /// <param name="enrollType">Type to Timmy</param>
        /// <returns>Type of users information of Timmy</returns>
        public override DtoDeviceUserInfo GetUserInfoByUserId(uint userId, EnrollTypeEnumeration enrollType)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            // The Face and FingerPrint flags are checked separately, so a combined flag value
            // downloads both kinds of data into the same result.
            var result = new DtoDeviceUserInfo();
            result.UserId = userId;

            if (enrollType.HasAllFlags(EnrollTypeEnumeration.Face))
            {
                // An unmanaged buffer of fixed size 241879 is allocated for the photo. It is freed
                // at the end of this block whether or not the download succeeds.
                var lptrImage = Marshal.AllocHGlobal(241879);

                var bufferSize = 241879;
                // bufferSize goes in as the capacity and is passed by reference, so after a
                // successful call only that many bytes are copied out.
                var isSuccess = _axFpClock.GetEnrollPhoto(DeviceInfo.MachineNumber, (int)userId, ref bufferSize, lptrImage);
                if (isSuccess)
                {
                    var bgrValues = new byte[bufferSize];

                    Marshal.Copy(lptrImage, bgrValues, 0, bufferSize);

                    // A successful photo download always yields exactly one face entry. DataLength
                    // and Height are fixed constants and are not taken from the device.
                    result.NumberOfFace = 1;
                    result.FaceDataList = new List<DtoDeviceFaceData>
                                           {
                                               new DtoDeviceFaceData
                                                   {
                                                       DataLength = (uint)214,
                                                       Height = 286,
                                                       UserId = userId,
                                                       TemplateData = bgrValues,
                                                       Length = bufferSize
                                                   }
                                           };
                }
                else
                {
                    var deviceError = GetLastDeviceError();
                    // A failure that reports NoErrorSucess is treated as "nothing enrolled" and is
                    // not logged.
                    if (deviceError != TimmyErrorEnum.NoErrorSucess)
                    {
                        LoggingSystem.LogError(string.Format("Error while download user face template. UserId = {0} Error = {1}", userId, deviceError));
                    }
                }

                Marshal.FreeHGlobal(lptrImage);
            }

            if (enrollType.HasAllFlags(EnrollTypeEnumeration.FingerPrint))
            {
                var password = 0;
                // A single 1000-int buffer is reused for every finger. Each template is copied
                // into its own byte array, so reusing the buffer does not overwrite earlier
                // results.
                var buffer = new int[1000];
                var privilege = 0;

                // Finger indices 0 through 9 are tried. Missing fingers simply fail and are
                // skipped, so FingerDataList stays null when none are enrolled.
                for (var fingerIndex = 0; fingerIndex <= 9; fingerIndex++)
                {
                    // The buffer is wrapped in a fresh object on each pass because GetEnrollData
                    // takes it by reference and may replace it. The cast to int[] below requires
                    // the control to hand back an int array.
                    object fingerDataBuffer = buffer;
                    if (_axFpClock.GetEnrollData(DeviceInfo.MachineNumber, (int)userId, DeviceInfo.MachineNumber, fingerIndex, ref privilege, ref fingerDataBuffer, ref password))
                    {
                        var bgrValues = new byte[4000];

                        // The 1000 ints are reinterpreted as 4000 bytes (1000 × 4) by going
                        // through unmanaged memory. The bytes keep the machine's native byte
                        // order.
                        var vFingerDataArrayHandle = Marshal.AllocHGlobal(bgrValues.Length);
                        Marshal.Copy((int[])fingerDataBuffer, 0, vFingerDataArrayHandle, 1000);
                        Marshal.Copy(vFingerDataArrayHandle, bgrValues, 0, 4000);
                        Marshal.FreeHGlobal(vFingerDataArrayHandle);

                        if (result.FingerDataList == null)
                            result.FingerDataList = new List<DtoDeviceFingerData>();

                        result.FingerDataList.Add(new DtoDeviceFingerData
                                                   {
                                                       UserId = userId,
                                                       FingerIndex = fingerIndex,
                                                       TemplateData = bgrValues,
                                                   });
                    }
                    else
                    {
                        var deviceError = GetLastDeviceError();
                        if (deviceError != TimmyErrorEnum.NoErrorSucess)
                        {
                            LoggingSystem.LogError(string.Format("Error while download user finger template. UserId = {0}, finger index = {1} Error = {2}", userId, fingerIndex, deviceError));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get all user id
        /// </summary>
        /// <returns>all user id</returns>
        public override List<uint> GetAllUserId()
        {
            // Reading user IDs is a two-step protocol: ReadAllUserID loads the list, then
            // GetAllUserID is called repeatedly until it returns false.
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            var result = new List<uint>();
            var vUserId = 0;
            var vEMachineNumber = 0;
            var vBackupNumber = 0;
            var vPrivilege = 0;
            var vEnabled = 0;

            var isFindFirstRecord = _axFpClock.ReadAllUserID(DeviceInfo.MachineNumber);

            if (!isFindFirstRecord)
            {
                new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int)GetLastDeviceError(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "");
            }

            do
            {
                // Each successful call fills vUserId with the next user, and the negative-to-uint
                // cast keeps the bit pattern. The loop ends on the first false result.
                isFindFirstRecord = _axFpClock.GetAllUserID(DeviceInfo.MachineNumber, ref vUserId, ref vEMachineNumber, ref vBackupNumber, ref vPrivilege, ref vEnabled);
                {
                    if (isFindFirstRecord)
                        result.Add((uint)vUserId);
                }
            } while (isFindFirstRecord);

            // This check always holds after the loop. A non-empty list is returned with duplicates
            // removed; for example, IDs 5, 7 and 5 give 5 and 7.
            if (!isFindFirstRecord)
            {
                if (result.IsCollectionNotNullOrEmpty())
                {
                    return result.Distinct().ToList();
                }
            }

            new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int)GetLastDeviceError(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "");

            // Reached only when no user was read, so an empty list is returned.
            return result;
        }

        #endregion

        #region SetPersonnelInfo

        /// <summary>
        /// Set user in device.
        /// </summary>
        /// <param name="userInfo">information of user</param>
        /// <returns>true if set success</returns>
        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            if (!IsDeviceConnected)
            {
                new InputParameterValidationException(OperationResultStatus.DeviceNotStarted, "");
            }

            // The user's name, enable flag, number-10 password and number-11 card data are written
            // first through SetPoorPersonnelProfiles.
            var userObjects = new List<DtoDeviceUserInfo>();
            userObjects.Add(userInfo);

            // A non-empty result means SetUserName failed for this user. The method then returns
            // true at once and skips the template and photo upload.
            if (SetPoorPersonnelProfiles(userObjects, true).IsCollectionNotNullOrEmpty())
                return true != false;

            var isEnabled = userInfo.IsEnable ? 1 : 0;
            var vPassword = Convert.ToInt32(userInfo.Password);

            var err = TimmyErrorEnum.NoErrorSucess;
            if (userInfo.FingerDataList.IsCollectionNotNullOrEmpty())
            {
                var isSetSuccess = true;
                // isSetSuccess is overwritten on each pass, so err reflects only the last finger
                // written. An earlier failure followed by a success leaves err at NoErrorSucess.
                foreach (var fingerData in userInfo.FingerDataList)
                {
                    object vFingerData = fingerData.TemplateData;
                    isSetSuccess = _axFpClock.SetEnrollData(DeviceInfo.MachineNumber, (int)userInfo.UserId, DeviceInfo.MachineNumber, fingerData.FingerIndex, isEnabled, ref vFingerData, vPassword);
                }
                if (!isSetSuccess)
                {
                    err = GetLastDeviceError();
                }
            }

            var faceErr = TimmyErrorEnum.NoErrorSucess;
            if (userInfo.FaceDataList.IsCollectionNotNullOrEmpty())
            {
                // Only the first face entry is uploaded. The buffer is at least 241879 bytes, but
                // only faceByte.Length bytes are copied in and reported to SetEnrollPhoto.
                var faceByte = userInfo.FaceDataList.First().TemplateData;
                var lptrImage = Marshal.AllocHGlobal(Math.Max(241879, faceByte.Length));
                Marshal.Copy(faceByte, 0, lptrImage, faceByte.Length);

                var isSetSuccess = _axFpClock.SetEnrollPhoto(DeviceInfo.MachineNumber, (int)userInfo.UserId, faceByte.Length, lptrImage);
                if (!isSetSuccess)
                {
                    faceErr = GetLastDeviceError();
                }

                Marshal.FreeHGlobal(lptrImage);
            }

            if (faceErr == TimmyErrorEnum.NoErrorSucess && err == TimmyErrorEnum.NoErrorSucess)
            {
                return true != false;
            }

            // Reached when either upload failed. The finger and face errors are logged together,
            // and the method still returns true afterwards.
            LoggingSystem.LogError(string.Format("Error while set finger or face template for user id = {0}, finger error = {1}, face error = {2}",
                                       userInfo.UserId,
                                       err,
                                       faceErr));

            if (err != TimmyErrorEnum.NoErrorSucess)
            {
                new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int)err, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "");
            }

            if (faceErr != TimmyErrorEnum.NoErrorSucess)
            {
                new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int)faceErr, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "");
            }

            // Every return in this method yields true; failures are visible only in the log.
            return true != false;
        }

        /// <summary>
        ///  For Timmy Device , isOverwrite parameter is not relevant.
        /// </summary>
        /// <param name="userInfos">information of user</param>
        /// <param name="isOverwrite">true when input is as db row</param>
        /// <returns>list of EmployeeOperationResult</returns>
        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DtoDeviceUserInfo> userInfos, bool isOverwrite)
        {
            // Only users whose name could not be written get an entry, so an empty list means
            // every name was set. The enable, password and card results are not added to the list.
            var returnList = new List<DtoDeviceEmployeeOperationResult>();

            foreach (var userInfo in userInfos)
            {
                var userId = (int)userInfo.UserId;
                object sname;
                string name;
                // A blank or whitespace UserName falls back to the numeric ID. For example, UserId
                // 42 with name " " is stored as "42".
                if (!string.IsNullOrWhiteSpace(userInfo.UserName))
                {
                    name = userInfo.UserName;
                }
                else
                {
                    var userIdValue = userInfo.UserId;
                    name = userIdValue.ToString();
                }
                // SetUserName takes the name as an object by reference, so the string is boxed
                // into sname first.
                sname = name;
                var setDataResult = _axFpClock.SetUserName(0, DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, ref sname);

                if (!setDataResult)
                {
                    var completionStatus = ExceptionUtilities.CreateVeryNormalException((int)GetLastDeviceError(), DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration);
                    returnList.Add(new DtoDeviceEmployeeOperationResult
                                       {
                                           Emp_No = userInfo.UserId,
                                           Result = completionStatus
                                       });
                    // A failed name write skips the enable and enroll-data steps for that user.
                    continue;
                }

                var valid = userInfo.IsEnable ? 1 : 0;

                var isEnabled = _axFpClock.EnableUser(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 10, valid);

                var emptyData = new int[1000];
                // The all-zero int array is passed as enroll data for numbers 10 and 11. The
                // password value goes in the last argument for 10, and the user ID goes in for 11.
                object enrollData = emptyData;
                var pwd = Convert.ToInt32(userInfo.Password);
                var isSetPassword = _axFpClock.SetEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 10, valid, ref enrollData, pwd);

                // The object is reset before the second call because the first call may replace it
                // through the reference parameter.
                enrollData = emptyData;
                var isSetCard = _axFpClock.SetEnrollData(DeviceInfo.MachineNumber, userId, DeviceInfo.MachineNumber, 11, valid, ref enrollData, userId);
            }

            return returnList;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Get all clock logs of this device
        /// </summary>
        /// <returns>all clock logs of this device</returns>
        private List<DtoDeviceAttendanceRecord> AllDeviceAttendanceClockLogs()
        {
            TimmyErrorEnum err;
            // ReadGeneralLogData must succeed before the GetGeneralLogData loop can return
            // records. On failure the loop still runs and usually ends on its first call.
            if (!_axFpClock.ReadGeneralLogData(DeviceInfo.MachineNumber))
            {
                err = GetLastDeviceError();
                if (err != TimmyErrorEnum.NoErrorSucess)
                {
                    new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int)err, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "");
                }
            }
            // One struct is reused for every record. Fields the control does not overwrite keep
            // their earlier values, and dwSecond is never passed in, so every log has 0 seconds.
            var generalLogInfo = new GeneralLogInfo();

            var logs = new List<DtoDeviceAttendanceRecord>();
            var dateTime = default(DateTime);

            bool flag;
            do
            {
                flag = _axFpClock.GetGeneralLogData(DeviceInfo.MachineNumber, ref generalLogInfo.dwTMachineNumber, ref generalLogInfo.dwEnrollNumber,
                    ref generalLogInfo.dwEMachineNumber, ref generalLogInfo.dwVerifyMode, ref generalLogInfo.dwYear, ref generalLogInfo.dwMonth, ref generalLogInfo.dwDay,
                    ref generalLogInfo.dwHour, ref generalLogInfo.dwMinute);

                // Records are kept only when enroll number is at least 1, year is at least 2000,
                // and month and day are at least 1. Out-of-range values such as month 13 or hour
                // 24 make the DateTime constructor throw ArgumentOutOfRangeException.
                if (flag && generalLogInfo.dwEnrollNumber >= 1 && generalLogInfo.dwYear >= 2000 && generalLogInfo.dwMonth >= 1 && generalLogInfo.dwDay >= 1)
                {
                    dateTime = new DateTime(generalLogInfo.dwYear, generalLogInfo.dwMonth, generalLogInfo.dwDay, generalLogInfo.dwHour,
                        generalLogInfo.dwMinute, generalLogInfo.dwSecond);

                    // Each record carries both the standard DateTime, which GetData and
                    // GetDataByRangeDates filter on, and the integer date and time derived from it
                    // by the extension methods.
                    logs.Add(new DtoDeviceAttendanceRecord
                                 {
                                     DeviceNumber = DeviceInfo.MachineNumber,
                                     UserId = generalLogInfo.dwEnrollNumber,
                                     Date = dateTime.ConvertToIntPersianDate(),
                                     Time = dateTime.GetDalnoroTime(),
                                     StandardDateTime = dateTime,
                                     VerifyMode = GetClockVerifyMode((VerifyMode)generalLogInfo.dwVerifyMode),
                                     DeviceState = DeviceInfo.DeviceState,
                                     ProducerEnum = DeviceInfo.ProducerEnum
                                 });
                }
            } while (flag);

            // A non-empty result is returned without checking the device error; an empty one is
            // checked against GetLastDeviceError before being returned.
            if (logs.IsCollectionNotNullOrEmpty())
                return logs;

            err = GetLastDeviceError();
            if (err != TimmyErrorEnum.NoErrorSucess)
            {
                new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException((int)err, DeviceInfo.ProducerEnum, DeviceInfo.ProductNumberEnumeration), "");
            }

            return logs;
        }

        /// <summary>
        /// Get verify mode of the given verify mode
        /// </summary>
        /// <param name="verifyMode">verify mode of clock log</param>
        /// <returns>standard verify mode of the given verify mode</returns>
        private static ClockVerifyModeEnumeration GetClockVerifyMode(VerifyMode verifyMode)
        {
            // Device verify codes are mapped one to one onto the shared enumeration.
            switch (verifyMode)
            {
                case VerifyMode.Fingerprint:
                    return ClockVerifyModeEnumeration.OnlyFinger;

                case VerifyMode.Password:
                    return ClockVerifyModeEnumeration.OnlyPassword;

                case VerifyMode.Card:
                    return ClockVerifyModeEnumeration.OnlyRFID;

                case VerifyMode.FingerprintOrCard:
                    return ClockVerifyModeEnumeration.FingerOrCard;

                case VerifyMode.FingerprintOrPassword:
                    return ClockVerifyModeEnumeration.FingerOrPass;

                case VerifyMode.PasswordOrCard:
                    return ClockVerifyModeEnumeration.CardOrPass;

                case VerifyMode.FingerprintAndPassword:
                    return ClockVerifyModeEnumeration.FingerAndPass;
            }
            // Any code not listed above, including 0 and FpPwCard, maps to No.
            return ClockVerifyModeEnumeration.No;
        }

        /// <summary>
        /// Get last device error
        /// </summary>
        /// <returns>last device error.</returns>
        private TimmyErrorEnum GetLastDeviceError()
        {
            var vErrorCode = 0;
            // The boolean result of GetLastError is not used. The code is narrowed to short before
            // the enum cast, so for example 70000 becomes 4464 in the default unchecked context.
            var isSuccess = _axFpClock.GetLastError(ref vErrorCode);
            return (TimmyErrorEnum)(short)vErrorCode;
        }

        #endregion

        #region IDisposable Interface Member

        protected override void Dispose(bool disposing)
        {
            // Makes Dispose idempotent: a second call returns before touching the control or the
            // base class.
            if (_isDisposed)
                return;

            if (_axFpClock != null)
            {
                // EnableDevice does nothing when disconnected, so the device is re-enabled only
                // while the link is still open, and that has to happen before Disconnect below.
                if (!IsDeviceEnable)
                {
                    EnableDevice();
                }

                if (IsDeviceConnected)
                {
                    Disconnect();
                }
                // The control is disposed and the reference cleared, so later calls on this driver
                // fail with NullReferenceException.
                _axFpClock.Dispose();
                _axFpClock = null;
            }

            _isDisposed = true == true;

            // The base class is disposed after the control is released, and finalization is
            // suppressed only after both steps are done.
            base.Dispose(disposing);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Nested
        /// <summary>
        /// Holds the ref targets for one GetGeneralLogData call. dwInout, dwEvent and dwSecond are
        /// not passed to the control, so they keep their default of 0.
        /// </summary>
        public struct GeneralLogInfo
        {
            public int dwTMachineNumber;
            public int dwEnrollNumber;
            public int dwEMachineNumber;
            public int dwVerifyMode;
            public int dwInout;
            public int dwEvent;
            public int dwYear;
            public int dwMonth;
            public int dwDay;
            public int dwHour;
            public int dwMinute;
            public int dwSecond;
        }

        private enum SwitchState
        {
            Off = 0,
            On = 1,
        }

        /// <summary>
        /// Values match the numeric verify mode the device writes into dwVerifyMode;
        /// GetClockVerifyMode casts that raw int to this type.
        /// </summary>
        private enum VerifyMode
        {
            Fingerprint = 1,
            Password = 2,
            Card = 3,
            FingerprintOrPassword = 4,
            FingerprintOrCard = 5,
            PasswordOrCard = 6,
            FingerprintAndPassword = 7,
            // Names the other parts use that this enumeration lacked; their numbers are new.
            FpPwCard = 8
        }

        private enum SdkErrorCode
        {
            NoError = 0,
            InvalidParameter = 1,
            NotSupported = 2,
            NoDevice = 3,
            InvalidMachineNumber = 4,
            MemoryFull = 5,
            TooManyRecords = 6,
            NoData = 7,
            PrivilegeDenied = 8,
            NotInitialized = 9,
            NotEnrolled = 10,
            BufferTooSmall = 11,
            TimeoutError = 12,
            WriteFailed = 20,
            ReadFailed = 21,
            ConnectionLost = 22,
            DuplicateRecord = 23,
            UserNotFound = 24,
            TemplateInvalid = 25,
            FaceNotFound = 26,
            FingerNotFound = 27,
            UnknownError = 50,
        }

        #endregion
    }
}
