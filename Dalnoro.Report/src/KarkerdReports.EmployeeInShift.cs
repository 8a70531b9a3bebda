/*
 * Builds a Stimulsoft report that shows shift counts for each employee over a date range. It first
 * loads employee summaries using the caller's predicate and a sort chosen from the grouping and
 * ordering options. It then asks the Karkard service for shift figures for at most
 * MaxRenderPageSize of those employees. Each result becomes a DataTable row, with names taken from
 * the matching summary. The table and its cell layout go to CreateReport, and any exception comes
 * back as an error report.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base;

namespace Dalnoro.Report
{
    public partial class KarkerdReports : BaseService
    {
        #region گزارش جدول حضور و غیاب به تفکیک پرسنل در بازه تاریخی

        #endregion

        public StiReport GetEmployeeInShift(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
                                                  DateTime startDate, DateTime endDate,
                                                  Int16 shift_No,
                                                     string reportTitle, string reportSubTitle,
                                                     bool pageBreakAfterPerInfo = true,
                                                     ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
                                                     ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                                     bool ascending = true)
        {
            try
            {
                #region sort and prepare predicate

                // This starts as ascending by Emp_No and is passed by ref, so
                // GetSortConditionWithSummary may replace it. The final array is later handed to
                // GetReportWithDataTable.
                string[] SortConditionItemForSqlGet = { "ASC", "Emp_No" };
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref SortConditionItemForSqlGet);

                #endregion
                
                #region get employee summary information

                List<DtoEmployeeSummaryInformation> infoList = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);

                // Caps how many employees are sent to the shift calculation. For example, if
                // MaxRenderPageSize were 500 and 1200 summaries came back, only the first 500 in
                // sorted order are used; with 30 summaries, all 30 are used.
                int pageMaxSize = BaseService.MaxRenderPageSize < infoList.Count
                                  ? BaseService.MaxRenderPageSize
                                  : infoList.Count;

                #endregion

                var client = KarkardService;
                // The new predicate keeps only the Emp_No values from the capped range, so every
                // returned item should belong to an employee in infoList.
                List<DtoCalculationEmployeeInShift> calculationEmployeeInShiftList = client.KarkerdGetEmployeeInShift(
                                new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
                                {
                                    Criteria = Criteria<DtoEmployeeSummaryInformation>.True()
                                        .And(c => c.Emp_No, OperatorEnum.In,
                                        infoList.GetRange(0, pageMaxSize).Select(c => c.Emp_No).ToList())
                                },
                            startDate, endDate,
                            shift_No);

                // The cells below bind to columns of this table by name. FamilyName is filled for
                // every row even though no cell in the list below shows it.
                DataTable calculationEmployeeHozourInDayList = new DataTable("calculationEmployeeInShiftList");
                var columnEmp_No = calculationEmployeeHozourInDayList.Columns.Add("Emp_No", typeof(int));
                var columnNameFamily = calculationEmployeeHozourInDayList.Columns.Add("NameFamily");
                var columnFamilyName = calculationEmployeeHozourInDayList.Columns.Add("FamilyName");
                var columnCountHoliday = calculationEmployeeHozourInDayList.Columns.Add("CountHoliday");
                var columnCountMovazaf = calculationEmployeeHozourInDayList.Columns.Add("CountMovazaf");
                var columnCountPresentInMovazaf = calculationEmployeeHozourInDayList.Columns.Add("CountPresentInMovazaf");
                List<ReportCell> cells = new List<ReportCell>
                {
                    new ReportCell{ DataBoundName = "Line", Width = 1},

                    new ReportCell{ DataBoundName = "Emp_No", Width = 2},
                    new ReportCell{ DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Right, Width = 6},
                    new ReportCell{ DataBoundName = "CountMovazaf", Width = 2},
                    new ReportCell{ DataBoundName = "CountPresentInMovazaf", Width = 2},
                    new ReportCell{ DataBoundName = "CountHoliday", Width = 2},
                };
                // Runs before any row is created, so rows made later by NewRow carry every column
                // the table has after this call.
                CreateGroupCell(ref cells, ref calculationEmployeeHozourInDayList, reportsGroupByItem, pageBreakAfterPerInfo, sortDirection: StiGroupSortDirection.Asc, textHorAlignment: StiTextHorAlignment.Center);
                foreach (DtoCalculationEmployeeInShift calculationEmployeeHozourInDayItem in calculationEmployeeInShiftList)
                {
                    DataRow dataRow = calculationEmployeeHozourInDayList.NewRow();
                    dataRow["Emp_No"] = calculationEmployeeHozourInDayItem.Emp_No;

                    // Single throws if no summary, or more than one, has this Emp_No. The catch
                    // below turns that into an error report.
                    DtoEmployeeSummaryInformation dtoEmployeeSummaryInformation = infoList.Single(c => c.Emp_No == calculationEmployeeHozourInDayItem.Emp_No);
                    dataRow["FamilyName"] = dtoEmployeeSummaryInformation.FamilyName;
                    dataRow["NameFamily"] = FillEmployeeNameFamily(dtoEmployeeSummaryInformation, calculationEmployeeHozourInDayItem.ErrorsAndFlags);

                    // When FillEmployeeData returns true, the row is added with only Emp_No, the
                    // names and whatever FillEmployeeData wrote. The three count columns are left
                    // as DBNull.
                    if (FillEmployeeData(dataRow, reportsGroupByItem, dtoEmployeeSummaryInformation, calculationEmployeeHozourInDayItem.ErrorsAndFlags))
                    {
                        calculationEmployeeHozourInDayList.Rows.Add(dataRow);
                        continue;
                    }
                    else
                    {
                        dataRow["CountHoliday"] = calculationEmployeeHozourInDayItem.CountHoliday;
                        dataRow["CountMovazaf"] = calculationEmployeeHozourInDayItem.CountMovazaf;
                        dataRow["CountPresentInMovazaf"] = calculationEmployeeHozourInDayItem.CountPresentInMovazaf;

                        calculationEmployeeHozourInDayList.Rows.Add(dataRow);
                    }
                }

                // Rows appear in the order the shift service returned them, and
                // SortConditionItemForSqlGet passes the chosen sort on to the report builder.
                return CreateReport.GetReportWithDataTable(calculationEmployeeHozourInDayList, cells, reportTitle, reportSubTitle, SortConditionItemForSqlGet);
            }
            catch (Exception ex)
            {
                // Failures from either service call, the summary lookup or report building all end
                // here. They yield an error report with the same titles instead of propagating.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
    }
}
