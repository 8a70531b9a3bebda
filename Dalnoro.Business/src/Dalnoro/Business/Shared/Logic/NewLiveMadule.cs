/*
 * Keeps one process-wide instance that queues employee events and recalculates attendance for the
 * pay month each event falls in. Events enter through the three AddEmployeeEvent overloads into a
 * shared list guarded by a lock on the list itself, and each accepted call starts a thread running
 * AutoCalc. A periodic timer also runs AutoCalc, but only when the current month's
 * ParamFileMonthly record exists with IncWork equal to zero. AutoCalc takes _lockObj with a
 * timeout so one run proceeds at a time, then drains the list, maps events to branch pay months,
 * drops months too far from today, groups by month bounds and event date, and runs the hourly and
 * normal calculation flows separately. Two more timers refresh SysActive and user activities, and
 * log in to a customer service to report the version. Dispose stops all three timers.
 */
using System;
using Dalnoro.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ExternalResouces.CustomerService;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto.DtoCustomer;
using ServiceShared;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Timer = System.Timers.Timer;

namespace Dalnoro.Business.Shared.Logic
{
    public partial class NewLiveMadule : IDisposable
    {
        #region Init Data

        /// <summary>
        /// Drives the periodic AutoCalc through TimerElapsed; it is created only by StartAutoCalc,
        /// so it stays null when the live module is disabled, which StopAutoCalc checks.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Created by StartAutoUpdate; it fires AutoUpdateTimerElapsed every
        /// DelayTimeOnCalculateRequest seconds.
        /// </summary>
        private Timer _autoUpdateTimer;
        /// <summary>
        /// Created by StartMaintainSystem only after a customer service client has been built; it
        /// fires MaintainTimerElapsed.
        /// </summary>
        private Timer _maintainTimer;
        /// <summary>
        /// Set in StartMaintainSystem from the stored system Guid, and replaced in
        /// MaintainTimerElapsed when login returns a different message.
        /// </summary>
        private ICustomerServices _currentCustomerSer;

        /// <summary>
        /// Fixed identity built in the constructor and handed to every component this class
        /// creates.
        /// </summary>
        private readonly SharedParameters _sharedParameters;
        /// <summary>
        /// Assigned once by the static constructor and exposed through Instance.
        /// </summary>
        private static readonly NewLiveMadule _Instance;
        /// <summary>
        /// Built once from the DalnoroBusinessSettings values read at construction and passed to
        /// every normal calculation flow.
        /// </summary>
        private readonly CalculationEngineConfiguration _calculationEngineConfiguration;
        /// <summary>
        /// Built once the same way and passed to every hourly calculation flow.
        /// </summary>
        private readonly CalculationHourlyEngineConfiguration _hourlyEngineConfiguration;
        /// <summary>
        /// Serializes whole AutoCalc runs; it is separate from the list lock, so adders can keep
        /// queuing events while a run is calculating.
        /// </summary>
        private readonly object _lockObj;
        /// <summary>
        /// How long AutoCalc waits for _lockObj before giving up. A run that gives up leaves the
        /// queued events in the list for a later run.
        /// </summary>
        private readonly TimeSpan _maxLockObjAquireTime;
        /// <summary>
        /// Pending events. Every add and the drain lock on this list instance.
        /// </summary>
        private readonly List<AutoCalcEventData> _employeeEventDataList;
        /// <summary>
        /// Set by Dispose(bool) so the timers are stopped only once.
        /// </summary>
        private bool _disposed;

        #endregion

        #region Constructor

        /// <summary>
        /// Private so that only the static constructor creates the instance. The integer settings
        /// become flags through "!= 0", so any non-zero value counts as enabled.
        /// </summary>
        private NewLiveMadule()
        {
            #region Initialize
            var sharedParameter = new SharedParameters();
            sharedParameter.SetUserName("Admin");
            sharedParameter.SetApplicationId(new Guid("00000000-0000-0000-0000-000000000000"));
            sharedParameter.SetApplicationEnum(ApplicationEnum.SoldetixCyberTelephoneId);
            _sharedParameters = sharedParameter;
            #endregion

            #region Init CalculationEngineConfiguration
            // Arguments are positional, so their order must match the
            // CalculationEngineConfiguration constructor exactly.
            _calculationEngineConfiguration = new CalculationEngineConfiguration
                (DalnoroBusinessSettings.ServiceUrl,
                 DalnoroBusinessSettings.NumberOfThreadForCalculationEveryTime,
                 DalnoroBusinessSettings.HaveCongestionBetweenCardsIfHasErrorOnSave != 0,
                 DalnoroBusinessSettings.IncommingOutgoingMoveAccordingToPermittedCongestion != 0,
                 DalnoroBusinessSettings.HaveSpecialUserFlagToStopExtraTime != 0,
                 DalnoroBusinessSettings.HaveSpecialUserFlagToAddExtraTime != 0,
                 DalnoroBusinessSettings.IsNeededToDisposRepository != 0,
                 DalnoroBusinessSettings.IsShiftTimeCalculationNeeded != 0,
                 DalnoroBusinessSettings.IsNeedToUseTicketTimeNegative != 0,
                 DalnoroBusinessSettings.IsChangeInOutAccordingToShift != 0,
                 DalnoroBusinessSettings.IsHaveChangeInOutAccordingToTicket != 0,
                 (CalculationSaveProcessEumeration)DalnoroBusinessSettings.CalcSaveProcessType,
                 DalnoroBusinessSettings.IsMissionCalculationNeeded != 0,
                 DalnoroBusinessSettings.IsLeaveCalculationNeeded != 0,
                 DalnoroBusinessSettings.IsOffDayExtraTimeCalculationNeeded != 0,
                 DalnoroBusinessSettings.IsNightWorkCalculationNeeded != 0,
                 DalnoroBusinessSettings.IsTaminDarmaniDate != 0,
                 DalnoroBusinessSettings.IsPartTime != 0,
                 null,
                 DalnoroBusinessSettings.Gharb != 0,
                 (CalculationLoadTypeEumeration)DalnoroBusinessSettings.CalcLoadType,
                 DalnoroBusinessSettings.IsKhadamatCalucalation != 0);
            #endregion

            #region Init CalculationHourlyEngineConfiguration

            // The hourly configuration takes a smaller set of settings, and in a different order
            // than the normal one: the save-process type comes before the shift-time flag here.
            _hourlyEngineConfiguration = new CalculationHourlyEngineConfiguration(
                DalnoroBusinessSettings.ServiceUrl,
                DalnoroBusinessSettings.HaveCongestionBetweenCardsIfHasErrorOnSave != 0,
                DalnoroBusinessSettings.HaveSpecialUserFlagToStopExtraTime != 0,
                DalnoroBusinessSettings.HaveSpecialUserFlagToAddExtraTime != 0,
                
                (CalculationSaveProcessEumeration)DalnoroBusinessSettings.CalcSaveProcessType,
                DalnoroBusinessSettings.IsShiftTimeCalculationNeeded != 0,
                DalnoroBusinessSettings.IsNeedToUseTicketTimeNegative != 0,
                null,
                DalnoroBusinessSettings.IsTaminDarmaniDate != 0,
                DalnoroBusinessSettings.IsPartTime != 0,
                (CalculationLoadTypeEumeration)DalnoroBusinessSettings.CalcLoadType,
            DalnoroBusinessSettings.IsKhadamatCalucalation != 0);
            #endregion
            _lockObj = new object();
            // The timeout setting is read as milliseconds; for example, 30000 means a waiting
            // thread gives up after 30 seconds.
            _maxLockObjAquireTime = TimeSpan.FromMilliseconds(DalnoroBusinessSettings.AutoCalcLockObjTimeout);
            _employeeEventDataList=new List<AutoCalcEventData>();
        }

        /// <summary>
        /// The CLR runs this once, thread-safely, before the first use of the type, so Instance is
        /// never null.
        /// </summary>
        static NewLiveMadule()
        {
            _Instance = new NewLiveMadule();
        }

        #endregion

        #region Methods

        public static NewLiveMadule Instance
        {
            get { return _Instance; }
        }
        /// <summary>
        /// Returns the previous pay month as [begin, end]. If today's pay month starts on date S,
        /// then monthEnd is S minus one day, the last day of the previous pay month, and monthBegin
        /// is the start of the pay month that contains that day.
        /// </summary>
        private static PersianDateTime[] GetMonthBeginAndEndGregorianDate(int pYear)
        {
            var today = Current.PersianDateTime;
            var currentMonthBegin = PersianDateHelper.GetPayMonthStartDate(pYear, today);
            var monthEnd = currentMonthBegin.AddDays(-1);
            var monthBegin = PersianDateHelper.GetPayMonthStartDate(pYear, monthEnd);
            var result = new PersianDateTime[2];
            result[0] = monthBegin;
            result[1] = monthEnd;
            return result;
        }
        /// <summary>
        /// Queues a single event and starts a calculation thread. Null events, or any event while
        /// the live module is disabled, are ignored.
        /// </summary>
        public void AddEmployeeEvent(AutoCalcEventData eventData)
        {
            if (DalnoroBusinessSettings.IsLiveModuleEnabled == false ) return;
            if (eventData == null ) return;
            if (LiveLoggingEnabled)
                LoggingSystem.LogData("AddEmployeeEvent Called With", eventData);

            // Locks the list itself, the same object AutoCalc locks while draining, so an add
            // never interleaves with the copy-and-clear.
            lock (_employeeEventDataList)
            {
                _employeeEventDataList.Add(eventData);

            }
            if (_employeeEventDataList.Count < 1) return;
            // Each accepted call starts its own thread. Threads that cannot get _lockObj within
            // the timeout return at once, and whichever run drains the list handles their events.
            new Thread(AutoCalc).Start();
        }

        /// <summary>
        /// Batch overload. A null or empty list is ignored, the same as a disabled live module.
        /// </summary>
        public void AddEmployeeEvent(List<AutoCalcEventData> eventData)
        {
            // IsCollectionNullOrEmpty is evaluated after the enabled check; both conditions return
            // before anything is logged.
            if (DalnoroBusinessSettings.IsLiveModuleEnabled == false || eventData.IsCollectionNullOrEmpty()) return;
            if (LiveLoggingEnabled)
                LoggingSystem.LogData("AddEmployeeEvent Called With", eventData);

            lock (_employeeEventDataList)
            {
                _employeeEventDataList.AddRange(eventData);

            }
            if (_employeeEventDataList.Count < 1) return;
            new Thread(AutoCalc).Start();
        }
        /// <summary>
        /// Converts month-flagged requests into plain events. Hourly employees are dated at the
        /// last day of the previous pay month, and the others at today.
        /// </summary>
        public void AddEmployeeEventWithMonthFlag(List<AutoCalcEventWithMonthFlag> eventDataWithMonthFlag)
        {
            if (DalnoroBusinessSettings.IsLiveModuleEnabled == false || eventDataWithMonthFlag.IsCollectionNullOrEmpty()) return;
            if (LiveLoggingEnabled)
                LoggingSystem.LogData("AddEmployeeEventWithMonthFlag Called With", eventDataWithMonthFlag);
            // First() throws if no branch config matches DefaultBranchCode; the method then exits
            // before anything is queued.
            var branchCache= DalnoroCacheManager.Instance().ListBranchConfigs(row =>  row.BranchCode== DalnoroBusinessSettings.DefaultBranchCode).First();
            var monthBeginAndEndGregorianDate = GetMonthBeginAndEndGregorianDate(branchCache.G_PayYear);
            var resultList = new List<AutoCalcEventData>();
            foreach (var item in eventDataWithMonthFlag)
            {
                var eventData = new AutoCalcEventData {Emp_No= item.Emp_No };
                // Example: with today inside a pay month starting on S, an hourly item gets
                // EventDate S-1, so AutoCalc later places it in the previous pay month; a
                // non-hourly item lands in the current one.
                var eventDate = item.IsHourly ? monthBeginAndEndGregorianDate[1] : Current.PersianDateTime.Date;
                eventData.EventDate = eventDate.ToDateTime();
                resultList.Add(eventData);
            }

            lock (_employeeEventDataList)
            {
                _employeeEventDataList.AddRange(resultList);
            }
            
            if (_employeeEventDataList.Count < 1) return;
            new Thread(AutoCalc).Start();
        }

        /// <summary>
        /// Starts the periodic timer only when the live module is enabled. The setting is in
        /// minutes, so 5 gives an interval of 300000 ms.
        /// </summary>
        public void StartAutoCalc()
        {
            if (DalnoroBusinessSettings.IsLiveModuleEnabled == false ) return; // if the automatic calculation is disable we won't start it

            var interval = TimeSpan.FromMinutes(DalnoroBusinessSettings.NewLiveModuleTimeDuration); // how much should we wait to move to next step in minute
            _timer = new Timer(interval.TotalMilliseconds);
            _timer.Elapsed += TimerElapsed;
            _timer.Start();

            if (LiveLoggingEnabled)
                DalnoroLog.DalnoroLogInformation(String.Format("LiveModule started successfully with time {0} minutes", DalnoroBusinessSettings.NewLiveModuleTimeDuration), "LiveModule Start");
        }

        /// <summary>
        /// Stops, unhooks and disposes the periodic timer; it is a no-op if StartAutoCalc never
        /// created one.
        /// </summary>
        public void StopAutoCalc()
        {
            if (_timer == null) return; // if the automatic calculation is disable we dont need to stop it any way doing it won't hurt :)
            _timer.Stop();
            _timer.Elapsed -= TimerElapsed;
            _timer.Dispose();

            if (LiveLoggingEnabled)
                DalnoroLog.DalnoroLogInformation("LiveModule Stopped Successfully", "LiveModule Stop");
        }

        /// <summary>
        /// Runs on a thread-pool thread at each interval. It checks the ParamFileMonthly record for
        /// the current Persian year and month, and calls AutoCalc only when that record exists with
        /// IncWork equal to zero.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (LiveLoggingEnabled)
                DalnoroLog.DalnoroLogInformation("Auto Calc time Elapsed Called at " + Current.PersianDateTime);
            
            using (var entity = EntityComponents.DalnoroEntityContext())
            using (var paramFileComponent = new ParamFileComponent(entity, _sharedParameters))
            {
                var today = Current.PersianDateTime;
                var prd = new ServicePredicateBuilder<ParamFileMonthly>
                {
                    Criteria = new Criteria<ParamFileMonthly>()
                        .And(x => x.Year, OperatorEnum.Equal, today.Year)
                        .And(x => x.Month, OperatorEnum.Equal, today.Month)
                };
                var incWork = paramFileComponent.GetMonthlappRecord(prd).FirstOrDefault();
                // A missing record also cancels the run; the log shows "Null" in that case.
                if (incWork == null || incWork.IncWork != 0)
                {
                    if (LiveLoggingEnabled)
                        DalnoroLog.DalnoroLogInformation("Auto Calc interval canceled because IncWork is " + (incWork != null ? incWork.IncWork.ToString() : "Null"));
                    return;
                }
            }
            
            AutoCalc();
        }
        
        /// <summary>
        /// Processes all queued events in one pass. It is reached both from the timer and from
        /// threads started by the add methods, and _lockObj keeps it single-run.
        /// </summary>
        private void AutoCalc()
        {
            var lockTaken = false;
            try
            {
                // The ref overload sets lockTaken even if an exception follows, so the finally
                // block releases the lock only when it was really acquired.
                Monitor.TryEnter(_lockObj, _maxLockObjAquireTime, ref lockTaken);
                if (!lockTaken)
                {
                    if (LiveLoggingEnabled)
                        DalnoroLog.DalnoroLogInformation("Lock was taken Before----- " + Current.PersianDateTime);
                    return;
                }
                

                // An empty list returns early; finally still releases the lock.
                if (_employeeEventDataList.IsCollectionNullOrEmpty())
                {
                    if (LiveLoggingEnabled)
                        DalnoroLog.DalnoroLogInformation("There are no employee in the list At " + Current.PersianDateTime);
                    return;
                }



                // Copies and clears under the list lock, so events added after this point stay
                // queued for the next run instead of being lost or counted twice.
                var tempList = new List<AutoCalcEventData>();
                lock (_employeeEventDataList)
                {
                    tempList.AddRange(_employeeEventDataList.ToList());
                    _employeeEventDataList.Clear();
                    
                }
                if (LiveLoggingEnabled)
                    LoggingSystem.LogData("Auto calc data list items", tempList);

                var today = Current.PersianDateTime;
                var entity = EntityComponents.DalnoroEntityContext();
                // The command timeout is set before any query, so every query made through this
                // context, including the calculations, uses it.
                entity.Database.CommandTimeout = DalnoroBusinessSettings.AutoCalcCommandTimeout;
                var eventDataWithMonth = new List<EmployeeCalcRow>();
                using (entity)
                {
                    using (var entityComponent = new EmployeeComponent(entity, _sharedParameters))
                    using (var paramFileComponent = new ParamFileComponent(entity, _sharedParameters))
                    {
                        foreach (var eventData in tempList)
                        {
                            var eventDate = new PersianDateTime(eventData.EventDate);
                            // Employees and branches come from component caches. An unknown
                            // employee is skipped and logged only when live logging is on; an
                            // unknown branch is always logged.
                            var emp = entityComponent.ToCacheList(row => row.Emp_No == eventData.Emp_No).FirstOrDefault();
                            if (emp != null)
                            {
                                var branch =
                                    paramFileComponent.ListCachedBranchConfigs(
                                        row => row.BranchCode == emp.BranchCode).FirstOrDefault();
                                if (branch != null)
                                {
                                    var monthEndDate = PersianDateHelper.GetPayMonthEndDate(branch.G_PayYear, eventDate);
                                    var todayMonthEndDate = PersianDateHelper.GetPayMonthEndDate(branch.G_PayYear, today);
                                    // The distance counts whole months between the two pay-month
                                    // ends. Example: an event month ending in year 1402 month 11,
                                    // and today's ending in 1403 month 1: 11 - 1 + 12 * (1402 -
                                    // 1403) = -2, so the distance is 2. Distances above
                                    // NewLiveModuleAcceptableMonthDayCount are skipped; an equal
                                    // distance is kept.
                                    var monthDistance = Math.Abs(monthEndDate.Month - todayMonthEndDate.Month + 12 * (monthEndDate.Year - todayMonthEndDate.Year));
                                    if (monthDistance > DalnoroBusinessSettings.NewLiveModuleAcceptableMonthDayCount)
                                    {
                                        if (LiveLoggingEnabled)
                                            LoggingSystem.LogData("Item skipped for calculation dure to expired month", eventData);
                                        continue;
                                    }
                                    var monthBeginDate = PersianDateHelper.GetPayMonthStartDate(branch.G_PayYear, eventDate);
                                    // One row per event. The same employee can appear several
                                    // times with different event dates or months.
                                    eventDataWithMonth.Add(new EmployeeCalcRow
                                    {
                                        Emp_No = eventData.Emp_No,
                                        StartDateOfMonth = monthBeginDate,
                                        EndDateOfMonth = monthEndDate,
                                        EventDate = eventDate.Date,
                                        IsHourly = emp.IsHourly
                                    });
                                }
                                else
                                {
                                    DalnoroLog.DalnoroLogInformation("Branch not found in cache " + emp.BranchCode);
                                }
                            }
                            else if (LiveLoggingEnabled)
                            {
                                DalnoroLog.DalnoroLogInformation("Employee not found in cache " + eventData.Emp_No);
                            }
                        }
                    }

                    // The key leaves out Emp_No and IsHourly, giving one entry per (month start,
                    // month end, event date). The employees for each key are gathered again below.
                    var distinctedatList = eventDataWithMonth.DistinctBy(x => new { x.StartDateOfMonth, x.EndDateOfMonth, x.EventDate }).ToList();
                    if (LiveLoggingEnabled)
                        LoggingSystem.LogData("Distinct items detected", distinctedatList);
                    
                    foreach (var item in distinctedatList)
                    {
                        // Each group has its own try, so a failing group is logged and the
                        // remaining groups still run.
                        try
                        {
                            // A new engine component is created per group but shares the single
                            // entity context opened above.
                            using (var calcEngineComponent = new CalculationEngineComponent(entity, _sharedParameters))
                            {

                                #region hourly
                                // Selects the distinct hourly employees for this group; Emp_No is
                                // narrowed from long to int for the engine.
                                var empList = eventDataWithMonth.Where(row => row.IsHourly &&
                                                                              row.StartDateOfMonth == item.StartDateOfMonth &&
                                                                              row.EndDateOfMonth == item.EndDateOfMonth &&
                                                                              row.EventDate == item.EventDate)
                                                        .Select(row => (int)row.Emp_No).Distinct().ToList();
                                if (empList.IsCollectionNotNullOrEmpty())
                                {
                                    if (LiveLoggingEnabled)
                                    {
                                        DalnoroLog.DalnoroLogInformation("Auto calculation for HOURLY Personnel started at " + Current.PersianDateTime +
                                                                            ". Start date of calculation: " + item.StartDateOfMonth +
                                                                            " and end date of calculation: " + item.EventDate +
                                                                            " and employee count: " + empList.Count);
                                        LoggingSystem.LogData("Auto calc data for HOURLY", empList);
                                    }


                                    // The hourly flow is given the whole pay month.
                                    // HourlyRecalcAllDays controls whether every day is
                                    // recalculated.
                                    var result = calcEngineComponent.CalculateHourlyFlow(empList, item.StartDateOfMonth, item.EndDateOfMonth,
                                        DalnoroBusinessSettings.HourlyRecalcAllDays != 0, _hourlyEngineConfiguration);
                                }

                                #endregion
                                #region Normal

                                // The same selection for non-hourly employees. One group can feed
                                // both flows.
                                var empList2 = eventDataWithMonth.Where(row => !row.IsHourly &&
                                                                              row.StartDateOfMonth == item.StartDateOfMonth &&
                                                                              row.EndDateOfMonth == item.EndDateOfMonth &&
                                                                              row.EventDate == item.EventDate)
                                                        .Select(row => (int)row.Emp_No).Distinct().ToList();
                                if (empList2.IsCollectionNotNullOrEmpty())
                                {
                                    if (LiveLoggingEnabled)
                                    {
                                        DalnoroLog.DalnoroLogInformation("Auto calculation for NORMAL Personnel started at " + Current.PersianDateTime +
                                                                            ". Start date of calculation: " + item.StartDateOfMonth +
                                                                            " and end date of calculation: " + item.EventDate +
                                                                            " and employee count: " + empList2.Count);
                                        LoggingSystem.LogData("Auto calc data for not hourly", empList2);
                                    }


                                    // The normal flow also covers the whole pay month.
                                    // RecalculateConfirmCardAfterFinalMonth is passed on as a
                                    // flag.
                                    var result = calcEngineComponent.CalculateNormalFlow(empList2, item.StartDateOfMonth, item.EndDateOfMonth,
                                                      DalnoroBusinessSettings.RecalculateConfirmCardAfterFinalMonth != 0, _calculationEngineConfiguration);
                                }

                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            DalnoroLog.DalnoroLogError(ex, "Error on auto calc");
                        }


                    }
                }

            }
            catch (Exception ex)
            {
                // Catches failures outside the per-group loop, such as context or cache lookups.
                // Events drained before the failure are not put back in the list.
                DalnoroLog.DalnoroLogError(ex, "Error on auto calc");
            }
            finally
            {
                // Releases _lockObj only when this run acquired it.
                if (lockTaken)
                    Monitor.Exit(_lockObj);
            }
        }

        #endregion

        #region Update On SysActive

        /// <summary>
        /// Unlike StartAutoCalc, this does not check IsLiveModuleEnabled. The setting is in
        /// seconds, so 60 gives 60000 ms.
        /// </summary>
        public void StartAutoUpdate()
        {
            var interval = TimeSpan.FromSeconds(DalnoroBusinessSettings.DelayTimeOnCalculateRequest);
            _autoUpdateTimer = new Timer(interval.TotalMilliseconds);
            _autoUpdateTimer.Elapsed += AutoUpdateTimerElapsed;
            _autoUpdateTimer.Start();

            if (LiveLoggingEnabled)
                DalnoroLog.DalnoroLogInformation("AutoUpdateSystem Start Successfully", "LiveModule Stop");
        }

        public void StopAutoUpdate()
        {
            if (_autoUpdateTimer == null) return; // if the automatic calculation is disable we dont need to stop it any way doing it won't hurt :)
            _autoUpdateTimer.Stop();
            _autoUpdateTimer.Elapsed -= AutoUpdateTimerElapsed;
            _autoUpdateTimer.Dispose();

            if (LiveLoggingEnabled)
                DalnoroLog.DalnoroLogInformation("AutoUpdateSystem Stopped Successfully", "LiveModule Stop");
        }

        private void AutoUpdateTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Compares the UTC time of day with a cutoff in seconds. Example: a cutoff of 64800
            // means 18:00 UTC; later ticks do nothing until UTC midnight.
            var now = DateTime.UtcNow.TimeOfDay;
            var stopTime = TimeSpan.FromSeconds(DalnoroBusinessSettings.NewLiveMadlueUpdateAutoUpdateStopTime);
            if (now.TotalSeconds > stopTime.TotalSeconds)
                return;

            using (var entity = EntityComponents.DalnoroEntityContext())
            using (var empComponnet = new EmployeeComponent(entity, _sharedParameters))
            using (var accountComponent = new AccountComponent(entity, _sharedParameters))
            {
                // The two maintenance steps have separate try blocks, so a failure in
                // MaintainActive does not skip MaintainUserActivities.
                try
                {
                    var updateResult = empComponnet.MaintainActive();
                    if (LiveLoggingEnabled)
                        DalnoroLog.DalnoroLogInformation(updateResult + " rows updated SysActive Successfully");
                }
                catch (Exception ex)
                {
                    DalnoroLog.DalnoroLogError(ex, "Error on Auto Update SysActive");
                }
                try
                {
                    accountComponent.MaintainUserActivities();
                }
                catch (Exception ex)
                {
                    DalnoroLog.DalnoroLogError(ex, "Error on Maintain User Activities");
                }
            }
        }
        #endregion

        #region Maintain SysActive

        /// <summary>
        /// Starts maintenance only when IsSeaSys is set and a system Guid is stored. SysinfoThread
        /// is in hours; for example, 2 gives 7200 seconds.
        /// </summary>
        public void StartMaintainSystem()
        {
            try
            {
                using (var componnet = new SharedParamFileComponent())
                {
                    var systemConfigInfo = componnet.GetSystemConfigInfo();
                    if (!DalnoroBusinessSettings.IsSeaSys || systemConfigInfo.Guid.IsCollectionNullOrEmpty())
                        return;
                    _currentCustomerSer = CustomerServiceFactory.Create(systemConfigInfo.Guid);
                }
                var interval = TimeSpan.FromSeconds(DalnoroBusinessSettings.SysinfoThread * 3600);
                _maintainTimer = new Timer(interval.TotalMilliseconds);
                _maintainTimer.Elapsed += MaintainTimerElapsed;
                _maintainTimer.Start();

                if (LiveLoggingEnabled)
                    DalnoroLog.DalnoroLogInformation("AutoMaintainSystem Start Successfully", "LiveModule Stop");
            }
            catch (Exception ex)
            {
                // Any failure while starting is logged and the periodic AutoCalc timer is stopped;
                // _maintainTimer may then never be created.
                DalnoroLog.DalnoroLogError(ex, "Error while starting maintain module");
                StopAutoCalc();
            }
        }

        /// <summary>
        /// Logs in with an encrypted token made from the customer code and system serial. If the
        /// reply carries a non-empty message that differs from the current client's ToString, a new
        /// client is built from that message, login is repeated, and the message is saved through
        /// ChangeGuidInDb. The version is then sent using the token from the latest login.
        /// </summary>
        private void MaintainTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Becomes true once the client has been switched; after that, an exception in this
            // tick is logged without stopping AutoCalc.
            var disposeAfterMaintain = false;

            try
            {
                var result =
                    _currentCustomerSer.Login(new DtoSendCustomerToken
                    {
                        Token = string.Format("{0},13,{1}", DalnoroBusinessSettings.CustomerCode, DalnoroBusinessSettings.SystemSerial).Encrypt("<TOKEN_KEY>")
                    });
                if (result.Data.RetrunMessage.IsCollectionNotNullOrEmpty())
                {
                    if (!string.Equals(result.Data.RetrunMessage, _currentCustomerSer.ToString(),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        disposeAfterMaintain = true;
                        _currentCustomerSer = CustomerServiceFactory.Create(result.Data.RetrunMessage);
                        result =
                            _currentCustomerSer.Login(new DtoSendCustomerToken
                            {
                                Token = string.Format("{0},13,{1}", DalnoroBusinessSettings.CustomerCode, DalnoroBusinessSettings.SystemSerial).Encrypt("<TOKEN_KEY>")
                            });


                        using (var paramFileComponent = new ParamFileComponent(EntityComponents.DalnoroEntityContext(), _sharedParameters))
                        {
                            paramFileComponent.ChangeGuidInDb(result.Data.RetrunMessage);
                        }
                    }
                }
                var versionResult =
                    _currentCustomerSer.SendCustomerVersion(new DtoSendCustomerVersion
                    {
                        CustomerId = DalnoroBusinessSettings.CustomerCode.ToString(),
                        Date = Current.DateTimeString
                    }, result.Data.Token);

            }
            catch (Exception ex)
            {
                DalnoroLog.DalnoroLogError(ex, "Error while maintain module running and stop operation");
                if (disposeAfterMaintain) return;
                // Before any switch, a failure in login or version reporting also stops the
                // periodic AutoCalc timer.
                StopAutoCalc();
            }

        }

        /// <summary>
        /// Stops, unhooks and disposes the maintenance timer; it is a no-op if it was never
        /// created.
        /// </summary>
        public void StopMaintainSystem()
        {
            if (_maintainTimer == null) return; // if the automatic calculation is disable we dont need to stop it any way doing it won't hurt :)
            _maintainTimer.Stop();
            _maintainTimer.Elapsed -= MaintainTimerElapsed;
            _maintainTimer.Dispose();

            if (LiveLoggingEnabled)
                DalnoroLog.DalnoroLogInformation("AutoMaintainSystem Stopped Successfully", "LiveModule Stop");
        }

        #endregion

        /// <summary>
        /// Standard dispose pattern; SuppressFinalize is called after the timers have been stopped.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Stops the timers in the order maintain, auto-update, then calc. Each stop is a no-op for
        /// a timer that was never created, and _disposed makes repeated calls return at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;
            StopMaintainSystem();
            StopAutoUpdate();
            StopAutoCalc();
            _disposed = true;
        }

        /// <summary>
        /// Per-event row resolved against the employee's branch pay month. It is used both to group
        /// work by month and date and to split employees into hourly and normal.
        /// </summary>
        private sealed class EmployeeCalcRow
        {
            public long Emp_No { get; set; }
            public bool IsHourly { get; set; }
            public PersianDateTime EventDate { get; set; }
            public PersianDateTime StartDateOfMonth { get; set; }
            public PersianDateTime EndDateOfMonth { get; set; }
        }
    }
}
