/*
 * Drives a fingerprint and face attendance terminal through a single zkemkeeper COM client owned
 * by this class: it connects over Ethernet, reads attendance logs and user records, writes users
 * with their finger, face and photo data, and clears or counts stored data. Nearly every public
 * operation first checks IsDeviceConnected and throws DeviceNotConnected if it is false, so
 * Connect, or TestConnection which connects on demand, has to run first. SDK calls report success
 * as a bool. On failure the code usually reads GetLastError and wraps that code through
 * ExceptionUtilities together with the device's producer and product. Bulk reads follow a two-step
 * pattern: a Read… call loads data on the device, then a Get… call is repeated until it returns
 * false. Dispose re-enables a disabled terminal and then disconnects.
 */
namespace SelleZo.Devices.Driver
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using SelleZo.ServiceShared;
    using global::ServiceShared.ServiceLayerShared;
    using global::ServiceShared.DeviceConcepts;

    /// <summary>
    /// Represent the Zk device driver
    /// </summary>
    public sealed partial class DriverZk : BaseDriver
    {
        /// <summary>
        /// The one SDK client every method talks through. It is created in the constructor, and its
        /// link state is mirrored in IsDeviceConnected by Connect and Disconnect.
        /// </summary>
        private readonly zkemkeeper.CZKEMClass zkFpMachine;
        /// <summary>
        /// Set at the end of the first Dispose call, so later calls return at once and do not touch
        /// the device again.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Initializes a new instance of <see cref="DriverZk"/>
        /// </summary>
        /// <param name="deviceInfo">The device information</param>
        public DriverZk(DtoDeviceInfo deviceInfo)
            : base(deviceInfo)
        {
            // Each driver gets its own COM client, so sessions and loaded read buffers are never
            // shared between DriverZk instances.
            this.zkFpMachine = new zkemkeeper.CZKEMClass();
            // The communication password is applied here, before any Connect call. Convert.ToInt32
            // throws FormatException for a non-numeric password, and it throws OverflowException
            // beyond int range.
            if (!string.IsNullOrEmpty(this.DeviceInfo.CommunicationPassword))
            {
                if (!string.IsNullOrWhiteSpace(this.DeviceInfo.CommunicationPassword))
                {
                    // Only numeric passwords above 9999 reach SetCommPassword. "12345" is sent,
                    // while "1234" or "0" leave the client without a password. The bool result is
                    // not checked.
                    if (Convert.ToInt32(this.DeviceInfo.CommunicationPassword) > 9999)
                    {
                        bool setCommPasswordSucceeded = zkFpMachine.SetCommPassword(Convert.ToInt32(this.DeviceInfo.CommunicationPassword));
                    }
                }
            }
        }

        /// <summary>
        /// Set device date and time by machine number
        /// </summary>
        /// <param name="now">DateTime to set</param>
        /// <returns>Operation result</returns>
        public override bool SetDateTime(DateTime now)
        {
            // The precondition shared by the device methods: without an open link there is nothing
            // to talk to, so the call fails before any SDK request.
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            // The local calendar fields of now go to the device as they are, with no time-zone
            // conversion. Milliseconds are dropped because only whole seconds are passed.
            if (this.zkFpMachine.SetDeviceTime2(Convert.ToInt32(this.DeviceInfo.MachineNumber), now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second))
            {
                return 1 == 1;
            }

            // The SDK reports failure only as false, so the cause has to be fetched separately. It
            // becomes the domain exception built from the error code, producer and product.
            int errorCode = 0;
            this.zkFpMachine.GetLastError(ref errorCode);
            throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(errorCode, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "Operation failed");
        }

        /// <summary>
        /// Enable device
        /// </summary>
        public override void EnableDevice()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            // Machine number 0 or below is rejected before the SDK call, because every call
            // addresses the terminal by this number. A non-numeric value makes Convert.ToInt32
            // throw instead.
            if (Convert.ToInt32(this.DeviceInfo.MachineNumber) < 1)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceMachineNumberIsNotSet, "Please input the Machine number first!");
            }

            // The flag takes the SDK result directly, so a failed enable records IsDeviceEnable as
            // false. Dispose reads that flag to decide whether to enable the device again.
            this.IsDeviceEnable = this.zkFpMachine.EnableDevice(Convert.ToInt32(this.DeviceInfo.MachineNumber), 1 == 1);
        }

        /// <summary>
        /// Disable the device
        /// </summary>
        /// <param name="timeout"> Timeout time</param>
        public override void DisableDevice(int timeout)
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            if (Convert.ToInt32(this.DeviceInfo.MachineNumber) < 1)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceMachineNumberIsNotSet, "Please input the Machine number first!");
            }

            // Passing false to EnableDevice locks the terminal. The flag is cleared only when the
            // call succeeds, so a failed disable leaves IsDeviceEnable unchanged.
            if (this.zkFpMachine.EnableDevice(Convert.ToInt32(this.DeviceInfo.MachineNumber), 0 != 0))
            {
                this.IsDeviceEnable = 0 != 0;
            }
        }

        /// <summary>
        /// Detect the machine firmware. Is new firmware or not
        /// </summary>
        /// <returns>True for new firmware</returns>
        public override bool IsNewFirmware()
        {
            // The result is fixed at true whatever the device reports. The connection type only
            // decides whether that answer is logged.
            bool isDeviceIsNewFirmware = 1 == 1;
            if (this.DeviceInfo.ConnectionTypeEnum.IsPortTypeSupportSocketPool())
            {
                LoggingSystem.LogInfo(string.Format("Zk device number {0} is new firmware {1}", Convert.ToInt32(this.DeviceInfo.MachineNumber), isDeviceIsNewFirmware));
            }

            return isDeviceIsNewFirmware;
        }

        /// <summary>
        /// Test the connection
        /// </summary>
        /// <returns>The device information</returns>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            // Connects first if needed. When the link still cannot be opened, the method returns
            // an empty DtoDeviceInfoTestLink instead of throwing, so callers can see IsConnected
            // as false.
            bool hasWork = EnableComm(this);

            if (!this.IsDeviceConnected)
            {
                return new DtoDeviceInfoTestLink();
            }

            int timestamp = 0;
            string dwVersion = string.Empty;
            int year = 0;
            int month = 0;
            int day = 0;
            int hour = 0;
            int minute = 0;
            int second = 0;

            // This GetDeviceInfo call writes into timestamp, which ends up in firmwareVersion
            // after a cast to short. The three reads below are independent, and their success
            // flags are not checked, so any field whose read failed keeps its initial value.
            bool getDeviceInfoSucceeded = this.zkFpMachine.GetDeviceInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber), (int)ZkDeviceStringInformationEnum.InformationFirmwareVersion, ref timestamp);
            bool getFirmwareVersionSucceeded = this.zkFpMachine.GetFirmwareVersion(Convert.ToInt32(this.DeviceInfo.MachineNumber), ref dwVersion);
            bool getTimeSucceeded = this.zkFpMachine.GetDeviceTime(Convert.ToInt32(this.DeviceInfo.MachineNumber), ref year, ref month, ref day, ref hour, ref minute, ref second);

            // The device clock is put together from the six parts GetDeviceTime filled in. sysCode
            // echoes the machine number as a decimal string, so "05" becomes "5".
            DtoDeviceInfoTestLink testLinkInfo = new DtoDeviceInfoTestLink()
            {
                dateTime = new DateTime(year, month, day, hour, minute, second),
                firmwareVersion = (short)timestamp,
                ver = dwVersion,
                IsConnected = IsDeviceConnected,
                sysCode = Convert.ToString(Convert.ToInt32(this.DeviceInfo.MachineNumber)),
            };

            return testLinkInfo;
        }

        /// <summary>
        /// Connect to the device
        /// </summary>
        /// <returns>The operation result</returns>
        public override bool Connect()
        {
            // Only Ethernet links are opened here. For any other connection type the current flag
            // is returned unchanged and no SDK call is made.
            if (this.DeviceInfo.ConnectionTypeEnum != ConnectionTypeEnumeration.Ethernet)
            {
                return this.IsDeviceConnected;
            }

            // The address and port are checked before touching the SDK. An empty IP or a port
            // below 1 throws a specific status, and a non-numeric port makes Convert.ToInt32
            // throw.
            if (string.IsNullOrEmpty(this.DeviceInfo.Ip))
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceIpIsNotSet, string.Empty);
            }

            if (Convert.ToInt32(this.DeviceInfo.TcpPort) < 1)
            {
                throw new InputParameterValidationException(OperationResultStatus.DevicePortNumberIsNotSet, string.Empty);
            }

            // Any earlier session is closed first, so that calling Connect again starts from a
            // closed link and does not stack sessions on the same client.
            this.zkFpMachine.Disconnect();

            // The connected flag comes only from the Connect_Net result, so a refused connection
            // leaves the driver marked as not connected.
            this.IsDeviceConnected = this.zkFpMachine.Connect_Net(this.DeviceInfo.Ip, Convert.ToInt32(this.DeviceInfo.TcpPort));

            return this.IsDeviceConnected;
        }

        /// <summary>
        /// Disconnect from device
        /// </summary>
        public override void Disconnect()
        {
            // The flag is cleared before the SDK call, so the driver counts as disconnected even
            // if Disconnect has no effect on the device.
            this.IsDeviceConnected = false;
            this.zkFpMachine.Disconnect();
        }

        /// <summary>
        /// Opens the link of a driver that is not connected yet; returns whether it is connected.
        /// </summary>
        private static bool EnableComm(DriverZk driver)
        {
            // Short-circuit: Connect runs only when the driver is not yet connected. Its result is
            // true if either the existing link or the new attempt is open.
            return driver.IsDeviceConnected || driver.Connect();
        }

        /// <summary>
        /// Change the communication password
        /// </summary>
        /// <param name="oldPassword">Old password</param>
        /// <param name="newPassword">New password</param>
        public override void ChangeCommunicationKey(string oldPassword, string newPassword)
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            // Only a non-empty new password is parsed. "abc" fails here with a format-error
            // status, while "" is allowed and is sent below as 0.
            int passwordNumber;
            if (!String.IsNullOrEmpty(newPassword))
            {
                if (!int.TryParse(newPassword, out passwordNumber))
                {
                    throw new InputParameterValidationException(OperationResultStatus.DeviceChangeCommunicationKeyPasswordFormatError, string.Empty);
                }
            }

            // oldPassword must not be null, because Equals is called on it. When the old and new
            // passwords match, ignoring case, no request is sent. For example, old "1234" and new
            // "1234" return at once. Otherwise the device gets the parsed number, or 0 for an
            // empty new password.
            if (oldPassword.Equals(newPassword, StringComparison.CurrentCultureIgnoreCase) || this.zkFpMachine.SetDeviceCommPwd(Convert.ToInt32(this.DeviceInfo.MachineNumber), String.IsNullOrEmpty(newPassword) ? 0 : int.Parse(newPassword)))
            {
                return;
            }

            int errorCode = 0;
            this.zkFpMachine.GetLastError(ref errorCode);
            throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(errorCode, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "Operation failed");
        }

        /// <summary>
        /// Clear device sign log (attendance information)
        /// </summary>
        /// <returns>Operation result</returns>
        public override bool ClearData()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            // ClearGLog empties the attendance log, and RefreshData is then called with its result
            // ignored. Unlike most methods here, a failed clear returns false and does not read
            // the error code or throw.
            if (this.zkFpMachine.ClearGLog(Convert.ToInt32(this.DeviceInfo.MachineNumber)))
            {
                bool refreshDataSucceeded = this.zkFpMachine.RefreshData(Convert.ToInt32(this.DeviceInfo.MachineNumber));
                return 1 == 1;
            }

            return 0 != 0;
        }

        /// <summary>
        /// Get clock attendance information
        /// </summary>      
        /// <returns>The clock attendance information</returns>
        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            int generalFailedResult = 0;
            List<DtoDeviceAttendanceRecord> attendanceRecords = new List<DtoDeviceAttendanceRecord>();
            // Both branches make the same read and differ only in which error codes count as "no
            // data". With socket-pool-capable ports, 0, ERR_NO_USEFUL_DATA and ERR_BUFFER_CRC give
            // an empty list. On other ports, 0 and ERR_NO_FOUND do.
            if (this.DeviceInfo.ConnectionTypeEnum.IsPortTypeSupportSocketPool())
            {
                // ReadGeneralLogData loads the whole log on the device. ReadGeneralLogRecords then
                // pulls it record by record, so this read has to come first.
                if (this.zkFpMachine.ReadGeneralLogData(Convert.ToInt32(this.DeviceInfo.MachineNumber)))
                {
                    attendanceRecords.AddRange(ReadGeneralLogRecords());
                }
                else
                {
                    this.zkFpMachine.GetLastError(ref generalFailedResult);
                    if (generalFailedResult == 0 || generalFailedResult == (int)ZkGeneralErrorCode.ERR_NO_USEFUL_DATA || generalFailedResult == (int)ZkGeneralErrorCode.ERR_BUFFER_CRC)
                    {
                        return attendanceRecords;
                    }
                    else if (generalFailedResult != (int)ZkGeneralErrorCode.ERR_READ_WRITE && generalFailedResult != (int)ZkGeneralErrorCode.ERR_TIMEOUT)
                    {
                        throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "Reading data from terminal failed");
                    }
                }
            }
            else
            {
                if (this.zkFpMachine.ReadGeneralLogData(Convert.ToInt32(this.DeviceInfo.MachineNumber)))
                {
                    attendanceRecords.AddRange(ReadGeneralLogRecords());
                }
                else
                {
                    this.zkFpMachine.GetLastError(ref generalFailedResult);
                    if (generalFailedResult == 0 || generalFailedResult == (int)ZkGeneralErrorCode.ERR_NO_FOUND)
                    {
                        return attendanceRecords;
                    }
                    else if (generalFailedResult != (int)ZkGeneralErrorCode.ERR_READ_WRITE && generalFailedResult != (int)ZkGeneralErrorCode.ERR_TIMEOUT)
                    {
                        throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "Reading data from terminal failed");
                    }
                }
            }

            return attendanceRecords;
        }

        /// <summary>
        /// Get clock attendance information
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="validDays">Valid days</param>
        /// <returns>The clock attendance inforamation</returns>
        public override List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            // Only the date parts are compared, so a start later in the same day as the end is
            // accepted. The device query below always spans whole days anyway.
            if (startDate.Date > endDate.Date)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceStartDateIsBiggerThanEndDate, string.Empty);
            }

            int generalFailedResult = 0;
            int startDateYear = startDate.Year;
            int startDateMonth = startDate.Month;
            int startDateDay = startDate.Day;
            int endDateYear = endDate.Year;
            int endDateMonth = endDate.Month;
            int endDateDay = endDate.Day;
            List<DtoDeviceAttendanceRecord> attendanceRecords = new List<DtoDeviceAttendanceRecord>();
            if (!this.DeviceInfo.ConnectionTypeEnum.IsPortTypeSupportSocketPool())
            {
                // The query runs from 00:00:00 on the start day to 23:59:59 on the end day, so
                // every record on both boundary days is included. This read is made only when the
                // port type does not support the socket pool. Otherwise the method goes straight
                // to the error-code check below.
                if (this.zkFpMachine.ReadTimeGLogData(Convert.ToInt32(this.DeviceInfo.MachineNumber), 
                    startDateYear, 
                    startDateMonth,
                    startDateDay, 
                    0, 
                    0, 
                    0, 
                    endDateYear, 
                    endDateMonth,
                    endDateDay, 
                    23, 
                    59, 
                    59)) {
                    // On success the records come straight from the log that this call loaded, so
                    // the attendanceRecords list declared above is not used on this path.
                    return this.ReadGeneralLogRecords();
                }
            }

            this.zkFpMachine.GetLastError(ref generalFailedResult);
            // Four codes count as an empty result rather than a failure: ERR_NO_FOUND,
            // ERR_NO_USEFUL_DATA, 0 and ERR_TIMEOUT. Each gives back the empty list. Any other
            // code is thrown as a mapped exception.
            if (generalFailedResult != (int)ZkGeneralErrorCode.ERR_NO_FOUND && generalFailedResult != (int)ZkGeneralErrorCode.ERR_NO_USEFUL_DATA && generalFailedResult != 0 && generalFailedResult != (int)ZkGeneralErrorCode.ERR_TIMEOUT)
            {
                throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "Reading data from terminal failed");
            }

            return attendanceRecords;
        }

        /// <summary>
        /// Drains the attendance log that ReadGeneralLogData or ReadTimeGLogData has just loaded,
        /// calling SSR_GetGeneralLogData until it returns false. With nothing loaded, or an empty
        /// log, the result is an empty list.
        /// </summary>
        private List<DtoDeviceAttendanceRecord> ReadGeneralLogRecords()
        {
            List<DtoDeviceAttendanceRecord> attendanceRecords = new List<DtoDeviceAttendanceRecord>();

            // The work code is passed by ref and reused across iterations. It is read from the
            // device each time but never copied into a record.
            int dwWorkcode = DefinedNumericConcepts.Zero;
            int recordIndex = DefinedNumericConcepts.Zero;
            string dwEnrollNumber = string.Empty;
            int dwVerifyMode = DefinedNumericConcepts.Zero;
            int dwInOutMode = DefinedNumericConcepts.Zero;
            int year = DefinedNumericConcepts.Zero;
            int month = DefinedNumericConcepts.Zero;
            int day = DefinedNumericConcepts.Zero;
            int hour = DefinedNumericConcepts.Zero;
            int minute = DefinedNumericConcepts.Zero;
            int second = DefinedNumericConcepts.Zero;

            while (this.zkFpMachine.SSR_GetGeneralLogData(Convert.ToInt32(this.DeviceInfo.MachineNumber), out dwEnrollNumber, out dwVerifyMode, out dwInOutMode, out year, out month, out day, out hour, out minute, out second, ref dwWorkcode))
            {
                // Id is a running number starting at 1 in device read order, not a device-side
                // key. The third record read gets Id 3 on every call.
                recordIndex += DefinedNumericConcepts.One;
                DateTime dateTimeStamp = new DateTime(year, month, day, hour, minute, second);
                DtoDeviceAttendanceRecord attendanceRecord = new DtoDeviceAttendanceRecord();
                attendanceRecord.Id = recordIndex;
                // Enroll numbers that do not parse as long are kept as -1 rather than dropped. For
                // example, "A12" gives UserId -1 and "0042" gives 42.
                attendanceRecord.UserId = long.TryParse(dwEnrollNumber, out long signId) ? signId : -1;
                // The raw verify mode is cast to the SDK enum and translated. Any value the switch
                // does not list becomes ClockVerifyModeEnumeration.Other.
                attendanceRecord.VerifyMode = DriverZk.ConvertDeviceToDalnoroVerification((ZkVerifyStyleEnum)dwVerifyMode);
                attendanceRecord.IoType = dwInOutMode;
                attendanceRecord.DeviceNumber = Convert.ToInt32(this.DeviceInfo.MachineNumber);
                // Date and Time are derived from the same timestamp by library extensions, while
                // StandardDateTime keeps the unconverted DateTime for callers that need it.
                attendanceRecord.Date = dateTimeStamp.ConvertToIntPersianDate();
                attendanceRecord.Time = dateTimeStamp.GetDalnoroTime();
                attendanceRecord.IoRetriveCode = this.DeviceInfo.ConnectionTypeEnum;
                attendanceRecord.ProducerEnum = this.DeviceInfo.ProducerEnum;
                attendanceRecord.StandardDateTime = dateTimeStamp;
                attendanceRecords.Add(attendanceRecord);
            }
            return attendanceRecords;
        }
        /// <summary>
        /// Get clock attendance record count
        /// </summary>
        /// <returns>Count of record or operation failed</returns>
        public override int GetRecordCount()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            int deviceRecordCount = DefinedNumericConcepts.Zero;
            // The count is read through GetDeviceInfo with an information index. A failed read
            // throws a mapped exception with an empty message and never returns a zero count.
            if (this.zkFpMachine.GetDeviceInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber), (int)ZkDeviceStringInformationEnum.InformationLogSignaturesCountSupported, ref deviceRecordCount))
            {
                return deviceRecordCount;
            }

            int generalFailedResult = 0;
            this.zkFpMachine.GetLastError(ref generalFailedResult);
            throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), String.Empty);
        }

        /// <summary>
        /// Delete personnel information by personnel number
        /// </summary>
        /// <param name="userId">Personnel number</param>
        /// <returns>If operation result is OK return true else return false</returns>
        public override bool DeleteUserInfoByUserId(int userId)
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            // Two deletes run in sequence. The first, with the user-template flag, has its result
            // ignored. The second, with the face-template flag, decides the outcome.
            bool setUserInfoSuccess = this.zkFpMachine.SSR_DeleteEnrollData(Convert.ToInt32(this.DeviceInfo.MachineNumber), Convert.ToString(userId), (int)ZkBackupingNumberEnum.DeleteUserTemplateRecord);
            if (this.zkFpMachine.SSR_DeleteEnrollDataExt(Convert.ToInt32(this.DeviceInfo.MachineNumber), Convert.ToString(userId), (int)ZkBackupingNumberEnum.DeleteFaceTemplateRecord))
            {
                return 1 == 1;
            }

            int generalFailedResult = 0;
            this.zkFpMachine.GetLastError(ref generalFailedResult);
            // A user that is not on the device counts as deleted, so removing an absent ID returns
            // true. Any other error code is thrown.
            if (generalFailedResult == (int)ZkGeneralErrorCode.ERR_NO_FOUND)
            {
                return 1 == 1;
            }

            throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "Operation failed");
        }

        /// <summary>
        /// Clear administrators.
        /// </summary>
        /// <returns>If operation result is OK return true else return false</returns>
        public override bool ClearAdministrators()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            if (Convert.ToInt32(this.DeviceInfo.MachineNumber) < 1)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceMachineNumberIsNotSet, "Please input the Machine number first!");
            }

            // Administrator rights are cleared first, and RefreshData then runs with its result
            // ignored. Only a failed clear throws, using the device's last error code.
            if (this.zkFpMachine.ClearAdministrators(Convert.ToInt32(this.DeviceInfo.MachineNumber)))
            {
                bool refreshDataSuccess = this.zkFpMachine.RefreshData(Convert.ToInt32(this.DeviceInfo.MachineNumber));
                return 1 == 1;
            }
            else
            {
                int generalFailedResult = 0;
                this.zkFpMachine.GetLastError(ref generalFailedResult);
                throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "Operation failed");
            }
        }

        /// <summary>
        /// Clear all user information in the device by the machine
        /// </summary>
        /// <returns>If operation result is OK return true else return false</returns>
        public override bool ClearAllUserInfoByMachineNumber()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            if (Convert.ToInt32(this.DeviceInfo.MachineNumber) < 1)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceMachineNumberIsNotSet, "Please input the Machine number first!");
            }

            // Fingerprint templates are cleared first, and that result is ignored. Only the
            // user-information clear decides success, and RefreshData runs after it.
            bool clearEnrollWholeDataInMachine = this.zkFpMachine.ClearData(Convert.ToInt32(this.DeviceInfo.MachineNumber), (int)ZkClearDataFlagEnum.FingerprintTemplates);
            if (this.zkFpMachine.ClearData(Convert.ToInt32(this.DeviceInfo.MachineNumber), (int)ZkClearDataFlagEnum.UserInformation))
            {
                bool refreshDataSuccess = this.zkFpMachine.RefreshData(Convert.ToInt32(this.DeviceInfo.MachineNumber));
                return 1 == 1;
            }

            int generalFailedResult = 0;
            this.zkFpMachine.GetLastError(ref generalFailedResult);
            throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "Operation failed");
        }

        /// <summary>
        /// Get user information
        /// </summary>
        /// <param name="enrollType">The user enrolled type</param>
        /// <returns>The user information</returns>
        public override List<DtoDeviceUserInfo> GetAllUserInfos(EnrollTypeEnumeration enrollType)
        {           
            if (!this.IsDeviceConnected) {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            List<DtoDeviceUserInfo> userInfos = new List<DtoDeviceUserInfo>();
            // ReadAllUserID loads the user list on the device and has to come before the
            // SSR_GetAllUserInfo loop, which pulls one user per call until it returns false. The
            // load result itself is not checked.
            bool beginQueryUserInfoSucceeded = this.zkFpMachine.ReadAllUserID(Convert.ToInt32(this.DeviceInfo.MachineNumber));
            string dwEnrollNumber;
            string name = string.Empty;
            string password = string.Empty;
            int privilege = 0;
            bool enabled = false;
            while (this.zkFpMachine.SSR_GetAllUserInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber),
                                                       out dwEnrollNumber,
                                                       out name,
                                                       out password,
                                                       out privilege,
                                                       out enabled))
            {
                DtoDeviceUserInfo userInfo = new DtoDeviceUserInfo();
                // Convert.ToUInt32 throws FormatException on a non-numeric enroll number and
                // OverflowException on a negative one, which ends the whole listing.
                userInfo.UserId = Convert.ToUInt32(dwEnrollNumber);
                userInfo.UserName = name;
                userInfo.Password = password;
                userInfo.IsEnable = enabled;
                // The privilege is narrowed through short before the enum cast, so the number is
                // carried over without being checked against the defined members.
                userInfo.Privilege = (ClockPrivilegeEnumeration)((short)privilege);
                userInfos.Add(userInfo);
            }

            return userInfos;
        }

        /// <summary>
        /// Set personnel information
        /// </summary>
        /// <param name="userInfo">Personnel information</param>
        /// <returns>If operation result is OK return true else return false</returns>
        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {

            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            // The thread's current culture and UI culture are saved here, switched to fa-IR while
            // the device is written, and set back from these names on both return paths at the
            // end.
            string currentCultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
            string currentUICultureName = System.Globalization.CultureInfo.CurrentUICulture.Name;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fa-IR");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fa-IR");
            int errorCode = DefinedNumericConcepts.Zero;
            // An empty user name is replaced by the numeric ID as text. For example, user 57 with
            // no name is stored as "57".
            string fullName = !string.IsNullOrEmpty(userInfo.UserName) ? userInfo.UserName : Convert.ToString(userInfo.UserId);
            if (!this.zkFpMachine.SSR_SetUserInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber), Convert.ToString(userInfo.UserId), fullName, userInfo.Password, (int)userInfo.Privilege, userInfo.IsEnable))
            {
                this.zkFpMachine.GetLastError(ref errorCode);
                throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(errorCode, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), string.Empty);
            }

            if (userInfo.FingerDataList.IsCollectionNotNullOrEmpty())
            {
                // Templates with zero-length data are skipped. Each remaining one is sent
                // Base64-encoded with flag One, and the first failure stops the upload and throws
                // with the device error.
                foreach (DtoDeviceFingerData item in userInfo.FingerDataList.Where(fingerData =>
                                                    fingerData.TemplateData.Length > DefinedNumericConcepts.Zero))
                {
                    if (!this.zkFpMachine.SetUserTmpExStr(
                        Convert.ToInt32(this.DeviceInfo.MachineNumber),
                        Convert.ToString(userInfo.UserId),
                        item.FingerIndex,
                        DefinedNumericConcepts.One,
                        Convert.ToBase64String(item.TemplateData)))
                    {
                        this.zkFpMachine.GetLastError(ref errorCode);
                        throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(errorCode, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "finger upload - Operation failed");
                    }
                }
            }

            if (userInfo.FaceDataList.IsCollectionNotNullOrEmpty())
            {
                foreach (DtoDeviceFaceData item in userInfo.FaceDataList.Where(
                    faceData =>
                    faceData.TemplateData.Length > DefinedNumericConcepts.Zero))
                {
                    // Face data goes by link type. Ethernet sends the Base64 template with its
                    // stored length. Any other link writes the bytes to a file and hands that file
                    // to SSR_SetUserPhoto.
                    if (this.DeviceInfo.ConnectionTypeEnum == ConnectionTypeEnumeration.Ethernet)
                    {
                        if (this.zkFpMachine.SetUserFaceStr(
                            Convert.ToInt32(this.DeviceInfo.MachineNumber),
                            Convert.ToString(userInfo.UserId),
                            item.FaceIndex,
                            Convert.ToBase64String(item.TemplateData),
                            item.Length))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // A relative path, resolved against the process working directory, for
                        // example DeviceImages\verify_biophoto_9_57.jpg for user 57.
                        string fileName = System.IO.Path.Combine(
                            "DeviceImages",
                            string.Format("verify_biophoto_9_{0}.jpg", userInfo.UserId));
                        string filePathToSave = System.IO.Path.GetDirectoryName(fileName);
                        if (!Directory.Exists("DeviceImages"))
                        {
                            DirectoryInfo directoryInfo = System.IO.Directory.CreateDirectory("DeviceImages");
                        }

                        // An existing file for this user is kept as it is, so only the first
                        // upload for a given user ID writes the bytes to disk.
                        if (!File.Exists(fileName))
                        {
                            using (FileStream photoFile = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
                            {
                                photoFile.Write(item.TemplateData, DefinedNumericConcepts.Zero, item.TemplateData.Length);
                            }
                        }

                        if (this.zkFpMachine.SSR_SetUserPhoto(
                            Convert.ToInt32(this.DeviceInfo.MachineNumber),
                            fileName))
                        {
                            continue;
                        }
                    }

                    // Reached only when the upload call in either branch returned false, because
                    // success jumps to the next face with continue.
                    this.zkFpMachine.GetLastError(ref errorCode);
                    throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(errorCode, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), "face upload - Operation failed");
                }
            }

            // With no employee image, the culture is restored and the method reports success
            // without sending a photo.
            if (userInfo.EmployeeImage.IsCollectionNullOrEmpty())
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(currentCultureName);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(currentUICultureName);
                return 1 == 1;
            }

            DtoBaseTemplate profile = new DtoBaseTemplate();
            profile.UserId = userInfo.UserId;
            profile.TemplateData = userInfo.EmployeeImage;
            // The photo result is not checked. Once the user record and templates have been
            // written, the method returns true even if the photo was refused or failed.
            bool isSendHappened = this.SendUserPhoto(profile);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(currentCultureName);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(currentUICultureName);
            return 1 == 1;
        }

        /// <summary>
        /// Writes the image to DeviceImages\{UserId}.jpg and asks the device to take it as the user
        /// photo. It returns false for empty or oversized data, for a refused upload, and for any
        /// exception, which is logged and not rethrown.
        /// </summary>
        private bool SendUserPhoto(DtoBaseTemplate sendingPhotoRequest)
        {
            try
            {
                // The size limit uses integer division. Data whose length divided by Kilobyte
                // truncates to Five or less passes, and only a quotient above Five is rejected.
                if (sendingPhotoRequest.TemplateData.IsCollectionNullOrEmpty() || sendingPhotoRequest.TemplateData.Length / DefinedNumericConcepts.Kilobyte > DefinedNumericConcepts.Five)
                {
                    return 1 == 0;
                }

                string deviceImagesDirectoryName = "DeviceImages";
                string fileName = Path.Combine(deviceImagesDirectoryName, sendingPhotoRequest.UserId + ".jpg");
                string filePathToSave = Path.GetDirectoryName(fileName);
                if (!Directory.Exists("DeviceImages"))
                {
                    System.IO.DirectoryInfo directoryInfo = System.IO.Directory.CreateDirectory("DeviceImages");
                }

                // Any older file for this user is deleted first, so OpenOrCreate below always
                // starts with an empty file and leftover bytes from a longer image cannot remain.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                using (FileStream photoFile = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    photoFile.Write(sendingPhotoRequest.TemplateData, DefinedNumericConcepts.Zero, sendingPhotoRequest.TemplateData.Length);
                }

                // The terminal is enabled before the photo upload, and that result is ignored. A
                // successful upload is followed by RefreshData, whose result is also ignored.
                bool enableDeviceSucceeded = this.zkFpMachine.EnableDevice(Convert.ToInt32(this.DeviceInfo.MachineNumber), 1 == 1);
                if (this.zkFpMachine.SSR_SetUserPhoto(Convert.ToInt32(this.DeviceInfo.MachineNumber), filePathToSave))
                {
                    bool refreshAgainDataSucceeded = this.zkFpMachine.RefreshData(Convert.ToInt32(this.DeviceInfo.MachineNumber));
                    return 1 == 1;
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex);
            }

            return 1 == 0;
        }

        /// <summary>
        /// Get the personnel profile by the personnel number,if it exists
        /// </summary>
        /// <param name="userId">Personnel number</param>
        /// <param name="enrollType">The user enrolled type</param>
        /// <returns>The personnel profile</returns>
        public override DtoDeviceUserInfo GetUserInfoByUserId(uint userId, EnrollTypeEnumeration enrollType)
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            string dwEnrollNumber = Convert.ToString(userId);
            DtoDeviceUserInfo userInfo = new DtoDeviceUserInfo();
            string name;
            string password;
            int privilege;
            bool enabled;
            // When the user does not exist or the read fails, an empty DtoDeviceUserInfo is
            // returned instead of an exception, so callers must check its fields to tell that case
            // apart.
            bool getUserInfoSucceeded = this.zkFpMachine.SSR_GetUserInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber), dwEnrollNumber, out name, out password, out privilege, out enabled);
            if (!getUserInfoSucceeded)
            {
                return userInfo;
            }

            userInfo.UserId = Convert.ToUInt32(dwEnrollNumber);
            userInfo.UserName = name;
            userInfo.Password = password;
            userInfo.IsEnable = enabled;
            userInfo.Privilege = (ClockPrivilegeEnumeration)((short)privilege);

            int verifyStyle;
            byte reserved;
            // The extended read adds the verify style. On failure the error code is fetched but
            // not used, and AuthenticationType keeps its default.
            if (this.zkFpMachine.GetUserInfoEx(Convert.ToInt32(this.DeviceInfo.MachineNumber), Convert.ToInt32(userId), out verifyStyle, out reserved))
            {
                userInfo.AuthenticationType = verifyStyle;
            }
            else
            {
                int generalFailedResult = DefinedNumericConcepts.Zero;
                this.zkFpMachine.GetLastError(ref generalFailedResult);
            }

            if (enrollType.HasFlag(EnrollTypeEnumeration.Face))
            {
                int faceTemplateLength = DefinedNumericConcepts.Zero;

                DtoDeviceFaceData faceTemplate = new DtoDeviceFaceData();
                faceTemplate.FaceIndex = Convert.ToInt32(DefinedNumericConcepts.Zero);
                faceTemplate.UserId = userId;
                // Face data is read only over Ethernet and only from face index 0. On other links,
                // or when nothing is found, faceTemplateLength stays 0 and the template is not
                // added.
                if (this.DeviceInfo.ConnectionTypeEnum == ConnectionTypeEnumeration.Ethernet)
                {
                    string template = string.Empty;
                    if (this.zkFpMachine.GetUserFaceStr(Convert.ToInt32(this.DeviceInfo.MachineNumber), Convert.ToString(userId), DefinedNumericConcepts.Zero, ref template, ref faceTemplateLength))
                    {
                        faceTemplate.TemplateData = Convert.FromBase64String(template);
                        faceTemplate.Length = faceTemplateLength;
                    }
                }

                if (faceTemplateLength > DefinedNumericConcepts.Zero)
                {
                    userInfo.FaceDataList.Add(faceTemplate);
                }
            }

            // Fingerprints are read only when the caller asks for the FingerPrint flag. Without
            // it, the result carries the profile and any face data collected above.
            if (!enrollType.HasFlag(EnrollTypeEnumeration.FingerPrint))
            {
                return userInfo;
            }

            string fingerTemplate;
            DtoDeviceFingerData fingerData;
            int thLength, flag;
            // Finger slots 0 to 9 are probed one by one. A missing slot or an empty template
            // string is skipped, so gaps in the indexes are fine.
            for (int thIndex = DefinedNumericConcepts.Zero; thIndex < DefinedNumericConcepts.Ten; thIndex += DefinedNumericConcepts.One)
            {
                if (this.zkFpMachine.GetUserTmpExStr(
                    Convert.ToInt32(this.DeviceInfo.MachineNumber),
                    dwEnrollNumber,
                    thIndex,
                    out flag,
                    out fingerTemplate,
                    out thLength))
                {
                    if (string.IsNullOrEmpty(fingerTemplate))
                    {
                        continue;
                    }

                    fingerData = new DtoDeviceFingerData();
                    fingerData.UserId = Convert.ToUInt32(dwEnrollNumber);
                    fingerData.FingerIndex = thIndex;
                    fingerData.TemplateData = Convert.FromBase64String(fingerTemplate);
                    userInfo.FingerDataList.Add(fingerData);
                }
            }

            return userInfo;
        }

        /// <summary>
        /// Get the device exsited users identifier
        /// </summary>
        /// <returns>The read result or error code</returns>
        public override List<uint> GetAllUserId()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            List<uint> response = new List<uint>();

            // This uses the same load-then-iterate pattern as GetAllUserInfos and keeps only the
            // enroll numbers. A non-numeric or negative number makes Convert.ToUInt32 throw.
            bool isQuerySucceeded = this.zkFpMachine.ReadAllUserID(Convert.ToInt32(this.DeviceInfo.MachineNumber));
            string dwEnrollNumber;
            string name;
            string password;
            int privilege;
            bool enabled;
            while (this.zkFpMachine.SSR_GetAllUserInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber),
                                                       out dwEnrollNumber,
                                                       out name,
                                                       out password,
                                                       out privilege,
                                                       out enabled))
            {
                response.Add(Convert.ToUInt32(dwEnrollNumber));
            }

            return response;
        }

        /// <summary>
        /// Get the total users count in the device
        /// </summary>
        /// <returns>The read result or error code</returns>
        public override int GetUserCount()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            int userCount = DefinedNumericConcepts.Zero;
            if (this.zkFpMachine.GetDeviceInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber), (int)ZkDeviceStringInformationEnum.InformationUsersCountSupported, ref userCount))
            {
                return userCount;
            }

            int generalFailedResult = DefinedNumericConcepts.Zero;
            this.zkFpMachine.GetLastError(ref generalFailedResult);
            throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), String.Empty);
        }

        /// <summary>
        /// Get the total faces count in the device
        /// </summary>
        /// <returns>The read result or error code</returns>
        public override int GetFaceCount()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            int faceCount = DefinedNumericConcepts.Zero;
            if (this.zkFpMachine.GetDeviceInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber), (int)ZkDeviceStringInformationEnum.InformationFacesCountSupported, ref faceCount))
            {
                return faceCount;
            }

            int generalFailedResult = DefinedNumericConcepts.Zero;
            this.zkFpMachine.GetLastError(ref generalFailedResult);
            throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), String.Empty);
        }

        /// <summary>
        /// Get the total fingers count in the device
        /// </summary>
        /// <returns>The read result or error code</returns>
        public override int GetFingerCount()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            int fingerCount = DefinedNumericConcepts.Zero;
            if (this.zkFpMachine.GetDeviceInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber), (int)ZkDeviceStringInformationEnum.InformationFingerPrintCountSupported, ref fingerCount))
            {
                return fingerCount;
            }

            int generalFailedResult = DefinedNumericConcepts.Zero;
            this.zkFpMachine.GetLastError(ref generalFailedResult);
            throw new InputParameterValidationException(ExceptionUtilities.CreateVeryNormalException(generalFailedResult, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration), String.Empty);
        }

        /// <summary>
        /// Set personnel profiles poorly 
        /// </summary>
        /// <param name="userInfos">The personnel profiles</param>
        /// <param name="isOverwrite">Whether to overwrite</param>
        /// <returns>The operation result response or error code</returns>
        public override List<DtoDeviceEmployeeOperationResult> SetPoorPersonnelProfiles(List<DtoDeviceUserInfo> userInfos, bool isOverwrite)
        {
            // There is no connection check here. The loop records a result only for users that
            // failed, so an empty list means every profile was written.
            List<DtoDeviceEmployeeOperationResult> operationResults = new List<DtoDeviceEmployeeOperationResult>();
            string currentCultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
            string currentUICultureName = System.Globalization.CultureInfo.CurrentUICulture.Name;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fa-IR");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fa-IR");
            foreach (DtoDeviceUserInfo poorProfile in userInfos)
            {
                byte generalPriority = (byte)DefinedNumericConcepts.One;
                // The stored mode is mapped to the SDK verify style. Values without a case become
                // ByFingerOrPasswordOrCard through the default branch.
                ZkVerifyStyleEnum zkVerifyStyle = this.ConvertDalnoroToDeviceVerification((ClockVerifyModeEnumeration)poorProfile.AuthenticationType);
                int errorCode;
                uint cardNumber;
                string paddedCardNumber;
                // The card written to the device is either the user ID or the separate CardId,
                // depending on IsCardNumberEnabled, and it is zero-padded to ten digits. For
                // example, 1234 becomes "0000001234".
                if (!this.DeviceInfo.IsCardNumberEnabled)
                {
                    cardNumber = poorProfile.UserId;
                    paddedCardNumber = cardNumber.ToString("D10");
                }
                else
                {
                    cardNumber = poorProfile.CardId;
                    paddedCardNumber = cardNumber.ToString("D10");
                }

                // The card number is set just before SSR_SetUserInfo for the same user, so these
                // two calls have to stay together and in this order. The result of setting the
                // card is not checked.
                bool setCardNumberSucceeded = this.zkFpMachine.SetStrCardNumber(paddedCardNumber);
                string fullName = !String.IsNullOrEmpty(poorProfile.UserName) ? poorProfile.UserName : Convert.ToString(poorProfile.UserId);
                errorCode = DefinedNumericConcepts.Zero;
                if (this.zkFpMachine.SSR_SetUserInfo(
                    Convert.ToInt32(this.DeviceInfo.MachineNumber),
                    Convert.ToString(poorProfile.UserId),
                    fullName,
                    Convert.ToString(poorProfile.Password),
                    (int)poorProfile.Privilege,
                    poorProfile.IsEnable))
                {
                    DtoBaseTemplate profile = new DtoBaseTemplate();
                    profile.UserId = poorProfile.UserId;
                    profile.TemplateData = poorProfile.EmployeeImage;
                    // The photo is attempted for each user that was written successfully, but its
                    // result does not affect what is reported. Only the SetUserInfoEx outcome can
                    // add a failure for this user.
                    bool isSendHappened = this.SendUserPhoto(profile);
                    // Priority One is passed by ref together with the verify style. A failure here
                    // is recorded against this user, and the loop moves on to the next profile.
                    if (!this.zkFpMachine.SetUserInfoEx(
                            Convert.ToInt32(this.DeviceInfo.MachineNumber),
                            Convert.ToInt32(poorProfile.UserId),
                            (int)zkVerifyStyle,
                            ref generalPriority))
                    {
                        this.zkFpMachine.GetLastError(ref errorCode);
                        operationResults.Add(new DtoDeviceEmployeeOperationResult()
                        {
                            Emp_No = poorProfile.UserId,
                            Result = ExceptionUtilities.CreateVeryNormalException(errorCode, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration)
                        });
                    }
                }
                else
                {
                    // A failed base record skips the photo and verify-style steps. The user's
                    // error is recorded, and the remaining profiles are still processed.
                    this.zkFpMachine.GetLastError(ref errorCode);
                    operationResults.Add(new DtoDeviceEmployeeOperationResult()
                    {
                        Emp_No = poorProfile.UserId,
                        Result = ExceptionUtilities.CreateVeryNormalException(errorCode, this.DeviceInfo.ProducerEnum, this.DeviceInfo.ProductNumberEnumeration)
                    });
                }
            }

            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(currentCultureName);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(currentUICultureName);
            return operationResults;
        }

        /// <summary>
        /// Get users information lite mode of enrollment
        /// It is Faster than full information enrollment
        /// </summary>
        /// <returns>Users information enrollment with minimum data</returns>
        public override List<DtoDeviceUserLiteInfo> GetAllUserLiteInfos()
        {
            if (!this.IsDeviceConnected)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotConnected, string.Empty);
            }

            List<DtoDeviceUserLiteInfo> userLiteInfos = new List<DtoDeviceUserLiteInfo>();

            bool isQuerySucceeded = this.zkFpMachine.ReadAllUserID(Convert.ToInt32(this.DeviceInfo.MachineNumber));
            string dwEnrollNumber;
            string name;
            string password;
            int privilege;
            bool enabled;
            string cardInfo;
            while (this.zkFpMachine.SSR_GetAllUserInfo(Convert.ToInt32(this.DeviceInfo.MachineNumber),
                                                       out dwEnrollNumber,
                                                       out name,
                                                       out password,
                                                       out privilege,
                                                       out enabled))
            {
                // GetStrCardNumber reports the card of the user that SSR_GetAllUserInfo returned
                // just before, so it has to be called inside the loop, right after each fetch.
                bool isCardGlagGotting = this.zkFpMachine.GetStrCardNumber(out cardInfo);
                // A null, empty or "0" card becomes 0. Any other card string has to be numeric and
                // fit a uint, otherwise Convert.ToUInt32 throws. The user ID goes through
                // Convert.ToInt32, which also throws on non-numeric text.
                userLiteInfos.Add(new DtoDeviceUserLiteInfo()
                {
                    UserId = Convert.ToInt32(dwEnrollNumber),
                    UserCardNoInDevice = Convert.ToUInt32(!(String.IsNullOrEmpty(cardInfo) || cardInfo.Equals("0")) ? cardInfo : "0")
                });
            }

            return userLiteInfos;
        }

        /// <summary>
        /// Send message
        /// </summary>
        /// <param name="deviceInfo">The device information</param>
        /// <param name="messageInfo">The message information</param>
        public override void SendMessage(DtoDeviceInfo deviceInfo, DtoDeviceSendMessage messageInfo)
        {
        }

        /// <summary>
        /// Convert device verification style to dalnoro verification mode
        /// </summary>
        /// <param name="deviceAuthentication">the device verify style</param>
        /// <returns>the dalnoro verification style</returns>
        public static ClockVerifyModeEnumeration ConvertDeviceToDalnoroVerification(ZkVerifyStyleEnum deviceAuthentication)
        {
            // NewPasswordRegistry is reported as FingerPrint, just like ByFingerPrint. Any style
            // without a case, including ByFingerAndPassword, becomes Other.
            switch (deviceAuthentication)
            {
                case ZkVerifyStyleEnum.ByFingerPassword:
                    return ClockVerifyModeEnumeration.FingerPassword;
                case ZkVerifyStyleEnum.ByFingerPrint:
                case ZkVerifyStyleEnum.NewPasswordRegistry:
                    return ClockVerifyModeEnumeration.FingerPrint;
                case ZkVerifyStyleEnum.ByPassword:
                    return ClockVerifyModeEnumeration.Password;
                case ZkVerifyStyleEnum.ByCardNumber:
                    return ClockVerifyModeEnumeration.CardNumberPassword;
                case ZkVerifyStyleEnum.ByFaceTemplate:
                    return ClockVerifyModeEnumeration.FacePassword;
                case ZkVerifyStyleEnum.ByFingerOrPasswordOrCard:
                    return ClockVerifyModeEnumeration.FingerOrPasswordOrCardNumber;
                case ZkVerifyStyleEnum.ByFingerOrCard:
                    return ClockVerifyModeEnumeration.FingerOrCardNumber;
                case ZkVerifyStyleEnum.ByFingerAndCardAndPassword:
                    return ClockVerifyModeEnumeration.FingerAndCardNumberAndPassword;
                case ZkVerifyStyleEnum.ByFingerAndCard:
                    return ClockVerifyModeEnumeration.FingerAndCardNumber;
                default:
                    return ClockVerifyModeEnumeration.Other;
            }
        }

        private ZkVerifyStyleEnum ConvertDalnoroToDeviceVerification(ClockVerifyModeEnumeration kraVerificationMode)
        {
            // This is not a full inverse of the mapping above. FingerAndPassword maps to
            // ByFingerAndPassword, which maps back to Other, and Other or any unlisted mode
            // becomes ByFingerOrPasswordOrCard.
            switch (kraVerificationMode)
            {
                case ClockVerifyModeEnumeration.FingerPassword:
                    return ZkVerifyStyleEnum.ByFingerPassword;
                case ClockVerifyModeEnumeration.FingerPrint:
                    return ZkVerifyStyleEnum.ByFingerPrint;
                case ClockVerifyModeEnumeration.Password:
                    return ZkVerifyStyleEnum.ByPassword;
                case ClockVerifyModeEnumeration.CardNumberPassword:
                    return ZkVerifyStyleEnum.ByCardNumber;
                case ClockVerifyModeEnumeration.FacePassword:
                    return ZkVerifyStyleEnum.ByFaceTemplate;
                case ClockVerifyModeEnumeration.FingerOrPasswordOrCardNumber:
                    return ZkVerifyStyleEnum.ByFingerOrPasswordOrCard;
                case ClockVerifyModeEnumeration.FingerOrCardNumber:
                    return ZkVerifyStyleEnum.ByFingerOrCard;
                case ClockVerifyModeEnumeration.FingerAndPassword:
                    return ZkVerifyStyleEnum.ByFingerAndPassword;
                case ClockVerifyModeEnumeration.FingerAndCardNumber:
                    return ZkVerifyStyleEnum.ByFingerAndCard;
                case ClockVerifyModeEnumeration.FingerAndCardNumberAndPassword:
                    return ZkVerifyStyleEnum.ByFingerAndCardAndPassword;
                default:
                    return ZkVerifyStyleEnum.ByFingerOrPasswordOrCard;
            }
        }

        /// <summary>
        /// Dispose this instance, freeing all allocated resources it holds
        /// <param name="disposing"></param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // A terminal that DisableDevice left locked is enabled again before disconnecting.
                // EnableDevice throws if the machine number is below 1, and that exception leaves
                // Dispose before disposed is set.
                if (this.IsDeviceConnected && this.IsDeviceEnable == false)
                {
                    this.EnableDevice();
                }

                if (this.IsDeviceConnected)
                {
                    this.Disconnect();
                }
            }

            // The flag is set before base.Dispose runs, so a second Dispose call returns at the
            // guard above and the device is not re-enabled or disconnected twice.
            this.disposed = 1 == 1;
            base.Dispose(disposing);
        }
    }
}
