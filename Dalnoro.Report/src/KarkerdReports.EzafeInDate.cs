/*
 * Builds a Stimulsoft report of overtime figures and clock punches for a set of employees on one
 * date. The caller's predicate selects and sorts an employee summary list, which is capped at
 * MaxRenderPageSize before the overtime service is queried for only those employee numbers. A
 * DataTable and a matching list of ReportCell column definitions are built together, with the time
 * columns chosen by the fiscal-year parameter file. One row is then filled per service item, and
 * both the table and the cells go to the report factory. Any exception produces an error report
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Report.Base;
using MD.PersianDateTime;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;


namespace Dalnoro.Report
{
    public partial class KarkerdReports : BaseService
    {
        public StiReport GetEzafeInDate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, int? minimumEzafe, int? maximumEzafe, bool returnIo, bool calculateUnusedOvers, bool OnlyEzafeNp, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                // Default sort is ascending by Emp_No; GetSortConditionWithSummary receives this
                // array by ref and may rewrite it, and the final array is passed to the report
                // builder at the end.
                string[] sortCondition = { null, "ASC", "Emp_No" };

                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref sortCondition);

                List<DtoEmployeeSummaryInformation> list = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);

                // For example, with 5000 matching employees and MaxRenderPageSize of 1000, only
                // the first 1000 in sorted order are sent to the service; the rest never appear in
                // the report.
                int rowCount = MaxRenderPageSize < list.Count ? MaxRenderPageSize : list.Count;

                // The service criteria is an In over the capped employee numbers, while the date
                // and overtime limits are passed alongside it.
                var data = KarkardService.KarkerdGetEzafeInDate(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>{ Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(c => c.Emp_No, OperatorEnum.In,list.GetRange(0, rowCount).Select(x=>x.Emp_No).ToList() ) }
                    , startDate, minimumEzafe, maximumEzafe, returnIo, calculateUnusedOvers);

                // End of the Dalnoro month containing startDate, computed from
                // ParamFile.Start_Day; its year and month pick the parameter file used below.
                PersianDateTime endDatePeriod = DalnoroDateAndTimeMethods.GetDalnoroEndDateOfMonth(ParamFile.Start_Day, new PersianDateTime(startDate));

                DtoParamFile paramFileForFiscalYear = Client.ParamFileForYearAndMonthWithNearestReplace(BaseService.BranchList, endDatePeriod.Year, endDatePeriod.Month);

                var table = new DataTable("calculationEzafeInDateList");

                table.Columns.Add("Emp_No", typeof(int));

                table.Columns.Add("NameFamily");

                table.Columns.Add("FamilyName");

                table.Columns.Add("Shift_No");

                table.Columns.Add("EzafeP");

                table.Columns.Add("EzafeNp");

                table.Columns.Add("SumEzafe");


                // PrevTime, AfterTime and ReqLimitTime are always added to the table, because each
                // row writes all three even though only some of them become visible cells.
                table.Columns.Add("PrevTime");

                table.Columns.Add("AfterTime");


                table.Columns.Add("ReqLimitTime");

                
                var cells = new List<ReportCell>
                {
                    new ReportCell{DataBoundName = "Line", Width = 0.5},
                    new ReportCell{DataBoundName = "Emp_No", Width = 0.7},
                    new ReportCell{DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Right,Width = 1.8},
                    new ReportCell{DataBoundName = "Shift_No", Width = 0.7},
                    new ReportCell{DataBoundName = "EzafeP", Width = 0.8},
                    new ReportCell{DataBoundName = "EzafeNp", Width = 0.8},
                    new ReportCell{DataBoundName = "SumEzafe", Width = 1},
                };

                // When DailyOverType is set, before and after times are shown; otherwise a single
                // ReqLimitTime column shows the item's OverTime.
                if (paramFileForFiscalYear.DailyOverType)
                {
                    cells.Add(new ReportCell { DataBoundName = "PrevTime", Width = 1.1 });
                    cells.Add(new ReportCell { DataBoundName = "AfterTime", Width = 1.1 });
                }
                else
                    cells.Add(new ReportCell { DataBoundName = "ReqLimitTime", Width = 1.8 });

                // Ten punch columns DT0 to DT9 alternate in title, so even indices are entries and
                // odd indices are exits, for example DT0 enter and DT1 exit.
                for (int i = 0; i < 10; i++)
                {
                    table.Columns.Add("DT" + i, typeof(string));

                    cells.Add(new ReportCell { DataBoundName = "DT" + i, Width = 0.8, Title = ResourcesHelper.GetMessageFromResource(i % 2 == 0 ? "DataFileEnter" : "DataFileTimeExit") });
                }

                // Runs before any row is created, so any columns it adds to the table already
                // exist when NewRow is called.
                CreateGroupCell(ref cells
                    , ref table
                    , reportsGroupByItem
                    , pageBreakAfterPerInfo,
                    StiGroupSortDirection.Ascending, StiTextHorAlignment.Right);


                foreach (var item in data)
                {
                    DataRow row = table.NewRow();

                    row["Emp_No"] = item.Emp_No;

                    // Single throws if the service returns an employee number that is missing
                    // from, or repeated in, the list; the catch then turns this into an error
                    // report.
                    DtoEmployeeSummaryInformation employee = list.Single(x => x.Emp_No == item.Emp_No);

                    row["FamilyName"] = employee.FamilyName;

                    row["NameFamily"] = FillEmployeeNameFamily(employee, item.ErrorsAndFlags);


                    // When FillEmployeeData returns true, the row is added with only identity
                    // fields, and the overtime and punch columns stay empty.
                    if (FillEmployeeData(row, reportsGroupByItem, employee, item.ErrorsAndFlags))
                    {
                        table.Rows.Add(row);

                        continue;
                    }

                    // A shift number that matches a defined day status is shown as its localized
                    // text; any other value is written as the raw number.
                    if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), item.Shift_No))
                    {
                        var dayStatusEmployeeWorkProgramEnumeration = (DayStatusEmployeeWorkProgramEnumeration)item.Shift_No;

                        row["Shift_No"] = ResourcesHelper.GetMessageFromResource(dayStatusEmployeeWorkProgramEnumeration.ToString());
                    }
                    else
                        row["Shift_No"] = item.Shift_No;


                    row["EzafeP"] = item.EzafeP.ToTimeFormat();

                    row["EzafeNp"] = item.EzafeNp.ToTimeFormat();

                    // The total is calculated here by adding the two overtime values with AddTime.
                    row["SumEzafe"] = DalnoroDateAndTimeMethods.AddTime(item.EzafeP, item.EzafeNp).ToTimeFormat();
                    
                    row["PrevTime"] = item.PrevTime.ToTimeFormat();

                    row["AfterTime"] = item.AfterTime.ToTimeFormat();

                    row["ReqLimitTime"] = item.OverTime.ToTimeFormat();

                    for (int i = 0; i < 10; i++)
                    {
                        // If DataFiles is null or holds fewer than ten punches, the remaining DT
                        // cells stay empty; any punches after the tenth are not shown.
                        if (item.DataFiles != null && item.DataFiles.Count() > i)
                            row["DT" + i] = item.DataFiles[i].Time.ToTimeFormat();
                    }

                    table.Rows.Add(row);
                }

                StiReport report = CreateReport.GetReportWithDataTable(table, cells, reportTitle, reportSubTitle, sortCondition
                    , true, showEmplInfo: false, hasParameters: false);

                return report;
            }
            catch (Exception exception)
            {
                return CreateReport.GetErrorReport(exception, reportTitle, reportSubTitle);
            }
        }
    }
}
