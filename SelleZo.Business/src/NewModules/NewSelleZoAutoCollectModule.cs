/*
 * Runs background attendance collection as a lazily created singleton. The activate methods add
 * branch codes to a locked list and make sure one dedicated thread is running AutoForLoop. That
 * loop repeatedly copies the list, downloads attendance for each branch's Robotis devices and
 * paces its cycles by ConfigManager.AutoCollectInterval. Separately, a five-second
 * System.Timers.Timer started in the constructor runs a monitoring pass that downloads attendance
 * from selected devices and pushes device time, both through the local device component and
 * through a web service. TerminateAutoCollect stops the timer, empties the list and aborts the
 * thread.
 */
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using System;
using System.Collections.Generic;
using System.Linq;
using SelleZo.Business.NewDalnoroComponents;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using Dalnoro.Common;
using System.Threading;
using SelleZo.ServiceShared;
using SelleZo.Business.SelfComponent;
using Dalnoro.SharedConcepts.SelfDto;
using SelleZo.Data.Repositories.Assets;
using SelleZo.Data.Repositories.DalnoroRepository;
using System.Timers;

namespace SelleZo.Business.NewModules
{
    public class NewSelleZoAutoCollectModule
    {
        /// <summary>
        /// Created and restarted only by CheckAutoCollectLoop, and aborted and cleared by
        /// TerminateAutoCollect.
        /// </summary>
        public Thread AutoCollectThread;

        private static readonly Lazy<NewSelleZoAutoCollectModule> _autoCollectModuleInstance = new Lazy<NewSelleZoAutoCollectModule>(() => new NewSelleZoAutoCollectModule());

        /// <summary>
        /// Start time of the previous collection cycle, read and written only by the loop thread to
        /// work out how long to sleep between cycles.
        /// </summary>
        private DateTime _lastRunAt = DateTime.Now.AddMonths(-1);

        public static NewSelleZoAutoCollectModule Instance
        {
            get { return _autoCollectModuleInstance.Value; }
        }

        /// <summary>
        /// Serves two purposes: it is the monitoring timer's tick period, and in AutoForLoop it is
        /// the elapsed time a cycle must exceed before the pacing sleep applies.
        /// </summary>
        private const int _forceRestCollectTimeInterval = 5000;

        /// <summary>
        /// Branches registered for auto collect, at most one entry per branch code. The list itself
        /// is the lock object for every add, remove, clear and snapshot.
        /// </summary>
        private readonly List<BranchActivatorInfo> _branches;

        private readonly System.Timers.Timer _waitForDeviceBusyTimer;

        /// <summary>
        /// Set to 1 while a timer tick is being handled and 0 otherwise. It is only changed through
        /// Interlocked.Exchange.
        /// </summary>
        private int _waitForDeviceBusyTimerRunning;

        /// <summary>
        /// Fetched once in the constructor, so the ServerCode check in the monitoring pass does not
        /// see later configuration changes.
        /// </summary>
        private readonly NewDalnoroConfig _dalnoroConfig;

        /// <summary>
        /// Static, yet assigned in the private constructor. The Lazy singleton runs that
        /// constructor once.
        /// </summary>
        private static IRepositoryFactory _repositoryFactory;

        private bool DoCollectOffline
        {
            // Builds a new NewDalnoroBussiness and calls GetDalnoroConfig on every read, unlike
            // _dalnoroConfig. A changed DoCollectOffline setting therefore affects later activate
            // calls and AutoCollectInfo.
            get { return new NewDalnoroBussiness().GetDalnoroConfig().DoCollectOffline; }
        }

        private NewSelleZoAutoCollectModule()
        {
            _branches = new List<BranchActivatorInfo>();
            _repositoryFactory = new RepositoryFactory(new SqlConnectionFactory(ConfigManager.DefaultConnectionString));
            _dalnoroConfig = new NewDalnoroBussiness().GetDalnoroConfig();
            // The connection is opened once here, before the timer starts, so monitoring ticks run
            // after it.
            DalnoroConnectorHelper.Connect(_dalnoroConfig.DatabaseConnectionConfig);

            _waitForDeviceBusyTimer = new System.Timers.Timer();
            _waitForDeviceBusyTimer.Interval = TimeSpan.FromMilliseconds(_forceRestCollectTimeInterval).TotalMilliseconds;
            // The handler is attached after Start, but the first Elapsed event comes only after
            // one 5000 ms interval.
            _waitForDeviceBusyTimer.Start();

            _waitForDeviceBusyTimer.Elapsed += WaitForDeviceBusyTimerElapsedOnce;
        }

        private void WaitForDeviceBusyTimerElapsedOnce(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on pool threads even while an earlier tick is
            // still running. If the flag was already 1, this tick is dropped rather than queued,
            // so monitoring passes never overlap.
            if (Interlocked.Exchange(ref _waitForDeviceBusyTimerRunning, 1) == 1)
                return;

            try
            {
                _waitForDeviceBusyTimer_Elapsed(sender, e);
            }
            finally
            {
                // Cleared in finally so that an exception from the monitoring pass does not leave
                // later ticks blocked forever.
                Interlocked.Exchange(ref _waitForDeviceBusyTimerRunning, 0);
            }
        }

        /// <summary>
        /// فعال سازی خودکار کالکت بر روی برنچ مورد نظر
        /// </summary>
        /// <param name="branchCode">شماره شعبه</param>
        public void ActivateAutoCollectForBranch(int branchCode)
        {
            if (ConfigManager.UseSelfConfig)
                return;

            if (!DoCollectOffline)
                return;

            // A branch is only registered when self configuration is off and offline collection is
            // enabled.
            AutoActivateCollectMethod(branchCode);
        }

        /// <summary>
        /// لغو فعال سازی خودکار کالکت بر روی برنچ مورد نظر
        /// </summary>
        /// <param name="branchCode">شماره شعبه</param>
        public void DeactivateAutoCollectForBranch(int branchCode)
        {
            lock (_branches)
            {
                // Removing a code that is not registered does nothing. The collection thread keeps
                // running with the shorter list.
                _branches.RemoveAll(branch => branch.BranchCode == branchCode);
            }
        }

        /// <summary>
        /// فعال سازی خودکار کالکت بر روی همه برنچ ها
        /// </summary>
        public void ActivateForAllBranches()
        {
            if (ConfigManager.UseSelfConfig)
                return;

            if (!DoCollectOffline)
                return;

            using (var dalnoroBranchComponent = new NewSelleZoDalnoroBranchComponent(_repositoryFactory))
            {
                // GetBranches is called with a null filter. Branches that are already registered
                // are skipped by AutoActivateCollectMethod, so repeated calls add no duplicates.
                dalnoroBranchComponent.GetBranches(null).ForEach(branch => AutoActivateCollectMethod(branch.BranchCode));
            }
        }

        /// <summary>
        /// پایان دادن به فعالیت های مربوط به کالکت خودکار
        /// </summary>
        public void TerminateAutoCollect()
        {
            try
            {
                _waitForDeviceBusyTimer.Stop();
                _waitForDeviceBusyTimer.Close();
                // Nothing in this class creates the timer again, so after termination the
                // monitoring ticks stay off for the life of the singleton, even if branches are
                // activated later.
                _waitForDeviceBusyTimer.Dispose();

                lock (_branches)
                {
                    _branches.Clear();
                }

                if (this.AutoCollectThread != null)
                {
                    // AutoForLoop has no exit condition of its own, so aborting is the only way
                    // this class stops the collection thread.
                    AutoCollectThread.Abort();
                    AutoCollectThread = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure during shutdown is written through the info log, not the error log.
                LogHandler.Current.LogInfoHandler.Inform(ex.ToString());
            }
        }

        public DtoAutoCollectInfo AutoCollectInfo()
        {
            var result = new DtoAutoCollectInfo();
            result.IsActive = DoCollectOffline;
            // Casts the interval to short, so values above 32767 do not come through intact.
            result.AutoCollectInterval = (short)ConfigManager.AutoCollectInterval;
            return result;
        }

        private void AutoActivateCollectMethod(int branchCode)
        {
            // The thread is checked before the branch is added. The loop may therefore start a
            // cycle before this branch is in the list and collect it on the next cycle.
            CheckAutoCollectLoop();

            lock (_branches)
            {
                // Duplicate check and add happen under the same lock, so two callers cannot
                // register the same branch twice.
                if (_branches.Any(branch => branch.BranchCode == branchCode))
                    return;

                var val = new BranchActivatorInfo();
                val.BranchCode = branchCode;
                val.ActivatedAt = DateTime.Now;
                _branches.Add(val);
            }

        }

        private void CheckAutoCollectLoop()
        {
            // A thread created here is never started itself. Being not alive, it falls through and
            // is replaced by a fresh, started thread below.
            if (AutoCollectThread == null)
            {
                AutoCollectThread = new Thread(AutoForLoop);
                AutoCollectThread.Name = "AC Thread";
            }

            // A running thread is kept. One that was never started or has finished is aborted and
            // replaced.
            if (AutoCollectThread.IsAlive)
                return;

            AutoCollectThread.Abort();
            AutoCollectThread = new Thread(AutoForLoop);
            AutoCollectThread.Name = "AC Thread";
            AutoCollectThread.Start();
            // Blocks the caller for one second after starting a new loop thread.
            Thread.Sleep(1000);
        }

        private void AutoForLoop()
        {
            // The interval is read once per thread, so a changed ConfigManager.AutoCollectInterval
            // only takes effect when a new loop thread is started.
            TimeSpan forcedSleepTimeSpan = TimeSpan.FromMilliseconds(ConfigManager.AutoCollectInterval);
            while (true)
            {
                try
                {
                    if (ConfigManager.DoRobotisAutoCollectLog)
                    {
                        LogHandler.Current.LogInfoHandler.Inform("Loop started");
                    }

                    // With no branches, the loop waits a full interval and then still goes on to
                    // the parameterless download below.
                    if (CollectionHelper.IsCollectionNullOrEmpty(_branches))
                    {
                        // اگر هیچ شعبه فعالی برای کالکت خودکار وجود ندارد
                        Thread.Sleep(forcedSleepTimeSpan);
                    }

                    // Elapsed milliseconds since the previous cycle began.
                    var entireCycleSpan = (int)(DateTime.Now - _lastRunAt).TotalMilliseconds;

                    // اگر از زمان آخرین فراخوانی خودکار برنامه کمتر از زمان موجود برای سیکل کامل گرفتن در حلقه است زمان آن را گرفته و صبر کن
                    if ((entireCycleSpan > _forceRestCollectTimeInterval) && (entireCycleSpan <= (int)forcedSleepTimeSpan.TotalMilliseconds))
                    {
                        // Example: with an interval of 60000 ms and a previous cycle that took
                        // 20000 ms, the thread sleeps 40000 ms, so cycles start about 60 seconds
                        // apart. If the cycle took 5000 ms or less, or longer than the interval,
                        // there is no sleep. The sleep never happens when the interval is 5000 ms
                        // or less.
                        var sleepTime = (int)forcedSleepTimeSpan.TotalMilliseconds - entireCycleSpan;

                        if (ConfigManager.DoRobotisAutoCollectLog)
                        {
                            LogHandler.Current.LogInfoHandler.Inform($"Thread sleep for {sleepTime} because of interval");
                        }

                        Thread.Sleep(TimeSpan.FromMilliseconds(sleepTime));
                    }

                    _lastRunAt = DateTime.Now;

                    var branches = new List<BranchActivatorInfo>();

                    // The branch loop below runs on this copy, so activate, deactivate and
                    // terminate calls can change the list during long device downloads without
                    // interfering with it.
                    lock (_branches)
                    {
                        branches.AddRange(_branches.ToList());
                    }

                    try
                    {
                        using (var dalnoroDeviceComponent = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
                        {
                            // This device-independent download has its own try, so a failure here
                            // still lets the per-branch collection run. The error is logged only
                            // when the auto-collect log flag is on.
                            var swAttendanceResults = dalnoroDeviceComponent.CommunicationDownloadAndSaveAttendance();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ConfigManager.DoRobotisAutoCollectLog)
                        {
                            LogHandler.Current.LogErrorHandler.Log(ex, "Error collect loop for WebService");
                        }
                    }

                    foreach (var branchAddress in branches)
                    {
                        using (var dalnoroDeviceComponent = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
                        using (var dalnoroDeviceDeActiveTimeComponent = new NewDeviceDalnoroDeActiveTimeComponent(_repositoryFactory))
                        {
                            // The current Persian date-time in its ToLong numeric form, reduced
                            // modulo int.MaxValue so it can be compared with the FromTime and
                            // ToTime values of the deactive windows.
                            var now = (int)((new PersianDateTime(DateTime.Now)).ToLong() % int.MaxValue);
                            // Queried with a null filter for every branch, so the windows are not
                            // limited to the current branch.
                            var unSuccessfullCollectSchedules = dalnoroDeviceDeActiveTimeComponent.GetDeviceDeActiveTimes(null);

                            if (unSuccessfullCollectSchedules.Any(c => c.FromTime <= now && now <= c.ToTime))
                                break;

                            // Only devices of this branch with the Robotis type are requested.
                            // ModularRobotis devices are skipped again inside the loop.
                            var branchDevices = dalnoroDeviceComponent.GetAllDevices(new NewDeviceFilter()
                            {
                                BranchCode = new List<int>() { branchAddress.BranchCode },
                                DeviceTypesList = new List<short> { (short)CommunicationObjectType.Robotis }
                            });

                            foreach (var currentDevice in branchDevices)
                            {
                                if ((int)currentDevice.DeviceType == (int)CommunicationObjectType.ModularRobotis) continue;

                                try
                                {
                                    if (ConfigManager.DoRobotisAutoCollectLog)
                                        LogHandler.Current.LogInfoHandler.Inform("CommunicationDownloadAndSaveAttendance Called from auto collect module");

                                    // Each device gets its own try, so one failing device does not
                                    // stop collection from the rest of the branch.
                                    var swAttendanceResultsIfAvailable = dalnoroDeviceComponent.CommunicationDownloadAndSaveAttendance(currentDevice);
                                }
                                catch (InputParameterValidationException inputEx)
                                {
                                    // Validation failures also log their ValidationMessages text.
                                    LogHandler.Current.LogErrorHandler.Log(inputEx, $"Error collect loop device number: {currentDevice.DeviceNumber}", inputEx.ValidationMessages.ToString());
                                }
                                catch (Exception ex)
                                {
                                    LogHandler.Current.LogErrorHandler.Log(ex, $"Error collect loop device number: {currentDevice.DeviceNumber}");
                                }
                                finally
                                {
                                    // Runs after every device, whether or not it failed. Example:
                                    // a branch with 4 devices takes at least 20 seconds per cycle.
                                    Thread.Sleep(5000);
                                }
                            }
                        }
                    }

                }
                catch (Exception ex_)
                {
                    // Catching everything here keeps the while loop alive after any unexpected
                    // error. Only an abort ends the thread.
                    LogHandler.Current.LogErrorHandler.Log(ex_, "Error On Auto Collect Data");

                    if (ConfigManager.DoRobotisAutoCollectLog)
                    {
                        LogHandler.Current.LogInfoHandler.Inform(ex_.StackTrace, "Error On Auto Collect Data");
                    }
                }
            }
        }

        private void _waitForDeviceBusyTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The local device checks run only when self configuration is off. The web-service
            // time push further down does not depend on this setting.
            if (!ConfigManager.UseSelfConfig)
            {
                #region تنظیمات ارتباطی پایه نرم افزار لایو

                using (var dalnoroDeviceComponent = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
                {
                    var devices = dalnoroDeviceComponent.GetAllDevices(new NewDeviceFilter()
                    {
                        DeviceTypes = new List<short>() { (short)CommunicationObjectType.John },
                        CommunicationType = (short)CommunicationObjectType.John
                    });

                    // Robotis and ModularRobotis devices are appended to the John devices, so the
                    // filters below run over all three groups.
                    devices.AddRange(dalnoroDeviceComponent.GetAllDevices(new NewDeviceFilter()
                    {
                        DeviceTypes = new List<short>() { (short)CommunicationObjectType.Robotis, (short)CommunicationObjectType.ModularRobotis }
                    }));

                    // Only devices whose DeviceStatus equals 1884 are monitored. The logged count
                    // is the size of this subset, not of the whole list.
                    var deletedDevicesup = devices.FindAll(c => c.DeviceStatus == 1884);

                    if (ConfigManager.DoRobotisAutoCollectLog)
                        LogHandler.Current.LogInfoHandler.Inform($"Monitoring loop started --- Monitoring device count = {deletedDevicesup.Count}");

                    foreach (var device in deletedDevicesup)
                    {
                        try
                        {
                            if (device.CommunicationType == (int)(CommunicationObjectType.John))
                            {
                                if (device.LastDateTime > 100000)
                                {
                                    // Attendance is downloaded and the auto collect logged only
                                    // for John-communication devices with LastDateTime above
                                    // 100000, and only when a config with a ServerCode of at least
                                    // 1 is available.
                                    if (_dalnoroConfig == null || _dalnoroConfig.ServerCode < 1) continue;

                                    var attendanceSaveResult = dalnoroDeviceComponent.CommunicationDownloadAndSaveAttendance(device);

                                    var isLogged = MiscellaneousHelper.LogAutoCollect(MiscellaneousHelper.AutoLogin(), device, _dalnoroConfig.ServerCode, (byte)1);
                                }
                            }


                        }
                        catch (Exception atEx)
                        {
                            // A failure is logged per device, and the loop moves on to the next
                            // device.
                            LogHandler.Current.LogErrorHandler.Log(atEx, $"Error Pw Monitoring Start Device Number: {device.DeviceNumber.ToString()}");
                        }
                    }

                    // Devices with DeviceType 3000 are chosen from the same combined list. Time is
                    // sent only to those that also use John communication.
                    var timeSyncDevicesup = devices.FindAll(c => (int)c.DeviceType == 3000);

                    foreach (var device in timeSyncDevicesup)
                    {
                        try
                        {
                            if (device.CommunicationType == (int)(CommunicationObjectType.John))
                            {
                                dalnoroDeviceComponent.SendDeviceTime(device.DeviceNumber);
                            }


                        }
                        catch (Exception atEx)
                        {
                            LogHandler.Current.LogErrorHandler.Log(atEx, $"Error send device time for device: {device.DeviceNumber.ToString()}");
                        }
                    }
                }

                #endregion
            }



            #region ارسال زمان از وب سرویس به دستگاه

            // Runs only when collection from the web service is enabled and the host is set and
            // does not end with /Self/Api/ (compared case-insensitively). This if governs the
            // whole try/catch statement below.
            if (ConfigManager.DoCollectFromWebService && !string.IsNullOrEmpty(SelleZoConfigurationSetting.Host) && !SelleZoConfigurationSetting.Host.EndsWith("/Self/Api/", StringComparison.OrdinalIgnoreCase))
                try
                {
                    // The device list is fetched over HTTP and parsed from its XML response.
                    var devices = HttpGenericRequest.ResultFromXmlString<List<DtoSelfDevice>>(HttpGenericRequest.IGenric(HttpGenericRequest.Current.GetAllDeviceHaveSelfConfigAddress()), 1);

                    // Drops every device that is not Robotis. The count of removed items is stored
                    // but not used afterwards.
                    var deviceCount = devices.RemoveAll(c => (int)c.DeviceType != (int)CommunicationObjectType.Robotis);

                    // Leaves the handler early when no Robotis devices remain. There is nothing
                    // after this region, so no other work is skipped.
                    if (CollectionHelper.IsCollectionNullOrEmpty(devices))
                        return;

                    using (var selfDeviceComponent = new SelleZoSelfDeviceComponent())
                    {
                        foreach (var device in devices)
                        {
                            selfDeviceComponent.SendDeviceTime(device.DeviceNumber);
                        }
                    }
                }
                catch (Exception ex_)
                {
                    // One try wraps the whole loop, so a device whose time send fails stops the
                    // sends to the devices after it until the next tick.
                    LogHandler.Current.LogErrorHandler.Log(ex_, "Error send self device time");
                }

            #endregion

        }
    }
}
