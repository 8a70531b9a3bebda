/*
 * Builds a Stimulsoft report of logged changes to employees' data-file entries over a date range.
 * GetChanges fetches employee summaries, change-log rows and branch certification cards through
 * the inherited client, all driven by one predicate builder. It joins these in memory, keeps only
 * rows whose application passes the requested flags, and projects each row into a DtoLogDataFiles.
 * It then lays out the report columns from the grouping options and passes rows, columns, titles
 * and sort order to CreateReport. Any failure becomes an error report instead.
 */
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

namespace Dalnoro.Report
{
    public partial class DataFileReports : BaseService
    {
        #region Constructor
        /// <summary>
        /// Forwards every layout option unchanged to the base service and adds no state of its own.
        /// </summary>
        public DataFileReports(DtoUser currentUser, bool usePrinter, bool printReportHeaderTitleOnlyOnce = false, bool showTitleInFirstPage = true, string footerSummary = "", string dataGroupFooterSummaryTitle = "", bool printReportCulomnTitleInAllPage = true, bool printReportGroupHeaderInAllPage = true, string groupFooterSummaryTitle = "") : base(currentUser, usePrinter, printReportHeaderTitleOnlyOnce, showTitleInFirstPage, footerSummary, dataGroupFooterSummaryTitle, printReportCulomnTitleInAllPage, printReportGroupHeaderInAllPage, groupFooterSummaryTitle)
        {
        }
        #endregion

        #region Public Method
        /// <summary>
        /// دریافت گزارش گزارش تغییرات اطلاعات کارت ایام
        /// </summary>
        /// <param name="servicePredicateBuilder">پارامتر های جستجو</param>
        /// <param name="sDate">تاریخ شروع</param>
        /// <param name="eDate">تاریخ پایان</param>
        /// <param name="dataFileType">وضعیت</param>
        /// <param name="application">نرم افزار </param>       
        /// <param name="reportTitle">عنوان گزارش</param>
        /// <param name="reportSubTitle">زیر عنوان گزارش</param>
        /// <param name="pageBreakAfterPerInfo">آیا پس از هر کارمند صفحه را ببندد؟</param>
        /// <param name="reportsGroupByItem">گروه پیش فرض</param>
        /// <param name="reportsOrderByItem">مرتب سازی پیش فرض</param>
        /// <returns></returns>
        public StiReport GetChanges(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder, DateTime sDate, DateTime eDate, ReportLogDataFileTypeEnumeration dataFileType, ApplicationEnum application, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = false, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = false)
        {
            // Exceptions from fetching, joining or building are caught below, so the caller gets
            // an error report rather than an exception from this block.
            try
            {
                // Used as the inner side of the join below, so a change row whose Emp_No matches
                // no returned employee is dropped from the report.
                var persons = this.Client.EmployeeGetListSummaryInformationWithSummaryPredicate(servicePredicateBuilder);
                // The same predicate builder filters the change rows as well, together with the
                // date range and data-file type.
                var logDataInfo = this.Client.DataFileGetChanges(servicePredicateBuilder, sDate, eDate, dataFileType);

                // The returned cards serve only as a lookup that turns the numeric old and new
                // status codes into titles.
                var branchCard = this.Client.BranchCardGetCertificationCards(BranchList, null, null);
                // Log rows are inner-joined to employees on Emp_No, then left-joined twice to the
                // cards, matching OldStatus and NewStatus against Card_No converted to Int16. A
                // Card_No that is not numeric or does not fit in Int16 throws here and is handled
                // by the catch. A status with no matching card gets an empty title. If several
                // cards share a number, the row appears once per card. The HasFlag filter keeps a
                // row only when all of its ApplicationId bits are set in application. For example,
                // with application 3, ApplicationId 2 passes (3 & 2 == 2) and 4 fails.
                // ApplicationId 0 always passes.
                var dataFileDetails = (from d in (from d in logDataInfo
                                                  join p in persons on d.Emp_No equals p.Emp_No
                                                  select new { d, p })
                                       join q in branchCard on d.d.OldStatus equals Convert.ToInt16(q.Card_No) into qq
                                       from q in qq.DefaultIfEmpty()
                                       join r in branchCard on d.d.NewStatus equals Convert.ToInt16(r.Card_No) into rr
                                       from r in rr.DefaultIfEmpty()
                                       select new { d, q, r }
                                      ).Where(dd => ((application.HasFlag((ApplicationEnum)dd.d.d.ApplicationId)))).Select(c => new DtoLogDataFiles
                                      {
                                          Emp_No = c.d.p.Emp_No,
                                          Name = c.d.p.Name,
                                          Family = c.d.p.Family,
                                          EditDate = c.d.d.EditDate,
                                          Id = c.d.d.Id,
                                          SectionTitle = c.d.p.SectionTitle,
                                          NationalId = c.d.p.NationalId,
                                          Username = c.d.d.Username,
                                          IoDate = c.d.d.IoDate,
                                          UserId = c.d.d.UserId,
                                          AddictionInformation = c.d.d.AddictionInformation,
                                          ApplicationId = c.d.d.ApplicationId,
                                          EditTime = c.d.d.EditTime,
                                          NewDuration = c.d.d.NewDuration,
                                          NewPrevDay = c.d.d.NewPrevDay,
                                          NewStatus = c.d.d.NewStatus,
                                          NewTime = c.d.d.NewTime,
                                          OldDuration = c.d.d.OldDuration,
                                          OldPrevDay = c.d.d.OldPrevDay,
                                          OldStatus = c.d.d.OldStatus,
                                          OldTime = c.d.d.OldTime,
                                          OldStatusTitle = c.q != null ? c.q.Sub_Title : string.Empty,
                                          NewStatusTitle = c.r != null ? c.r.Sub_Title : string.Empty,
                                          Application = ((ApplicationEnum)c.d.d.ApplicationId).ToString()
                                      }).ToList();

                // Grouping by Employee or Date makes NameFamily or EditDatePersian the group key
                // and hides it as a detail column, so the value is not repeated on every row. Each
                // group column also gets the per-group page-break option.
                var reportCells = new List<ReportCell>
                {
                    new ReportCell {DataBoundName = "Line", Width = WidthEnum.s99},
                    new ReportCell {DataBoundName = "Emp_No",Width = WidthEnum.s196},
                    new ReportCell {DataBoundName = "NameFamily",Width = WidthEnum.s243, IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee), PageBreakAfterPerInfo = pageBreakAfterPerInfo, HorAlignment = StiTextHorAlignment.Right, NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee)},
                    new ReportCell {DataBoundName = "EditDatePersian",Width = WidthEnum.s98, IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Date), PageBreakAfterPerInfo = pageBreakAfterPerInfo, NotShowInReport=reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Date)},
                    new ReportCell {DataBoundName = "Username",Width = WidthEnum.s160},
                    new ReportCell {DataBoundName = "OldValue",Width = WidthEnum.s114},
                    new ReportCell {DataBoundName = "NewValue",Width = WidthEnum.s114},
                    new ReportCell {DataBoundName = "IoDatePersian",Width = WidthEnum.s81, Title="تاریخ تردد"},
                    new ReportCell {DataBoundName = "DataFileTypeTilte",Width = WidthEnum.s163,Title="شرح" },
                    new ReportCell {DataBoundName = "Application",Width = WidthEnum.s82, DockStyle=StiDockStyle.Right ,Title="برنامه"}
                };
                //این گزینه برای است که اگر در گروه بندی های مختلف گروهی انتخاب شده یک تیتر با نام گروهی انتخاب شده در گزارش نمایش داده شود
                //مثلا فرض کنید گزارش بر اساس نام و نام خانوادگی کارمند گروه بندی میشود
                //با فعال کردن این گزینه علاوه بر این که عنوان نام و نام خانوادگی مشخص میشود تکرار موردی نمایش داده میشود
                if (reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section))
                    reportCells.Add(new ReportCell { DataBoundName = "SectionTitle", Width = WidthEnum.s178, DockStyle = StiDockStyle.Left, NotShowInReport = false, IsGroupByEntity = true, PageBreakAfterPerInfo = pageBreakAfterPerInfo });

                // The sort passed in comes from CreateSort using reportsOrderByItem and ascending,
                // and ascending defaults to false. dataFileDetails is already a list, so ToList
                // passes a new copy of it.
                return CreateReport.GetReportWithDynamic(dataFileDetails.ToList(), reportCells, reportTitle, reportSubTitle, CreateSort(reportsOrderByItem, ascending));
            }
            catch (Exception ex)
            {
                // The error report keeps the requested title and subtitle, so a failure still
                // shows which report was asked for.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }

        }
        #endregion
    }
}
