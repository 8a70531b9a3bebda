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

// GetHozourTimeInDay of KarkerdReports.EmployeeInShift.cs: it reads StaticGlobalData.GlobalSettingData.DataFileMaxCount,
// which stands nowhere in these parts, so this piece stays out of the build until it does.
namespace Dalnoro.Report
{
    public partial class KarkerdReports
    {
        /// <summary>
        /// Builds the daily attendance report for the filtered employees over startDate to endDate.
        /// Each row holds one employee-day with shift, shift and overtime presence, and clock-in
        /// and clock-out times. The min and max bounds are passed to the service unchanged.
        /// </summary>
        public StiReport GetHozourTimeInDay(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
                                                      DateTime startDate, DateTime endDate,
                                                      int? minShiftHozour, int? maxShiftHozour,
                                                      int? minEzafeHozour, int? maxEzafeHozour,
                                                      string reportTitle, string reportSubTitle,
                                                      bool pageBreakAfterPerInfo = true,
                                                      ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
                                                      ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                                      bool ascending = true)
        {
            try
            {
                #region sort and prepare predicate

                // Default sort is ascending by Emp_No. GetSortConditionWithSummary may replace it
                // through ref, and the final array is passed on to the report so that printed
                // order matches the query order.
                string[] SortConditionItemForSqlGet = { "ASC", "Emp_No" };
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref SortConditionItemForSqlGet);

                #endregion
                
                #region get employee summary information

                List<DtoEmployeeSummaryInformation> infoList = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);

                // Caps how many employees are sent to the calculation service at
                // MaxRenderPageSize. For example, with a cap of 500 and 1200 matching employees,
                // only the first 500 in sort order are calculated and printed. With fewer
                // employees than the cap, all are used.
                int pageMaxSize = BaseService.MaxRenderPageSize < infoList.Count
                                  ? BaseService.MaxRenderPageSize
                                  : infoList.Count;

                #endregion

                var client = KarkardService;
                List<DtoCalculationEmployeeHozourInDay> calculationEmployeeInfoHozorInDayList = client.KarkerdGetHozourTimeInDay(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
                            {
                                Criteria = Criteria<DtoEmployeeSummaryInformation>.True()
                                    .And(c => c.Emp_No, OperatorEnum.In,
                                    infoList.GetRange(0, pageMaxSize).Select(c => c.Emp_No).ToList())
                            },
                            startDate, endDate,
                            minShiftHozour, maxShiftHozour,
                            minEzafeHozour, maxEzafeHozour);

                DataTable calculationEmployeeHozourInDayList = new DataTable("calculationEmployeeHozourInDayList");
                // Only Emp_No is typed as int. Every other column defaults to string, so the
                // report receives the formatted text as it is.
                var columnEmp_No = calculationEmployeeHozourInDayList.Columns.Add("Emp_No", typeof(int));
                var columnNameFamily = calculationEmployeeHozourInDayList.Columns.Add("NameFamily");
                var columnFamilyName = calculationEmployeeHozourInDayList.Columns.Add("FamilyName");

                var columnDate = calculationEmployeeHozourInDayList.Columns.Add("Date");
                var columnShift_No = calculationEmployeeHozourInDayList.Columns.Add("Shift_No");
                var columnShiftHozour = calculationEmployeeHozourInDayList.Columns.Add("ShiftHozour");
                var columnEzafeHozour = calculationEmployeeHozourInDayList.Columns.Add("EzafeHozour");

                List<ReportCell> cells = new List<ReportCell>
                {
                    new ReportCell{ DataBoundName = "Line", Width = 1},

                    new ReportCell{ DataBoundName = "Emp_No", Width = 2, NotShowInReport = (reportsGroupByItem).HasFlag(ReportsGroupByItemEnum.Employee)},
                    new ReportCell{ DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Right, Width = 6,
                                     IsGroupByEntity = (reportsGroupByItem).HasFlag(ReportsGroupByItemEnum.Employee),
                                     NotShowInReport = (reportsGroupByItem).HasFlag(ReportsGroupByItemEnum.Employee),
                                     PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{ DataBoundName = "Date", Width = 3, IsGroupByEntity = (reportsGroupByItem).HasFlag(ReportsGroupByItemEnum.Date),
                                     NotShowInReport = (reportsGroupByItem).HasFlag(ReportsGroupByItemEnum.Date),
                                     PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{ DataBoundName = "Shift_No", Width = 2},
                    new ReportCell{ DataBoundName = "ShiftHozour", Width = 2},
                    new ReportCell{ DataBoundName = "EzafeHozour", Width = 2},
                };

                // Adds two columns per allowed data file, one for entry and one for exit,
                // alternating by index. Even indexes are titled as entry and odd ones as exit. For
                // example, a DataFileMaxCount of 3 gives DT0 to DT5, with DT0, DT2 and DT4 titled
                // as entry. These columns must be added before CreateGroupCell runs so that the
                // grouping sees the full cell list.
                for (int DTCounter = 0; DTCounter < StaticGlobalData.GlobalSettingData.DataFileMaxCount * 2; DTCounter = DTCounter + 1)
                {
                    calculationEmployeeHozourInDayList.Columns.Add("DT" + DTCounter.ToString(), typeof(string));
                    cells.Add(new ReportCell
                    {
                        DataBoundName = "DT" + DTCounter.ToString(),
                        Width = 1,
                        Title = ResourcesHelper.GetMessageFromResource(DTCounter % 2 == 0 ? "DataFileEnter" : "DataFileTimeExit")
                    });
                }

                // Called after every cell and column exists and before any row is added. The cell
                // list and the table are passed by ref, so both may be changed for the chosen
                // grouping.
                CreateGroupCell(ref cells, ref calculationEmployeeHozourInDayList, reportsGroupByItem, pageBreakAfterPerInfo, sortDirection: StiGroupSortDirection.Asc, textHorAlignment: StiTextHorAlignment.Center);
                foreach (DtoCalculationEmployeeHozourInDay calculationEmployeeHozourInDayItem in calculationEmployeeInfoHozorInDayList)
                {
                    DataRow dataRow = calculationEmployeeHozourInDayList.NewRow();
                    dataRow["Emp_No"] = calculationEmployeeHozourInDayItem.Emp_No;

                    // Single throws when the returned Emp_No is missing from infoList or appears
                    // in it more than once. The catch below then turns that into an error report
                    // instead of a partial one.
                    DtoEmployeeSummaryInformation dtoEmployeeSummaryInformation = infoList.Single(c => c.Emp_No == calculationEmployeeHozourInDayItem.Emp_No);
                    dataRow["FamilyName"] = dtoEmployeeSummaryInformation.FamilyName;
                    dataRow["NameFamily"] = FillEmployeeNameFamily(dtoEmployeeSummaryInformation, calculationEmployeeHozourInDayItem.ErrorsAndFlags);

                    // When FillEmployeeData returns true, the row is kept with only the employee
                    // identity fields. The day's date, shift and times are skipped for that row.
                    if (FillEmployeeData(dataRow, reportsGroupByItem, dtoEmployeeSummaryInformation, calculationEmployeeHozourInDayItem.ErrorsAndFlags))
                    {
                        calculationEmployeeHozourInDayList.Rows.Add(dataRow);
                        continue;
                    }
                    else
                    {
                        // Dates are stored as Persian-formatted strings, so the report sees text
                        // rather than DateTime values.
                        dataRow["Date"] = calculationEmployeeHozourInDayItem.Date.ToPersianDateFormat();
                        // Shift numbers that match a day-status enum value are printed as their
                        // localized name. Any other number is printed as is.
                        if (Enum.IsDefined(typeof(DayStatusEmployeeWorkProgramEnumeration), calculationEmployeeHozourInDayItem.Shift_No))
                        {
                            DayStatusEmployeeWorkProgramEnumeration DayStatusEmployeeWorkProgramEnum = (DayStatusEmployeeWorkProgramEnumeration)calculationEmployeeHozourInDayItem.Shift_No;
                            dataRow["Shift_No"] = ResourcesHelper.GetMessageFromResource(DayStatusEmployeeWorkProgramEnum.ToString());
                        }
                        else
                            dataRow["Shift_No"] = calculationEmployeeHozourInDayItem.Shift_No;

                        dataRow["ShiftHozour"] = calculationEmployeeHozourInDayItem.ShiftHozour.ToTimeFormat();
                        dataRow["EzafeHozour"] = calculationEmployeeHozourInDayItem.EzafeHozour.ToTimeFormat();


                        for (int i = 0; i < StaticGlobalData.GlobalSettingData.DataFileMaxCount * 2; i++)
                        {
                            // Fills only as many DT slots as the day has data files, and treats a
                            // null list as having none. Unused slots stay empty. Data files beyond
                            // DataFileMaxCount * 2 are not shown.
                            if ((calculationEmployeeHozourInDayItem.DataFiles == null
                                 ? 0
                                 : calculationEmployeeHozourInDayItem.DataFiles.Count()) > i)
                                dataRow["DT" + i.ToString()] = calculationEmployeeHozourInDayItem.DataFiles[i].Time.ToTimeFormat();
                        }
                        calculationEmployeeHozourInDayList.Rows.Add(dataRow);
                    }
                }

                // The table is turned into a report only after all rows are added.
                return CreateReport.GetReportWithDataTable(calculationEmployeeHozourInDayList, cells, reportTitle, reportSubTitle, SortConditionItemForSqlGet);
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
    }
}
