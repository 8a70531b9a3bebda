/*
 * Holds a chart's tabular data as a list of column titles plus a list of rows, each row carrying
 * its own cells, so a view can draw a header from ColumnsTitle and then each row's cells beneath
 * it.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class ChartDataTable
    {
        #region ctor(s)
        public ChartDataTable()
        {
            // Both lists start empty rather than null, so Add works right after construction; the
            // public setters can still replace them, even with null.
            ColumnsTitle = new List<ChartDataTableColumnTitle>();
            Rows = new List<ChartDataTableRow>();
        }
        #endregion ctor(s)

        #region Private Properties
        private List<ChartDataTableColumnTitle> _columnsTitle;
        private List<ChartDataTableRow> _rows;
        #endregion Private Properties

        #region Public Properties
        public List<ChartDataTableColumnTitle> ColumnsTitle { [DebuggerStepThrough] get => _columnsTitle; [DebuggerStepThrough] set => _columnsTitle = value; }
        public List<ChartDataTableRow> Rows { [DebuggerStepThrough] get => _rows; [DebuggerStepThrough] set => _rows = value; }
        #endregion Public Properties
    }
}
