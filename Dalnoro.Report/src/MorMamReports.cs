/*
 * Builds Stimulsoft reports from leave-balance and card data fetched through `Client`, each time
 * for the employees selected by one predicate. Every public method makes two service calls with
 * the same predicate: one for the records and one for employee summaries. It matches the two lists
 * by `Emp_No` and shapes the result either as typed DTOs for a dynamic column layout or as a
 * `DataTable` for a layout or a `.mrt` template. Columns are described by `ReportCell` lists, and
 * the grouping flags decide which cells become group headers or extra top-docked cells. Any
 * exception raised while fetching or shaping data is turned into an error report carrying the same
 * title and subtitle, so callers always receive a `StiReport`.
 */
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

namespace Dalnoro.Report
{
    public partial class MorMamReports : BaseService
    {
        /// <summary>
        /// Passes every layout option straight to `BaseService`; the later `PrintReport...`
        /// properties read in `MorMamReports` come from these arguments.
        /// </summary>
        public MorMamReports(DtoUser currentUser, bool usePrinter,
			            bool printReportHeaderTitleOnlyOnce = false, bool showTitleInFirstPage = true, string footerSummary = "", string dataGroupFooterSummaryTitle = "",
						bool printReportColumnTitleInAllPage = true, bool printReportGroupHeaderInAllPage = true, string groupFooterSummaryTitle = "")
            : base(currentUser, usePrinter, printReportHeaderTitleOnlyOnce, showTitleInFirstPage, footerSummary, dataGroupFooterSummaryTitle, printReportColumnTitleInAllPage, printReportGroupHeaderInAllPage, groupFooterSummaryTitle) { }
        /// <summary>
        /// گزارش با در نظر گرفتن دیتافایل پرسنل در مرمم
        /// </summary>
        public StiReport GetPersonelInMorMam(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, List<DtoBranchCard> cardList, DateTime sdate, DateTime edate,
                                             string reportTitle, string reportSubTitle,
                                             bool pageBreakAfterPerInfo = false, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                             bool ascending = false)
        {
            // The whole fetch, join and layout sequence sits inside the try, because the LINQ
            // joins below are lazy and only run at `ToList()`; their exceptions are therefore
            // caught too.
            try
            {
                // The branch cards are cast to `CardNumberEnumeration` so the service receives
                // only the card numbers; the full `DtoBranchCard` objects are kept for the title
                // lookup in the second join.
                var mors = Client.MorMamGetPersonelInMorMam(predicate, sdate, edate, cardList.Select(c => (CardNumberEnumeration)c.Card_No).ToList());
                // Reuses the same predicate, so the employee list covers the same people the card
                // records were filtered by.
                var employees = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
                // Both joins are inner joins. A record whose employee is not in the summary list,
                // or whose `Type` matches no card in `cardList`, is dropped. A duplicate employee
                // or card number yields one output row per match.
                var modelList = mors.Join(employees, m => m.Emp_No, e => e.Emp_No, (m, e) => new { m, e })
                                .Join(cardList, el => el.m.Type, c => c.Card_No, (el, c) => new DtoReports.DtoKardexReport
                                {
                                    Emp_No = el.e.Emp_No,
                                    SectionTitle = el.e.SectionTitle,
                                    Name = el.e.Name,
                                    Family = el.e.Family,
                                    CardTitle = c.Title
                                });
                // Column order here is the left-to-right order passed to the report builder; the
                // widths are relative sizes for that builder.
                var reportColumnList = new List<ReportCell>()
                {
                    new ReportCell { DataBoundName = "Line", Width =10 },
                    new ReportCell { DataBoundName = "Emp_No" , Width = 30 },
                    new ReportCell { DataBoundName = "NameFamily" , HorAlignment =  StiTextHorAlignment.Right , Width = 35 , IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee), NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee), PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell { DataBoundName = "CardTitle" , HorAlignment =  StiTextHorAlignment.Right , Width = 80 , DockStyle = StiDockStyle.Top , IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Card) , NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Card) , PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                };
                // When the Section flag is set, a section-title cell docked at the top is
                // appended. It is not marked as a group entity itself.
                if (reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section))
                {
                    reportColumnList.Add(new ReportCell() { DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Right, Width = 50, DockStyle = StiDockStyle.Top, NotShowInReport = false, IsGroupByEntity = false, PageBreakAfterPerInfo = pageBreakAfterPerInfo });
                }

                // `ToList()` materialises the joins here, so an empty result still produces a
                // report with headers and no rows rather than an error.
                return CreateReport.GetReportWithDynamic(modelList.ToList(), reportColumnList, reportTitle, reportSubTitle, CreateSort(reportsOrderByItem, ascending));

            }
            catch (Exception ex)
            {
                // The exception is not rethrown; the caller gets a report describing the error
                // under the requested titles.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
        /// <summary>
        /// گزارش با در نظر گرفتن دیتافایل پرسنل در مرمم. به همراه حضور و غیاب کاربر
        /// </summary>
        public StiReport GetWithAttendance(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, List<DtoBranchCard> cardList, DateTime sdate, DateTime edate,
                                             string reportTitle, string reportSubTitle,
                                             bool pageBreakAfterPerInfo = false, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                             bool ascending = false)
        {
            // Same error handling as the personnel report; the extra `FirstOrDefault` and date
            // conversions below are also covered.
            try
            {
                // Asks the attendance-aware service method for card records, again passing only
                // the card numbers, in the same way as `GetPersonelInMorMam`.
                var mors = Client.MorMamGetWithAttendance(predicate, sdate, edate, cardList.Select(c => (CardNumberEnumeration)c.Card_No).ToList());
                // The employee list supplies the name, section and group titles that the card
                // records lack.
                var employees = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
                // After the two inner joins each row keeps only the first entry of
                // `DataFileInData`. Rows whose entry list yields nothing are removed by the
                // `Where`, so a card day without any data-file entry does not appear in the
                // report.
                var modelList = mors.Join(employees, m => m.Emp_No, e => e.Emp_No, (m, e) => new { m, e })
                                .Join(cardList, el => el.m.Type, c => c.Card_No, (el, c) => new { el, c })
                                .Select(el => new { el, dtoMorMamWithAttendanceDataFileInfo = el.el.m.DataFileInData.FirstOrDefault() })
                                .Where(c=> c.dtoMorMamWithAttendanceDataFileInfo != null)
                                .Select(c => new DtoReports.DtoKardexReport
                                {
                                    Emp_No = c.el.el.e.Emp_No,
                                    SectionTitle = c.el.el.e.SectionTitle,
                                    Name = c.el.el.e.Name,
                                    Family = c.el.el.e.Family,
                                    CardTitle = c.el.c.Title,
                                    Date = DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(c.el.el.m.CurrentDate),
                                    FirstDataFile = DalnoroDateAndTimeMethods.ConvertTimeDurationToString(c.dtoMorMamWithAttendanceDataFileInfo.Time),
                                    GroupTitle = c.el.el.e.GroupTitle,
                                });
                // Adds `Date` and `FirstDataFile` columns to the personnel layout, between the
                // name and the card title.
                var reportColumnList = new List<ReportCell>()
                {
                    new ReportCell { DataBoundName = "Line", Width =10 },
                    new ReportCell { DataBoundName = "Emp_No" , Width = 30 },
                    new ReportCell { DataBoundName = "NameFamily" , HorAlignment =  StiTextHorAlignment.Right , Width = 35 , IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee), NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee), PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell { DataBoundName = "Date" , Width = 20},
                    new ReportCell { DataBoundName = "FirstDataFile" , Width = 25},
                    new ReportCell { DataBoundName = "CardTitle" , HorAlignment =  StiTextHorAlignment.Right , Width = 80 , DockStyle = StiDockStyle.Top , IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Card) , NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Card) , PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                };
                // The Section and Group flags are checked independently, so both can be set and
                // both top-docked title cells are then appended, section first.
                if (reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section))
                {
                    reportColumnList.Add(new ReportCell() { DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Right, Width = 50, DockStyle = StiDockStyle.Top, NotShowInReport = false, IsGroupByEntity = false, PageBreakAfterPerInfo = pageBreakAfterPerInfo });
                }
                // `GroupTitle` is always filled in each row, but it becomes a visible column only
                // when the Group flag is set.
                if (reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Group))
                {
                    reportColumnList.Add(new ReportCell { DataBoundName = "GroupTitle" , HorAlignment = StiTextHorAlignment.Right , Width = 35 , DockStyle = StiDockStyle.Top, NotShowInReport = false, IsGroupByEntity = false, PageBreakAfterPerInfo = pageBreakAfterPerInfo});
                }

                // Sorting is built from the order-by choice and direction only; grouping is
                // expressed through the cell flags, not through this sort.
                return CreateReport.GetReportWithDynamic(modelList.ToList(), reportColumnList,
                    reportTitle, reportSubTitle, CreateSort(reportsOrderByItem, ascending));

            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
        /// <summary>
        /// Summarises each employee's balance over the given date range: start and end balances,
        /// total increases, total decreases and the net of the two.
        /// </summary>
        public StiReport GetKardexSummary(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
                                            DateTime startDate, DateTime endDate, string reportTitle, string reportSubTitle,
                                            bool pageBreakAfterPerInfo = false, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                            bool ascending = false)
        {
            // Only the Section grouping flag is honoured in this layout; the Employee and Card
            // flags have no effect here.
            try
            {
                // Kardex summaries are requested for the same predicate and date range; the
                // employee list is fetched separately below and joined on `Emp_No`.
                var kardex = Client.MorMamGetKardexSummaryInformation(predicate, startDate, endDate);
                var employees = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
                // `EndDateRemainInt` keeps the raw minute count next to its string form. Decreases
                // are shown as absolute values, and `TotalCreditor` is |increase| − |decrease|.
                // For example, an increase of 300 minutes and a decrease of −120 give a decrease
                // of 120 and a creditor of 180 minutes before formatting.
                var modelList = kardex.Join(employees, m => m.Emp_No, e => e.Emp_No,
                    (m, e) => new DtoReports.DtoKardexSummary
                    {
                        Emp_No = e.Emp_No,
                        Name = e.Name,
                        Family = e.Family,
                        SectionTitle = e.SectionTitle,
                        EndDateRemainInt = m.EndDateRemain,
                        EndDateRemain = m.EndDateRemain.ConvertMinutesToTimeString(),
                        InitialRemain = m.InitialRemain.ConvertMinutesToTimeString(),
                        StartDateRemain = m.StartDateRemain.ConvertMinutesToTimeString(),
                        TotalDecreament = Math.Abs(m.SumOfDecreament).ConvertMinutesToTimeString(),
                        TotalIncreament = m.SumOfIncreament.ConvertMinutesToTimeString(),
                        TotalCreditor = (Math.Abs(m.SumOfIncreament) - Math.Abs(m.SumOfDecreament)).ConvertMinutesToTimeString(),
                        EstehDayTime = m.EstehDayTime
                    });
                // None of these cells set grouping or page-break options; `pageBreakAfterPerInfo`
                // only reaches the optional section cell.
                var reportColumnList = new List<ReportCell>()
                {
                    new ReportCell { DataBoundName = "Line", Width =10 },
                    new ReportCell { DataBoundName = "Emp_No" , Width = 30 },
                    new ReportCell { DataBoundName = "NameFamily" , HorAlignment =  StiTextHorAlignment.Right , Width = 35 },
                    new ReportCell { DataBoundName = "StartDateRemain", Width = 25 },
                    new ReportCell { DataBoundName = "TotalIncreament", Width = 25 },
                    new ReportCell { DataBoundName = "TotalDecreament", Width = 25 },
                    new ReportCell { DataBoundName = "TotalCreditor" , Width = 25 },
                    new ReportCell { DataBoundName = "RemainEndPeriod" , Width = 25 },
                };
                // Adds the section title as a top-docked cell when the Section flag is set, the
                // same way the other dynamic reports do.
                if (reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section))
                {
                    reportColumnList.Add(new ReportCell() { DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Right, Width = 50, DockStyle = StiDockStyle.Top, NotShowInReport = false, IsGroupByEntity = false, PageBreakAfterPerInfo = pageBreakAfterPerInfo });
                }
                // Runs the join and hands the typed rows to the dynamic layout builder with the
                // chosen sort.
                return CreateReport.GetReportWithDynamic(modelList.ToList(), reportColumnList, reportTitle, reportSubTitle, CreateSort(reportsOrderByItem, ascending));

            }
            catch (Exception ex)
            {
                // Errors from either service call or from the minute formatting end up in an error
                // report.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
        /// <summary>
        /// Builds the yearly leave-balance report for `persianYear` as a `DataTable` with two-level
        /// column headers. It shows each employee's opening and closing balance, saved leave, the
        /// amount carried into the next year and mandatory leave.
        /// </summary>
        public StiReport MorMamGetPersonelSuperplusVacation(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
                                                int persianYear,
                                                string reportTitle, string reportSubTitle,
                                                bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
                                                ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = false)
        {
            // Unlike the other reports, this one sets the sort on the predicate itself before any
            // service call, so both fetches use that ordering.
            try
            {
                // Default sort of ascending `Emp_No`. It is passed by reference, so
                // `GetSortConditionWithSummary` can change it while building the predicate's sort
                // condition.
                var sortCondition = new string[] { "ASC", "Emp_No" };
                // This writes to the caller's predicate object, so the new sort condition stays on
                // it after this method returns.
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref sortCondition);
                // The table schema must contain every column name that rows write to below;
                // writing to a missing column would throw and produce the error report.
                var source = new DataTable("DtoPersonelSuperplusVacation");
                source.Columns.Add("Emp_No", typeof(long));
                source.Columns.Add("NameFamily", typeof(string));
                source.Columns.Add("FamilyName", typeof(string));
                source.Columns.Add("Sec_No", typeof(int));
                source.Columns.Add("SectionTitle", typeof(string));
                // The raw minute values are kept as int columns next to their day and time splits;
                // only the split columns are added to the visible cell list.
                source.Columns.Add("StartDateRemain", typeof(int));
                source.Columns.Add("StartDateRemainDay", typeof(int));
                source.Columns.Add("StartDateRemainTime", typeof(string));
                source.Columns.Add("EndDateRemain", typeof(int));
                source.Columns.Add("EndDateRemainDay", typeof(int));
                source.Columns.Add("EndDateRemainTime", typeof(string));
                source.Columns.Add("RemainYear", typeof(string));
                source.Columns.Add("SavedMor", typeof(string));
                source.Columns.Add("TransferToNextYear", typeof(string));
                source.Columns.Add("MandatoryVacation", typeof(int));
                source.Columns.Add("MandatoryVacationDay", typeof(int));
                source.Columns.Add("MandatoryVacationTime", typeof(string));
                // Each `parentCell` acts as a header cell spanning the cells that reference it. An
                // empty title gives the basic identity columns a blank upper header.
                var parentCell = new ReportCell { DataBoundName = "", Index = 2 , Title = String.Empty , DockStyle = StiDockStyle.Top};
                var reportColumnList = new List<ReportCell>()
                {
                    new ReportCell { DataBoundName = "Line", Width = 10, Parent = parentCell },
                    new ReportCell { DataBoundName = "Emp_No" , Width = 30, Parent = parentCell }, 
                    new ReportCell { DataBoundName = "NameFamily" , HorAlignment =  StiTextHorAlignment.Right , Width = 35, Parent = parentCell }, 
                    new ReportCell { DataBoundName = "SectionTitle" , HorAlignment =  StiTextHorAlignment.Right , Width = 35, Parent = parentCell },
                };
                // Reassigning `parentCell` starts a new header group; the cells added earlier keep
                // their reference to the previous parent.
                parentCell = new ReportCell { DataBoundName = "", Index = 2 , Title = ResourcesHelper.GetMessageFromResource("StartDateRemain") , DockStyle = StiDockStyle.Top};
                reportColumnList.Add(new ReportCell { DataBoundName = "StartDateRemainDay", Width = 20, Title = ResourcesHelper.GetMessageFromResource("RemainDay"), Parent = parentCell });
                reportColumnList.Add(new ReportCell { DataBoundName = "StartDateRemainTime", Width = 25, Title = ResourcesHelper.GetMessageFromResource("RemainHourly"), Parent = parentCell });
                // The closing balance gets its own header group with the same day and hour
                // sub-columns as the opening balance.
                parentCell = new ReportCell { DataBoundName = "", Index = 2 , Title = ResourcesHelper.GetMessageFromResource("EndDateRemain") , DockStyle = StiDockStyle.Top};
                reportColumnList.Add(new ReportCell { DataBoundName = "EndDateRemainDay", Width = 20, Title = ResourcesHelper.GetMessageFromResource("RemainDay"), Parent = parentCell });
                reportColumnList.Add(new ReportCell { DataBoundName = "EndDateRemainTime", Width = 25, Title = ResourcesHelper.GetMessageFromResource("RemainHourly"), Parent = parentCell });
                // A blank-titled group holds the year's change, the saved amount and the amount
                // carried forward.
                parentCell = new ReportCell { DataBoundName = "", Index = 2 , Title = String.Empty , DockStyle = StiDockStyle.Top};
                reportColumnList.Add(new ReportCell { DataBoundName = "RemainYear", Width = 25, Parent = parentCell });
                reportColumnList.Add(new ReportCell { DataBoundName = "SavedMor", Width = 25, Parent = parentCell });
                // The next year is passed as a parameter value for this column, e.g. `persianYear`
                // 1402 gives "1403".
                reportColumnList.Add(new ReportCell { DataBoundName = "TransferToNextYear", Width = 25, ParametrValue = (persianYear + 1).ToString() , Parent = parentCell });
                // Mandatory leave forms the last header group, split again into days and hours.
                parentCell = new ReportCell { DataBoundName = "", Index = 2 , Title = ResourcesHelper.GetMessageFromResource("MandatoryVacation") , DockStyle = StiDockStyle.Top};
                reportColumnList.Add(new ReportCell { DataBoundName = "MandatoryVacationDay", Width = 20, Title = ResourcesHelper.GetMessageFromResource("RemainDay"), Parent = parentCell });
                reportColumnList.Add(new ReportCell { DataBoundName = "MandatoryVacationTime", Width = 25, Title = ResourcesHelper.GetMessageFromResource("RemainHourly"), Parent = parentCell });
                // Balances are fetched for the year only; no date range is involved in this
                // report.
                var listMor = Client.MorMamGetPersonelMazadMor(predicate,persianYear);
                var employeeList = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
                // The column list and table are passed by reference, so the grouping setup may
                // change or replace both. It has to run before any rows are added.
                CreateGroupCell(ref reportColumnList, ref source, reportsGroupByItem, pageBreakAfterPerInfo, StiGroupSortDirection.Ascending,StiTextHorAlignment.Right);
                // Rows follow the order of the employee list, not of the balance list.
                foreach (var item in employeeList)
                {
                    // Linear lookup per employee. If several balance records share an `Emp_No`,
                    // only the first one is used.
                    var mor = listMor.FirstOrDefault(cc => cc.Emp_No.Equals(item.Emp_No));
                    // Employees without a balance record for the year are left out of the report
                    // rather than shown with empty values.
                    if (mor == null)
                    {
                        continue;
                    }
                    var row = source.NewRow();
                    row["Emp_No"] = item.Emp_No;
                    row["NameFamily"] = item.NameFamily;
                    row["FamilyName"] = item.FamilyName;
                    row["Sec_No"] = item.Sec_No;
                    row["SectionTitle"] = item.SectionTitle;
                    row["StartDateRemain"] = mor.StartDateRemain;
                    // `GetEquivalentInDays` splits a minute balance using the employee's
                    // `EstehDayTime`. Index 0 goes to the day column, and indexes 1 and 2 are
                    // combined by `ConvertHourAndMinuteToTime` into the time column.
                    var eh = DalnoroDateAndTimeMethods.GetEquivalentInDays(mor.StartDateRemain, mor.EstehDayTime);
                    row["StartDateRemainDay"] = eh[0];
                    row["StartDateRemainTime"] = DalnoroDateAndTimeMethods.ConvertHourAndMinuteToTime(eh[1], eh[2]);
                    row["EndDateRemain"] = mor.EndDateRemain;
                    // `eh` is reused for each split, so every day/time pair must be written before
                    // the next call overwrites it.
                    eh = DalnoroDateAndTimeMethods.GetEquivalentInDays(mor.EndDateRemain, mor.EstehDayTime);
                    row["EndDateRemainDay"] = eh[0];
                    row["EndDateRemainTime"] = DalnoroDateAndTimeMethods.ConvertHourAndMinuteToTime(eh[1], eh[2]);
                    // The year's change is closing minus opening balance. For example, 2400 − 1800
                    // gives 600 minutes, formatted as a time string.
                    row["RemainYear"] = DalnoroDateAndTimeMethods.ConvertMinutesToTime(mor.EndDateRemain - mor.StartDateRemain);
                    row["SavedMor"] = DalnoroDateAndTimeMethods.ConvertMinutesToTime(mor.SavedMor, true);
                    // The carried-forward amount is the closing balance minus mandatory leave. For
                    // example, 2400 − 480 gives 1920 minutes.
                    row["TransferToNextYear"] = DalnoroDateAndTimeMethods.ConvertMinutesToTime(mor.EndDateRemain - mor.MandatoryVacation);
                    row["MandatoryVacation"] = mor.MandatoryVacation;
                    eh = DalnoroDateAndTimeMethods.GetEquivalentInDays(mor.MandatoryVacation, mor.EstehDayTime);
                    row["MandatoryVacationDay"] = eh[0];
                    row["MandatoryVacationTime"] = DalnoroDateAndTimeMethods.ConvertHourAndMinuteToTime(eh[1], eh[2]);
                    source.Rows.Add(row);
                }
                // The table-based builder also receives the base class's page options. The last
                // argument is the negation of `PrintReportHeaderTitleInAllPage`.
                return CreateReport.GetReportWithDataTable(source, reportColumnList, reportTitle, reportSubTitle, CreateSort(reportsOrderByItem, ascending), PrintReportColumnTitleInAllPage, PrintReportGroupHeaderInAllPage, !PrintReportHeaderTitleInAllPage);
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
        /// <summary>
        /// Overload that builds the yearly kardex summary from a fixed template, with manager name
        /// and position passed as report variables.
        /// </summary>
        public StiReport GetKardexSummary(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
                                        int yearPersian,
                                        string managerFullName, string managerPositionTitle, string reportTitle, string reportSubTitle)
        {
            // Date conversion, service calls, the template load and the per-row employee lookup
            // all fall under this catch.
            try
            {
                // The range starts at the first day of the Persian year, converted to a Gregorian
                // `DateTime`.
                var startDate = DalnoroDateAndTimeMethods.GetMiladiDate(yearPersian, 1, 1);
                // The end date is the day before the first day of the next Persian year, so the
                // last day is right whatever the year's length. For example, `yearPersian` 1402
                // ends on the day before the first of 1403.
                var endDate = DalnoroDateAndTimeMethods.GetMiladiDate(yearPersian + 1, 1, 1).AddDays(-1);
                var kardex = Client.MorMamGetKardexSummaryInformation(predicate, startDate, endDate);
                var employees = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
                // Column names must match the data fields the `KardexSummary.mrt` template
                // expects. Rows are written only to these names.
                var dataTable = new System.Data.DataTable("dtKardexSummary");
                dataTable.Columns.Add("Emp_No", typeof(long));
                dataTable.Columns.Add("InitialRemain", typeof(string));
                dataTable.Columns.Add("EndDateRemain", typeof(string));
                dataTable.Columns.Add("StartDateRemain", typeof(string));
                dataTable.Columns.Add("DailyVacationDayCount", typeof(string));
                dataTable.Columns.Add("SumOfHourlyVaDecreament", typeof(string));
                dataTable.Columns.Add("SectionTitle", typeof(string));
                dataTable.Columns.Add("PositionTitle", typeof(string));
                dataTable.Columns.Add("Name", typeof(string));
                dataTable.Columns.Add("Family", typeof(string));
                dataTable.Columns.Add("SumOfHoliday", typeof(string));
                // One row per kardex record, in the order the service returns them; employees
                // without a kardex record do not appear.
                foreach (var item in kardex)
                {
                    var row = dataTable.NewRow();
                    row["Emp_No"] = item.Emp_No;
                    row["InitialRemain"] = item.InitialRemain.ConvertMinutesToTime();
                    // Each balance is shown as a time string followed, in parentheses, by the
                    // equivalent that `ConvertRemainCardexToString` derives using `EstehDayTime`.
                    row["EndDateRemain"] = $"{item.EndDateRemain.ConvertMinutesToTime()}" +
                            $" (  معادل {item.EndDateRemain.ConvertRemainCardexToString(item.EstehDayTime)} ) ";

                    row["StartDateRemain"] = $"{item.StartDateRemain.ConvertMinutesToTime()}" +
                        $" (  معادل {item.StartDateRemain.ConvertRemainCardexToString(item.EstehDayTime)} ) ";
                    // The count goes into a string column, so `DataTable` stores it in converted
                    // string form.
                    row["DailyVacationDayCount"] = item.DailyVacationDayCount;

                    // The holiday note is added only when the holiday sum is non-zero, so a zero
                    // does not print "0 days".
                    var holidayNote = item.SumOfHoliday != 0 ? $"({item.SumOfHoliday} روز تعطیل)" : "";


                    // The cell is left empty when there are no daily leave days. Otherwise it
                    // shows the requested hours followed by the optional holiday note.
                    row["SumOfHoliday"] = (item.DailyVacationDayCount == 0) ? "" : $"معادل {item.SumOfRequestHourMin.ConvertTimeDurationToString()} ساعت {holidayNote} ";
                    // The hourly decrease is stored as an absolute value, so negative sums are
                    // shown without a sign.
                    row["SumOfHourlyVaDecreament"] = Math.Abs(item.SumOfAllHourlyDecreament);



                    // `Single` throws if no employee, or more than one, has this `Emp_No`. The
                    // exception is caught below, so the whole report becomes an error report.
                    var employee = employees.Single(it => it.Emp_No.Equals(item.Emp_No));
                    row["SectionTitle"] = employee.SectionTitle;
                    row["PositionTitle"] = employee.PositionTitle;
                    row["Name"] = employee.Name;
                    row["Family"] = employee.Family;


                    dataTable.Rows.Add(row);
                }

                // These variables fill the template's text fields. `GroupTitle` is produced from a
                // format string in the resources with `yearPersian` inserted.
                var variables = new StiVariablesCollection()
                {
                    { "Title" , reportTitle},
                    { "SubTitle" , reportSubTitle},
                    { "ManagerFullName" , managerFullName},
                    { "ManagerPositionTitle" , managerPositionTitle},
                    { "GroupTitle" , string.Format(ResourcesHelper.GetMessageFromResource("KardexSummeryGroupTitle"),yearPersian)}
                };
                // Unlike the dynamic reports, the layout comes from the named template file; only
                // the data and variables are supplied here.
                return CreateReport.GetReportWithMRT("KardexSummary.mrt", dataTable, variables);

            }
            catch (Exception ex)
            {
                // The error report uses the given titles even though the normal path takes its
                // titles from the template variables.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }

    }
}
