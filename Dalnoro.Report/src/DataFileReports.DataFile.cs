using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.Report.DtoReports;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Export;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

// GetFileDataFile of DataFileReports.cs: it exports the report GetDataFile builds, which stands
// nowhere in these parts, so this piece stays out of the build until it does.
namespace Dalnoro.Report
{
    public partial class DataFileReports
    {
        /// <summary>
        /// با توجه به پرامتر های ورودی تابع اطلاعات تغییرات را خروجی میگیرد به صورت واحد
        /// </summary>
        /// <returns></returns>
        public MemoryStream GetFileDataFile(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = false, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, bool isShowDeviceNumber = false, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            // This builds the report through GetDataFile, not GetChanges, so the change-type and
            // application filters are not applied in this export path.
            var stimulReport = GetDataFile(predicate, startDate, endDate, reportTitle, reportSubTitle, pageBreakAfterPerInfo, reportsGroupByItem, isShowDeviceNumber, reportsOrderByItem, ascending);
            // The stream is returned to the caller and never disposed here, so the caller owns it.
            // After ExportDocument its position is likely to be at the end, so a caller may need
            // to rewind it before reading.
            MemoryStream stream = new MemoryStream();
            stimulReport.ExportDocument(StiExportFormat.Excel, stream);
            return stream;
        }
    }
}
