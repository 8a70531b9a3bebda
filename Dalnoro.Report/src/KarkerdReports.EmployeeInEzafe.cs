/*
 * Builds a Stimulsoft report of the employees that KarkardService.KarkerdGetEmployeeInEzafe
 * returns for a given date and time, limited to employees matching the caller's predicate. The
 * summary list is fetched with the chosen sort and capped at MaxRenderPageSize. Its employee
 * numbers then filter a second query. Each returned item becomes a DataTable row, joined back to
 * its summary record for name, family name and section, and shows either an error message or a
 * time. Any exception produces an error report instead of a thrown error.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Data;
using System.Linq;

namespace Dalnoro.Report
{
    public partial class KarkerdReports : BaseService
    {
        public StiReport GetEmployeeInEzafe(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date, int time, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                // Default sort, passed by ref so GetSortConditionWithSummary can replace it; the
                // final value is also handed to GetReportWithDataTable.
                string[] sortModul = { "Emp_No", "ASC", "Emp_No" };
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref sortModul);
                var enteranceDataFileList = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
                // Caps the row count so GetRange stays in bounds: with MaxRenderPageSize 500 and
                // 1200 employees, length is 500; with 30 employees it is 30.
                var length = MaxRenderPageSize < enteranceDataFileList.Count
                    ? MaxRenderPageSize
                    : enteranceDataFileList.Count;


                var table = new DataTable("calculationEmployeeInEzafeList");
                // Only Emp_No is typed int; columns added by name alone are string columns.
                var employeeNumberDataColumn = table.Columns.Add("Emp_No", typeof(int));
                var nameFamilyDataColumn = table.Columns.Add(nameof(DtoEmployeeSummaryInformation.NameFamily));
                var familyNameDataColumn = table.Columns.Add(nameof(DtoEmployeeSummaryInformation.FamilyName));
                var sectionTitleDataColumn = table.Columns.Add(nameof(DtoEmployeeSummaryInformation.SectionTitle));
                var shiftNoDataColumn = table.Columns.Add("Shift_No");
                var timeDataColumn = table.Columns.Add(nameof(DtoCalculationDataFile.Time));
                var description = table.Columns.Add("Description");
                // Report column layout; widths are relative, Description fills the remaining space
                // and the name column footer shows a count.
                var cellsList = new System.Collections.Generic.List<ReportCell>
                {
                    new ReportCell(){DataBoundName="Line", Width=1},
                    new ReportCell(){DataBoundName=nameof(DtoEmployeeSummaryInformation.Emp_No) ,Width=8},
                    new ReportCell(){DataBoundName=nameof(DtoEmployeeSummaryInformation.NameFamily),HorAlignment=StiTextHorAlignment.Center,Width=15, FooterAction="Count"},
                    new ReportCell(){DataBoundName=nameof(DtoEmployeeSummaryInformation.SectionTitle), HorAlignment=StiTextHorAlignment.Center,Width=15},
                    new ReportCell(){DataBoundName="Shift_No",Width=8},
                    new ReportCell(){DataBoundName=nameof(DtoCalculationDataFile.Time),Width=10,Title="آخرین تردد"},
                    new ReportCell(){DataBoundName="Description",Width=40,DockStyle=StiDockStyle.Fill},
                };

                // Only the first length summary employees are sent, as an In filter on Emp_No, so
                // the second query covers the capped set.
                var employeeList = KarkardService.KarkerdGetEmployeeInEzafe(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>()
                {
                    Criteria = Criteria<DtoEmployeeSummaryInformation>.True()
                        .And(c => c.Emp_No, OperatorEnum.In, enteranceDataFileList.GetRange(0, length).Select(c => c.Emp_No).ToList())
                }, date, time);

                // Runs before any row is created, so whatever it does to the table's columns is
                // present in every NewRow below.
                CreateGroupCell(ref cellsList, ref table, reportsGroupByItem, pageBreakAfterPerInfo, StiGroupSortDirection.Ascending, StiTextHorAlignment.Center);

                foreach (var item in employeeList)
                {
                    var dataRow = table.NewRow();
                    dataRow[employeeNumberDataColumn] = item.Emp_No;
                    dataRow[shiftNoDataColumn] = item.Shift_No;

                    // Single throws when the employee number has no match or more than one; the
                    // catch then returns the error report.
                    var employee = enteranceDataFileList.Single(c => c.Emp_No == item.Emp_No);
                    dataRow[nameFamilyDataColumn] = employee.NameFamily;
                    dataRow[familyNameDataColumn] = employee.FamilyName;
                    dataRow[sectionTitleDataColumn] = employee.SectionTitle;
                    // When FillEmployeeData returns true, the row carries the first error message
                    // and Time stays empty; otherwise Time holds the formatted entrance time.
                    if (FillEmployeeData(dataRow, reportsGroupByItem, employee, item.ErrorsAndFlags)) {
                        dataRow[description] = item.ErrorsAndFlags.GetFirstErrorMessage;
                    }
                    else
                    {
                        dataRow[timeDataColumn] = item.EnteranceDataFile.Time.ToTimeFormat();
                    }

                    table.Rows.Add(dataRow);
                }

                // Grouping is on whenever a group-by item other than None was chosen.
                var stiReport = CreateReport.GetReportWithDataTable(
                    table, cellsList, reportTitle, reportSubTitle,
                    sortModul, reportsGroupByItem != ReportsGroupByItemEnum.None, pageBreakAfterPerInfo);

                return stiReport;
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
    }
}
