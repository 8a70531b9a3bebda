using Dalnoro.Report.Base;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    // Stays out of the build: another version's. ChartTypeEnum here names chart kinds (Insufficient,
    // Nobat_Kari, Karkard) that 023's ChartTypeEnum (MonthInX, YearInX... the axis layout) does not hold;
    // nothing reads this property. Moved unchanged from KarkardChartReportModel.cs.
    public partial class KarkardChartReportModel
    {
        /// <summary>
        /// Derived from ReportType: Insufficient and Nobat_Kari map to their own chart kinds, and
        /// every other value, including ones added later, falls back to Karkard.
        /// </summary>
        public ChartTypeEnum ChartTypeEnum
        {
            [DebuggerStepThrough]
            get
            {
                switch (ReportType)
                {
                    case ReportsType6Enum.Insufficient:
                        return ChartTypeEnum.Insufficient;
                    case ReportsType6Enum.Nobat_Kari:
                        return ChartTypeEnum.Nobat_Kari;
                    default:
                        return ChartTypeEnum.Karkard;
                }
            }
        }
    }
}
