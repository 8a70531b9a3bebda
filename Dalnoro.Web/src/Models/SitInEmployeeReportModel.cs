/*
 * Report model that adds one ReportType8Enum value to BaseReportModel, mapped by ColumnName to the
 * Type column.
 */
using Support;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class SitInEmployeeReportModel : BaseReportModel
    {
        private ReportType8Enum _reportType;
        public SitInEmployeeReportModel()
        {
        }

        [ColumnName("Type")]
        public ReportType8Enum ReportType { [DebuggerStepThrough] get => _reportType; [DebuggerStepThrough] set => _reportType = value; }
    }
}
