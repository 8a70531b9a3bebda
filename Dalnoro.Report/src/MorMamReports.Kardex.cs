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

// GetRemainKardexAtSpecificDate of MorMamReports.cs: the remaining leave balances at a date, through the
// client's MorMamGetRemainKardexWithMinAndMaxFilter (IResourceInformationService.Kardex.cs).
namespace Dalnoro.Report
{
    public partial class MorMamReports
    {
        public StiReport GetRemainKardexAtSpecificDate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder,
                                                       DateTime date, string reportTitle, string reportSubTitle,int minValueTotalMinute = -9999, int maxValueTotalMinute = 9999,
                                                       bool pageBreakAfterPerInfo = false, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                                       bool ascending = false)
        {
            try
            {
                var employees = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(servicePredicateBuilder);
                // The minute bounds filter the balances on the service side. The defaults of -9999
                // and 9999 let every balance in that range through.
                var remainList = Client.MorMamGetRemainKardexWithMinAndMaxFilter(servicePredicateBuilder, date , minValueTotalMinute , maxValueTotalMinute);
                // Balances for employees not returned by the employee query are dropped by this
                // inner join.
                var modelList = remainList.Join(employees, m => m.Emp_No, e => e.Emp_No,
                    (m, e) => new DtoReports.DtoRemainKardex
                    {
                        Emp_No = e.Emp_No,
                        Family = e.Family,
                        Name = e.Name,
                        RemainCardexValue = m.RemainCardexValue,
                        EstehDayTime = m.EstehDayTime,
                        SectionTitle = e.SectionTitle,
                        GroupTitle = e.GroupTitle,
                    });

                // An empty-titled header sits over the identity columns so they line up with the
                // titled Remain header over the balance columns.
                var headerCell = new ReportCell { DataBoundName = "", Title = String.Empty , Width = 10};
                var remainCell = new ReportCell { DataBoundName = "Remain", Width = 80 };
                var reportColumnList = new List<ReportCell>()
                {
                    new ReportCell { DataBoundName = "Line", Width =10, Parent = headerCell },
                    new ReportCell { DataBoundName = "Emp_No" , Width = 30, Parent = headerCell },
                    new ReportCell { DataBoundName = "NameFamily" , HorAlignment =  StiTextHorAlignment.Right , Width = 35, Parent = headerCell },
                    new ReportCell { DataBoundName = "RemainTime", Width = 25, Parent = headerCell },
                    new ReportCell { DataBoundName = "RemainDay" , Width = 20, Parent = remainCell },
                    new ReportCell { DataBoundName = "RemainHourly" , Width = 25, Parent = remainCell },
                };

                // Emp_No is forced to int so sorting and grouping by it compare numbers rather
                // than text.
                var source = modelList.ToList().ToDataTable();
                source.Columns["Emp_No"].DataType = typeof(int);
                // Grouping can add columns and change both the cell list and the table, which is
                // why both are passed by reference before the report is built.
                CreateGroupCell(ref reportColumnList, ref source, reportsGroupByItem, pageBreakAfterPerInfo);
                var sorting = CreateSort(reportsOrderByItem, ascending);
                return CreateReport.GetReportWithDataTable(source, reportColumnList, reportTitle, reportSubTitle, sorting, PrintReportColumnTitleInAllPage, PrintReportGroupHeaderInAllPage, !PrintReportHeaderTitleInAllPage);

            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }

    }
}
