/*
 * Report model that adds a year, two display switches, a report type and a JSON list of selected
 * section numbers to BaseReportModel. ColumnName attributes map the year and both switches to
 * named columns, while the other two values carry none.
 */
using Support;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class MonthlyTimeShiftReportModel : BaseReportModel
    {
        private int _year;
        private bool _reportEachSectionInPage;
        private bool _reportShiftIdInsteadOfShiftNumber;
        private string _selectedSectionNumbersInJsonFormat;
        private ReportsType5Enum _reportType;
        public MonthlyTimeShiftReportModel()
        {
        }

        /// <summary>
        /// ClientInteger marks the year as an integer input, and Year stays zero when nothing binds
        /// it.
        /// </summary>
        [ClientInteger, ColumnName("Year")]
        public int Year { [DebuggerStepThrough] get => _year; [DebuggerStepThrough] set => _year = value; }
        [ColumnName("ReportEachSectionInPage")]
        public bool ReportEachSectionInPage { [DebuggerStepThrough] get => _reportEachSectionInPage; [DebuggerStepThrough] set => _reportEachSectionInPage = value; }
        [ColumnName("ReportShiftIdInsteadOfShiftNumber")]
        public bool ReportShiftIdInsteadOfShiftNumber { [DebuggerStepThrough] get => _reportShiftIdInsteadOfShiftNumber; [DebuggerStepThrough] set => _reportShiftIdInsteadOfShiftNumber = value; }
        /// <summary>
        /// Kept as a raw JSON string that starts null and is neither parsed nor validated here, so
        /// a reader must deserialize it and handle null.
        /// </summary>
        public string SelectedSectionNumbersInJsonFormat { [DebuggerStepThrough] get => _selectedSectionNumbersInJsonFormat; [DebuggerStepThrough] set => _selectedSectionNumbersInJsonFormat = value; }
        public ReportsType5Enum ReportType { [DebuggerStepThrough] get => _reportType; [DebuggerStepThrough] set => _reportType = value; }
    }
}
