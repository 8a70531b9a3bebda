/*
 * Builds a Stimulsoft report of per-employee Hozour time figures for a date range. GetHozourTime
 * narrows and sorts the caller's employee predicate, fetches matching employee summaries from
 * Client, then asks KarkardService for time figures for at most MaxRenderPageSize of those
 * employees. It builds a DataTable and a list of ReportCell column definitions chosen by the
 * boolean flags. It fills one row per returned employee by matching back to the summaries on
 * Emp_No, then passes the table and cells to CreateReport.GetReportWithDataTable. Any exception on
 * this path yields an error report instead of a thrown exception.
 */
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

namespace Dalnoro.Report
{
    public partial class KarkerdReports : BaseService
    {
        public StiReport GetHozourTime(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,DateTime startDate, DateTime endDate,
            bool shiftHozour, bool shiftHozourWithHourlyMission, bool ezafeHozour, bool ezafeNpHozour, bool hozour, bool hozourWithHourlyMission,
            string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
            ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                #region Maghadir Avalie
           
                // The array starts as null, "ASC", "Emp_No" and is passed by ref, so
                // GetSortConditionWithSummary may replace it; whatever it holds afterwards is
                // handed to the report builder at the end.
                var extraInformation = new[] { null, "ASC", "Emp_No" };
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem,
                    reportsOrderByItem, ascending, ref extraInformation);

                // Drops employees whose Emp_Type is 0; this changes the caller's predicate object
                // itself, not a copy.
                predicate.Criteria.And(c => c.Emp_Type, OperatorEnum.NotEqual, 0);

                // Despite its name, countPredicate is the full summary list; it is used both to
                // choose the range sent for calculation and to look up each employee's name and
                // section.
                var countPredicate = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
                var count = countPredicate.Count;

                // Caps how many employees are calculated; e.g. with MaxRenderPageSize 500 and 1200
                // matches only the first 500 in sort order are sent, while with 30 matches all 30
                // are.
                var range = MaxRenderPageSize < count ? MaxRenderPageSize : count;
                #endregion
                var karkardClient = KarkardService;
                    // This predicate filters only by Emp_No In the ranged list, so the caller's
                    // other criteria and sort condition are not sent to this call.
                    var calculationEmployeeHozourList = karkardClient.KarkerdGetHozourTime(
                        new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
                            {
                                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(c => c.Emp_No, OperatorEnum.In,
                                        countPredicate.GetRange(0,range).Select(c=>c.Emp_No).ToList()), 
                            } 
                        , startDate, endDate);

                // Every column is added regardless of the flags because rows write all of them;
                // the flags decide only which columns get a visible ReportCell.
                var calculationEmployeeHozourDataTable = new DataTable("calculationEmployeeHozourList");
                calculationEmployeeHozourDataTable.Columns.Add("Emp_No", typeof(int));
                var nameFamilyColumn = calculationEmployeeHozourDataTable.Columns.Add("NameFamily");
                var familyNameColumn = calculationEmployeeHozourDataTable.Columns.Add("FamilyName");
                var sectionTitleColumn = calculationEmployeeHozourDataTable.Columns.Add("SectionTitle");
                calculationEmployeeHozourDataTable.Columns.Add("HozourWithHourlyMission");
                var shiftHozourColumn = calculationEmployeeHozourDataTable.Columns.Add("ShiftHozour1");
                calculationEmployeeHozourDataTable.Columns.Add("ShiftHozourWithHourlyMission");
                var ezafeHozourColumn = calculationEmployeeHozourDataTable.Columns.Add("EzafeHozour1");
                calculationEmployeeHozourDataTable.Columns.Add("EzafeNpHozour");
                var hozourColumn = calculationEmployeeHozourDataTable.Columns.Add("Hozour");

                // Line, Emp_No and NameFamily are always shown; the flagged cells below are
                // appended after them in this fixed order.
                var repCells = new List<ReportCell>
                {
                    new ReportCell{DataBoundName = "Line", Width = .5f},
                    new ReportCell{DataBoundName = "Emp_No", Width = 1},
                    new ReportCell{DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Right, Width = 1.4f},
                };
                if(shiftHozour)
                    repCells .Add(new ReportCell{DataBoundName = "ShiftHozour1", Width = 1});
                if (shiftHozourWithHourlyMission)
                    repCells .Add(new ReportCell { DataBoundName = "ShiftHozourWithHourlyMission", Width = 1 });

                // Only this cell sets an explicit Title.
                if (ezafeHozour)
                    repCells.Add(new ReportCell { DataBoundName = "EzafeHozour1", Width = 1, Title = "مدت حضور در خارج از وقت اداری" });
                if (ezafeNpHozour)
                    repCells.Add(new ReportCell { DataBoundName = "EzafeNpHozour", Width = 1});
                if (hozour)
                    repCells.Add(new ReportCell { DataBoundName = "Hozour", Width = 1 });
                if (hozourWithHourlyMission)
                        repCells.Add(new ReportCell { DataBoundName = "HozourWithHourlyMission", Width = 1 });

                // For section grouping, SectionTitle becomes a group key rather than a printed
                // column, carrying the page-break choice.
                if (reportsGroupByItem == ReportsGroupByItemEnum.Section)
                {
                    repCells.Add(new ReportCell
                    {
                        DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Right, 
                        Width = 1.4f, IsGroupByEntity = true, NotShowInReport = true, PageBreakAfterPerInfo = pageBreakAfterPerInfo
                    });
                }

                // Receives the cells and table by ref, so it may change either according to
                // reportsGroupByItem; it must run after all cells are listed and before rows are
                // filled.
                CreateGroupCell(ref repCells, ref calculationEmployeeHozourDataTable, reportsGroupByItem, pageBreakAfterPerInfo,StiGroupSortDirection.None,StiTextHorAlignment.Right);
                foreach (var calculationEmployeeHozour in calculationEmployeeHozourList)
                {
                    var newRow = calculationEmployeeHozourDataTable.NewRow();
                    newRow["Emp_No"] = calculationEmployeeHozour.Emp_No;
                    // Single throws if a returned Emp_No is missing from or duplicated in the
                    // summaries; the catch below turns that into an error report.
                    var employeeInformationEmployeeSummary =
                        countPredicate.Single(c => c.Emp_No == calculationEmployeeHozour.Emp_No);
                    newRow["FamilyName"] = employeeInformationEmployeeSummary.FamilyName;
                    newRow["NameFamily"] =
                        FillEmployeeNameFamily(employeeInformationEmployeeSummary, calculationEmployeeHozour.ErrorsAndFlags);
                    newRow["SectionTitle"] = employeeInformationEmployeeSummary.SectionTitle;
                    // When FillEmployeeData returns true the row is added without any time values,
                    // leaving those columns empty; otherwise each duration is formatted with
                    // ToTimeFormat.
                    if (FillEmployeeData(newRow, reportsGroupByItem, employeeInformationEmployeeSummary, calculationEmployeeHozour.ErrorsAndFlags))
                        calculationEmployeeHozourDataTable.Rows.Add(newRow);
                    else
                    {
                        newRow["ShiftHozour1"] = calculationEmployeeHozour.ShiftHozour.ToTimeFormat();
                        newRow["HozourWithHourlyMission"] = calculationEmployeeHozour.HozourWithHourlyMission.ToTimeFormat();
                        newRow["EzafeHozour1"] = calculationEmployeeHozour.EzafeHozour.ToTimeFormat();
                        // The EzafeNpHozour column is filled from the EzafeNp property.
                        newRow["EzafeNpHozour"] = calculationEmployeeHozour.EzafeNp.ToTimeFormat();
                        newRow["ShiftHozourWithHourlyMission"] = calculationEmployeeHozour.ShiftHozourWithHourlyMission.ToTimeFormat();
                        newRow["Hozour"] = calculationEmployeeHozour.Hozour.ToTimeFormat();
                        calculationEmployeeHozourDataTable.Rows.Add(newRow);
                    }
                }
                // Rows appear in the order KarkardService returned them, and the possibly updated
                // extraInformation travels with the table.
                var report = CreateReport.GetReportWithDataTable(calculationEmployeeHozourDataTable, repCells, reportTitle, reportSubTitle, extraInformation);
                return report;
            }
            catch (Exception e)
            {
                // Catches every exception, so callers always receive a StiReport and must not rely
                // on exceptions to detect failures.
                return CreateReport.GetErrorReport(e,reportTitle, reportSubTitle);
            }
        }
    }
}
