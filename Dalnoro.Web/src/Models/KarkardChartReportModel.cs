/*
 * Chart report model that extends BaseReportModel with the chosen chart type, report type and
 * separation mode, plus places for a finished HighChart column model or pie model.
 * RequestChartDataModel carries the same ChartType and ReportType pair, but without the chart
 * models. The constructor sets nothing, so every field starts at its default value.
 */
using Dalnoro.Report.Base;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public partial class KarkardChartReportModel : BaseReportModel
    {
        #region ctor(s)
        public KarkardChartReportModel()
        {

        }
        #endregion ctor(s)

        #region Private Properties
        private ChartType1Enum _chartType;
        private ReportsType6Enum _reportType;
        private ChartSeperationEnum _chartSeparation;
        private HighChartBasicColumnModel _highChartBasicColumnModel;
        private HighChartPieModel _highChartPieModel;
        private short[] _cardNumbers;
        #endregion Private Properties

        #region Public Properties
        public ChartType1Enum ChartType { [DebuggerStepThrough] get => _chartType; [DebuggerStepThrough] set => _chartType = value; }
        public ReportsType6Enum ReportType { [DebuggerStepThrough] get => _reportType; [DebuggerStepThrough] set => _reportType = value; }
        public ChartSeperationEnum ChartSeparation { [DebuggerStepThrough] get => _chartSeparation; [DebuggerStepThrough] set => _chartSeparation = value; }
        /// <summary>
        /// Both chart model properties start null, so code that reads them must handle null until a
        /// caller assigns one.
        /// </summary>
        public HighChartBasicColumnModel HighChartBasicColumnModel { [DebuggerStepThrough] get => _highChartBasicColumnModel; [DebuggerStepThrough] set => _highChartBasicColumnModel = value; }
        public HighChartPieModel HighChartPieModel { [DebuggerStepThrough] get => _highChartPieModel; [DebuggerStepThrough] set => _highChartPieModel = value; }

        #endregion Public Properties
    }
}
