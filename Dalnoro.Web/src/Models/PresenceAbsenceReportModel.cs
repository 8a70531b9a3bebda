/*
 * Extends BaseReportModel with nine boolean report options. Each option's ColumnName equals its
 * own property name, spelling included. All of them start as false, so an option stays off unless
 * something sets it.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class PresenceAbsenceReportModel : BaseReportModel
    {
        [ColumnName("SpecifyMissionDays")]
        public bool SpecifyMissionDays { get; set; }

        [ColumnName("SpecifyHolidays")]
        public bool SpecifyHolidays { get; set; }

        [ColumnName("SpecifyIncompleteMovement")]
        public bool SpecifyIncompleteMovement { get; set; }

        [ColumnName("SpecifyVacations")]
        public bool SpecifyVacations { get; set; }

        [ColumnName("ShowAttendance")]
        public bool ShowAttendance { get; set; }

        [ColumnName("ReportMultiMonthsOperationColumns")]
        public bool ReportMultiMonthsOperationColumns { get; set; }

        [ColumnName("ReportAllCompeletePersonel")]
        public bool ReportAllCompeletePersonel { get; set; }

        [ColumnName("ShowReportSectionBySection")]
        public bool ShowReportSectionBySection { get; set; }

        [ColumnName("ShowEachGroupInSeperatedPage")]
        public bool ShowEachGroupInSeperatedPage { get; set; }
    }
}
