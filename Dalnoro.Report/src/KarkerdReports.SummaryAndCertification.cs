/*
 * Builds two tabular reports, a per-employee summary over a date range and per-employee hourly
 * mission and vacation statistics. Each method sets the sort on the incoming predicate and lays
 * out a tree of ReportCell columns under header cells. It then fills a DataTable from the Karkard
 * service plus employee summary information, and hands table, cells and sort conditions to
 * CreateReport.GetReportWithDataTable. Any exception inside either method is turned into an error
 * report by CreateReport.GetErrorReport instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;

namespace Dalnoro.Report
{
    public partial class KarkerdReports : BaseService
    {
        /// <summary>
        /// Returns null when the summary service returns no table; every other failure, including a
        /// per-row lookup failure, comes back as an error report.
        /// </summary>
        public StiReport GetSummeryPerMonth(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
            List<DtoBranchCard> cards,
            DateTime startDate, DateTime endDate, bool saveInKardex, bool reportIsCutPersonel, string reportTitle,
            string reportSubTitle, bool isView, bool isShowNationalId, bool pageBreakAfterPerInfo = true,
            ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum
                reportsOrderByItem = ReportsOrderByItemEnum.Employee,
            bool ascending = true, bool sortable = false)
        {
            try
            {
                // Passed by ref below, so the array later given to GetReportWithDataTable is
                // whatever GetSortConditionWithSummary leaves in it, not necessarily these three
                // values.
                var sortConditions = new[] { "DESC", "ASC", "Emp_No" };
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem,
                    ascending, ref sortConditions);
                var kards = new List<CardNumberEnumeration>();

                // Header cell that the fixed leading columns hang under through their Parent
                // property.
                var rootCard = new ReportCell
                {
                    DataBoundName = "",
                    Index = int.MaxValue,
                    Title = string.Empty,
                    DockStyle = StiDockStyle.Top
                };
                var childCards = new List<ReportCell>
                {
                    new ReportCell {DataBoundName = "Line", Width = 40, Parent = rootCard},
                    new ReportCell
                    {
                        DataBoundName = "Emp_No",
                        Title = "شماره پرسنلی",
                        Width = 80,
                        Parent = rootCard
                    }
                };

                // When either flag is set, the column just added for Emp_No gets a different title
                // and a separate Pers_No column follows it.
                if (ParamFile.Cno_Eq_Pno || ParamFile.Conv_C2P)
                {
                    childCards[childCards.Count - 1].Title = "شماره کارت";
                    childCards.Add(new ReportCell
                        { DataBoundName = "Pers_No", Width = 80, Parent = rootCard });
                }

                if (isShowNationalId)
                    childCards.Add(new ReportCell
                    {
                        DataBoundName = "NationalId", Width = 80, HorAlignment = StiTextHorAlignment.Right,
                        VertAlignment = StiVertAlignment.Center, Parent = rootCard
                    });
                childCards.Add(new ReportCell
                {
                    DataBoundName = "NameFamily", Width = 200, HorAlignment = StiTextHorAlignment.Right,
                    VertAlignment = StiVertAlignment.Center, Parent = rootCard
                });


                // Both lists go by ref; kards is empty until this call and is the list passed to
                // KarkerdGetSummaryStatus below, so this call has to come before the query.
                Kards(cards, ref childCards, ref kards, true, "Sum({0})", true, true, "Sum");
                childCards.Add(new ReportCell { DataBoundName = "Information", Title = "ملاحضات", Width = 200, DockStyle = StiDockStyle.Top });
                var resDataTable = KarkardService.KarkerdGetSummaryStatus(predicate, startDate, endDate, isView,
                    kards, saveInKardex, reportIsCutPersonel);
                // A null table yields a null report, not an error report, so callers must handle
                // null.
                if (resDataTable == null) return null;

                // Distinct numbers keep the In filter free of repeats when the result holds
                // several rows for one employee.
                var empNos = resDataTable.Rows.OfType<DataRow>().Select(r => (int)r["Emp_No"]).Distinct().ToList();
                var empService = Client;
                var sumInformation = empService.EmployeeGetListSummaryInformationWithNoFilter(
                    new ServicePredicateBuilder<DtoEmployee> { Criteria =
                        Criteria<DtoEmployee>.True().And(c => c.Emp_No, OperatorEnum.In, empNos) });
                resDataTable.TableName = "dtoKarkerdSummery";

                // These columns are filled from employee information, not by the service;
                // Columns.Add throws if the returned table already has a column with one of these
                // names.
                resDataTable.Columns.Add("NameFamily");
                resDataTable.Columns.Add("FamilyName");
                resDataTable.Columns.Add("NationalId");
                resDataTable.Columns.Add("Information");
                // Runs once the extra columns exist and before any row is filled; both the cell
                // list and the table are passed by ref.
                CreateGroupCell(ref childCards, ref resDataTable, reportsGroupByItem, pageBreakAfterPerInfo);
                foreach (DataRow emp_no in resDataTable.Rows)
                    try
                    {
                        // Single throws when an employee number has no match, or more than one, in
                        // sumInformation; the catch below prefixes the message with that Emp_No.
                        var dtoEmployeeSummaryInformation =
                            sumInformation.Single(c => c.Emp_No == (int)emp_no["Emp_No"]);

                        emp_no["NameFamily"] = dtoEmployeeSummaryInformation.NameFamily;
                        emp_no["FamilyName"] = dtoEmployeeSummaryInformation.FamilyName;
                        emp_no["NationalId"] = dtoEmployeeSummaryInformation.NationalId;
                        emp_no["Information"] = " ";

                        var filled = FillEmployeeData(emp_no, reportsGroupByItem, dtoEmployeeSummaryInformation, string.Empty);
                    }
                    catch (Exception e)
                    {
                        // The rewrapped exception is caught by the outer handler, so the caller
                        // sees an error report naming the failing employee.
                        throw new ArgumentException(
                            string.Format("Emp_No:{0} \n", emp_no["Emp_No"]) +
                            e.Message, "GetSummeryPerMonth");
                    }

                return CreateReport.GetReportWithDataTable(resDataTable, childCards, reportTitle, reportSubTitle,
                    sortConditions, isView, saveInKardex, sortable);
            }
            
            catch (Exception e)
            {
                return CreateReport.GetErrorReport(e, reportTitle, reportSubTitle);
            }
        }

        /// <summary>
        /// Unlike the summary report, this builds its DataTable locally and never returns null; the
        /// employee set comes from the predicate.
        /// </summary>
        public StiReport GetHourlyCertificationStatistics(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
    DateTime startDate, DateTime endDate,
    string reportTitle, string reportSubTitle,
    bool pageBreakAfterPerInfo = true,
    ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
    ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
    bool ascending = true)
        {
            try
            {
                var sortConditions = new[] { "DESC", "ASC", "Emp_No" };
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending,
                    ref sortConditions);
                // The predicate, now carrying the sort condition, selects and orders the employees
                // whose statistics are requested.
                var infos = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);
                // Caps the employee list at MaxRenderPageSize; for example with a cap of 500 and
                // 1200 matching employees, only the first 500 in sorted order are sent to the
                // statistics query.
                var maxInfoCount = BaseService.MaxRenderPageSize < infos.Count ? BaseService.MaxRenderPageSize : infos.Count;
                var result =
                    KarkardService.KarkerdHourlyCertificationStatistics(
                        new ServicePredicateBuilder<DtoEmployeeSummaryInformation> { Criteria =
                            Criteria<DtoEmployeeSummaryInformation>.True().And(c => c.Emp_No, OperatorEnum.In,
                                infos.GetRange(0, maxInfoCount).Select(c => c.Emp_No).ToList()) }, startDate, endDate);

                var dataTable = new DataTable("calculationHourlyStatisticsList");

                dataTable.Columns.Add("Emp_No", typeof(int));
                // The returned column objects are kept so the cells below bind through ColumnName
                // and stay in step with the table schema.
                var colNameFamily = dataTable.Columns.Add("NameFamily");
                dataTable.Columns.Add("FamilyName");
                var colMissionTime = dataTable.Columns.Add("MissionTime", typeof(int));
                var colMissionCount = dataTable.Columns.Add("MissionCount", typeof(int));
                var colVacationTime = dataTable.Columns.Add("VacationTime", typeof(int));
                var colVacationCount = dataTable.Columns.Add("VacationCount", typeof(int));

                #region Board Cell				

                var rootCard = new ReportCell
                {
                    DataBoundName = "",
                    Index = int.MaxValue,
                    Title = string.Empty,
                    DockStyle = StiDockStyle.Top
                };

                var childCards = new List<ReportCell>
                {
                    new ReportCell {DataBoundName = "Line", Width = 40, Parent = rootCard},
                    new ReportCell {DataBoundName = "Emp_No", Width = 80, Parent = rootCard},
                    new ReportCell
                        {DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Right, Width = 200, Parent = rootCard}
                };
                // rootCard is reassigned; the three cells already created keep the first header,
                // while the next two cells hang under this resource-titled Mission header.
                rootCard = new ReportCell
                {
                    DataBoundName = "",
                    Index = int.MaxValue - 1,
                    Title = ResourcesHelper.GetMessageFromResource("Mission"),
                    DockStyle = StiDockStyle.Top
                };
                // Time columns use the TimeFormat function with RsTypeEnumeration.ExactTime, and
                // both time and count columns are summed in the report footer and per group
                // through the Sum({0}) pattern.
                childCards.Add(new ReportCell
                {
                    DataBoundName = colMissionTime.ColumnName,
                    Width = 80,
                    Parent = rootCard,
                    FunctionName = "TimeFormat",
                    RSType = RsTypeEnumeration.ExactTime,
                    FooterAction = "Sum",
                    GroupFooterAction = "Sum({0})"
                });
                childCards.Add(new ReportCell
                {
                    DataBoundName = colMissionCount.ColumnName, Width = 80, Parent = rootCard,
                    FooterAction = "Sum", GroupFooterAction = "Sum({0})"
                });

                // Third header, for Vacation, with the next lower Index so all three headers stay
                // distinct.
                rootCard = new ReportCell
                {
                    DataBoundName = "",
                    Index = int.MaxValue - 2,
                    Title = ResourcesHelper.GetMessageFromResource("Vacation"),
                    DockStyle = StiDockStyle.Top
                };
                childCards.Add(new ReportCell
                {
                    DataBoundName = colVacationTime.ColumnName,
                    Width = 80,
                    Parent = rootCard,
                    RSType = RsTypeEnumeration.ExactTime,
                    FunctionName = "TimeFormat",
                    FooterAction = "Sum",
                    GroupFooterAction = "Sum({0})"
                });
                childCards.Add(new ReportCell
                {
                    DataBoundName = colVacationCount.ColumnName, Width = 80, Parent = rootCard,
                    FooterAction = "Sum", GroupFooterAction = "Sum({0})"
                });

                #endregion
                // Called after all cells and columns are declared and before rows are added,
                // matching the order in GetSummeryPerMonth.
                CreateGroupCell(ref childCards, ref dataTable, reportsGroupByItem, pageBreakAfterPerInfo);
                foreach (var calculationHourlyStatistics in result)
                {
                    var newRow = dataTable.NewRow();

                    newRow["Emp_No"] = calculationHourlyStatistics.Emp_No;
                    // Single throws if a statistics row names an employee absent from infos or
                    // present there twice; the outer catch turns that into an error report.
                    var empSummaryInformation =  infos.Single(c => c.Emp_No == calculationHourlyStatistics.Emp_No);
                    newRow["FamilyName"] = empSummaryInformation.FamilyName;
                    newRow["NameFamily"] = FillEmployeeNameFamily(empSummaryInformation,
                        calculationHourlyStatistics.ErrorsAndFlags);

                    // When FillEmployeeData returns true the row is added with the four statistics
                    // columns left empty; only a false result copies mission and vacation values
                    // in.
                    if (FillEmployeeData(newRow, reportsGroupByItem, empSummaryInformation, calculationHourlyStatistics.ErrorsAndFlags))
                        dataTable.Rows.Add(newRow);
                    else
                    {
                        newRow["MissionCount"] = calculationHourlyStatistics.MissionCount;
                        newRow["MissionTime"] = calculationHourlyStatistics.MissionTime;
                        newRow["VacationTime"] = calculationHourlyStatistics.VacationTime;
                        newRow["VacationCount"] = calculationHourlyStatistics.VacationCount;
                        dataTable.Rows.Add(newRow);
                    }
                }

                // The three trailing flags sit where GetSummeryPerMonth passes isView,
                // saveInKardex and sortable; here all are fixed to true.
                return CreateReport.GetReportWithDataTable(dataTable, childCards, reportTitle, reportSubTitle,
                    sortConditions, true, true, true);
            }
            catch (Exception e)
            {
                return CreateReport.GetErrorReport(e, reportTitle, reportSubTitle);
            }
        }
    }
}
