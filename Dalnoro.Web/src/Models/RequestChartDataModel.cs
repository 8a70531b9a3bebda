/*
 * Request model that pairs a chart type and a report type with the BaseReportModel filters;
 * KarkardChartReportModel holds the same two values along with the built chart models.
 */
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class RequestChartDataModel : BaseReportModel
    {
        #region ctor(s)
        public RequestChartDataModel()
        {

        }
        #endregion ctor(s)

        #region Private Properties
        private ChartType1Enum _chartType;
        private ReportsType6Enum _reportType;
        #endregion Private Properties

        #region Public Properties
        /// <summary>
        /// Both enums hold their zero value until a caller sets them.
        /// </summary>
        public ChartType1Enum ChartType { [DebuggerStepThrough] get => _chartType; [DebuggerStepThrough] set => _chartType = value; }
        public ReportsType6Enum ReportType { [DebuggerStepThrough] get => _reportType; [DebuggerStepThrough] set => _reportType = value; }
        #endregion Public Properties
    }
}
