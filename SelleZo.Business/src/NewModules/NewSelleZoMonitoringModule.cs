/*
 * Runs device monitoring through one process-wide instance: it connects and disconnects attendance
 * and self devices and handles each attendance record pushed in real time. StartProcess copies
 * configuration into fields and starts helper tasks. Outside a web environment it also subscribes
 * to the device manager's event and starts a thread that connects attendance devices after 30
 * seconds. A second thread, when self monitoring applies, connects self devices, waiting for the
 * first thread where it exists. Each per-device start or stop loads or converts the device, picks
 * a handler by producer and returns a boolean. StopProcessForAll stops both groups and always
 * closes all self connections.
 */
namespace SelleZo.Business.NewModules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.SelfDto;
    using SelleZo.Business.NewDalnoroComponents;
    using SelleZo.Business.SelfComponent;
    using SelleZo.Data.Classes;
    using SelleZo.Data.Classes.Filters;
    using SelleZo.Data.Repositories.DalnoroRepository;
    using SelleZo.Data.Self;
    using SelleZo.Devices;
    using global::ServiceShared.DeviceConcepts;

    /// <summary>
    /// The sellezo monitoring module.
    /// </summary>
    public class NewSelleZoMonitoringModule : IDisposable
    {
        /// <summary>
        /// The number of checked records.
        /// </summary>
        private int changeCounter;

        /// <summary>
        /// Set from the configuration's IsAttendanceDetectiveModual flag; when true, each real-time
        /// record is saved as a data file and the device's data may be reset.
        /// </summary>
        private bool isManualAttendanceDetectMode;
        /// <summary>
        /// The URL passed with each new real-time record's message to the logging system. If it is
        /// null or whitespace, that step is skipped; it is also null until StartProcess has read a
        /// configuration.
        /// </summary>
        private string realtimeAttendanceSaveUrl;

        /// <summary>
        /// The request time out.
        /// </summary>
        private int requestTimeOut;

        /// <summary>
        /// The self request time out.
        /// </summary>
        private int selfRequestTimeOut;

        /// <summary>
        /// The sleep time among queries in by employee.
        /// </summary>
        private int sleepTimeAmongQueriesInByEmployee;

        /// <summary>
        /// The repository factory.
        /// </summary>
        private readonly IRepositoryFactory repositoryFactory;

        /// <summary>
        /// The dalnoro device monitoring thread.
        /// </summary>
        private Thread dalnoroDeviceMonitoringThread;

        /// <summary>
        /// The self device monitoring thread.
        /// </summary>
        private Thread selfDeviceMonitoringThread;

        /// <summary>
        /// The is disposed.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Records already passed on by IsSendableRecord, keyed by employee, attendance time and
        /// device. The list lives as long as the module and shrinks only when IsSendableRecord
        /// prunes entries older than one day.
        /// </summary>
        private readonly List<AttendanceRecordInfo> tempRecords = new List<AttendanceRecordInfo>();

        /// <summary>
        /// Initializes a new instance of the <see cref="NewSelleZoMonitoringModule"/> class.
        /// </summary>
        /// <param name="repositoryFactory">
        /// The repository factory.
        /// </param>
        private NewSelleZoMonitoringModule(IRepositoryFactory repositoryFactory)
        {
            // Private, so the only instance is the one Lazy creates for Instance.
            this.repositoryFactory = repositoryFactory;
        }

        /// <summary>
        /// The first read of Instance builds the module with a repository factory over a new
        /// database context. Lazy's default mode runs this factory once even when several threads
        /// read Instance together, and every later read returns the same object.
        /// </summary>
        private static readonly Lazy<NewSelleZoMonitoringModule> Lazy =
            new Lazy<NewSelleZoMonitoringModule>(() => new NewSelleZoMonitoringModule(new LogSelleZoDalnoroRepositoryFactory(new SelleZoDalnoroUnitOfWork(SelleZoContext.CreateDbContext()))));

        /// <summary>
        /// The module state.
        /// </summary>
        private enum ModuleState
        {
            /// <summary>
            /// The disabled.
            /// </summary>
            Disabled = 0,

            /// <summary>
            /// The enabled.
            /// </summary>
            Enabled = 1
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        public static NewSelleZoMonitoringModule Instance => Lazy.Value;

        /// <summary>
        /// The start process.
        /// </summary>
        public void StartProcess()
        {
            NewDalnoroConfig dalnoroConfig = NewDalnoroConfigComponent.GetDalnoroConfig();

            // With no configuration the method returns before anything is set up, leaving timeouts
            // at zero, the URL null and detect mode off.
            if (dalnoroConfig == null)
            {
                return;
            }

            // Setting .............................
            this.isManualAttendanceDetectMode = dalnoroConfig.IsAttendanceDetectiveModual;
            this.realtimeAttendanceSaveUrl = dalnoroConfig.AttendanceMonitoringUri;
            // A non-positive requestTimeOut keeps FingerLinkOne devices from connecting. A
            // non-positive selfRequestTimeOut keeps the check-list task from starting and skips
            // the saves in StopProcessForAll.
            this.requestTimeOut = dalnoroConfig.IntervalForStartDalnoroDevice;
            this.selfRequestTimeOut = dalnoroConfig.SelfDeviceConnectionLifeSystem;
            this.sleepTimeAmongQueriesInByEmployee = dalnoroConfig.SleepTimeAmongQueriesInByEmployee;

            // Sets the process-wide limit on concurrent HTTP connections per endpoint, so it
            // applies to every ServicePointManager-based request in the process, not only this
            // module's.
            ServicePointManager.DefaultConnectionLimit = dalnoroConfig.ConnectionLifeSystem;

            // Get time for timer
            if (!CommonMethods.IsInWebEnvironment)
            {
                // The configured interval is in seconds, e.g. 90 becomes 00:01:30.
                // SyncTimeSpanToSqlTime receives it by reference before its result is stored as
                // the reporter's timer interval.
                TimeSpan timeSpan = TimeSpan.FromSeconds(dalnoroConfig.TimeIntervalForAllDevice);
                ManageEventReporter.TimeForTimerInterval = CommonMethods.SyncTimeSpanToSqlTime(ref timeSpan);
                ManageEventReporter.Instance.HandleLogDataFile(new List<NewDataFile>());
                // From here on, real-time records from the device manager flow into
                // MonitoringModule_RealTimeDataReceived. A second call to StartProcess would add a
                // second subscription, and each record would then be handled twice.
                SelleZoDeviceManager.Instance.RealTimeDataReceived += this.MonitoringModule_RealTimeDataReceived;

                // The component is used only to decide which helper tasks to start, and it is
                // disposed in the finally block whether or not the query throws.
                NewSelleZoDalnoroDeviceComponent kaDeviceComponent = NewDalnoroDeviceComponent.GetComponent(repositoryFactory);

                try
                {
                    NewDeviceFilter deviceFilter = new NewDeviceFilter();

                    // Attendance and self types are loaded together because each of the two checks
                    // below needs one of them.
                    List<short> deviceTypes = new List<short>();
                    deviceTypes.Add((short)DeviceTypeEnumeration.Attendance);
                    deviceTypes.Add((short)DeviceTypeEnumeration.Self);
                    deviceFilter.SetTheFilter(devicesTypeFilter: deviceTypes);
                    List<NewDevice> listDalnoroDevices = kaDeviceComponent.SelectListByParameter(deviceFilter);

                    // The check-list task needs at least one attendance device and a positive
                    // selfRequestTimeOut; e.g. with a timeout of 0 it never starts, even if
                    // attendance devices exist.
                    if (listDalnoroDevices.Any(device => device.DeviceType == DeviceTypeEnumeration.Attendance) && this.selfRequestTimeOut > 0)
                    {
                        SelleZoCheckListComponent.Instance.StartCheckListTask(this.selfRequestTimeOut, this.sleepTimeAmongQueriesInByEmployee);
                    }

                    // Any self device starts the process handler, with no timeout condition.
                    if (listDalnoroDevices.Any(device => device.DeviceType == DeviceTypeEnumeration.Self))
                    {
                        ProcessHandlerTask.Instance.StartProcessHandler(1, this.sleepTimeAmongQueriesInByEmployee);
                    }
                }
                finally
                {
                    kaDeviceComponent?.DoDispose();
                }

                // The attendance thread is stored in a field before it starts, so
                // MonitoringAllSelfDevice can poll IsAlive on it. It is created only outside a web
                // environment.
                NewSelleZoMonitoringModule monitoringModule = this;
                Thread monitorDeviceThread = new Thread(this.MonitoringAllDalnoroDevice);
                monitorDeviceThread.Name = "MAK device thread";
                monitoringModule.dalnoroDeviceMonitoringThread = monitorDeviceThread;
                this.dalnoroDeviceMonitoringThread.Start();

                // Started with the same URI that was stored in realtimeAttendanceSaveUrl, and only
                // when the monitoring module type is Attendance.
                if (SelleZoContext.TypeMonitoringModule == MonitoringModuleType.Attendance)
                {
                    // Monitoring for Attendance Device
                    AttendanceMonitoringTask.Start(dalnoroConfig.AttendanceMonitoringUri);
                }
            }

            // Self monitoring is skipped when the self module is disabled or when the application
            // path is /Self/Api/, compared without case. This check runs in both web and non-web
            // environments.
            if (!SelleZoContext.IsSelfModuleEnabled || string.Equals(SelleZoContext.ApplicationPath, "/Self/Api/", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Outside a web environment this thread waits until the attendance thread has
            // finished, so self connections are made only after attendance connections.
            NewSelleZoMonitoringModule monitoringModule1 = this;
            Thread monitorSelfThread = new Thread(this.MonitoringAllSelfDevice);
            monitorSelfThread.Name = "MAS device thread";
            monitoringModule1.selfDeviceMonitoringThread = monitorSelfThread;
            this.selfDeviceMonitoringThread.Start();

            // Running Task For Self Device
            SelfLogicProcessor.Instance.OrganizationName = SelleZoContext.Instance.OrganizationName;
        }

        /// <summary>
        /// The monitoring all dalnoro device.
        /// </summary>
        public void MonitoringAllDalnoroDevice()
        {
            try
            {
                // Waits 1 × 30 × 1000 = 30,000 ms, i.e. 30 seconds, before the first connection
                // attempt.
                Thread.Sleep(1 * 30 * 1000);

                NewSelleZoDalnoroDeviceComponent kaDeviceComponent = NewDalnoroDeviceComponent.GetComponent(repositoryFactory);

                try
                {
                    NewDeviceFilter deviceFilter = new NewDeviceFilter();

                    List<short> deviceTypes = new List<short>();
                    deviceTypes.Add((short)DeviceTypeEnumeration.Attendance);
                    deviceFilter.SetTheFilter(devicesTypeFilter: deviceTypes);
                    List<NewDevice> listDalnoroDevices = kaDeviceComponent.SelectListByParameter(deviceFilter);

                    // A null or empty list ends the thread without connecting anything.
                    if (CollectionHelper.IsCollectionNullOrEmpty(listDalnoroDevices))
                    {
                        return;
                    }

                    // StartMonitoringForAttendanceDevice catches its own exceptions, so a failing
                    // device does not stop the loop; its boolean result is not acted on.
                    foreach (NewDevice dalnoroDevice in listDalnoroDevices)
                    {
                        bool runningResult = this.StartMonitoringForAttendanceDevice(dalnoroDevice.Number);
                    }
                }
                finally
                {
                    kaDeviceComponent?.DoDispose();
                }
            }
            catch (Exception ex)
            {
                // An exception here, for example from the device query, ends the thread after it
                // is logged; nothing retries.
                LoggingSystem.LogMessage(LoggingSystem.CreateLaMessage(ex));
            }
        }

        /// <summary>
        /// The start monitoring for attendance device.
        /// </summary>
        /// <param name="deviceNumber">
        /// The device number.
        /// </param>
        /// <returns>
        /// The start monitoring for attendance device <see cref="bool"/>.
        /// </returns>
        public bool StartMonitoringForAttendanceDevice(int deviceNumber)
        {
            try
            {
                // Each call builds its own component and reloads the device by number, so callers
                // pass only the number. If no device matches, the loop is skipped and the method
                // returns false.
                NewSelleZoDalnoroDeviceComponent kaDeviceComponent = NewDalnoroDeviceComponent.GetComponent(repositoryFactory);

                try
                {
                    NewDeviceFilter deviceFilter = new NewDeviceFilter();

                    List<int> deviceNumbers = new List<int>();
                    deviceNumbers.Add(deviceNumber);
                    deviceFilter.SetTheFilter(devicesNumbersFilter: deviceNumbers);

                    foreach (NewDevice deviceToRunning in kaDeviceComponent.SelectListByParameter(deviceFilter))
                    {
                        // The reloaded object gets a 30-second request timeout before it is passed
                        // to any handler.
                        deviceToRunning.RequestTimeOut = 30;

                        switch ((ProducerEnumeration)deviceToRunning.Producer)
                        {
                            // Virtual devices report success without any connection.
                            case ProducerEnumeration.Virtual:
                                return true;
                            case ProducerEnumeration.FingerLinkOne:
                                // FingerLinkOne needs both a positive per-device retry interval
                                // and a positive module requestTimeOut. If either is zero, the
                                // case breaks out, the loop moves on and the method ends up
                                // returning false.
                                if (deviceToRunning.DeviceRetryRequestInterval > 0 && this.requestTimeOut > 0)
                                {
                                    kaDeviceComponent.UpdateDeviceConnectionStatus(deviceToRunning);
                                    // The connection status is updated before connecting, and the
                                    // handler's result becomes the method's result.
                                    return FingerprintDeviceHandler.Instance.ConnectToFingerprint1(deviceToRunning, this.requestTimeOut, 3);
                                }

                                break;
                            // Both producers share one handler. It receives DefaultConnectionKey
                            // here and an empty key in StopMonitoringForAttendanceDevice.
                            case ProducerEnumeration.LandaS10:
                            case ProducerEnumeration.DinoS10:
                                kaDeviceComponent.UpdateDeviceConnectionStatus(deviceToRunning);
                                return TsS10DeviceHandler.Instance.ManageTsS10sConnection(deviceToRunning, TsS10DeviceHandler.DefaultConnectionKey);
                            // Web-service devices are not connected directly. Instead, their
                            // number is added to ProcessHandlerTask, whose handler StartProcess
                            // starts when any self device exists.
                            case ProducerEnumeration.WebServiceDevice:
                                kaDeviceComponent.UpdateDeviceConnectionStatus(deviceToRunning);
                                ProcessHandlerTask.Instance.AddDevice(deviceToRunning.Number);
                                return true;
                        }
                    }
                }
                finally
                {
                    kaDeviceComponent?.DoDispose();
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogMessage(LoggingSystem.CreateLaMessage(ex));
            }

            // Reached when no device matched, when the producer had no case, when the
            // FingerLinkOne conditions failed or after an exception was logged.
            return false;
        }

        /// <summary>
        /// The stop monitoring for attendance device.
        /// </summary>
        /// <param name="deviceNumber">
        /// The device number.
        /// </param>
        /// <returns>
        /// The stop monitoring for attendance device <see cref="bool"/>.
        /// </returns>
        public bool StopMonitoringForAttendanceDevice(int deviceNumber)
        {
            try
            {
                // Uses the same lookup and per-producer switch as
                // StartMonitoringForAttendanceDevice, but no producer updates the connection
                // status here.
                NewSelleZoDalnoroDeviceComponent kaDeviceComponent = NewDalnoroDeviceComponent.GetComponent(repositoryFactory);

                try
                {
                    NewDeviceFilter deviceFilter = new NewDeviceFilter();

                    List<int> deviceNumbers = new List<int>();
                    deviceNumbers.Add(deviceNumber);
                    deviceFilter.SetTheFilter(devicesNumbersFilter: deviceNumbers);

                    foreach (NewDevice deviceToRunning in kaDeviceComponent.SelectListByParameter(deviceFilter))
                    {
                        deviceToRunning.RequestTimeOut = 30;

                        switch ((ProducerEnumeration)deviceToRunning.Producer)
                        {
                            case ProducerEnumeration.Virtual:
                                return true;
                            case ProducerEnumeration.FingerLinkOne:
                                // Unlike starting, only the per-device retry interval is checked;
                                // the module requestTimeOut plays no part.
                                if (deviceToRunning.DeviceRetryRequestInterval > 0)
                                {
                                    return FingerprintDeviceHandler.Instance.DisconnectToFingerPrint1(deviceToRunning);
                                }

                                break;
                            case ProducerEnumeration.LandaS10:
                            case ProducerEnumeration.DinoS10:
                                return TsS10DeviceHandler.Instance.ManageTsS10sConnection(deviceToRunning, string.Empty);
                            case ProducerEnumeration.WebServiceDevice:
                                // Takes the number out of the set that
                                // StartMonitoringForAttendanceDevice added it to, and reports true
                                // once RemoveDevice returns.
                                ProcessHandlerTask.Instance.RemoveDevice(deviceToRunning.Number);
                                return true;
                        }
                    }
                }
                finally
                {
                    kaDeviceComponent?.DoDispose();
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogMessage(LoggingSystem.CreateLaMessage(ex));
            }

            return false;
        }

        /// <summary>
        /// The monitoring all self device.
        /// </summary>
        public void MonitoringAllSelfDevice()
        {
            try
            {
                // Loads the self devices through a separate component on the context's connection,
                // passing 0 as the argument. The list is taken before the wait below, so devices
                // added during the wait are not included.
                List<DtoSelfDevice> deviceList = new SelfDeviceComponent(SelleZoContext.Instance.GetContextConnection()).GetLastSelfDevicePerDepartment(0);

                if (SelleZoContext.IsSelfWriteOnlyLogEnabled)
                {
                    LoggingSystem.LogMessage(
                        string.Format("Self monitoring started. Device count = {0}", deviceList.Count));
                }

                if (CollectionHelper.IsCollectionNullOrEmpty(deviceList))
                {
                    return;
                }

                // Polls every 30 seconds until the attendance thread has finished. The
                // web-environment test comes first, so the thread field, which StartProcess sets
                // only outside a web environment, is never read there.
                while (!CommonMethods.IsInWebEnvironment && this.dalnoroDeviceMonitoringThread.IsAlive)
                {
                    Thread.Sleep(1 * 30 * 1000);
                }

                // Each start sleeps one second first, so e.g. 20 devices take at least 20 seconds
                // to go through.
                foreach (DtoSelfDevice deviceToRunning in deviceList)
                {
                    bool runningResult = this.StartMonitoringForSelfDevice(deviceToRunning.ConvertToSelfViewDevice());
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogMessage(LoggingSystem.CreateLaMessage(ex));
            }
        }

        /// <summary>
        /// The start monitoring for self device.
        /// </summary>
        /// <param name="device">
        /// The device.
        /// </param>
        /// <returns>
        /// The start monitoring for self device <see cref="bool"/>.
        /// </returns>
        public bool StartMonitoringForSelfDevice(SelfViewDevice device)
        {
            try
            {
                // Every call waits one second before doing anything else, including calls made
                // from outside the startup loop.
                Thread.Sleep(1000);
                device.RequestTimeOut = 30;

                SelleZoSelfDeviceComponent deviceComponent = new SelleZoSelfDeviceComponent();

                try
                {
                    // Only SelfService and LandaS10 producers connect. For any other producer, the
                    // device is logged when self logging is on and the method returns false.
                    switch ((ProducerEnumeration)device.Producer)
                    {
                        case ProducerEnumeration.SelfService:
                            // SelfService goes through SelfDeviceConnectionManager with the Self
                            // device type; StopProcessForAll closes that manager's connections in
                            // bulk at the end.
                            return SelfDeviceConnectionManager.Instance.ConnectToTsS10s(device.Convert(), DeviceTypeEnumeration.Self);
                        case ProducerEnumeration.LandaS10:
                            return TsS10DeviceHandler.Instance.ManageTsS10sConnection(device.Convert(), TsS10DeviceHandler.DefaultConnectionKey);
                    }

                    if (SelleZoContext.IsSelfWriteOnlyLogEnabled)
                    {
                        LoggingSystem.LogData("Device Detail", device);
                    }
                }
                finally
                {
                    deviceComponent?.DoDispose();
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogMessage(LoggingSystem.CreateLaMessage(ex));
            }

            return false;
        }

        /// <summary>
        /// The stop monitoring for self device.
        /// </summary>
        /// <param name="device">
        /// The device.
        /// </param>
        /// <returns>
        /// The stop monitoring for self device <see cref="bool"/>.
        /// </returns>
        public bool StopMonitoringForSelfDevice(SelfViewDevice device)
        {
            // The sleep and the timeout assignment are outside the try, so a null device throws a
            // NullReferenceException to the caller instead of being logged.
            Thread.Sleep(1000);
            device.RequestTimeOut = 30;

            try
            {
                // Uses the same producer split as StartMonitoringForSelfDevice. LandaS10 calls the
                // same handler method with an empty key instead of DefaultConnectionKey.
                switch ((ProducerEnumeration)device.Producer)
                {
                    case ProducerEnumeration.SelfService:
                        return SelfDeviceConnectionManager.Instance.DisconnectToTsS10S(device.Convert());
                    case ProducerEnumeration.LandaS10:
                        return TsS10DeviceHandler.Instance.ManageTsS10sConnection(device.Convert(), string.Empty);
                }

                if (SelleZoContext.IsSelfWriteOnlyLogEnabled)
                {
                    LoggingSystem.LogData("Device Detail", device);
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogMessage(LoggingSystem.CreateLaMessage(ex));
            }

            return false;
        }

        /// <summary>
        /// The stop process for all.
        /// </summary>
        public void StopProcessForAll()
        {
            try
            {
                // Stop Process Self Device
                if (!string.Equals(SelleZoContext.ApplicationPath, "/Self/Api/", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        // Errors in this block are logged separately, so attendance devices are
                        // still stopped after a self-device failure.
                        List<DtoSelfDevice> deviceList = new SelfDeviceComponent(SelleZoContext.Instance.GetContextConnection())
                                                                    .GetLastSelfDevicePerDepartment(0);

                        if (SelleZoContext.IsSelfWriteOnlyLogEnabled)
                        {
                            LoggingSystem.LogMessage(
                                string.Format("Self get out monitoring started. Device count = {0}", deviceList.Count));
                        }

                        if (!CollectionHelper.IsCollectionNullOrEmpty(deviceList))
                        {
                            foreach (DtoSelfDevice deviceToRunning in deviceList)
                            {
                                bool runningResult = this.StopMonitoringForSelfDevice(
                                    deviceToRunning.ConvertToSelfViewDevice());
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggingSystem.LogError(ex, "Error while stop monitoring for restaurant devices");
                    }
                }

                // In a web environment StartProcess started nothing on the attendance side, so the
                // method returns here; the outer finally still closes all self connections.
                if (CommonMethods.IsInWebEnvironment)
                {
                    return;
                }

                // Stop Process Attendance
                NewSelleZoDalnoroDeviceComponent kaDeviceComponent = NewDalnoroDeviceComponent.GetComponent(repositoryFactory);

                try
                {
                    // Both saves depend on selfRequestTimeOut, which is zero when StartProcess
                    // never read a configuration.
                    if (this.selfRequestTimeOut > 0)
                    {
                        SelleZoCheckListComponent.Instance.SaveListCheckListTotalTimeSpanOnline();
                    }

                    if (this.selfRequestTimeOut > 0)
                    {
                        ProcessHandlerTask.Instance.SaveProcessHandlerStatusOnline();
                    }

                    NewDeviceFilter deviceFilter = new NewDeviceFilter();

                    List<short> deviceTypes = new List<short>();
                    deviceTypes.Add((short)DeviceTypeEnumeration.Attendance);
                    deviceFilter.SetTheFilter(devicesTypeFilter: deviceTypes);
                    // Loads only attendance-type devices, the same set that
                    // MonitoringAllDalnoroDevice started.
                    List<NewDevice> listDalnoroDevices = kaDeviceComponent.SelectListByParameter(deviceFilter);

                    // An empty list returns after the saves above but still runs both finally
                    // blocks.
                    if (CollectionHelper.IsCollectionNullOrEmpty(listDalnoroDevices))
                    {
                        return;
                    }

                    // Each stop catches its own exceptions, so one failing device does not keep
                    // the rest connected.
                    foreach (NewDevice dalnoroDevice in listDalnoroDevices)
                    {
                        bool runningResult = this.StopMonitoringForAttendanceDevice(dalnoroDevice.Number);
                    }
                }
                finally
                {
                    kaDeviceComponent?.DoDispose();
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex, "Error while stop monitoring for attendance devices");
            }
            finally
            {
                // Runs on every exit path, including the web-environment return and logged
                // exceptions.
                SelfDeviceConnectionManager.Instance.CloseAllConnections();
            }
        }

        /// <summary>
        /// Handles a record received in real time from an attendance device.
        /// </summary>
        /// <param name="freeRecord">
        /// The free Record.
        /// </param>
        private void MonitoringModule_RealTimeDataReceived(DtoDeviceAttendanceRecord freeRecord)
        {
            DtoDeviceAttendanceRecord tempFreeRecord = freeRecord;
            // Set through ref by the call below and read in the outer finally. Once the record was
            // added, the online add therefore happens on every exit path, including the early
            // returns and caught exceptions.
            bool isAdded = false;

            try
            {
                // Runs before anything else, so the record reaches the attendance records even
                // when the device is unknown or later steps fail. An exception from this call is
                // not caught and reaches the event raiser after the finally runs.
                SelleZoCheckListComponent.AddSelleZoFreeRecordsToAttendanceRecords(tempFreeRecord, ref isAdded);

                if (SelleZoContext.IsSelfWriteOnlyLogEnabled)
                {
                    LoggingSystem.LogData("New Record Receive From Attendance Device", freeRecord);
                }

                try
                {
                    // Looks up the device by the number carried in the record. A record from an
                    // unregistered device returns below with only the attendance-record step done.
                    NewSelleZoDalnoroDeviceComponent kaDeviceComponent = NewDalnoroDeviceComponent.GetComponent(repositoryFactory);

                    try
                    {
                        NewDeviceFilter deviceFilter = new NewDeviceFilter();

                        List<int> deviceNumbers = new List<int>();
                        deviceNumbers.Add(freeRecord.GetDeviceNumber());
                        deviceFilter.SetTheFilter(devicesNumbersFilter: deviceNumbers);

                        NewDevice currentDevice = kaDeviceComponent.SelectListByParameter(deviceFilter).FirstOrDefault();
                        if (currentDevice == null)
                        {
                            return;
                        }

                        NewSelleZoDalnoroDataFileComponent kaDataFileComponent = NewDalnoroDataFileComponent.GetComponent(repositoryFactory);

                        try
                        {
                            // The conversion works on a list, so the single record is wrapped and
                            // the first result is taken. A null result means the record produced
                            // no data file, and processing stops.
                            List<DtoDeviceAttendanceRecord> freeRecords = new List<DtoDeviceAttendanceRecord>();
                            freeRecords.Add(freeRecord);
                            NewDataFile dalnoroDataFile = kaDataFileComponent
                                                            .ConvertFreeAttendanceRecordsToDalnoroDataFileAttendanceRecords(freeRecords, currentDevice)
                                                            .FirstOrDefault();

                            if (dalnoroDataFile == null)
                            {
                                return;
                            }

                            // In manual detect mode the data file is saved, and it is reported
                            // only when the save succeeds and data-file logging is on.
                            if (this.isManualAttendanceDetectMode)
                            {
                                if (kaDataFileComponent.SaveListDataFileAttendance(dalnoroDataFile, false, false) == OperationResultStatus.Success)
                                {
                                    if (SelleZoContext.IsDataFileLogEnabled)
                                    {
                                        List<NewDataFile> dataFiles = new List<NewDataFile>();
                                        dataFiles.Add(dalnoroDataFile);
                                        ManageEventReporter.Instance.HandleLogDataFile(dataFiles);
                                    }
                                }

                                // The reset runs whether or not the save succeeded, when the
                                // device has no reset time or that time is more than seven days
                                // old. E.g. a reset time of day 1 at 08:00 triggers on day 8 after
                                // 08:00 and stamps the current time.
                                if (!currentDevice.RestNowDataTime.HasValue ||
                                    DateTime.Now > currentDevice.RestNowDataTime.Value.AddDays(7))
                                {
                                    kaDeviceComponent.ResetDeviceData(DateTime.Now, currentDevice.Number);
                                }
                            }

                            // Time records are built only when the destination setting is
                            // OutputTimeRecord. The attendance time is split into fields down to
                            // the minute, so seconds are dropped, and the type comes from the
                            // record's device state and the device type.
                            if (SelleZoContext.DestinationDeviceNumberTypeForRealTimeHandError == DestinationDeviceNumberType.OutputTimeRecord)
                            {
                                try
                                {
                                    kaDataFileComponent.SaveTimeRecord(
                                        new NewTimeRecords
                                        {
                                            PersonnelCode = dalnoroDataFile.EmployeeNumber.ToString(),
                                            Device = dalnoroDataFile.AttendanceDevice.GetValueOrDefault(),
                                            Year = freeRecord.GetAttendanceDateTime().Year,
                                            Month = freeRecord.GetAttendanceDateTime().Month,
                                            Day = freeRecord.GetAttendanceDateTime().Day,
                                            Hour = freeRecord.GetAttendanceDateTime().Hour,
                                            Minute = freeRecord.GetAttendanceDateTime().Minute,
                                            TimeRecordType = kaDataFileComponent.GetTimeRecordType(
                                                (short)freeRecord.GetAttendanceDeviceState(),
                                                currentDevice.DeviceType)
                                        });
                                }
                                catch (Exception ex)
                                {
                                    // A failed time-record save is logged with the device number
                                    // and does not stop the URL step below.
                                    if (SelleZoContext.IsCheckListLogEnabled)
                                    {
                                        LoggingSystem.LogData(
                                            "Instance_RealTimeDataReceived in log info when save for output record time",
                                            freeRecord);
                                    }

                                    LoggingSystem.LogError(
                                        ex,
                                        string.Format("Error in save data file On device number: {0} for output record time", freeRecord.GetDeviceNumber()),
                                        LoggingSystem.CreateLaMessage(ex));
                                }
                            }

                            // The URL step needs a non-blank URL and a record that
                            // IsSendableRecord has not seen. The URL is checked first, so
                            // IsSendableRecord and its counter are not touched when no URL is set.
                            if (string.IsNullOrWhiteSpace(this.realtimeAttendanceSaveUrl) || !this.IsSendableRecord(dalnoroDataFile))
                            {
                                return;
                            }

                            // The message built from the data file and the device is passed,
                            // together with the configured URL, to LoggingSystem.LogMessage.
                            LoggingSystem.LogMessage(
                                kaDataFileComponent.CreateMessageForSaveTimeRecord(
                                    dalnoroDataFile,
                                    currentDevice),
                                this.realtimeAttendanceSaveUrl);
                        }
                        finally
                        {
                            // The data-file component is disposed before the device component, in
                            // reverse order of creation.
                            kaDataFileComponent?.DoDispose();
                        }
                    }
                    finally
                    {
                        kaDeviceComponent?.DoDispose();
                    }
                }
                catch (Exception ex)
                {
                    // Errors after the attendance-record step are logged here and not rethrown, so
                    // the event raiser does not see them.
                    LoggingSystem.LogError(ex, "Error while save realtime attendance");
                }
            }
            finally
            {
                if (isAdded)
                {
                    SelleZoCheckListComponent.AddSelleZoFreeRecordsToAttendanceRecordsOnline(tempFreeRecord);
                }
            }
        }

        /// <summary>
        /// Checks whether the record has not been sent yet and remembers it.
        /// </summary>
        /// <param name="dalnoroDataFile">
        /// The data file.
        /// </param>
        /// <returns>
        /// True when the record should be sent.
        /// </returns>
        private bool IsSendableRecord(NewDataFile dalnoroDataFile)
        {
            bool isSendable = false;
            // Counts every call, including records without a device, so the pruning cadence
            // follows calls rather than stored records.
            this.changeCounter += 1;

            // A record without a device number is never sendable and is not remembered.
            if (dalnoroDataFile.AttendanceDevice.HasValue)
            {
                AttendanceRecordInfo lastRecord = new AttendanceRecordInfo();
                lastRecord.EmployeeNumber = dalnoroDataFile.EmployeeNumber;
                // AttendanceDate and AttendanceTime are parsed as a Persian calendar date and time
                // and converted to a DateTime. This lets them be compared here and aged against
                // DateTime.Now during pruning.
                MD.PersianDateTime.PersianDateTime attendanceDate =
                    MD.PersianDateTime.PersianDateTime.Parse(dalnoroDataFile.AttendanceDate, dalnoroDataFile.AttendanceTime);
                lastRecord.AttendanceDate = attendanceDate.ToDateTime();
                lastRecord.DeviceNumber = dalnoroDataFile.AttendanceDevice.Value;

                // A match needs the same employee, the exact same DateTime and the same device, so
                // the same punch from another device counts as new.
                if (!this.tempRecords.Any(
                        record => record.EmployeeNumber == lastRecord.EmployeeNumber &&
                                  record.AttendanceDate == lastRecord.AttendanceDate &&
                                  record.DeviceNumber == dalnoroDataFile.AttendanceDevice))
                {
                    // Only first-seen records are remembered and return true; a repeat still in
                    // the list returns false.
                    this.tempRecords.Add(lastRecord);
                    isSendable = true;
                }
            }

            // Pruning runs on calls 1000, 2000 and so on, removing entries more than 24 hours
            // older than now. E.g. at noon an entry from yesterday at 11:59 is removed and one at
            // 12:01 stays. A pruned record that arrives again becomes sendable once more.
            if (this.changeCounter % 1000 == 0)
            {
                this.tempRecords.RemoveAll(record => record.AttendanceDate < DateTime.Now.AddDays(-1));
            }

            return isSendable;
        }

        #region Class Member

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) does the work only once, while GC.SuppressFinalize is called on every
            // Dispose call.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose process.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Once the flag is set, later calls do nothing.
            if (this.isDisposed)
            {
                return;
            }

            // The flag is set only after disconnecting, so if DisconnectCheckListDbObjects throws,
            // a later Dispose tries again.
            SelleZoCheckListComponent.DisconnectCheckListDbObjects(this);
            this.isDisposed = true;
        }

        #endregion Class Member

        /// <summary>
        /// The key IsSendableRecord uses to detect records already passed on. Equality is checked
        /// field by field there, not by this class.
        /// </summary>
        private sealed class AttendanceRecordInfo
        {
            public long EmployeeNumber { get; set; }

            public DateTime AttendanceDate { get; set; }

            public int DeviceNumber { get; set; }
        }
    }
}
