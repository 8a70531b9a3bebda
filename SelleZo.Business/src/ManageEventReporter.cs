/*
 * Queues data file ids for event reporting and sends them in batches through ManageEventReport.
 * Each file goes into one of two pending lists, split by whether it was created at or after a
 * daily cut-off time. CheckDataFilesForReport fills the lists and then tries a flush, and an
 * optional timer also tries a flush. A flush sends both lists and clears them. It runs only when
 * more than 199 ids are pending, or when more than four minutes have passed since the last flush.
 * Both lists are locked whenever they are read or changed.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using SelleZo.Business.EventReportService;
using SelleZo.Data.Classes;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System.Timers;

#endregion

namespace SelleZo.Business
{
    public class ManageEventReporter
    {
        private readonly List<DtoAutoCalcEventWithMonthFlag> _newDataFilesDefault;
        private readonly List<DtoAutoCalcEventWithMonthFlag> _newDataFiles;
        private PersianDateTime _lastRunEventReport;
        private readonly Timer _timer;

        /// <summary>
        /// Must be set before Instance is first read, because the constructor reads it only once. A
        /// value of zero or less means no timer is created.
        /// </summary>
        public static double TimeForTimerInterval;
        /// <summary>
        /// Used as a count of pending ids, not as minutes.
        /// </summary>
        private const int DelayMinutesForTimerInterval = 199;

        /// <summary>
        /// Used in two ways: as the lowest allowed cut-off hour, and as the flush wait in minutes.
        /// </summary>
        private const int RunEventThresholdHours = 4;
        private PersianDateTime _lastCallEventReport = PersianDateTime.Now;


        public ManageEventReporter()
        {
            _newDataFilesDefault = new List<DtoAutoCalcEventWithMonthFlag>();
            _newDataFiles = new List<DtoAutoCalcEventWithMonthFlag>();
            // The cut-off is computed only here, so it stays fixed for the lifetime of the
            // instance.
            SetLastRunLastCalc(PersianDateTime.Now);

            if (TimeForTimerInterval > 0)
            {
                _timer = new Timer(TimeForTimerInterval);
                GC.SuppressFinalize(_timer);
                _timer.Elapsed += timer_Elapsed;
                _timer.Start();
            }
        }

        private static readonly Lazy <ManageEventReporter> Lazy =
            new Lazy <ManageEventReporter>(() => new ManageEventReporter());

        public static ManageEventReporter Instance => Lazy.Value;

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CallEventReportService();
        }

        private void SetLastRunLastCalc(PersianDateTime dtLastRun)
        {
            // int.Parse throws if the setting is not numeric. Any hour outside 4 to 20, including
            // the default "1", becomes 10.
            var hour = int.Parse(SettingService.GetSettingValue(SettingsEnum.EventReportRunEventReportTime, "1"));
            if (hour < RunEventThresholdHours || hour > 20) hour = 10;

            _lastRunEventReport = new PersianDateTime(dtLastRun.Year, dtLastRun.Month, dtLastRun.Day, hour, 0, 0);

            // If the cut-off hour has not been reached yet today, yesterday's cut-off is used. For
            // example, at 08:30 with hour 10, the cut-off is yesterday at 10:00.
            if (hour > dtLastRun.Hour)
                _lastRunEventReport = _lastRunEventReport.AddDays(-1);
        }

        public void CheckDataFilesForReport(List <NewDataFile> dataFiles)
        {
            foreach (var file in dataFiles)
            {
                var dto = new DtoAutoCalcEventWithMonthFlag();
                // Files created at or after the cut-off are queued as not forced. Older files are
                // queued as forced.
                if (file.DateCreate >= _lastRunEventReport.ToDateTime())
                {
                    lock (_newDataFilesDefault)
                    {
                        // A file id already pending in the same list is skipped.
                        if (_newDataFilesDefault.All(c => c.DataFileId != file.Id))
                        {
                            dto.DataFileId = file.Id;
                            dto.IsForcedRun = false;
                            _newDataFilesDefault.Add(dto);
                        }
                    }
                }
                else
                {
                    lock (_newDataFiles)
                    {
                        if (_newDataFiles.All(c => c.DataFileId != file.Id))
                        {
                            dto.DataFileId = file.Id;
                            dto.IsForcedRun = true;
                            _newDataFiles.Add(dto);
                        }
                    }
                }
            }

            CallEventReportService();
        }

        private void CallEventReportService()
        {
            try
            {
                // The locks are always taken in the same order, default list first, and neither
                // method holds one list's lock while waiting for the other's.
                lock (_newDataFilesDefault)
                lock (_newDataFiles)
                {
                    // For example, 50 pending ids with the last flush 3 minutes ago returns
                    // without sending. At 5 minutes, or with 200 pending ids, the lists are sent.
                    if (_newDataFilesDefault.Count + _newDataFiles.Count <= DelayMinutesForTimerInterval)
                    {
                        var span = PersianDateTime.Now - _lastCallEventReport;
                        if (span.TotalMinutes <= RunEventThresholdHours)
                        {
                            return;
                        }
                    }

                    if (_newDataFilesDefault.Count > 0)
                    {
                        ManageEventReport.RunEventReportServiceWithAutoExceptionHandle(_newDataFilesDefault);
                        // If the call throws, Clear is skipped. The ids stay pending and the
                        // timestamp is not updated.
                        _newDataFilesDefault.Clear();
                    }

                    if (_newDataFiles.Count > 0)
                    {
                        ManageEventReport.RunEventReportServiceWithAutoExceptionHandle(_newDataFiles);
                        _newDataFiles.Clear();
                    }

                    // This is set even when both lists were empty, which restarts the four-minute
                    // wait.
                    _lastCallEventReport = PersianDateTime.Now;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogMessage(ex, "Error when call CallEventReportService");
            }
        }
    }
}
