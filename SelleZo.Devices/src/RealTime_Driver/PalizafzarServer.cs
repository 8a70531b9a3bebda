/*
 * Acts as a TCP/IP server for attendance terminals driven through the PalizTiara library, and
 * turns that library's event-driven protocol into blocking calls. Each request method clears or
 * resets a shared result field and sends a TiaraServerProtocol command for the terminal whose
 * serial number is the integer terminal name. It blocks until the send task finishes, then waits
 * on an AutoResetEvent for at most OperationTimeout. A matching handler, subscribed in
 * StartTiaraServer, writes the reply into that field and signals the event, so the method returns
 * the reply or, if none comes in time, whatever the field held. Live traffic logs skip this path
 * and go straight to violation registration.
 */
namespace SelleZo.Devices.RealTime_Driver
{
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts;
    using PalizTiara.Api;
    using PalizTiara.Api.CallBacks;
    using PalizTiara.Api.Models;
    using PalizTiara.Protocol;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using global::ServiceShared.DeviceConcepts;
    using global::ServiceShared.ServiceLayerShared;

    /// <summary>
    /// Only one instance exists per process, through lazyInstance and the private constructor.
    /// Every reply lands in its instance fields and no locking is shown, so overlapping calls of
    /// the same kind write the same fields.
    /// </summary>
    public class PalizafzarServer : IDisposable
    {
        /// <summary>
        /// Guards StartTiaraServer against a second start. It is set only after
        /// TiaraServerManager.Start returns and is cleared by StopTiaraServer.
        /// </summary>
        private bool isRunning;

        /// <summary>
        /// Created on the first start and kept after a stop, so a later start reuses the same
        /// manager and its configuration.
        /// </summary>
        private TiaraServerManager tiaraServerManager;

        /// <summary>
        /// Bounds every wait for a reply; set from the seconds passed to StartTiaraServer.
        /// </summary>
        private TimeSpan operationTimeout;

        private bool isSetDeviceDateTime;

        /// <summary>
        /// Signalled by OnSetDeviceDateTimeActionEvent. Each AutoResetEvent here releases one
        /// waiting call and then resets itself.
        /// </summary>
        private readonly AutoResetEvent isSetDeviceDateTimeAutoResetEvent = new AutoResetEvent(false);

        private DateTime requestedDeviceDateTime;

        private readonly AutoResetEvent requestedDeviceDateTimeAutoResetEvent = new AutoResetEvent(false);

        private string deviceDetail;

        private readonly AutoResetEvent deviceDetailAutoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// When true, OnLogRequestEvent signals the count event instead of the records event.
        /// GetAttendanceCount sets it around its request.
        /// </summary>
        private bool shouldOperationBeStoped;

        private readonly AutoResetEvent deviceAttendanceRecordCountAutoResetEvent = new AutoResetEvent(false);

        private readonly AutoResetEvent deviceAttendanceRecordsAutoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Filled by OnLogRequestEvent and cleared at the start of each attendance request. The
        /// attendance methods return this same list object, not a copy.
        /// </summary>
        private readonly List<DtoDeviceAttendanceRecord> deviceAttendanceRecords = new List<DtoDeviceAttendanceRecord>();

        private int deviceStorageUsed;

        private int deviceStorageCapacity;

        /// <summary>
        /// OnUserInfoListEvent replaces this list rather than appending to it, so the Clear calls
        /// before a request only matter when no reply arrives.
        /// </summary>
        private List<long> deviceCardsList = new List<long>();

        /// <summary>
        /// Read by ConvertUserInfoModelToDeviceUserInfo to decide which biometric templates to
        /// copy. GetUserInfo and GetUserInfoList set it before sending their requests.
        /// </summary>
        private Dalnoro.SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType;

        /// <summary>
        /// Each conversion overwrites this field with a fresh object, so the entries appended to
        /// recievedDtoDeviceUserInfoList stay distinct.
        /// </summary>
        private DtoDeviceUserInfo recievedDtoDeviceUserInfo = new DtoDeviceUserInfo();

        private readonly List<DtoDeviceUserInfo> recievedDtoDeviceUserInfoList = new List<DtoDeviceUserInfo>();

        private readonly AutoResetEvent deviceCardsListActionAutoResetEvent = new AutoResetEvent(false);

        private readonly AutoResetEvent recievedDtoDeviceUserInfoAutoResetEvent = new AutoResetEvent(false);

        private readonly AutoResetEvent recievedDtoDeviceUserInfoListAutoResetEvent = new AutoResetEvent(false);

        private readonly AutoResetEvent requestedDeviceStorageInfoAutoResetEvent = new AutoResetEvent(false);

        private bool userActionResult;

        private readonly AutoResetEvent userActionAutoResetEvent = new AutoResetEvent(false);

        private bool setActionResult;

        private readonly AutoResetEvent setActionAutoResetEvent = new AutoResetEvent(false);

        private bool isSetDeviceUserInfo;

        private readonly AutoResetEvent isSetDeviceUserInfoAutoResetEvent = new AutoResetEvent(false);

        private readonly AutoResetEvent deviceEmployeeOperationResultAutoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// OnDeviceEmployeeOperationResultEvent adds an entry here only for a failed reply.
        /// UploadEmployees reads an empty list as success.
        /// </summary>
        private readonly List<DtoDeviceEmployeeOperationResult> deviceEmployeeOperationResult = new List<DtoDeviceEmployeeOperationResult>();

        /// <summary>
        /// Set by Dispose(bool) so that the server is stopped only once.
        /// </summary>
        private bool disposed;

        private PalizafzarServer()
        {
        }

        #region property
        /// <summary>
        /// Lazy&lt;T&gt; in its default thread-safe mode runs the private constructor once, on the
        /// first access to Instance.
        /// </summary>
        private static readonly Lazy<PalizafzarServer> lazyInstance = new Lazy<PalizafzarServer>(() => new PalizafzarServer());

        private TimeSpan OperationTimeout
        {
            get { return this.operationTimeout; }
            set { this.operationTimeout = value; }
        }

        public static PalizafzarServer Instance
        {
            get
            {
                return lazyInstance.Value;
            }
        }
        #endregion

        #region StartTiaraServer

        /// <summary>
        /// Returns at once if the server is already running. Any exception is traced and swallowed;
        /// if it is thrown before isRunning is set, isRunning stays false.
        /// </summary>
        public void StartTiaraServer(int serverPort, int operationTimeout)
        {
            try
            {
                if (this.isRunning)
                {
                    System.Diagnostics.Debug.WriteLine("Tiara service started before");
                    return;
                }

                // The license check and configuration run only when the manager is first created.
                // On later starts serverPort is not used, because the existing manager is reused.
                if (this.tiaraServerManager == null)
                {
                    TiaraServerManager.CheckLicense();
                    TiaraServerManager.CreateConfig(System.Net.IPAddress.Any, serverPort);

                    this.tiaraServerManager = new TiaraServerManager(System.Net.IPAddress.Any);
                }

                TiaraServerManager.Start(this.tiaraServerManager);

                this.isRunning = true;
                // The arguments are days, hours, minutes and seconds. With operationTimeout = 30,
                // every wait lasts up to 30 s.
                this.OperationTimeout = new TimeSpan(0, 0, 0, operationTimeout);

                // OnUserAction gets two handlers. Every user-action reply therefore sets both the
                // set-user-info result and the user-action result and signals both events.
                this.tiaraServerManager.OnUserAction += this.OnSetUserInfoActionEvent;
                this.tiaraServerManager.OnUserInfo += this.OnUserInfoEvent;
                this.tiaraServerManager.OnUserList += this.OnUserInfoListEvent;
                this.tiaraServerManager.OnLogRequest += this.OnLogRequestEvent;
                this.tiaraServerManager.OnUserAction += this.OnUserActionEvent;
                this.tiaraServerManager.OnDeviceInfo += this.OnDeviceInfoEvent;

                this.tiaraServerManager.OnDeviceStorageInfo += this.OnDeviceStorageInfoEvent;
                // OnSetAction also has two handlers, here and below. A set-action reply sets both
                // the date-time result and the set-action result.
                this.tiaraServerManager.OnSetAction += this.OnSetDeviceDateTimeActionEvent;

                this.tiaraServerManager.OnMassUserInfo += this.OnMassUserInfoEvent;
                this.tiaraServerManager.OnLiveTrafficLog += OnLiveTrafficLogEvent;
                this.tiaraServerManager.OnSetAction += this.OnSetActionEvent;
                this.tiaraServerManager.OnMassUserAction += this.OnDeviceEmployeeOperationResultEvent;

                this.tiaraServerManager.OnDeviceDateTimeInfo += this.OnDeviceDateTimeInfoEvent;

                System.Diagnostics.Debug.WriteLine("Tiara service start successfully");
                // Blocks the caller for one second after subscribing, before returning.
                Thread.Sleep(1000);
            }
            catch (Exception exception)
            {
                DalnoroTracer.WriteExceptionWithLocation(exception, "Error on tiara Service Start");
            }
        }

        #endregion

        #region StopTiaraServer

        /// <summary>
        /// Does nothing when ProjectConfigurations.Instance is null or no manager was ever created.
        /// Handlers are detached before stopping, so the next start, which subscribes again, does
        /// not attach each handler twice.
        /// </summary>
        public void StopTiaraServer()
        {
            if (ProjectConfigurations.Instance == null || this.tiaraServerManager == null)
            {
                return;
            }

            try
            {
                this.tiaraServerManager.OnUserAction -= this.OnSetUserInfoActionEvent;
                this.tiaraServerManager.OnUserInfo -= this.OnUserInfoEvent;
                this.tiaraServerManager.OnUserList -= this.OnUserInfoListEvent;
                this.tiaraServerManager.OnLogRequest -= this.OnLogRequestEvent;
                this.tiaraServerManager.OnUserAction -= this.OnUserActionEvent;
                this.tiaraServerManager.OnDeviceInfo -= this.OnDeviceInfoEvent;

                this.tiaraServerManager.OnDeviceStorageInfo -= this.OnDeviceStorageInfoEvent;
                this.tiaraServerManager.OnSetAction -= this.OnSetDeviceDateTimeActionEvent;

                this.tiaraServerManager.OnMassUserInfo -= this.OnMassUserInfoEvent;
                this.tiaraServerManager.OnLiveTrafficLog -= OnLiveTrafficLogEvent;
                this.tiaraServerManager.OnSetAction -= this.OnSetActionEvent;
                this.tiaraServerManager.OnMassUserAction -= this.OnDeviceEmployeeOperationResultEvent;

                this.tiaraServerManager.OnDeviceDateTimeInfo -= this.OnDeviceDateTimeInfoEvent;

                // The manager object is kept. A later StartTiaraServer therefore skips creation
                // and goes straight to Start.
                TiaraServerManager.Stop(this.tiaraServerManager);
                this.isRunning = false;
                System.Diagnostics.Debug.WriteLine("Tiara service stopped");
            }
            catch (Exception exception)
            {
                DalnoroTracer.WriteExceptionWithLocation(exception, "Error on tiara service stop");
            }
        }

        #endregion

        #region TcpIpTiara

        #region IsTerminalOnline

        /// <summary>
        /// Asks the library for the status of every connected device. It returns true only when a
        /// device's serial number equals terminalName as text, ignoring case, and that device is
        /// online; for example, 1024 matches serial "1024". Unlike the other requests it awaits
        /// rather than blocks.
        /// </summary>
        internal async Task<bool> IsTerminalOnlineAsync(int terminalName)
        {
            var deviceStatuses = await TiaraServerProtocol.GetDeviceStatus(this.tiaraServerManager);

            return deviceStatuses.Exists(deviceStatus => string.Equals(deviceStatus.SerialNumber, terminalName.ToString(), StringComparison.OrdinalIgnoreCase) && deviceStatus.IsOnline);
        }

        #endregion

        #region SetDeviceDateTime

        /// <summary>
        /// Returns false both when the terminal rejects the time and when no reply arrives within
        /// OperationTimeout. The Reset discards a signal left by an earlier OnSetAction reply, such
        /// as one from ExecuteSetAction, which shares that event.
        /// </summary>
        internal bool SetDeviceDateTime(int terminalName, DateTime dateTime)
        {
            this.isSetDeviceDateTime = false;
            this.isSetDeviceDateTimeAutoResetEvent.Reset();

            // .Wait only covers sending the command; the answer arrives later through OnSetAction.
            TiaraServerProtocol.SetDeviceDateTime(this.tiaraServerManager, TiaraServerProtocol.CreateDateTimeModel(dateTime), terminalName.ToString()).Wait(CancellationToken.None);
            this.isSetDeviceDateTimeAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.isSetDeviceDateTime;
        }

        private void OnSetDeviceDateTimeActionEvent(object source, SetActionEventArgs e)
        {
            this.isSetDeviceDateTime = e.IsSucceed;
            this.isSetDeviceDateTimeAutoResetEvent.Set();
        }

        #endregion

        #region GetDeviceDateTime

        /// <summary>
        /// Returns DateTime.MinValue if no reply arrives within OperationTimeout.
        /// </summary>
        internal DateTime GetDeviceDateTime(int terminalName)
        {
            this.requestedDeviceDateTime = DateTime.MinValue;
            TiaraServerProtocol.GetDeviceDateTime(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);
            this.requestedDeviceDateTimeAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.requestedDeviceDateTime;
        }

        private void OnDeviceDateTimeInfoEvent(object source, DeviceDateTimeInfoEventArgs deviceDateTimeInfoEventArgs)
        {
            // The raw device clock value is passed through DalnoroDateTime.ConvertFromUnixTime
            // before it is stored.
            this.requestedDeviceDateTime = DalnoroDateTime.ConvertFromUnixTime(deviceDateTimeInfoEventArgs.Data.RawDeviceDateTimeInfo.Value);
            this.requestedDeviceDateTimeAutoResetEvent.Set();
        }

        #endregion

        #region GetDeviceInfo

        /// <summary>
        /// Returns the serial number the terminal reports, or an empty string on timeout.
        /// </summary>
        internal string GetDeviceInfo(int terminalName)
        {
            this.deviceDetail = string.Empty;

            TiaraServerProtocol.GetDeviceInfo(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);

            this.deviceDetailAutoResetEvent.WaitOne(this.OperationTimeout);
            return this.deviceDetail;
        }

        private void OnDeviceInfoEvent(object source, DeviceInfoEventArgs e)
        {
            this.deviceDetail = e.Data.SerialNumber;
            this.deviceDetailAutoResetEvent.Set();
        }

        #endregion

        #region StartDeviceMonitoring

        /// <summary>
        /// Asks the terminal to push live traffic logs. These arrive through OnLiveTrafficLogEvent,
        /// not through any waiting call, until StopDeviceMonitoring is called.
        /// </summary>
        public void StartDeviceMonitoring(int terminalName)
        {
            TiaraServerProtocol.StartLiveTrafficMonitoringData(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);
        }

        #endregion

        #region StopDeviceMonitoring

        public void StopDeviceMonitoring(int terminalName)
        {
            TiaraServerProtocol.StopLiveTrafficMonitoringData(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);
        }

        #endregion

        #region GetAttendanceCount

        /// <summary>
        /// Counts the records that arrive before the wait ends; for example, a reply carrying 12
        /// records for the range returns 12.
        /// </summary>
        internal int GetAttendanceCount(int terminalName, DateTime startDateTime, DateTime endDateTime)
        {
            // The flag is cleared by the handler, or after the wait if no reply arrives.
            this.shouldOperationBeStoped = true;
            this.GetAttendanceLogsIntenal(terminalName, startDateTime, endDateTime, this.deviceAttendanceRecordCountAutoResetEvent);
            this.shouldOperationBeStoped = false;

            // The shared list stays filled after counting, until the next attendance request
            // clears it.
            return this.deviceAttendanceRecords.Count;
        }

        /// <summary>
        /// Returns the shared list, which the next attendance request clears. A caller that keeps
        /// the records across requests has to copy them.
        /// </summary>
        internal List<DtoDeviceAttendanceRecord> GetAttendanceRecords(int terminalName, DateTime startDateTime, DateTime endDateTime)
        {
            this.GetAttendanceLogsIntenal(terminalName, startDateTime, endDateTime, this.deviceAttendanceRecordsAutoResetEvent);
            return this.deviceAttendanceRecords;
        }

        #endregion

        #region FetchAttendanceRecords

        /// <summary>
        /// Behaves exactly like GetAttendanceRecords: same request, same wait handle, same shared
        /// list.
        /// </summary>
        internal List<DtoDeviceAttendanceRecord> FetchAttendanceRecords(int terminalName, DateTime startDateTime, DateTime endDateTime)
        {
            this.GetAttendanceLogsIntenal(terminalName, startDateTime, endDateTime, this.deviceAttendanceRecordsAutoResetEvent);
            return this.deviceAttendanceRecords;
        }

        /// <summary>
        /// Sends one log request for the range and waits on the given handle. The handler chooses
        /// which event to signal from shouldOperationBeStoped, so the handle passed must match that
        /// flag.
        /// </summary>
        private void GetAttendanceLogsIntenal(int terminalName, DateTime startDateTime, DateTime endDateTime, WaitHandle waitHandle)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            if (startDateTime >= endDateTime)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed,
                    "Start date must greater than end date");
            }

            var dateRangeRequestModel = new LogRequestModel();

            // Each bound is the converted Unix time multiplied by 100, the same scale that
            // ConvertLogToAttendanceRecord divides out of log dates; a converted value of 5000 is
            // sent as 500000. The cast to long happens before the multiplication, so the product
            // is computed in 64 bits.
            dateRangeRequestModel.BeginTime = (long)DalnoroDateTime.ConvertToUnixTime(startDateTime) * 100;
            dateRangeRequestModel.EndTime = (long)DalnoroDateTime.ConvertToUnixTime(endDateTime) * 100;

            // Cleared before sending, so that only replies to this request fill the list.
            this.deviceAttendanceRecords.Clear();

            TiaraServerProtocol.RequestLog(this.tiaraServerManager, terminalName.ToString(), dateRangeRequestModel).Wait(CancellationToken.None);

            // The result of WaitOne is not checked. After a timeout the caller gets whatever
            // records arrived, possibly none.
            waitHandle.WaitOne(this.OperationTimeout);
        }

        #endregion

        #region AttendanceLogEvents

        /// <summary>
        /// Converts every record in the reply into the shared list, tracing and skipping any record
        /// whose conversion throws. A reply whose record set is null adds nothing but still
        /// signals.
        /// </summary>
        private void OnLogRequestEvent(object source, LogRequestEventArgs e)
        {
            if (e.Data.AttendanceRecordSet != null)
            {
                var rawAttendanceRecords = e.Data.AttendanceRecordSet;

                for (var index = 0; index < rawAttendanceRecords.Length; index++)
                {
                    var trafficLogDataModel = rawAttendanceRecords[index];

                    try
                    {
                        this.deviceAttendanceRecords.Add(ConvertLogToAttendanceRecord(trafficLogDataModel));
                    }
                    catch (Exception exception)
                    {
                        DalnoroTracer.WriteLogErrorWithLocation("Error while get attendance logs from paliz with error: " + exception.Message);
                    }
                }
            }

            // The flag set by GetAttendanceCount routes this signal to the count event. Clearing
            // it here sends later replies to the records event.
            if (this.shouldOperationBeStoped == true)
            {
                this.shouldOperationBeStoped = false;
                this.deviceAttendanceRecordCountAutoResetEvent.Set();
                return;
            }

            this.deviceAttendanceRecordsAutoResetEvent.Set();
        }

        /// <summary>
        /// Static, because it uses no instance state. It ignores the event when the source or data
        /// is null or the library reports the log as invalid, and it traces any failure so no
        /// exception leaves the handler.
        /// </summary>
        private static void OnLiveTrafficLogEvent(object source, LiveTrafficEventArgs e)
        {
            try
            {
                if (source != null && e?.Data != null && TiaraServerProtocol.IsValidLog(e.Data))
                {
                    ViolationsBL.Current.RegisterViolationRealTimeClockLogFromPalizbackup(ConvertLogToAttendanceRecord(e.Data));
                }
            }
            catch (Exception exception)
            {
                DalnoroTracer.WriteLogErrorWithLocation("Error in paliz real time date receive with error: " + exception.Message);
            }
        }

        /// <summary>
        /// Builds an attendance record from one library log, for both requested and live logs. The
        /// date is divided by 100 before conversion, which undoes the scale used in log requests:
        /// 500000 is converted as 5000. ClockVerifyMode is always Face, whatever the log holds.
        /// </summary>
        private static DtoDeviceAttendanceRecord ConvertLogToAttendanceRecord(LogBaseModel trafficLogDataModel)
        {
            DateTime currentDateTime = DalnoroDateTime.ConvertFromUnixTime(trafficLogDataModel.Date / 100);

            var dtoDeviceAttendanceRecord = new DtoDeviceAttendanceRecord();
            dtoDeviceAttendanceRecord.Identification = DalnoroIntegerConvertor.ConvertIntToDouble(trafficLogDataModel.Id);

            dtoDeviceAttendanceRecord.UniqueIndex = (uint)trafficLogDataModel.IndexNumber;
            dtoDeviceAttendanceRecord.DateTime = currentDateTime;
            dtoDeviceAttendanceRecord.BaseDate = DalnoroDateTime.GetPersianDate(currentDateTime);
            dtoDeviceAttendanceRecord.BaseTime = DalnoroDateTime.GetTime(currentDateTime);

            dtoDeviceAttendanceRecord.ClockVerifyMode = Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.Face;
            dtoDeviceAttendanceRecord.Producer = Dalnoro.SharedConcepts.DalnoroDefinitions.ProducerEnumeration.Paliz;
            dtoDeviceAttendanceRecord.ConnectionType = Dalnoro.SharedConcepts.DalnoroDefinitions.ConnectionTypeEnumeration.TcpIp;
            dtoDeviceAttendanceRecord.PortNumber = (int)trafficLogDataModel.PortId;
            return dtoDeviceAttendanceRecord;
        }

        #endregion

        #region GetStorageInfo

        /// <summary>
        /// Returns the used figure from a storage-info reply. On timeout it returns the figure from
        /// the last reply, or 0 if no reply has ever arrived.
        /// </summary>
        internal int GetStorageUsed(int terminalName)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            TiaraServerProtocol.GetDeviceStorageInfo(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);

            this.requestedDeviceStorageInfoAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.deviceStorageUsed;
        }

        /// <summary>
        /// Sends the same request as GetStorageUsed. Each reply fills both figures, so either
        /// method also refreshes the other's value.
        /// </summary>
        internal int GetStorageCapacity(int terminalName)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            TiaraServerProtocol.GetDeviceStorageInfo(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);

            this.requestedDeviceStorageInfoAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.deviceStorageCapacity;
        }

        /// <summary>
        /// Stores both figures, each cast to int, before signalling.
        /// </summary>
        private void OnDeviceStorageInfoEvent(object source, DeviceStorageInfoEventArgs e)
        {
            this.deviceStorageUsed = (int)e.Data.Used;
            this.deviceStorageCapacity = (int)e.Data.Capacity;
            this.requestedDeviceStorageInfoAutoResetEvent.Set();
        }

        #endregion

        #region GetUserIds

        /// <summary>
        /// Returns how many user ids the terminal reported. On timeout it returns 0, because the
        /// list was cleared before the request.
        /// </summary>
        internal int GetUserIdCount(int terminalName)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            this.deviceCardsList.Clear();

            TiaraServerProtocol.ListUserIds(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);

            this.deviceCardsListActionAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.deviceCardsList.Count;
        }

        /// <summary>
        /// Sends the same request as GetUserIdCount and returns a new list in which each long id is
        /// cast to uint.
        /// </summary>
        internal List<uint> GetUserIds(int terminalName)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            this.deviceCardsList.Clear();

            TiaraServerProtocol.ListUserIds(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);

            this.deviceCardsListActionAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.deviceCardsList.Select(userId => (uint)userId).ToList();
        }

        #endregion

        #region GetUserInfo

        /// <summary>
        /// Sends ListUser with the arguments 1 and 5000 and returns the shared list that
        /// OnMassUserInfoEvent fills. The wait ends at the first mass reply.
        /// </summary>
        internal List<DtoDeviceUserInfo> GetUserInfoList(int terminalName, Dalnoro.SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            this.enrollType = enrollType;

            this.recievedDtoDeviceUserInfoList.Clear();
            TiaraServerProtocol.ListUser(this.tiaraServerManager, terminalName.ToString(), new UserListRequestModel(1, 5000)).Wait(CancellationToken.None);

            this.recievedDtoDeviceUserInfoListAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.recievedDtoDeviceUserInfoList;
        }

        /// <summary>
        /// Requests one user by id. OnUserInfoEvent converts the reply into
        /// recievedDtoDeviceUserInfo, and that field is returned.
        /// </summary>
        internal DtoDeviceUserInfo GetUserInfo(int terminalName, long userId, Dalnoro.SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            this.enrollType = enrollType;

            var userIdModel = new UserIdModel();
            userIdModel.Value = userId;
            TiaraServerProtocol.GetUserInfo(this.tiaraServerManager, userIdModel, terminalName.ToString()).Wait(CancellationToken.None);

            this.recievedDtoDeviceUserInfoAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.recievedDtoDeviceUserInfo;
        }

        /// <summary>
        /// Answers a user-id list request; a null id list from the device becomes an empty list.
        /// </summary>
        private void OnUserInfoListEvent(object source, UserListEventArgs e)
        {
            this.deviceCardsList = e.Data.UserList != null ? e.Data.UserList.ToList() : new List<long>();

            this.deviceCardsListActionAutoResetEvent.Set();
        }

        private void OnUserInfoEvent(object source, UserInfoEventArgs e)
        {
            var userInfoModel = e.Data;
            this.ConvertUserInfoModelToDeviceUserInfo(userInfoModel);
            this.recievedDtoDeviceUserInfoAutoResetEvent.Set();
        }

        /// <summary>
        /// Converts the users of one mass reply in order and appends each. Every conversion creates
        /// a new object, so the appended entries are not shared. One signal follows the whole
        /// batch.
        /// </summary>
        private void OnMassUserInfoEvent(object source, MassUserInfoEventArgs e)
        {
            var userInfoModels = e.Data.UserInfoList;

            for (var index = 0; index < userInfoModels.Length; index++)
            {
                var currentUserInfoModel = userInfoModels[index];
                this.ConvertUserInfoModelToDeviceUserInfo(currentUserInfoModel);

                this.recievedDtoDeviceUserInfoList.Add(this.recievedDtoDeviceUserInfo);
            }

            this.recievedDtoDeviceUserInfoListAutoResetEvent.Set();
        }

        #endregion

        #region ExecuteUserAction

        /// <summary>
        /// Sends a UserExists query for userId and returns the reply's success flag, or false on
        /// timeout. The same reply also runs OnSetUserInfoActionEvent.
        /// </summary>
        internal bool ExecuteUserAction(int terminalName, long userId)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            if (userId < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.ItemNotFound,
                    "User id is not valid");
            }

            this.userActionResult = false;
            this.userActionAutoResetEvent.Reset();
            TiaraServerProtocol.UserExists(this.tiaraServerManager, terminalName.ToString(), new UserIdModel(userId)).Wait(CancellationToken.None);

            this.userActionAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.userActionResult;
        }

        private void OnUserActionEvent(object source, UserActionEventArgs e)
        {
            this.userActionResult = e.IsSucceed;
            this.userActionAutoResetEvent.Set();
        }

        #endregion

        #region ExecuteSetAction

        /// <summary>
        /// Sends DeleteAllUsers and returns whether the terminal reports success, or false on
        /// timeout. The reply also runs OnSetDeviceDateTimeActionEvent, which is attached to the
        /// same OnSetAction event.
        /// </summary>
        internal bool ExecuteSetAction(int terminalName)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            this.setActionResult = false;
            this.setActionAutoResetEvent.Reset();
            TiaraServerProtocol.DeleteAllUsers(this.tiaraServerManager, terminalName.ToString()).Wait(CancellationToken.None);

            this.setActionAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.setActionResult;
        }

        private void OnSetActionEvent(object source, SetActionEventArgs e)
        {
            this.setActionResult = e.IsSucceed;
            this.setActionAutoResetEvent.Set();
        }

        #endregion

        #region EnrollUser

        /// <summary>
        /// Converts the user through the bulk-upload path by wrapping it in a one-item list and
        /// taking the single result. It then attaches templates, sends SetUserInfo and returns the
        /// success flag of the next OnUserAction reply, or false on timeout.
        /// </summary>
        internal bool EnrollUser(int terminalName, DtoDeviceUserInfo userInfo)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            if (userInfo.DeviceUniqueIndex < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.ItemNotFound, "User is not valid");
            }

            List<DtoDeviceUserInfo> dtoDeviceUserInfoList = new List<DtoDeviceUserInfo>();

            dtoDeviceUserInfoList.Add(userInfo);

            var palizUser = ConvertToUserInfoModels(dtoDeviceUserInfoList).First();

            // Face and fingerprint templates are attached only when the user has some. Each one
            // carries the user's DeviceUniqueIndex as its UserId.
            if (Dalnoro.Common.CollectionHelper.IsCollectionNotNullOrEmpty<DtoDeviceFaceData>(userInfo.DeviceFaceDatas))
            {
                palizUser.FaceDataList = userInfo.DeviceFaceDatas.Select(faceData =>
                    new FaceModel
                    {
                        UserId = userInfo.DeviceUniqueIndex,
                        FaceData = faceData.Templates
                    }).ToArray();
            }

            if (Dalnoro.Common.CollectionHelper.IsCollectionNotNullOrEmpty<DtoDeviceFingerData>(userInfo.DeviceFingerDatas))
            {
                palizUser.FingerPrintDataList = userInfo.DeviceFingerDatas.Select(fingerData =>
                    new FingerprintModel
                    {
                        UserId = userInfo.DeviceUniqueIndex,
                        FingerIndex = fingerData.FingerIndex,
                        FingerprintData = fingerData.Templates,
                        Quality = 100
                    }).ToArray();
            }

            this.isSetDeviceUserInfo = false;
            this.isSetDeviceUserInfoAutoResetEvent.Reset();

            TiaraServerProtocol.SetUserInfo(this.tiaraServerManager, terminalName.ToString(), palizUser).Wait(CancellationToken.None);

            this.isSetDeviceUserInfoAutoResetEvent.WaitOne(this.OperationTimeout);

            return this.isSetDeviceUserInfo;
        }

        private void OnSetUserInfoActionEvent(object source, UserActionEventArgs e)
        {
            this.isSetDeviceUserInfo = e.IsSucceed;
            this.isSetDeviceUserInfoAutoResetEvent.Set();
        }

        #endregion

        #region UploadEmployees

        /// <summary>
        /// Sends every user in one SetMassUserInfos request and waits for a single OnMassUserAction
        /// reply.
        /// </summary>
        internal List<DtoDeviceEmployeeOperationResult> UploadEmployees(int terminalName, List<DtoDeviceUserInfo> userInfos)
        {
            if (terminalName < 1)
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.DeviceConnectionFailed, "TerminalName is not valid");
            }

            if (Dalnoro.Common.CollectionHelper.IsCollectionNullOrEmpty<DtoDeviceUserInfo>(userInfos))
            {
                new InputParameterValidationException(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.ItemNotFound, "User is not valid");
            }

            this.deviceEmployeeOperationResult.Clear();

            // ToArray materialises the lazy conversion, so every user is converted before sending.
            var massUserModel = new MassUserInfoModel(ConvertToUserInfoModels(userInfos).ToArray());
            TiaraServerProtocol.SetMassUserInfos(this.tiaraServerManager, terminalName.ToString(), massUserModel).Wait(CancellationToken.None);

            this.deviceEmployeeOperationResultAutoResetEvent.WaitOne(this.OperationTimeout);

            // An empty list means the reply succeeded or no reply came in time, and it is returned
            // as is. Otherwise the handler recorded a failure and the list is rebuilt with one
            // Failed entry per user: three users and a failed reply give three Failed entries,
            // keyed by DeviceUniqueIndex.
            if (Dalnoro.Common.CollectionHelper.IsCollectionNullOrEmpty<DtoDeviceEmployeeOperationResult>(this.deviceEmployeeOperationResult))
            {
                return this.deviceEmployeeOperationResult;
            }

            this.deviceEmployeeOperationResult.Clear();
            this.deviceEmployeeOperationResult.AddRange(userInfos.Select(userInfo => new DtoDeviceEmployeeOperationResult
                                                                          {   DeviceUniqueIndex = userInfo.DeviceUniqueIndex,
                                                                              OperationResultStatus = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.Failed
                                                                           }));

            return this.deviceEmployeeOperationResult;
        }

        /// <summary>
        /// Adds a blank entry only for a failed reply, which UploadEmployees uses as a failure
        /// marker. It signals in both cases.
        /// </summary>
        private void OnDeviceEmployeeOperationResultEvent(object source, MassUserActionEventArgs e)
        {
            if (e.IsSucceed == false)
            {
                this.deviceEmployeeOperationResult.Add(new DtoDeviceEmployeeOperationResult());
            }

            this.deviceEmployeeOperationResultAutoResetEvent.Set();
        }

        #endregion

        #endregion

        #region ConvertUserInfoModelToDeviceUserInfo

        /// <summary>
        /// Converts a library user into a new DtoDeviceUserInfo stored in recievedDtoDeviceUserInfo
        /// instead of returned; callers read that field right after. Any non-zero UserRole maps to
        /// Admin, a missing face list gives FaceCount 0, only the first card number is kept (0 if
        /// there is none), and Enable is always true.
        /// </summary>
        private void ConvertUserInfoModelToDeviceUserInfo(UserInfoModel rawUserInfo)
        {
            this.recievedDtoDeviceUserInfo = new DtoDeviceUserInfo
            {
                DeviceUniqueIndex = (uint)rawUserInfo.IdValue,
                Name = rawUserInfo.Name,
                Privilege = rawUserInfo.UserRole != 0 ? Dalnoro.SharedConcepts.DalnoroDefinitions.ClockPrivilegeEnumeration.Admin : Dalnoro.SharedConcepts.DalnoroDefinitions.ClockPrivilegeEnumeration.Normal,
                FaceCount = rawUserInfo.FaceDataList?.Length ?? 0,
                Password = rawUserInfo.Password,
                DeviceCardNumber = Dalnoro.Common.CollectionHelper.IsCollectionNullOrEmpty<long>(rawUserInfo.CardNumberList) ? 0 : (uint)rawUserInfo.CardNumberList.FirstOrDefault(),
                Enable = true
            };

            // Templates are copied only for the kinds set in enrollType. With Face alone,
            // fingerprint data from the device is left out even when present.
            if (this.enrollType.HasFlag(Dalnoro.SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration.Face))
            {
                if (rawUserInfo.FaceDataList != null)
                {
                    this.recievedDtoDeviceUserInfo.DeviceFaceDatas = rawUserInfo.FaceDataList.Select(ConvertToDeviceFaceData).ToList();
                }
            }

            if (this.enrollType.HasFlag(Dalnoro.SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration.Fingerprint))
            {
                if (rawUserInfo.FingerPrintDataList != null)
                {
                    this.recievedDtoDeviceUserInfo.DeviceFingerDatas = rawUserInfo.FingerPrintDataList.Select(ConvertToDeviceFingerData).ToList();
                }
            }
        }

        /// <summary>
        /// DataSize is set to the length of the face template.
        /// </summary>
        private static DtoDeviceFaceData ConvertToDeviceFaceData(FaceModel faceModel)
        {
            return new DtoDeviceFaceData
            {
                Id = (uint)faceModel.FaceId,
                Templates = faceModel.FaceData,
                IsDuress = (int)faceModel.IsDuress,
                DataSize = faceModel.FaceData.Length
            };
        }

        private static DtoDeviceFingerData ConvertToDeviceFingerData(FingerprintModel fingerprintModel)
        {
            return new DtoDeviceFingerData
            {
                Id = (uint)fingerprintModel.FingerprintId,
                FingerIndex = fingerprintModel.FingerIndex,
                Templates = fingerprintModel.FingerprintData
            };
        }

        #endregion

        #region ConvertToUserInfoModels

        /// <summary>
        /// Returns a lazy projection; callers materialise it with First or ToArray.
        /// </summary>
        private static IEnumerable<UserInfoModel> ConvertToUserInfoModels(IEnumerable<DtoDeviceUserInfo> dtoDeviceUserInfos)
        {
            return dtoDeviceUserInfos.Select(ConvertToUserInfoModel);
        }

        /// <summary>
        /// Any privilege other than Normal becomes UserRole 1, mirroring the reverse mapping, which
        /// reads any non-zero role as Admin. VerifyStyle is read as a ClockVerifyModeEnumeration
        /// and sent as the numeric value of the mapped ClockVerifyKey.
        /// </summary>
        private static UserInfoModel ConvertToUserInfoModel(DtoDeviceUserInfo dtoDeviceUserInfo)
        {
            var userInfoModel = new UserInfoModel
            {
                IdValue = dtoDeviceUserInfo.DeviceUniqueIndex,
                UserRole = (int)dtoDeviceUserInfo.Privilege != (int)Dalnoro.SharedConcepts.DalnoroDefinitions.ClockPrivilegeEnumeration.Normal ? 1 : 0,
                Name = dtoDeviceUserInfo.Name,
                Password = dtoDeviceUserInfo.Password,
                IsEnabled = dtoDeviceUserInfo.Enable,
                VerificationMode = (int)ConvertClockVerifyModeToClockVerifyKey((Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration)dtoDeviceUserInfo.VerifyStyle)
            };

            // A card is sent only when it is at least 1 and differs from the user's index. For
            // index 15, card 20 sends [20], while card 15 or card 0 sends an empty list.
            userInfoModel.CardNumberList = dtoDeviceUserInfo.DeviceCardNumber >= 1 && dtoDeviceUserInfo.DeviceCardNumber != dtoDeviceUserInfo.DeviceUniqueIndex
                ? new long[] { dtoDeviceUserInfo.DeviceCardNumber }
                : Array.Empty<long>();

            return userInfoModel;
        }

        #endregion

        #region ConvertClockVerifyModeToClockVerifyKey

        /// <summary>
        /// Maps each listed verify mode to its ClockVerifyKey. Any other mode, including Face,
        /// falls to FaceOnly.
        /// </summary>
        private static ClockVerifyKey ConvertClockVerifyModeToClockVerifyKey(Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration clockVerifyMode)
        {
            switch (clockVerifyMode)
            {
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.Finger:
                    {
                        return ClockVerifyKey.Fingerprint;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.CardNumber:
                    {
                        return ClockVerifyKey.Card;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.Password:
                    {
                        return ClockVerifyKey.Password;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.FingerOrPasswordOrCardNumber:
                    {
                        return ClockVerifyKey.FingerOrCard;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.FaceOrFinger:
                    {
                        return ClockVerifyKey.FaceOrFinger;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.FaceAndCardNumber:
                    {
                        return ClockVerifyKey.FaceAndCard;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.FingerAndPassword:
                    {
                        return ClockVerifyKey.FingerAndPassword;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.FaceOrCardNumber:
                    {
                        return ClockVerifyKey.FaceOrCard;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.FaceAndFinger:
                    {
                        return ClockVerifyKey.FaceAndFinger;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.PasswordAndCardNumber:
                    {
                        return ClockVerifyKey.CardAndPassword;
                    }
                case Dalnoro.SharedConcepts.DalnoroDefinitions.ClockVerifyModeEnumeration.FaceOrPassword:
                    {
                        return ClockVerifyKey.FaceOrPassword;
                    }
                default:
                    {
                        return ClockVerifyKey.FaceOnly;
                    }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Stops the server through Dispose(bool) and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Stops the server on the first call only; later calls return at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            this.StopTiaraServer();
            this.disposed = true;
        }

        #endregion

        /// <summary>
        /// Codes sent to the terminal as VerificationMode, used exactly as listed.
        /// </summary>
        private enum ClockVerifyKey
        {
            Fingerprint = 41,
            Card = 7,
            Password = 19,
            FaceOnly = 3,
            FingerOrCard = 55,
            FaceOrFinger = 13,
            FaceAndCard = 5,
            FingerAndPassword = 31,
            FaceOrCard = 11,
            FaceAndFinger = 37,
            CardAndPassword = 29,
            FaceOrPassword = 73,
        }
    }
}
