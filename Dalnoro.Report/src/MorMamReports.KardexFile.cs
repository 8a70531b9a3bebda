using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.Report.DtoReports;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

// GetKardexFile of MorMamReports.cs: it exports the report GetKardex builds, which stands nowhere, so
// this piece stays out of the build.
namespace Dalnoro.Report
{
    public partial class MorMamReports
    {
        public MemoryStream GetKardexFile(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
                                        DateTime startDate, DateTime endDate, string reportTitle, string reportSubTitle,
                                        bool pageBreakAfterPerInfo = false, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                        bool ascending = false)
        {
            // This method has no try block. The error report is built inside the called method,
            // and anything thrown during export reaches the caller.
            var report = GetKardex(predicate, startDate, endDate, reportTitle, reportSubTitle, pageBreakAfterPerInfo, reportsGroupByItem,
                                    reportsOrderByItem, ascending);
            var stream = new MemoryStream();
            // The stream is returned with its position wherever the export left it. Callers that
            // read it may need to set Position to 0 first.
            report.ExportDocument(StiExportFormat.Word2007, stream);
            return stream;
        }
    }
}
