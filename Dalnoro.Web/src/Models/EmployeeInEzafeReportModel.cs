/*
 * Report filter model that adds a time value to BaseReportModel, both as a formatted string
 * checked by TimeValidation and as a separate integer.
 */
using Support;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class EmployeeInEzafeReportModel : BaseReportModel
    {
        private string _timeFormatted;
        private int _time;
        public EmployeeInEzafeReportModel()
        {
        }

        /// <summary>
        /// The attributes give the Hour column a default of "08:00" and warning bounds of -1 and
        /// 2500.
        /// </summary>
        [TimeValidation, ColumnName("Hour"), SettingMetadata(DefaultValue = "08:00", MaxValueWarning = 2500, MinValueWarning = -1)]
        public string TimeFormatted { [DebuggerStepThrough] get => _timeFormatted; [DebuggerStepThrough] set => _timeFormatted = value; }
        public int Time { [DebuggerStepThrough] get => _time; [DebuggerStepThrough] set => _time = value; }
    }
}
