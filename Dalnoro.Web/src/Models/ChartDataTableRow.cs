/*
 * One row of a chart data table, keyed by a year and a month with a display string for each,
 * holding its list of ChartDataTableColumn cells and a flag that marks sum rows.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class ChartDataTableRow
    {
        #region ctor(s)
        public ChartDataTableRow()
        {
            // The display strings start empty and Columns starts as an empty list, so cells can be
            // added without a null check; Year and Month stay zero until set.
            MonthString = "";
            YearString = "";
            Columns = new List<ChartDataTableColumn>();
        }
        #endregion ctor(s)

        #region Private Properties
        private int _year;
        private string _yearStr;
        private int _month;
        private string _monthStr;
        private List<ChartDataTableColumn> _columns;
        private bool _isSum;
        #endregion Private Properties

        #region Public Properties
        public int Year { [DebuggerStepThrough] get => _year; [DebuggerStepThrough] set => _year = value; }
        public string YearString { [DebuggerStepThrough] get => _yearStr; [DebuggerStepThrough] set => _yearStr = value; }
        public int Month { [DebuggerStepThrough] get => _month; [DebuggerStepThrough] set => _month = value; }
        public string MonthString { [DebuggerStepThrough] get => _monthStr; [DebuggerStepThrough] set => _monthStr = value; }
        /// <summary>
        /// Cells keep list order, and nothing here ties a cell's CardNo to an entry in
        /// ChartDataTable.ColumnsTitle, so the caller keeps the two in step.
        /// </summary>
        public List<ChartDataTableColumn> Columns { [DebuggerStepThrough] get => _columns; [DebuggerStepThrough] set => _columns = value; }
        public bool IsSum { [DebuggerStepThrough] get => _isSum; [DebuggerStepThrough] set => _isSum = value; }
        #endregion Public Properties
    }
}
