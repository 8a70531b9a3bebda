/*
 * Option models for employee reports: a selectable column entry with an id, title, display order
 * and selection flag, plus report models that inherit BaseReportModel. The report filters hold
 * their bounds as strings in hour:minute form. Each bound carries a column name, a two-digit
 * time-span validation and a default value.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class SelectiveEmployeesColumnsReportModel
    {
        public short ColumnId { get; set; }
        public string Title { get; set; }
        public int Order { get; set; }
        public bool IsSelected { get; set; }
    }

    /// <summary>
    /// There are two minimum/maximum pairs. Their defaults of 00:00 and 99:00 mean an untouched
    /// pair spans nearly every two-digit hour value.
    /// </summary>
    public class PresentEmployeesApartFromShiftsReportModel : BaseReportModel
    {
        /// <summary>
        /// Every warning argument here is -1 or int.MaxValue, the same as on the other three
        /// bounds.
        /// </summary>
        [ColumnName("MinShiftHozour")]
        [TimeSpanValidation(DigitNumber = 2)]
        [SettingMetadata(ValueWarning = -1, MinValueWarning = -1, MaxValueWarning = int.MaxValue, DefaultValue = "00:00")]
        public string MinShiftHozour { get; set; }

        [ColumnName("MaxShiftHozour")]
        [SettingMetadata(ValueWarning = -1, MinValueWarning = -1, MaxValueWarning = int.MaxValue, DefaultValue = "99:00")]
        [TimeSpanValidation(DigitNumber = 2)]
        public string MaxShiftHozour { get; set; }


        [ColumnName("MinEzafeHozour")]
        [SettingMetadata(ValueWarning = -1, MinValueWarning = -1, MaxValueWarning = int.MaxValue, DefaultValue = "00:00")]
        [TimeSpanValidation(DigitNumber = 2)]
        public string MinEzafeHozour { get; set; }

        [ColumnName("MaxEzafeHozour")]
        [TimeSpanValidation(DigitNumber = 2)]
        [SettingMetadata(ValueWarning = -1, MinValueWarning = -1, MaxValueWarning = int.MaxValue, DefaultValue = "99:00")]
        public string MaxEzafeHozour { get; set; }

    }
    public class MovedEmployeesInShiftsReportModel : BaseReportModel
    {
        /// <summary>
        /// Chooses which variant of the moved-employees report is produced.
        /// </summary>
        public ReportsType2Enum ReportType { get; set; }
    }
}
