/*
 * Runs a UDP server for networked meal and attendance terminals driven through the xLink SDK.
 * PutInOnlineDevice copies a device's settings into the one shared link-parameter block, links to
 * the terminal, switches it online and, the first time one succeeds, opens a receive socket.
 * Callbackok handles each incoming frame: query frames are validated through IsClubOfficer and the
 * self-service data-file services and answered with a built reply, record frames are stored
 * through WriteAttendance and acknowledged, and command 71 gets an echo. Frame, query and record
 * structs, the reply buffers and the last validation result are instance fields reused across
 * calls and frames. PutInOffline removes a device and closes the socket when none are left.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.SelfDto;
using SelleZo.Data;
using SelleZo.Data.Classes;
using ServiceShared.DeviceConcepts;
using ServiceShared.Enums;
using ServiceShared.ServiceLayerShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using xLink;
using xLink.NetTypes;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.Devices.RealTime_Driver
{
    /// <summary>
    /// Only link setup and teardown are serialised by _syncRoot; received frames are handled on
    /// socket callback threads that rewrite the same shared structs.
    /// </summary>
    public class PwServer : IDisposable
    {
        #region Property

        /// <summary>
        /// Lazy creates the shared instance once, on the first read of Instance.
        /// </summary>
        private static readonly Lazy<PwServer> _instance = new Lazy<PwServer>(() => new PwServer());

        public static PwServer Instance => _instance.Value;

        #endregion

        #region Pw Sdk

        private readonly xLinkClass _xLink;

        #endregion

        #region Const & Fields

        /// <summary>
        /// Filled by getdata_cmdx when a command-71 frame arrives.
        /// </summary>
        private IN_OUT_RECORD_TYPE[] _fingerPrintData;
        /// <summary>
        /// Last validation result for a query frame; IsClubOfficer reassigns it before the query
        /// branch reads its first element.
        /// </summary>
        private List<DtoResultOfValidationSelf> _dtoResultOfSelfValidation;
        /// <summary>
        /// One parameter block shared by every device; each online, offline and connect call
        /// overwrites it with the current device's values before calling the SDK.
        /// </summary>
        private readonly LINK_PARAMS_TYPE _linkParams;
        /// <summary>
        /// 72-byte food-state block sent with put_online.
        /// </summary>
        private byte[] _ucMessage;
        private List<NewDevice> _devices;
        private byte[] _password2;
        private ONLINE_RECORD_TYPE _record;
        private ONLINE_FRAME_PARAMS _pars;
        private ONLINE_QUERY_TYPE _query;
        private PW_STATUS_TYPE _statusInfo;
        private readonly UdpClient _sendUdpClient;
        /// <summary>
        /// Filled by EndReceive with the sender of the current frame; replies are always sent back
        /// to this endpoint.
        /// </summary>
        private IPEndPoint _remoteIpEndPoint;
        private UdpClient _rcvUdpClient;
        /// <summary>
        /// Text key of the last answered query, used to drop a query frame identical to the one
        /// just answered.
        /// </summary>
        private readonly StringBuilder _sendAttendanceViaUdp;

        /// <summary>
        /// Command codes compared against _pars.cmd in Callbackok: 70 is a record frame and 69 a
        /// query frame.
        /// </summary>
        private const ushort ReceiveDatePlus = 70;
        /// <summary>
        /// Default food state passed to ep when the query is neither refused nor from a terminal of
        /// device type 2.
        /// </summary>
        private const int NewDateFrame = 96;
        private const ushort QueryDatePlus = 69;
        private const ushort RecordDatePlus = 68;
        private const byte ReceiveCmdCode = 97;
        private const int RemotePort = 40000;
        private const int MaxSizeFrame = 1650;
        private const byte DefaultLinkCode1 = 3;
        private const ushort DefaultPwPort = 0;
        private const byte DefaultTimeOut = 0;

        /// <summary>
        /// Reply work buffers; the query branch reallocates _ucMessSend and _foodInfo for each
        /// frame so values from a previous reply are not carried over.
        /// </summary>
        private byte[] _ucMessSend;
        private ushort[] _foodInfo;
        private byte[] _versionIn;
        private byte _disableFlag;
        /// <summary>
        /// Receives the link code reported by getdata_cmdx.
        /// </summary>
        private byte _linkCode1;
        /// <summary>
        /// Link code read from the terminal status; set to 92 after a successful key change, which
        /// changes the filler bytes _validatePassword builds.
        /// </summary>
        private byte _encCode;
        private byte _saveEnc;
        private int _rSysCode;
        /// <summary>
        /// Password of the device last passed to PutInOnlineDevice, used by Connect when it checks
        /// or resets the communication key.
        /// </summary>
        private string _devicePassword;
        private bool _disposed;
        private readonly object _syncRoot = new object();

        #endregion

        #region Constructor

        /// <summary>
        /// Sizes the SDK buffers and sets fixed link options and zeroed frame structs;
        /// device-specific link values are set later by PutInOnlineDevice and PutInOffline.
        /// </summary>
        public PwServer()
        {
            _xLink = new xLinkClass();
            _fingerPrintData = new IN_OUT_RECORD_TYPE[1076];
            _dtoResultOfSelfValidation = new List<DtoResultOfValidationSelf>();
            _linkParams = new LINK_PARAMS_TYPE();
            _ucMessage = new byte[72];
            _devices = new List<NewDevice>();
            _password2 = new byte[24];
            _sendUdpClient = new UdpClient();
            _sendAttendanceViaUdp = new StringBuilder();
            _ucMessSend = new byte[1088];
            _foodInfo = new ushort[1092];
            _versionIn = new byte[1096];
            _linkParams.dateType = 2;
            _linkParams.textFormat = 0;
            // dateType is assigned twice here; the later value, 0, is the one that stays.
            _linkParams.dateType = 0;
            _linkParams.chType = 1;
            _linkParams.pcPort = 0;
            _linkParams.blkLen = 104;
            _linkParams.viaF = 1;
            _linkParams.ioAuto = 0;
            _linkParams.appendText = false;
            _linkParams.clearPW = false;
            _linkParams.saveInStructF = true;
            _linkParams.xTCP = null;
            _record.hour = 0;
            _record.idNo = 0;
            _record.ioType = 0;
            _record.mDay = 0;
            _record.minute = 0;
            _record.mMonth = 0;
            _record.mYear = 0;
            _record.second = 0;
            _record.desert1 = 0;
            _record.desert2 = 0;
            _record.desert3 = 0;
            _record.desert4 = 0;
            _record.desert5 = 0;
            _record.foodCode = 0;
            _record.foodNos = 0;
            _record.restNo = 0;
            _record.vadeNo = 0;
            _record.serialNo = 0;
            _query.hour = 0;
            _query.food = 0;
            _query.idNo = 0;
            _query.mDay = 0;
            _query.minute = 0;
            _query.mMonth = 0;
            _query.mYear = 0;
            _query.second = 0;
            _query.vNo = 0;
            // Starts the frame header at command 70, the same defaults CheckFrame restores before
            // each frame.
            _pars.cmd = 70;
            _pars.hwType = 0;
            _pars.sysNo = 0;
            _pars.dvType = 0;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Returns false without touching any state when the server port is below 1; otherwise it
        /// returns false only if put_online reports an error.
        /// </summary>
        public bool PutInOnlineDevice(NewDevice device, int pwServerPort, byte systemId)
        {
            if (pwServerPort < 1)
                return false;

            lock (_syncRoot)
            {
                // Port falls back to 0 when the device has no port; the casts to byte and ushort
                // keep only the low bits of larger values.
                _linkParams.sysId = systemId;
                _linkParams.sysNo = (ushort)device.DeviceNumber;
                _linkParams.pwIP = device.IP;
                _linkParams.pwPort = (ushort)(device.Port ?? DefaultPwPort);
                _linkParams.hwType = (byte)device.HardwareType;
                _linkParams.baudrate = device.BaudRate;
                _linkParams.comPort = (byte)device.ComPort;
                _linkParams.timeout = (ushort)device.TimeOut;
                _linkParams.maxRetry = (byte)device.MaxRetry;
                _devicePassword = device.Password;
                var onlineMode = (byte)AppKeyStrings.PwOnlineMode;
                var onlineDelay = (ushort)AppKeyStrings.PwOnlineDelay;
                // Starts from the shared default food-state array; the configured list replaces
                // its contents only when it is complete.
                _ucMessage = MethodPw.FOODSTATE;

                if (!string.IsNullOrEmpty(AppKeyStrings.PwFoodStates))
                {
                    var foodStatesSetting = AppKeyStrings.PwFoodStates;
                    // Keeps entries of one to three numeric characters; the list is applied only
                    // when exactly 72 such entries remain, for example a setting with 71 valid
                    // entries leaves the defaults unchanged.
                    var foodStates = foodStatesSetting.Split(new[] { ',' }).ToList()
                        .FindAll(t => !string.IsNullOrEmpty(t) && t.Length < 4 && t.Length > 0 && t.IsNumeric());
                    if (foodStates.Count == 72)
                    {
                        var index = 0;
                        while (index < foodStates.Count)
                        {
                            // Convert.ToByte throws on values above 255, such as "300", and the
                            // exception leaves this method with the lock released.
                            _ucMessage[index] = Convert.ToByte(foodStates[index]);
                            index += 1;
                        }
                    }
                }

                // The result of Connect is not checked; its status read can adjust sysId and
                // hwType in _linkParams before put_online uses them, and the pause gives the
                // terminal time before switching it online.
                Connect();
                Thread.Sleep(500);
                var result = _xLink.put_online(_linkParams, onlineMode, onlineDelay, DefaultLinkCode1, _ucMessage, (ushort)pwServerPort, _linkParams.pwPort);
                if (result != 0)
                {
                    LoggingSystem.LogMessage(string.Format("Put In Online Not Successfully For Device Ip: {0} And Error Code : {1}", device.IP, result));
                    return false;
                }

                // Devices are kept once per IP; a second device with the same IP is not added
                // again.
                if (_devices.All(t => t.IP != device.IP))
                    _devices.Add(device);

                LoggingSystem.LogMessage("Put In Online Successfully For Device Ip: " + device.IP);

                try
                {
                    // The receive socket is created only once; later calls with a different server
                    // port keep listening on the first port until every device goes offline.
                    if (_rcvUdpClient == null)
                    {
                        // Initial endpoint only; EndReceive replaces it with the real sender of
                        // each frame.
                        _remoteIpEndPoint = new IPEndPoint(IPAddress.Any, _linkParams.pwPort);
                        _rcvUdpClient = new UdpClient(pwServerPort);
                        // Starts the receive loop; Callbackok re-arms itself after every frame.
                        _rcvUdpClient.BeginReceive(Callbackok, null);
                        LoggingSystem.LogMessage(string.Format("Event BeginReceive Successfully For First Time On Port {0}", pwServerPort));
                    }
                }
                catch (Exception ex)
                {
                    LoggingSystem.LogError(ex, "Begin Receive Has Throw Error");
                }
            }

            return true;
        }

        /// <summary>
        /// Overwrites the shared link fields with this device's values and returns false, keeping
        /// the device registered, if put_offline reports an error.
        /// </summary>
        public bool PutInOffline(NewDevice device)
        {
            lock (_syncRoot)
            {
                _linkParams.baudrate = device.BaudRate;
                _linkParams.sysNo = (ushort)device.DeviceNumber;
                _linkParams.pwIP = device.IP;
                _linkParams.pwPort = (ushort)(device.Port ?? DefaultPwPort);
                _linkParams.comPort = (byte)device.ComPort;
                _linkParams.hwType = (byte)device.HardwareType;

                if (_xLink.put_offline(_linkParams) != 0)
                    return false;

                // Removal matches the device number, whereas registration matched the IP.
                _devices.RemoveAll(t => t.DeviceNumber == device.DeviceNumber);
                if (_devices.Count == 0)
                {
                    // Closing and nulling the receive client stops Callbackok from re-arming, and
                    // the next successful PutInOnlineDevice opens a new one.
                    _rcvUdpClient?.Close();
                    _rcvUdpClient = null;
                }

                LoggingSystem.LogMessage("Put In Offline Successfully For Device Ip: " + device.IP);
                return true;
            }
        }

        /// <summary>
        /// Handles one received datagram; every path, including errors and ignored frames, ends in
        /// the finally block that starts the next receive while the client is open.
        /// </summary>
        private void Callbackok(IAsyncResult asyncResult)
        {
            try
            {
                // After PutInOffline has closed the socket the pending callback still runs; this
                // returns before EndReceive on a closed client.
                if (_rcvUdpClient?.Client == null) return;

                var data = _rcvUdpClient.EndReceive(asyncResult, ref _remoteIpEndPoint);

                // Frames from addresses not in the registered device list are logged and dropped
                // without a reply.
                if (!IsOnlineDeviceAddress(_remoteIpEndPoint?.Address))
                {
                    LoggingSystem.LogMessage(string.Format("Frame Ignored From Unregistered Address {0}", _remoteIpEndPoint?.Address));
                    return;
                }

                var error = CheckFrame(data, ref _pars);
                if (error != 0)
                {
                    LoggingSystem.LogError(string.Format("Unknown Error Throw-ed In Check Frame And Error Code Is {0}", error));
                    return;
                }

                // Hands the parsed header to the SDK before get_query, get_record and getdata_cmdx
                // read the frame.
                _xLink.online_pars = _pars;
                var buffer = new byte[MaxSizeFrame];
                short length = 0;

                if (AppKeyStrings.IsDebugMode)
                    LoggingSystem.LogData(
                        string.Format("New Attendance Received -*- {0}-*-{1}-*-{2}-*-{3}",
                            _pars.dvType, _pars.cmd, _pars.hwType, _pars.sysNo));

                switch (_pars.cmd)
                {
                    case QueryDatePlus:
                        if (_xLink.get_query(data, ref _query) == 0)
                        {
                            var s = string.Format("Emp{0}-Food{1}-Hour{2}-Min{3}-Sec{4}-Vade{5}-Rest{6}",
                                _query.idNo, _query.food, _query.hour, _query.minute, _query.second, _query.vNo, _query.restNo);
                            // Identical query text to the one just answered means a repeated
                            // frame; it is dropped without sending any reply.
                            if (string.Equals(s, _sendAttendanceViaUdp.ToString(), StringComparison.Ordinal)) return; //Double data is entered

                            _sendAttendanceViaUdp.Clear();
                            _sendAttendanceViaUdp.Append(s); //OOps For some PW the data is sent twice

                            try
                            {
                                _ucMessSend = new byte[1088];
                                _foodInfo = new ushort[1092];
                                var messageResult = string.Empty;
                                ushort food = 0, foodState = NewDateFrame;
                                byte desert = 0;

                                // Only device type 2 is validated; other types get a reply with
                                // food state 96, an empty message and no food data.
                                if (_pars.dvType == 2)
                                {
                                    // Validates and stores the self-service entry, then replaces
                                    // _dtoResultOfSelfValidation; the reply is built from that
                                    // stored result.
                                    var isClubOfficer = IsClubOfficer();
                                    var validationResult = _dtoResultOfSelfValidation.First();
                                    var desertInfo = validationResult.DtoDataFileForMonitorings.Where(t => !t.Banned);

                                    // Refused request: state 52 and a message taken either from
                                    // the validation result or from the joined descriptions of
                                    // non-banned items with a non-zero reason.
                                    if (!isClubOfficer)
                                    {
                                        foodState = 52;
                                        if (!desertInfo.Any())
                                        {
                                            messageResult = validationResult.Message;
                                        }
                                        else
                                        {
                                            var messages = desertInfo.Where(t => (int)t.Reason != 0).Select(t => t.Description);
                                            messageResult = string.Join("-*-", messages);
                                        }
                                    }
                                    else if (!validationResult.DtoDataFileForMonitorings.Any())
                                    {
                                        messageResult = validationResult.Message;
                                        foodState = 52;
                                    }
                                    else
                                    {
                                        // Accepted request: the first non-banned item supplies the
                                        // food display and dessert numbers, and each banned item's
                                        // display code fills _ucMessSend from index 0 in order.
                                        if (desertInfo.Any())
                                        {
                                            food = (ushort)desertInfo.First().Display;
                                            desert = (byte)desertInfo.First().DesertNo;
                                        }

                                        var count = 0;
                                        foreach (var item in validationResult.DtoDataFileForMonitorings.Where(t => t.Banned))
                                        {
                                            _ucMessSend[count] = (byte)item.Display;
                                            count += 1;
                                        }
                                    }

                                    // Maps each food state onto the slot of the matching query
                                    // food field; for example a key equal to food3 writes slot 3,
                                    // and a key matching none writes the slot used by the previous
                                    // item, slot 0 for the first.
                                    var foodIndex = 0;
                                    foreach (var item in validationResult.FoodStates)
                                    {
                                        if (item.Key == _query.food1)
                                            foodIndex = 1;
                                        else if (item.Key == _query.food2)
                                            foodIndex = 2;
                                        else if (item.Key == _query.food3)
                                            foodIndex = 3;
                                        else if (item.Key == _query.food4)
                                            foodIndex = 4;
                                        else if (item.Key == _query.food5)
                                            foodIndex = 5;
                                        else if (item.Key == _query.food6)
                                            foodIndex = 6;
                                        else if (item.Key == _query.food7)
                                            foodIndex = 7;

                                        _foodInfo[foodIndex] = (ushort)item.Value;
                                    }
                                }

                                // Builds the reply into buffer and sets length; the send happens
                                // in finally.
                                _xLink.ep(foodState, ref buffer, ref length, 52, 52, messageResult, food, desert, _ucMessSend, _foodInfo);
                            }
                            catch (Exception)
                            {
                                // Any exception during validation or reply building, including an
                                // empty result list, produces a fixed fallback reply with an error
                                // text so the terminal still gets an answer.
                                _xLink.ep(52, ref buffer, ref length, 800, 52, "خطا در سمت سرور", 52, 135, _ucMessSend, _foodInfo);
                            }
                            finally
                            {
                                // Sends to the sender of this frame, after the normal or the
                                // fallback reply has been built.
                                _sendUdpClient.Connect(_remoteIpEndPoint);
                                _sendUdpClient.Send(buffer, length);
                            }
                        }
                        break;

                    // Clock-in record: the acknowledgement is built at once but sent only when
                    // get_record succeeds and the record is stored.
                    case ReceiveDatePlus:
                        var recordResult = _xLink.get_record(data, ref _record);
                        _xLink.send_cmdx(ref buffer, ref length);

                        if (AppKeyStrings.IsDebugMode)
                            LoggingSystem.LogData(string.Format("rec = {0} and record is below {1}-{2}-{3}-{4}-{5}",
                                recordResult, _record.idNo, _record.foodCode, _record.restNo, _record.vadeNo, _pars.dvType));

                        if (recordResult == 0)
                        {
                            try
                            {
                                if (_pars.dvType == 2)
                                {
                                    // The frame carries a short year that is offset by 1400, so
                                    // mYear 3 becomes year 1403 in DateTools.SetValue.
                                    var dateTime = default(DateTime);
                                    DateTools.SetValue(ref dateTime, 1400 + _record.mYear, _record.mMonth, _record.mDay, _record.hour, _record.minute, _record.second);
                                    WriteAttendance(dateTime);
                                }

                                // The acknowledgement is sent only after WriteAttendance returns,
                                // so a failed store leaves the terminal without an
                                // acknowledgement.
                                _sendUdpClient.Connect(_remoteIpEndPoint);
                                _sendUdpClient.Send(buffer, length);
                            }
                            catch (Exception ex)
                            {
                                LoggingSystem.LogError(ex, "Attendance Record Not Stored");
                                // Cleared after a store failure; the next query frame assigns a
                                // fresh result in IsClubOfficer before reading it.
                                _dtoResultOfSelfValidation = null;
                            }
                        }
                        break;

                    // Command 71 is answered with an echo built from the password block that
                    // getdata_cmdx returns.
                    case 71:
                        _xLink.getdata_cmdx(data, ref _fingerPrintData, ref _disableFlag, ref _password2, ref _linkCode1);
                        _xLink.send_echox(ref buffer, ref _saveEnc, _password2);
                        LoggingSystem.LogMessage("Data receive from push in disable state");
                        _sendUdpClient.Connect(_remoteIpEndPoint);
                        _sendUdpClient.Send(buffer, length);
                        break;

                    default:
                        LoggingSystem.LogMessage(string.Format("Error in type of command, the command is not supported and command code is {0}", _pars.cmd));
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex, "When Receive Data In Monitoring Pw");
            }
            finally
            {
                // Re-arms the receive loop for the next datagram unless the socket was closed
                // meanwhile.
                if (_rcvUdpClient?.Client != null)
                    _rcvUdpClient?.BeginReceive(Callbackok, null);
            }
        }

        /// <summary>
        /// Returns true when the address equals a registered device IP; entries that do not parse
        /// as an address are compared as trimmed text, ignoring case.
        /// </summary>
        private bool IsOnlineDeviceAddress(IPAddress address)
        {
            // Reads the field once and iterates a copy, so PutInOnlineDevice or PutInOffline
            // changing the list on another thread does not break the loop; after Dispose the list
            // is null and every frame is rejected.
            var devices = _devices;
            if (address == null || devices == null)
                return false;

            foreach (var device in devices.ToList())
            {
                if (device == null || string.IsNullOrEmpty(device.IP))
                    continue;

                IPAddress deviceAddress;
                if (IPAddress.TryParse(device.IP.Trim(), out deviceAddress)
                        ? deviceAddress.Equals(address)
                        : string.Equals(device.IP.Trim(), address.ToString(), StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Builds one attendance record from the fields get_record just wrote to _record and _pars
        /// and hands it to AttendanceProcess; the caller must set _record first.
        /// </summary>
        private void WriteAttendance(DateTime dateTime)
        {
            var dataFromDevice = DtoDeviceAttendanceRecord.Create();
            dataFromDevice.DeviceKey = _record.idNo;
            dataFromDevice.DeviceID = (short)_pars.sysNo;
            // The terminal's in/out code is cast straight onto the in/out enum.
            dataFromDevice.InOut = (DalnoroDefinitions.InOutType)_record.ioType;
            dataFromDevice.VerifyMode = DalnoroDefinitions.ClockVerifyModeEnumeration.PasswordOnly;
            dataFromDevice.Producer = DalnoroDefinitions.ProducerEnumeration.PW;
            dataFromDevice.ConnectionType = DalnoroDefinitions.ConnectionTypeEnumeration.TcpIp;
            // DeviceDate keeps the DateTime itself, while DateTime and Time hold its Persian date
            // and time text.
            dataFromDevice.DateTime = dateTime.PersianDate();
            dataFromDevice.Time = dateTime.PersianTime();
            dataFromDevice.DeviceDate = dateTime;
            dataFromDevice.AttendanceProcess();
        }

        /// <summary>
        /// Validates and inserts the query as a self-service entry and stores the outcome in
        /// _dtoResultOfSelfValidation; returns true only when validation succeeded, some item has
        /// reason 1, and the reduced follow-up insert succeeded.
        /// </summary>
        private bool IsClubOfficer()
        {
            var selfAttendanceDateTime = default(DateTime);
            DateTools.SetValue(ref selfAttendanceDateTime, 1400 + _query.mYear, _query.mMonth, _query.mDay, _query.hour, _query.minute, _query.second);
            var dtoDataFileForSelf = DtoDataFileForSelf.Create();
            dtoDataFileForSelf.AttendancePersonnel_ID = _query.idNo;
            dtoDataFileForSelf.DateTime = selfAttendanceDateTime;
            dtoDataFileForSelf.Vade_ID = _query.vNo;
            dtoDataFileForSelf.SystemTime = selfAttendanceDateTime.PersianTime();
            dtoDataFileForSelf.PW_Device_ID = (short)_pars.sysNo;
            dtoDataFileForSelf.Rest_ID = _query.restNo;
            // The main food comes first and each dessert code above zero is appended in order 1 to
            // 7.
            var dtoCafeteriaFood = new List<short> { (short)_query.food };

            if (_query.desert1 > 0)
                dtoCafeteriaFood.Add(_query.desert1);
            if (_query.desert2 > 0)
                dtoCafeteriaFood.Add(_query.desert2);
            if (_query.desert3 > 0)
                dtoCafeteriaFood.Add(_query.desert3);
            if (_query.desert4 > 0)
                dtoCafeteriaFood.Add(_query.desert4);
            if (_query.desert5 > 0)
                dtoCafeteriaFood.Add(_query.desert5);
            if (_query.desert6 > 0)
                dtoCafeteriaFood.Add(_query.desert6);
            if (_query.desert7 > 0)
                dtoCafeteriaFood.Add(_query.desert7);

            dtoDataFileForSelf.DtoCafeteriaFoods = dtoCafeteriaFood;

            if (AppKeyStrings.IsDebugMode)
                LoggingSystem.LogData("Before send data for ValidateAndInsertSelfDataFile service", dtoDataFileForSelf);

            _dtoResultOfSelfValidation = new List<DtoDataFileForSelf> { dtoDataFileForSelf }.ValidateAndInsertSelfDataFile();

            var dtoResultOfValidationSelf = _dtoResultOfSelfValidation.First();
            // Reason 1 marks an allowed item; without one the first validation result stays stored
            // and the method returns false.
            if (dtoResultOfValidationSelf.OperationResult == DalnoroDefinitions.OperationResultStatus.Successful &&
                dtoResultOfValidationSelf.DtoDataFileForMonitorings.Any(t => (int)t.Reason == 1))
            {
                // Builds a copy of the result that keeps only the first banned-or-allowed item
                // followed by every banned item; the copy replaces the stored result only if its
                // insert succeeds.
                var results = new List<DtoResultOfValidationSelf>();
                var result = new DtoResultOfValidationSelf
                {
                    Self_ID = dtoResultOfValidationSelf.Self_ID,
                    AttendancePersonnel_ID = dtoResultOfValidationSelf.AttendancePersonnel_ID,
                    DateTime = dtoResultOfValidationSelf.DateTime,
                    Message = dtoResultOfValidationSelf.Message,
                    OperationResult = dtoResultOfValidationSelf.OperationResult,
                    DtoDataFileForMonitorings = new List<DtoDataFileForMonitoring>(),
                    FoodStates = dtoResultOfValidationSelf.FoodStates
                };
                var monitorings = new List<DtoDataFileForMonitoring>();
                var allowed = dtoResultOfValidationSelf.DtoDataFileForMonitorings.Where(t => t.Banned || (int)t.Reason == 1);
                var banned = dtoResultOfValidationSelf.DtoDataFileForMonitorings.Where(t => t.Banned);

                if (CollectionHelper.IsCollectionNotNullOrEmpty(allowed))
                    monitorings.Add(allowed.First());
                monitorings.AddRange(banned);
                result.DtoDataFileForMonitorings.AddRange(monitorings);
                results.Add(result);

                var insertResults = results.InsertSelfDataFile();
                if (insertResults.First().IsSuccessful)
                    _dtoResultOfSelfValidation = results;
                return insertResults.First().IsSuccessful;
            }

            if (AppKeyStrings.IsDebugMode)
                LoggingSystem.LogData("After call ValidateAndInsertSelfDataFile service", _dtoResultOfSelfValidation);

            return false;
        }

        /// <summary>
        /// Links to the terminal in _linkParams and reads its status on a worker, waiting at most
        /// timeout seconds; a timeout of 0 does not wait at all. Returns true for status codes Okay
        /// or CheckRecalcError and copies version, link code and system code from the status.
        /// </summary>
        public bool Connect()
        {
            var errorCode = PwErrorEnum.Okay;
            _statusInfo = new PW_STATUS_TYPE
            {
                dateTime = new byte[12],
                ver = new byte[2],
                biosVer = new byte[2],
                grpCodes = new ushort[32]
            };

            // The gate lock and abandoned flag keep a worker that finishes after the wait gave up
            // from writing the shared fields or changing the key.
            var gate = new object();
            var abandoned = false;

            Action connectAndFetchStatus = () =>
            {
                errorCode = (PwErrorEnum)_xLink.link_on_pw(_linkParams, false, ref _statusInfo);
                lock (gate)
                {
                    if (abandoned) return;

                    // Only hardware types 0 and 3 with an acceptable status update fields inside
                    // the worker; on success the caller copies the same fields again after the
                    // wait.
                    if (_linkParams.hwType != 3 && _linkParams.hwType != 0 ||
                        errorCode != PwErrorEnum.Okay && errorCode != PwErrorEnum.CheckRecalcError)
                        return;

                    _versionIn = _statusInfo.ver;
                    _encCode = _statusInfo.link_code1;
                    _rSysCode = _statusInfo.sysCode;

                    // System code 10 forces sysId 30 in the shared link parameters.
                    if (_rSysCode == 10) _linkParams.sysId = 30;

                    if (_statusInfo.link_enc_disable == 1) return;

                    // A CheckRecalcError from the link plus a password that the device accepts
                    // triggers a reset of the communication key to the device password.
                    if (_validatePassword(_devicePassword) && errorCode == PwErrorEnum.CheckRecalcError)
                        ChangeCommunicationKey(string.Empty, _devicePassword);
                }
            };

            // The wait handle signals when the worker completes; the callback calls EndInvoke so a
            // worker exception is logged instead of lost.
            var resultCoreservePw = connectAndFetchStatus.BeginInvoke(ar =>
            {
                try
                {
                    connectAndFetchStatus.EndInvoke(ar);
                }
                catch (Exception ex)
                {
                    LoggingSystem.LogError(ex, "Read Status Of Pw Has Throw Error");
                }
            }, null);

            // timeout is in seconds; for example 5 gives a 5000 ms wait.
            var completed = resultCoreservePw.AsyncWaitHandle.WaitOne(_linkParams.timeout * 1000);
            if (!completed)
            {
                lock (gate)
                    abandoned = true;
            }

            if (!completed ||
                errorCode != PwErrorEnum.Okay && errorCode != PwErrorEnum.CheckRecalcError)
            {
                return false;
            }

            _versionIn = _statusInfo.ver;
            _encCode = _statusInfo.link_code1;

            _rSysCode = _statusInfo.sysCode;

            if (_rSysCode == 10) _linkParams.sysId = 30;
            // System code 11 switches the shared hardware type to 4, which changes the branch
            // ChangeCommunicationKey and _validatePassword take for this device.
            if (_statusInfo.sysCode == 11) _linkParams.hwType = 4;

            LoggingSystem.LogMessage(string.Format("Put In Online Test Connection For Device Ip: {0} And Result Code : {1}",
                _linkParams.pwIP, resultCoreservePw));

            return true;
        }

        /// <summary>
        /// Hardware types other than 0 and 3 set the device password through ChangeDevicePassword;
        /// for 0 and 3 the key is sent with nC_op and a result above zero throws.
        /// </summary>
        public void ChangeCommunicationKey(string oldPassword, string newPassword)
        {
            if (this._linkParams.hwType != 3 && this._linkParams.hwType != 0)
            {
                this.ChangeDevicePassword(newPassword);
            }
            else
            {
                if (oldPassword.Length > 6 || newPassword.Length > 6)
                {
                    var argumentException = new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.ArgumentNullError, "");
                }

                bool flag = this._validatePassword(oldPassword);

                // Pads to six ASCII characters, so "12" becomes "12" followed by four spaces.
                string str1 = newPassword.PadRight(6, ' ');

                byte[] numArray = Encoding.ASCII.GetBytes(str1);

                // An empty new password sends a 32-byte block with bytes 6 to 11 set to 54 through
                // 59.
                if (string.IsNullOrEmpty(newPassword))
                {
                    numArray = new byte[32];
                    for (byte index = 6; index < (byte)12; ++index)
                        numArray[(int)index] = (byte)((uint)index + 48U);
                }

                var returnedFlag = this._xLink.nC_op(this._linkParams, numArray, (byte)12);

                if (returnedFlag > 0)
                {
                    var communicationKeyNotChangedException = InputParameterValidationException.Create(returnedFlag, DalnoroDefinitions.ProducerEnumeration.PW, DalnoroDefinitions.EnrollStandardEnumeration.NotDefined, "");
                    throw communicationKeyNotChangedException;
                }
                // After a successful change the link code is marked 92, which _validatePassword
                // uses to pick its filler bytes.
                this._encCode = (byte)92;
            }
        }

        /// <summary>
        /// Asks the terminal through get_data whether the padded password is accepted; returns true
        /// only when get_data returns 0.
        /// </summary>
        private bool _validatePassword(string password)
        {
            byte ofset = (byte)0;
            byte size = (byte)0;
            string str1 = password.PadRight(6, ' ');

            byte[] buffer = Encoding.ASCII.GetBytes(str1);
            short num;
            // Empty passwords and hardware type 11 use a 32-byte block with bytes at 0, 3, 6 and
            // 9; with link code 92 they are 48, 51, 54 and 57, otherwise each is one higher.
            if (string.IsNullOrEmpty(password) || this._linkParams.hwType == 11)
            {
                buffer = new byte[32];
                if (this._encCode == (byte)92)
                {
                    for (int index = 0; index < 12; index += 3)
                        buffer[index] = (byte)((uint)index + 48U);
                }
                else
                {
                    for (int index = 0; index < 12; index += 3)
                        buffer[index] = (byte)((uint)index + 49U);
                }
            }

            num = this._xLink.get_data(this._linkParams, buffer, ref ofset, ref size, this._versionIn);

            if (num > 0)
            {
                var unKnowException = InputParameterValidationException.Create(num, DalnoroDefinitions.ProducerEnumeration.PW, DalnoroDefinitions.EnrollStandardEnumeration.NotDefined, "");
            }
            if (num != 0)
                return false;
            return true;
        }

        /// <summary>
        /// Only hardware types 0, 2, 3, 4, 5 and 7 are handled; any other type throws
        /// DevicePasswordIsNotSupported, and a positive set_pw result throws with that code.
        /// </summary>
        public bool ChangeDevicePassword(string key)
        {
            switch (this._linkParams.hwType)
            {
                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                    if (key.Length < 0 || key.Length > 4)
                    {
                        var outOfRangeException = new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.ArgumentOutOfRangeException, "");
                    }
                    var encodingKey = this._xLink.set_pw(this._linkParams, key);

                    if (encodingKey > 0)
                    {
                        var unknownException = InputParameterValidationException.Create(encodingKey, DalnoroDefinitions.ProducerEnumeration.PW, DalnoroDefinitions.EnrollStandardEnumeration.NotDefined, "");
                        throw unknownException;
                    }
                    break;

                default:
                    throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.DevicePasswordIsNotSupported, "");
            }

            return true;
        }

        /// <summary>
        /// Resets the header to the constructor defaults, command 70 and zeros, before check_frame
        /// parses a new datagram into it; a non-zero return makes Callbackok drop the frame.
        /// </summary>
        private short CheckFrame(byte[] data, ref ONLINE_FRAME_PARAMS pars)
        {
            pars.cmd = 70;
            pars.hwType = 0;
            pars.sysNo = 0;
            pars.dvType = 0;

            return this._xLink.check_frame(data, ref pars);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the device list is released; with it null, IsOnlineDeviceAddress rejects every
        /// later frame, and repeated calls return early.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            this._devices = null;
            this._disposed = true;
        }

        #endregion
    }
}
