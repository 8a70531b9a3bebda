using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Dalnoro.Report.Base;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Export;

// GetDailyWorkFile of KarkerdReports.HozourTime.cs: it exports the report GetDailyWork builds, which stands
// nowhere in these parts, so this piece stays out of the build until it does.
namespace Dalnoro.Report
{
    public partial class KarkerdReports
    {
        public MemoryStream GetDailyWorkFile(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate,
           DateTime endDate, List<DtoBranchCard> cards,
           bool isView, bool reportMonthlyParams, bool isShowShift, string reportTitle,
           string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee
           , bool ascending = true, bool isNotShowCardTitle = false)
        {
            var report = GetDailyWork(predicate, startDate, endDate, cards, isView, reportMonthlyParams, isShowShift, reportTitle, reportSubTitle, pageBreakAfterPerInfo, reportsOrderByItem, ascending, isNotShowCardTitle);
            var reportStream = new MemoryStream();
            StiPdfExportSettings ex = new StiPdfExportSettings();
            // Lower image quality and 80 dpi keep the PDF small; Compressed is off, so size
            // savings come from the images only.
            ex.ImageQuality = .4f;
            ex.ImageResolution = 80;
            ex.Compressed = false;
            report.ExportDocument(StiExportFormat.Pdf, reportStream, ex);
            // The stream position is left at the end after export, so the caller must rewind it
            // before reading.
            return reportStream;
        }
    }
}
