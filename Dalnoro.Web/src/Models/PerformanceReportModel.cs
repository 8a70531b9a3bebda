/*
 * Report option models hold the settings a user picks for each performance or attendance report,
 * and each builds on BaseReportModel. Time settings come in pairs: an attributed string that the
 * form shows and edits, and a plain int beside it. SettingMetadata gives each setting its default
 * and warning bounds, TimeValidation marks the time strings, and ColumnName gives each option its
 * name. KarkardReportsColumns1, KarkardReportsColumnsGroup, KarkardReportsColumns and
 * CardTypeViewModel nest to describe selectable report columns grouped by card type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Models
{
    public partial class PerformanceReportModel : BaseReportModel
    {
        /// <summary>
        /// The factor choices are kept as a list, and the user's pick is stored separately as a
        /// short in SelectedKarkardFactor.
        /// </summary>
        public List<BranchCardModel> KarkardFactors { get; set; }
        public short SelectedKarkardFactor { get; set; }
    }

    public class PersencePersonnelsInIntervalReportModel : BaseReportModel
    {
        /// <summary>
        /// The default is "24:00" here and "00:00" for MinTimeFormatted1, so an untouched form
        /// covers the whole day. Each string's TimeValidation names its int partner through
        /// SourcePropertyName.
        /// </summary>
        [SettingMetadata(DefaultValue = "24:00")]
        [TimeValidation(SourcePropertyName = "MaxTime1")]
        [ColumnName("Less")]
        public string MaxTimeFormatted1 { get; set; }
        public int MaxTime1 { get; set; }
        [ColumnName("More")]
        [TimeValidation(SourcePropertyName = "MinTime1")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string MinTimeFormatted1 { get; set; }
        public int MinTime1 { get; set; }
        public ReportsType4Enum ReportType { get; set; }
    }

    public partial class HourlyPermitsInIntervalReportModel : BaseReportModel
    {
        private readonly List<short> _cardTypes;
        /// <summary>
        /// The getter hands back the backing list itself, so callers can change its contents but
        /// cannot put a different list in its place.
        /// </summary>
        public List<System.Int16> CardTypes
        {
            get { return _cardTypes; }
        }
        /// <summary>
        /// Unlike the interval report above, these TimeValidation attributes give no
        /// SourcePropertyName, even though StartTime and EndTime sit beside them.
        /// </summary>
        [ColumnName("StartHour")]
        [SettingMetadata(MinValueWarning = -1, MaxValueWarning = 25, DefaultValue = "00:00")]
        [TimeValidation]
        public string StartTimeFormatted { get; set; }
        public int StartTime { get; set; }
        [SettingMetadata(MinValueWarning = -1, MaxValueWarning = 25, DefaultValue = "24:00")]
        [TimeValidation]
        [ColumnName("EndHour")]
        public string EndTimeFormatted { get; set; }
        public int EndTime { get; set; }
    }

    public class AttendanceInSpecificHourReportModel : BaseReportModel
    {
        /// <summary>
        /// The warning bounds of -1 and 2500 differ from the -1 and 25 used on the hourly-permit
        /// fields, so each model's bounds must be changed on its own.
        /// </summary>
        [TimeValidation]
        [SettingMetadata(DefaultValue = "08:00", MaxValueWarning = 2500, MinValueWarning = -1)]
        [ColumnName("Hour")]
        public string TimeFormatted { get; set; }
        public int Time { get; set; }
        [ColumnName("ReportPersonnelsWithExitPermit")]
        public bool ReportPersonnelsWithExitPermit { get; set; }
        public ReportsType4Enum ReportType { get; set; }
    }

    /// <summary>
    /// Each flag stands alone and its ColumnName matches its property name, so nothing in this
    /// class stops any mix of them being set together.
    /// </summary>
    public class KarkardPureReportModel : BaseReportModel
    {
        [ColumnName("PresenceInOfficeTime")]
        public bool PresenceInOfficeTime { get; set; }
        [ColumnName("PresenceInOfficeTimePlusHourlyMission")]
        public bool PresenceInOfficeTimePlusHourlyMission { get; set; }
        [ColumnName("PresenceInOverWorkTime")]
        public bool PresenceInOverWorkTime { get; set; }
        [ColumnName("PresenceInIllegalOverWorkTime")]
        public bool PresenceInIllegalOverWorkTime { get; set; }
        [ColumnName("TotalPresencePlusHourlyMission")]
        public bool TotalPresencePlusHourlyMission { get; set; }
        [ColumnName("TotalPresenceWithoutHourlyMission")]
        public bool TotalPresenceWithoutHourlyMission { get; set; }
        [ColumnName("StepDownBreakfastLunchDinnerFromPresence")]
        public bool StepDownBreakfastLunchDinnerFromPresence { get; set; }
    }

    public class MonthlyMovementsTrubleshootingReportModel : BaseReportModel
    {
        public string ReportTitle { get; set; }
        static List<SelectableCards2Model> KarkardCards;
        [ColumnName("ReportFullTimeKarkardEmployees")]
        public bool ReportFullTimeKarkardEmployees { get; set; }
        [ColumnName("ReportManualKarkardEmployees")]
        public bool ReportManualKarkardEmployees { get; set; }

    }

    /// <summary>
    /// This is the top of the column tree: a list of groups, where each group pairs one card type
    /// with the columns under it.
    /// </summary>
    public class KarkardReportsColumns1
    {
        public List<KarkardReportsColumnsGroup> Columns { get; set; }
    }
    public class KarkardReportsColumns
    {
        public short CardNo { get; set; }
        public string Title { get; set; }
        public int Width { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// Order is kept apart from the item's place in the list, so reordering the list does not
        /// change this value.
        /// </summary>
        public int Order { get; set; }

    }

    public class KarkardReportsColumnsGroup
    {
        public CardTypeViewModel CardType { get; set; }

        public List<KarkardReportsColumns> Cards { get; set; }

    }
    public class CardTypeViewModel
    {
        public System.Int16 CardTypeCode { get; set; }
        public string Title { get; set; }
    }


    public class DailyKarkardReportModel : BaseReportModel
    {
        /// <summary>
        /// ShowSummaryStatus and PrintReportHeaderTitleOnlyOnce have no ColumnName attribute,
        /// unlike the other flags in this model.
        /// </summary>
        public bool ShowSummaryStatus { get; set; }
        [ColumnName("ReportOnlyPersonsWithMovement")]
        public bool ReportOnlyPersonsWithMovement { get; set; }
        [ColumnName("PrintDescriptionColumn")]
        public bool PrintDescriptionColumn { get; set; }
        [ColumnName("ReportManualKarkardEmployees")]
        public bool ReportManualKarkardEmployees { get; set; }
        [ColumnName("ReportShiftNumber")]
        public bool ReportShiftNumber { get; set; }
        public bool PrintReportHeaderTitleOnlyOnce { get; set; }
    }
}
