/*
 * Drives biometric and card terminals through the UCSAPICOMLib COM objects, reached through one
 * lazily created shared instance. Most request methods clear a shared result field and send a call
 * on a COM object. They then block on their own AutoResetEvent for up to OperationTimeout seconds
 * while the matching Event_On handler fills that field and signals. The COM ReturnValue then
 * decides whether the field is returned or InputParameterValidationException is thrown. Because
 * result buffers and the enroll type are single instance fields, requests must run one at a time.
 * Connect and disconnect handlers track connected terminals, and real-time log records go straight
 * to NoticeManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Data.Relational;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.Enums;
using ServiceShared.ServiceLayerShared;
// ReSharper disable ConditionIsAlwaysTrueOrFalse
// ReSharper disable ConvertSwitchStatementToSwitchExpression
// ReSharper disable HeuristicUnreachableCode
// ReSharper disable TooManyChainedReferences
// ReSharper disable RedundantIfElseBlock
// ReSharper disable RedundantCast
// ReSharper disable ReplaceSubstringWithRangeIndexer
// ReSharper disable ForCanBeConvertedToForeach
// ReSharper disable InvertIf
// ReSharper disable ArrangeObjectCreationWhenTypeEvident
// ReSharper disable RedundantTypeArgumentsOfMethod
// ReSharper disable SpecifyACultureInStringConversionExplicitly

namespace SelleZo.Devices.RealTime_Driver
{
    public class VirdiServer : IDisposable
    {
        /// <summary>
        /// Lazy&lt;T&gt; built this way is thread-safe by default, so concurrent first reads of
        /// Instance still create one object; the private constructor leaves Instance as the only
        /// way in.
        /// </summary>
        static readonly Lazy<VirdiServer> Lazy = new Lazy<VirdiServer>(() => new VirdiServer());

        /// <summary>
        /// Holds at most one entry per ClientId when filled through AddClockToConnectedClocks;
        /// IsConnected answers from this list alone.
        /// </summary>
        readonly List<MonitoringConnectionInfo> _connectedClocks = new List<MonitoringConnectionInfo>();

        /// <summary>
        /// ReturnValue on this object is read after every request, including those sent through the
        /// three objects below, to decide success.
        /// </summary>
        UCSAPICOMLib.UCSAPI _ucsapiComponent;
        UCSAPICOMLib.ITerminalUserData _plcUserData;
        UCSAPICOMLib.IAccessLogData _clockLog;
        /// <summary>
        /// Server-side user buffer that AddUser fills field by field before sending;
        /// ClearServerUserData resets it for each user.
        /// </summary>
        UCSAPICOMLib.IServerUserData _realTimeDate;
        const int ManualResetWaitTimeOut = 400;
        bool _terminalControlState;
        /// <summary>
        /// Wait limit in seconds for every request; with the default of 0 each WaitOne returns at
        /// once without waiting for a callback.
        /// </summary>
        int _operationTimeout;
        string _deviceFirmware;
        /// <summary>
        /// Each event pairs one request method with its handler; being auto-reset, a Set releases
        /// one waiter and clears itself, while a Set with no waiter stays signaled until the next
        /// wait of that request.
        /// </summary>
        readonly AutoResetEvent _getFirmwareManualResetEvent;
        int _logCount;
        readonly AutoResetEvent _getLogCountManualResetEvent;
        /// <summary>
        /// Running count of accepted log records, reset by GetLog and used as FaceNumber; the
        /// real-time handler also increments it.
        /// </summary>
        int totalWork;
        readonly AutoResetEvent _getLogManualResetEvent;
        /// <summary>
        /// Filled by Event_OnGetLog during a GetLog call and returned as is; replaced with a new
        /// list at the start of each call.
        /// </summary>
        List<DtoDeviceAttendanceRecord> _attendanceRecords;
        readonly AutoResetEvent _getUserCountManualResetEvent;
        int _userCount;
        /// <summary>
        /// Shared by GetUserDataList and GetUserData; each call replaces it, so overlapping calls
        /// would mix results.
        /// </summary>
        List<DtoDeviceUserInfo> _deviceUserInfos;
        readonly AutoResetEvent _getDataListManualResetEvent;
        /// <summary>
        /// Read by the user-info handlers when converting templates, so it must be set before the
        /// request is sent.
        /// </summary>
        EnrollTypeEnumeration _enrollType;
        readonly AutoResetEvent _getDataManualResetEvent;
        readonly AutoResetEvent _deleteUserManualResetEvent;
        readonly AutoResetEvent _deleteAllUserManualResetEvent;
        bool _disposed;

        VirdiServer()
        {
            _getFirmwareManualResetEvent = new AutoResetEvent(false);
            _getLogCountManualResetEvent = new AutoResetEvent(false);
            _getLogManualResetEvent = new AutoResetEvent(false);
            _getUserCountManualResetEvent = new AutoResetEvent(false);
            _getDataListManualResetEvent = new AutoResetEvent(false);
            _getDataManualResetEvent = new AutoResetEvent(false);
            _deleteUserManualResetEvent = new AutoResetEvent(false);
            _deleteAllUserManualResetEvent = new AutoResetEvent(false);
        }

        public int OperationTimeout
        {
            get { return _operationTimeout; }
            set { _operationTimeout = value; }
        }

        public static VirdiServer Instance
        {
            get { return Lazy.Value; }
        }

        /// <summary>
        /// Replaces rather than duplicates: a reconnect of the same client id drops the old entry
        /// and appends a new one with the latest time and IP.
        /// </summary>
        void AddClockToConnectedClocks(int clientId, DateTime sensingDateTime, string clockIpAddress)
        {
            var monitoringConnectionInfo = new MonitoringConnectionInfo();
            monitoringConnectionInfo.ClientId = clientId;
            monitoringConnectionInfo.LastConnectDateTime = sensingDateTime;
            monitoringConnectionInfo.ClockIPAddress = clockIpAddress;

            // Any/FindIndex locate the first match only; since every add goes through here, there
            // is never more than one.
            if (_connectedClocks.Any(t =>
                    t.ClientId == clientId))
            {
                var removeItem = _connectedClocks.FindIndex(t =>
                    t.ClientId == clientId);
                _connectedClocks.RemoveAt(removeItem);
            }

            _connectedClocks.Add(monitoringConnectionInfo);
        }

        public bool IsConnected(int terminalId)
        {
            return _connectedClocks.Any(t => t.ClientId == terminalId);
        }

        void RemoveClockFromConnectedClocks(int clientId)
        {
            // FindIndex returns -1 for an unknown client, so a disconnect for a terminal never
            // seen is ignored.
            var index = _connectedClocks.FindIndex(t => t.ClientId == clientId);
            if (index >= 0)
            {
                _connectedClocks.RemoveAt(index);
            }
        }

        void Event_OnConnect(int clientId, string ipAddress)
        {
            Console.WriteLine("Terminal is {0} & Connected with ip {1}", clientId, ipAddress);

            // The connect time recorded is the system sensing local time at the moment the event
            // arrives, not a time sent by the terminal.
            AddClockToConnectedClocks(clientId, Calculate.GetCurrentSystemSensingLocalDateTime(), ipAddress);
        }

        void Event_OnDisConnect(int clientId)
        {
            RemoveClockFromConnectedClocks(clientId);
        }

        /// <summary>
        /// Unlike the other requests, failure is reported as an empty string instead of an
        /// exception.
        /// </summary>
        public string GetDeviceFirmware(int clientId, int terminalId)
        {
            // Cleared first so a firmware string from an earlier call is not returned when this
            // call's callback never arrives.
            _deviceFirmware = string.Empty;
            _ucsapiComponent.GetPlatform(clientId, terminalId);
            // TimeSpan(0,0,0,n) is days, hours, minutes, seconds, so OperationTimeout 10 waits 10
            // seconds; the WaitOne result is not used, and ReturnValue alone decides what follows.
            _getFirmwareManualResetEvent.WaitOne(new TimeSpan(0, 0, 0, OperationTimeout));
            if (_ucsapiComponent.ReturnValue == 0)
            {
                return _deviceFirmware;
            }
            else
            {
                return string.Empty;
            }
        }

        void Event_OnGetFirmwareVersion(int clientId, int terminalId, string firmwareVersion)
        {
            _deviceFirmware = firmwareVersion;
            _getFirmwareManualResetEvent.Set();
        }

        public int GetLogCount(int clientId, int terminalId, DeviceLogTypeEnum logType)
        {
            // The count comes back through Event_OnGetLogCount, which stores it in _logCount and
            // signals this wait.
            _clockLog.ReadLastestRealTimeAccessLog(clientId, terminalId, (int)logType);
            _getLogCountManualResetEvent.WaitOne(new TimeSpan(0, 0, 0, OperationTimeout));
            if (_ucsapiComponent.ReturnValue != 0)
            {
                throw new InputParameterValidationException(_ucsapiComponent.ReturnValue, ProducerEnumeration.Virdi);
            }

            return _logCount;
        }

        void Event_OnGetLogCount(int clientId, int terminalId, int logCount)
        {
            _logCount = logCount;
            _getLogCountManualResetEvent.Set();
        }

        public List<DtoDeviceAttendanceRecord> GetLog(int clientId, int terminalId, DeviceLogTypeEnum logType)
        {
            // Both resets must precede the request, because callbacks start appending and
            // numbering as soon as it is sent.
            _attendanceRecords = new List<DtoDeviceAttendanceRecord>();
            totalWork = 0;
            _clockLog.ReadAccessLog(clientId, terminalId, (int)logType);
            _getLogManualResetEvent.WaitOne(new TimeSpan(0, 0, 0, OperationTimeout));
            if (_ucsapiComponent.ReturnValue != 0)
            {
                throw new InputParameterValidationException(_ucsapiComponent.ReturnValue, ProducerEnumeration.Virdi);
            }

            return _attendanceRecords;
        }

        /// <summary>
        /// Raised once per log record; the same object _clockLog holds the current record, so its
        /// fields are read only here inside the callback.
        /// </summary>
        void Event_OnGetLog(int clientId, int terminalId)
        {
            // Records with UserID 0 or less are skipped but still take part in the completion
            // check below.
            if (_clockLog.UserID > 0)
            {
                // Incremented before the try, so a record that fails conversion still uses a
                // number: with UserIDs 5, 0, 7 and record 5 failing, record 7 gets FaceNumber 2.
                totalWork += 1;
                try
                {
                    // The device's date string is parsed as a Jalali date; a parse failure lands
                    // in the catch, which logs and skips the record.
                    DateTime logDateTime = Calculate.JalaliStringToDateTime(_clockLog.DateTime);
                    var attendanceRecord = new DtoDeviceAttendanceRecord();
                    attendanceRecord.RecordDate = Calculate.ToSolarDate(logDateTime);
                    attendanceRecord.RecordTime = Calculate.ToTimeSpan(logDateTime);
                    attendanceRecord.RelatedUserId = (uint)_clockLog.UserID;
                    attendanceRecord.WorkCode = 0;
                    attendanceRecord.FaceNumber = totalWork;
                    attendanceRecord.ClockId = terminalId;
                    attendanceRecord.MachineType = ProducerEnumeration.Virdi;
                    attendanceRecord.LoginKindType =
                        ConvertFromClockLoginKind(_clockLog.AuthType);
                    attendanceRecord.RecordDateTime = logDateTime;
                    _attendanceRecords.Add(attendanceRecord);
                }
                catch (Exception ex)
                {
                    DalnoroInstances.PublicAppConfig.Logger.Error(ex, "Error In Virdi GetData");
                }
            }

            // Only the record whose CurrentIndex equals TotalNumber releases GetLog, so a list is
            // returned whole or not until the timeout.
            if (_clockLog.CurrentIndex == _clockLog.TotalNumber)
            {
                _getLogManualResetEvent.Set();
            }
        }

        /// <summary>
        /// Pushes each real-time record out as it arrives instead of collecting it; the catch keeps
        /// a bad record from escaping the COM event.
        /// </summary>
        void Event_OnRealTimeGetLog(int terminalId)
        {
            try
            {
                if (_clockLog.UserID < 1)
                {
                    return;
                }

                totalWork += 1;

                DateTime logDateTime = Calculate.JalaliStringToDateTime(_clockLog.DateTime);
                var attendanceRecord = new DtoDeviceAttendanceRecord();
                // Uses the local solar date and time conversions, unlike GetLog, which uses
                // ToSolarDate and ToTimeSpan.
                attendanceRecord.RecordDate = Calculate.ToLocalSolarDate(logDateTime);
                attendanceRecord.RecordTime = Calculate.ToLocalTimeSpan(logDateTime);
                attendanceRecord.RelatedUserId = (uint)_clockLog.UserID;
                // The function key is kept as work code only when the converter accepts it;
                // otherwise 0 is stored.
                attendanceRecord.WorkCode =
                    Calculate.CheckingTypeToWorkCodeConverter(_clockLog.FunctionKey)
                        ? Convert.ToUInt32(_clockLog.FunctionKey)
                        : 0;
                attendanceRecord.ClockId = terminalId;
                attendanceRecord.RecordDateTime = logDateTime;
                attendanceRecord.LoginKindType =
                    ConvertFromClockLoginKind(_clockLog.AuthType);
                attendanceRecord.MachineType = ProducerEnumeration.Virdi;

                NoticeManager.SendRealTimeMessage(attendanceRecord);
            }
            catch (Exception ex)
            {
                DalnoroInstances.PublicAppConfig.Logger.Error(ex, "Error In Virdi RealTime Date Receive");
            }
        }

        public int GetUserCount(int terminalId)
        {
            _attendanceRecords = new List<DtoDeviceAttendanceRecord>();
            // The client id argument is fixed at 0 here; the reply's admin count is dropped by the
            // handler and only the user count is kept.
            _plcUserData.GetUserInfoEx(0, terminalId);
            _getUserCountManualResetEvent.WaitOne(new TimeSpan(0, 0, 0, OperationTimeout));
            if (_ucsapiComponent.ReturnValue != 0)
            {
                throw new InputParameterValidationException(_ucsapiComponent.ReturnValue, ProducerEnumeration.Virdi);
            }

            return _userCount;
        }

        void Event_OnGetUserInfoEx(int clientId, int terminalId, int adminCount, int userCount)
        {
            _userCount = userCount;
            _getUserCountManualResetEvent.Set();
        }

        public List<DtoDeviceUserInfo> GetUserDataList(int clientId, int terminalId,
            EnrollTypeEnumeration enrollType)
        {
            _deviceUserInfos = new List<DtoDeviceUserInfo>();
            // Stored for Event_OnEnrollTerminalUserRAMInfo, which converts each user according to
            // it.
            _enrollType = enrollType;
            _plcUserData.EnrollTerminalUserRAMInfo(clientId, terminalId);
            _getDataListManualResetEvent.WaitOne(new TimeSpan(0, 0, 0, OperationTimeout));
            if (_ucsapiComponent.ReturnValue != 0)
            {
                throw new InputParameterValidationException(_ucsapiComponent.ReturnValue, ProducerEnumeration.Virdi);
            }

            return _deviceUserInfos;
        }

        /// <summary>
        /// Raised once per user; each call appends one full conversion, and the last index releases
        /// GetUserDataList.
        /// </summary>
        void Event_OnEnrollTerminalUserRAMInfo(int clientId, int terminalId)
        {
            _deviceUserInfos.Add(ConvertFromOuterModel(_plcUserData, _enrollType, true));
            if (_plcUserData.CurrentIndex == _plcUserData.TotalNumber)
            {
                _getDataListManualResetEvent.Set();
            }
        }

        public DtoDeviceUserInfo GetUserData(int clientId, int terminalId, int userId,
            EnrollTypeEnumeration enrollType)
        {
            _deviceUserInfos = new List<DtoDeviceUserInfo>();
            _enrollType = enrollType;
            _plcUserData.GetTerminalUserInfo(clientId, terminalId, userId);
            _getDataManualResetEvent.WaitOne(new TimeSpan(0, 0, 0, OperationTimeout));
            if (_ucsapiComponent.ReturnValue != 0)
            {
                throw new InputParameterValidationException(_ucsapiComponent.ReturnValue, ProducerEnumeration.Virdi);
            }

            // Returns null when no callback added a user before the wait ended.
            return _deviceUserInfos.FirstOrDefault();
        }

        /// <summary>
        /// Same completion rule as the list handler: the signal fires when CurrentIndex reaches
        /// TotalNumber.
        /// </summary>
        void Event_OnGetTerminalUserInfo(int clientId, int terminalId)
        {
            _deviceUserInfos.Add(ConvertFromOuterModel(_plcUserData, _enrollType, true));
            if (_plcUserData.CurrentIndex == _plcUserData.TotalNumber)
            {
                _getDataManualResetEvent.Set();
            }
        }

        public void DeleteUserById(int clientId, int terminalId, int userId)
        {
            // The handler only signals; whether the delete succeeded is judged by ReturnValue
            // after the wait.
            _plcUserData.DeleteUser(clientId, terminalId, userId);
            _deleteUserManualResetEvent.WaitOne(new TimeSpan(0, 0, 0, OperationTimeout));
            if (_ucsapiComponent.ReturnValue != 0)
            {
                throw new InputParameterValidationException(_ucsapiComponent.ReturnValue, ProducerEnumeration.Virdi);
            }
        }

        void Event_OnDeleteUser(int clientId, int terminalId, int userId)
        {
            _deleteUserManualResetEvent.Set();
        }

        public void DeleteAllUser(int clientId, int terminalId)
        {
            // As with single deletes, the callback carries no status, and the outcome comes from
            // ReturnValue.
            _plcUserData.DeleteAllUser(clientId, terminalId);
            _deleteAllUserManualResetEvent.WaitOne(new TimeSpan(0, 0, 0, OperationTimeout));
            if (_ucsapiComponent.ReturnValue != 0)
            {
                throw new InputParameterValidationException(_ucsapiComponent.ReturnValue, ProducerEnumeration.Virdi);
            }
        }

        void Event_OnDeleteAllUser(int clientId, int terminalId)
        {
            _deleteAllUserManualResetEvent.Set();
        }

        /// <summary>
        /// Builds the user in _realTimeDate in a fixed order: clear, header fields, verify mode,
        /// finger templates, option, face, then one send. The photo follows only when the send
        /// succeeded. No event wait follows the send; ReturnValue is read directly.
        /// </summary>
        public void AddUser(int clientId, int terminalId, DtoDeviceUserInfo userInfo)
        {
            // Culture names are saved so the thread culture can be put back after the user record
            // is sent under fa-IR.
            string cultureName = Thread.CurrentThread.CurrentCulture.Name;
            string uiCultureName = Thread.CurrentThread.CurrentUICulture.Name;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fa-IR");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fa-IR");

            // Must come first, because ConvertFromClockVerifyMode below writes its values into
            // this same buffer.
            _realTimeDate.ClearServerUserData();
            _realTimeDate.UserID = (int)userInfo.DeviceUserTemplateId;
            _realTimeDate.UniqueID = userInfo.DeviceUserTemplateId.ToString();
            _realTimeDate.UserName = userInfo.Name;
            _realTimeDate.IsAdmin = userInfo.Privilege == ClockPrivilegeEnumeration.AdminUser ? 1 : 0;

            _realTimeDate.IsIdentify = 1;
            _realTimeDate.IsFpAuthority = 1;
            _realTimeDate.IsAccessAuthority = 1;
            VirdiVerifyStyleEnum verifyStyle =
                ConvertFromClockVerifyMode((ClockVerifyModeEnumeration)userInfo.VerifyMode);
            switch (verifyStyle)
            {
                case VirdiVerifyStyleEnum.CardOnly:
                    // The card number is sent only when positive and different from the template
                    // id: template 1001 with card 1001 sends an empty string, card 555123 sends
                    // "555123".
                    _realTimeDate.SetServerUserDataString(17,
                        userInfo.CardNumber > 0 && userInfo.CardNumber != userInfo.DeviceUserTemplateId
                            ? userInfo.CardNumber.ToString()
                            : string.Empty);

                    break;
                case VirdiVerifyStyleEnum.FaceCode:
                    _realTimeDate.Password = userInfo.Password;
                    break;

                case VirdiVerifyStyleEnum.FaceFp:
                    _realTimeDate.IsFaceAuthority = 1;
                    break;

                case VirdiVerifyStyleEnum.Face:
                case VirdiVerifyStyleEnum.FaceSn:
                case VirdiVerifyStyleEnum.FaceSnIpc:
                case VirdiVerifyStyleEnum.FingerPalmCode:
                    break;
            }

            foreach (DtoDeviceFingerData fingerTemplate in userInfo.FingerTemplates)
            {
                // BinaryData is treated as two 384-byte samples laid end to end; the first goes
                // to firstTemplate and the second to secondTemplate. Array.Copy throws if
                // BinaryData is shorter than 768 bytes.
                byte[] firstTemplate = new byte[768];
                byte[] secondTemplate = new byte[768];
                Array.Copy(fingerTemplate.BinaryData, 0, firstTemplate, 0, 384);
                Array.Copy(fingerTemplate.BinaryData, 384, secondTemplate, 0, 384);
                // Each finger goes in under its own index, with the two buffers filled above.
                _realTimeDate.SetServerFingerDataExT((int)fingerTemplate.FingerIndex,
                    1, firstTemplate, secondTemplate);
            }

            _realTimeDate.SetUserOption(80, 1);

            // FaceNumber carries the full count, but only the first face item's binary data is
            // sent.
            if (userInfo.FaceDataList.Count > 0)
            {
                _realTimeDate.FaceNumber = userInfo.FaceDataList.Count;
                _realTimeDate.FaceData = userInfo.FaceDataList[0].BinaryData;
            }

            // Nothing waits on a callback here; success is judged by ReturnValue read right after
            // the culture is restored.
            _realTimeDate.SetTerminalUserInfo(clientId, terminalId, 32);

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(cultureName);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiCultureName);

            if (_ucsapiComponent.ReturnValue != 0)
            {
                throw new InputParameterValidationException(_ucsapiComponent.ReturnValue, ProducerEnumeration.Virdi);
            }

            // The photo, if there is one, is sent only after the user record succeeds. SetUserPhoto
            // reports failures in its result list, which is discarded here.
            if (userInfo.Photo != null)
            {
                SetUserPhoto(new List<DtoBaseTemplate>()
                {
                    new DtoBaseTemplate()
                    {
                        DeviceUserTemplateId = userInfo.DeviceUserTemplateId,
                        BinaryData = userInfo.Photo,
                    }
                });
            }
        }

        /// <summary>
        /// Returns failures only, so an empty list means no template failed. The call names no
        /// user; each photo is written into the shared _realTimeDate buffer.
        /// </summary>
        public List<DtoDeviceEmployeeOperationResult> SetUserPhoto(List<DtoBaseTemplate> userInfos)
        {
            var result = new List<DtoDeviceEmployeeOperationResult>();
            foreach (DtoBaseTemplate user in userInfos)
            {
                _realTimeDate.SetServerUserDataLong(user.BinaryData.Length, "JPG", user.BinaryData);
                // Checked after each template, so one failure does not stop the remaining photos
                // from being sent.
                if (_ucsapiComponent.ReturnValue != 0)
                {
                    result.Add(new DtoDeviceEmployeeOperationResult
                    {
                        DeviceUserTemplateId = user.DeviceUserTemplateId,
                        Status = OperationResultStatus.Failed
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Has two effects: it writes five bytes into slot 20 of _realTimeDate and returns the
        /// style that AddUser's switch acts on.
        /// </summary>
        VirdiVerifyStyleEnum ConvertFromClockVerifyMode(ClockVerifyModeEnumeration clockVerifyMode)
        {
            byte fourthValue, secondValue, firstValue;
            // Cases that do not assign result return Fp; only Card, FpOrFace and
            // CodeOrFp/CodeOrPass change it.
            VirdiVerifyStyleEnum result = VirdiVerifyStyleEnum.Fp;
            switch (clockVerifyMode)
            {
                case ClockVerifyModeEnumeration.OneFp:
                case ClockVerifyModeEnumeration.Palm:
                case ClockVerifyModeEnumeration.Face:
                case ClockVerifyModeEnumeration.Finger:
                case ClockVerifyModeEnumeration.Code:
                    firstValue = 7;
                    secondValue = 4;
                    fourthValue = 0;
                    break;

                case ClockVerifyModeEnumeration.Card:
                    firstValue = 0;
                    fourthValue = (byte)2;
                    secondValue = 4;
                    result = VirdiVerifyStyleEnum.CardOnly;
                    break;

                case ClockVerifyModeEnumeration.FpOrFace:
                    firstValue = 0;
                    fourthValue = (byte)4;
                    secondValue = 4;
                    result = VirdiVerifyStyleEnum.FaceFp;
                    break;

                case ClockVerifyModeEnumeration.FpOrPass:
                case ClockVerifyModeEnumeration.FingerOrPass:
                    firstValue = 0;
                    fourthValue = (byte)4;
                    secondValue = 7;
                    break;

                case ClockVerifyModeEnumeration.AccessDenied:
                    firstValue = 0;
                    fourthValue = (byte)2;
                    secondValue = 7;
                    break;

                case ClockVerifyModeEnumeration.CodeOrFp:
                case ClockVerifyModeEnumeration.CodeOrPass:
                    firstValue = 0;
                    fourthValue = (byte)0;
                    secondValue = 4;
                    result = VirdiVerifyStyleEnum.FaceCode;
                    break;


                default:
                    firstValue = 0;
                    fourthValue = (byte)4;
                    secondValue = 4;
                    break;
            }

            // Traced for Card: fourthValue 2, secondValue 4, firstValue 0 give the call (20, 2, 0,
            // 4, 0, 0) and the result CardOnly.
            _realTimeDate.SetServerUserDataInt(20, fourthValue, 0, secondValue, firstValue, 0);

            return result;
        }


        /// <summary>
        /// Header fields are read from _plcUserData and templates and time zones from userData;
        /// both callers pass _plcUserData, so they are the same object.
        /// </summary>
        DtoDeviceUserInfo ConvertFromOuterModel(UCSAPICOMLib.ITerminalUserData userData,
            EnrollTypeEnumeration enrollType, bool parseAllDevData = true)
        {
            var result = new DtoDeviceUserInfo();
            // The template id is taken from the record's ClientId, while UserId is copied
            // separately.
            result.DeviceUserTemplateId = (uint)_plcUserData.ClientId;
            result.UserId = _plcUserData.UserId;

            // Only privilege level 9 maps to admin; every other level becomes a general user.
            result.Privilege = _plcUserData.PrivilegeLevel == 9 ? ClockPrivilegeEnumeration.AdminUser : ClockPrivilegeEnumeration.GeneralUser;
            result.FaceCount = _plcUserData.FaceNumber;
            result.Name = _plcUserData.Name;
            result.IsActivated = _plcUserData.IsAuthorized == 1;
            result.FingerCount = _plcUserData.FpCount;

            // Each pass overwrites TimeZone, so the last time zone wins; with a count of 0 the
            // field keeps its default.
            for (int i = 0; i < userData.TimeZoneGetCount(); i++)
            {
                result.TimeZone = Convert.ToInt32(userData.TimeZoneInfoGetTimeZone(i));
            }

            // Flags are tested in a fixed order and the first match wins: a user with both
            // IsFinger and IsCard set becomes Fp, and IsFace outranks all others.
            VirdiVerifyStyleEnum verifyMode = VirdiVerifyStyleEnum.Default;
            if (_plcUserData.IsFace == 1)
            {
                verifyMode = VirdiVerifyStyleEnum.Face;
            }
            else if (_plcUserData.IsFinger == 1)
            {
                verifyMode = VirdiVerifyStyleEnum.Fp;
            }
            else if (_plcUserData.IsCard == 1)
            {
                verifyMode = VirdiVerifyStyleEnum.CardOnly;
            }
            else if (_plcUserData.IsAuthorized == 0)
            {
                verifyMode = VirdiVerifyStyleEnum.Default;
            }
            else if (_plcUserData.IsPassword == 1)
            {
                verifyMode = VirdiVerifyStyleEnum.FaceCode;
            }
            else if (_plcUserData.IsCardAndFinger == 1)
            {
                verifyMode = VirdiVerifyStyleEnum.FpMfPalmCode;
            }
            else if (_plcUserData.IsFaceAndFinger == 1)
            {
                verifyMode = VirdiVerifyStyleEnum.FaceFp;
            }

            result.VerifyMode = (int)verifyMode;

            // Both callers pass true, so the template parsing below always runs for them.
            if (!parseAllDevData)
            {
                return result;
            }

            if (enrollType.HasFlag(EnrollTypeEnumeration.FingerOnly))
            {
                result.FingerTemplates = new List<DtoDeviceFingerData>();
                long fingerCount = userData.FpCount;

                for (int i = 0; i < fingerCount; i++)
                {
                    int fingerId = userData.FingerID(i);
                    // Each finger gets one 768-byte buffer: sample 1 in bytes 0–383 and sample 2
                    // in bytes 384–767. A sample that comes back as anything but a byte array
                    // leaves its half zeroed.
                    byte[] template = new byte[768];

                    byte[] firstSample = userData.FpTemplateExT(fingerId, 1) as byte[];
                    if (firstSample != null)
                    {
                        Array.Copy(firstSample, 0, template, 0, 384);
                    }

                    byte[] secondSample = userData.FpTemplateExT(fingerId, 2) as byte[];
                    if (secondSample != null)
                    {
                        Array.Copy(secondSample, 0, template, 384, 384);
                    }

                    DtoDeviceFingerData serverFingerData = new DtoDeviceFingerData();
                    serverFingerData.FingerIndex = (uint)fingerId;
                    serverFingerData.BinaryData = template;
                    serverFingerData.DeviceUserTemplateId = (uint)userData.ClientId;
                    result.FingerTemplates.Add(serverFingerData);
                }
            }

            // Without the FaceOnly flag FaceDataList is not created, and the method returns here.
            if (!enrollType.HasFlag(EnrollTypeEnumeration.FaceOnly))
            {
                return result;
            }

            result.FaceDataList = new List<DtoDeviceFaceData>();
            int faceNumber = userData.FaceNumber;
            int faceVersion = userData.FaceVersion;
            // Only when both values are below 1 is the list returned empty; for example FaceNumber
            // 0 with FaceVersion 1 still reads a template.
            if (faceNumber < 1 && faceVersion < 1)
            {
                return result;
            }

            // Versions below 2 read FaceTemplate and all higher ones FaceTemplateEx; the single
            // result is stored with FaceIndex 0.
            byte[] faceTemplate = (byte[])(faceVersion < 2 ? userData.FaceTemplate : userData.FaceTemplateEx);

            var faceData = new DtoDeviceFaceData();
            faceData.DeviceUserTemplateId = (uint)userData.ClientId;
            faceData.DataLength = faceTemplate.Length;
            faceData.BinaryData = faceTemplate;
            faceData.FaceIndex = 0;
            result.FaceDataList.Add(faceData);

            return result;
        }


        /// <summary>
        /// Maps the device's auth type codes to login kinds: 2 is Card, 3 Face, 4 FaceOrFp and 7
        /// CardOrFp. The values 0, 1 and any other code, such as 5, fall back to OneFp.
        /// </summary>
        static ClockVerifyModeEnumeration ConvertFromClockLoginKind(int clockVerifyMode)
        {
            switch (clockVerifyMode)
            {
                case 0:
                case 1:
                    return ClockVerifyModeEnumeration.OneFp;

                case 2:
                    return ClockVerifyModeEnumeration.Card;

                case 3:
                    return ClockVerifyModeEnumeration.Face;

                case 4:
                    return ClockVerifyModeEnumeration.FaceOrFp;

                case 7:
                    return ClockVerifyModeEnumeration.CardOrFp;

                default:
                    return ClockVerifyModeEnumeration.OneFp;
            }
        }

        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets _disposed; a second call returns at once, and the wait events and COM objects
        /// are left as they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            GC.SuppressFinalize(this);
            _disposed = true;
        }
    }
}
