/*
 * Builds a Stimulsoft report of employees' group changes within a date range. GetInInterval first
 * fetches the employees matching the caller's predicate. Their numbers and the range then select
 * the group-change rows, and those rows select the groups being moved into. The three lists are
 * inner-joined in memory. The joined rows become either one report line per change, with the
 * previous group worked out from the same list, or one line per employee with a change count. Both
 * paths share two leading columns and pass rows and column layout to CreateReport, and any
 * exception becomes an error report instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Drawing;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Report.DtoReports;
namespace Dalnoro.Report
{
    public class EmpGrpReports:BaseService
    {
        /// <summary>
        /// Every report option is passed unchanged to BaseService; this class adds no state of its
        /// own.
        /// </summary>
        public EmpGrpReports(Dalnoro.SharedConcepts.Dto.DtoUser currentUser, bool usePrinter, bool printReportHeaderTitleOnlyOnce = false, bool showTitleInFirstPage = true, string footerSummary = "", string dataGroupFooterSummaryTitle = "", bool printReportColumnTitleInAllPage = true, bool printReportGroupHeaderInAllPage = true, string groupFooterSummaryTitle = "") : base(currentUser, usePrinter, printReportHeaderTitleOnlyOnce, showTitleInFirstPage, footerSummary, dataGroupFooterSummaryTitle, printReportColumnTitleInAllPage, printReportGroupHeaderInAllPage, groupFooterSummaryTitle)
        {
        }
        public StiReport GetInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicateEmployee, DateTime startDate, DateTime endDate,
            string reportTitle, string reportSubTitle, bool isDetailed = false, bool pageBreakAfterPerInfo = true)
        {
            try
            {
                // The employee predicate fixes the whole population: a change row for an employee
                // outside this list never reaches the report.
                var lstAllemp = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicateEmployee);
                var criteria = new ServicePredicateBuilder<DtoEmpGrp>();
                // Both date bounds are inclusive and are compared on the Persian integer form of
                // the dates, the same form stored in DtoEmpGrp.Date.
                criteria.Criteria = Criteria<DtoEmpGrp>
                   .True()
                        .And<int>(q => q.Emp_No, OperatorEnum.In, lstAllemp.Select(u => u.Emp_No).ToList())
                        .And(row => row.Date, OperatorEnum.GreaterThanOrEqual, startDate.ToPersianDateInt())
                        .And(row => row.Date, OperatorEnum.LessThanOrEqual, endDate.ToPersianDateInt());
                // Both later paths re-sort or regroup, so this order only decides how rows tied in
                // the detailed path's final sort are laid out.
                criteria.SortCondition = SortCondition<DtoEmpGrp>.OrderByDescending(q => q.Date);
                var lstEmpGrp = Client.EmpGrpsGetList(criteria);
                var criteriaGroup = new ServicePredicateBuilder<DtoGroup>();
                // Only groups moved into are looked up; titles for the previous group come from
                // these same rows, not from a separate query.
                criteriaGroup.Criteria = Criteria<DtoGroup>
                        .True()
                         .And(q => q.Grp_No, OperatorEnum.In, lstEmpGrp.Select(q => q.NewGrp_No).ToList());
                var lstgroup = Client.GroupGetList(criteriaGroup);
                // Line and Emp_No lead every variant, and each path appends its own columns after
                // them in display order.
                var allColumns = new List<ReportCell>()
                    {
                        new ReportCell{DataBoundName="Line",Width=2.9},
                        new ReportCell{DataBoundName="Emp_No", Width=1.5},
                    };
                // Inner joins drop any change row whose employee or new group is missing from the
                // fetched lists. A duplicated Emp_No or Grp_No in those lists would repeat the
                // row.
                var allEmpGrp = (from eg in lstEmpGrp
                                 join e in lstAllemp on eg.Emp_No equals e.Emp_No
                                 join g in lstgroup on eg.NewGrp_No equals g.Grp_No
                                 select new
                                 {
                                     e.Emp_No,
                                     e.SectionTitle,
                                     e.Family,
                                     e.Name,
                                     eg.Date,
                                     g.Title,
                                     eg.NewGrp_No,
                                     eg.DayCount,
                                     e.GroupTitle,
                                 }).ToList();

                if (isDetailed)
                {
                    var lstEmpGrpReport = allEmpGrp.Select(current =>
                    {
                        var tmp = new DtoEmpGrpReport
                        {
                            Emp_No = current.Emp_No,
                            SectionTitle = current.SectionTitle,
                            Family = current.Family,
                            Name = current.Name,
                            PersianIntDate = current.Date,
                            ToGroupTitle = current.Title,
                        };
                        // The previous group is the latest earlier change of the same employee
                        // within the fetched interval. Example: employee 12 moves to A on 14010105
                        // and to B on 14010310, so the B row gets FromGroup A and the A row gets
                        // null, since changes before startDate were never fetched. The strict
                        // comparison means two changes on one date never reference each other. The
                        // scan is repeated for every row.
                        tmp.FromGroup = allEmpGrp.Where(other => (other.Emp_No.Equals(current.Emp_No)) && (other.Date < current.Date) == true).OrderByDescending(q => q.Date).Select(other => new DtoGroup { Grp_No = other.NewGrp_No, Title = other.Title }).FirstOrDefault();
                        // This title comes from the employee summary, not from any change row.
                        tmp.DefaultGroupTitle = current.GroupTitle;
                        return tmp;
                    }).OrderBy(q => q.Emp_No).ThenBy(q => q.Date).ToList();
                    allColumns.Add(new ReportCell()
                    {
                        DataBoundName = "NameFamily",
                        HorAlignment = StiTextHorAlignment.Right,
                        Width = 4,
                        IsGroupByEntity = false,
                        NotShowInReport = false,
                        PageBreakAfterPerInfo = pageBreakAfterPerInfo,
                    });
                    
                    allColumns.Add(new ReportCell
                    {
                        DataBoundName = "Date",
                        Width = 2,
                    });
                    allColumns.Add(new ReportCell
                    {
                        DataBoundName = "FromGroupTitle",
                        Width = 4,
                        DockStyle=StiDockStyle.Left,
                    });
                    
                    allColumns.Add(new ReportCell
                    {
                        DataBoundName = "ToGroupTitle",
                        Width = 4,
                        DockStyle = StiDockStyle.Right,
                    });
                    allColumns.Add(new ReportCell
                    {
                        DataBoundName = "SectionTitle",
                        HorAlignment = StiTextHorAlignment.Right,
                        Width = 5.5,
                        DockStyle = StiDockStyle.Right,
                    });
                   
                    return CreateReport.GetReportWithDynamic(lstEmpGrpReport.ToList(), allColumns, reportTitle, reportSubTitle);
                }
                else
                {
                    allColumns.Add(new ReportCell
                    {
                        DataBoundName = "NameFamily",
                        HorAlignment = StiTextHorAlignment.Right,
                        Width = 7,
                    });
                    allColumns.Add(new ReportCell
                    {
                        DataBoundName = "SectionTitle",
                        HorAlignment = StiTextHorAlignment.Right,
                        Width = 5.5,
                        DockStyle = StiDockStyle.Right,
                    });
                    allColumns.Add(new ReportCell
                    {
                        DataBoundName = "Count",
                        Width = 3,
                        DockStyle = StiDockStyle.Left,
                    });
                    // Each employee gets one row whose Count is the number of joined change rows
                    // in the interval. For example, three changes give Count 3. Employees with no
                    // change in range do not appear at all.
                    var allEmpGrpCount = allEmpGrp.GroupBy(q => new 
                    { 
                        q.Emp_No,
                        q.Name,
                        q.Family,
                        q.SectionTitle,
                    })
                        .Select(q => new DtoEmpGrpReport
                        {
                            Emp_No = q.Key.Emp_No,
                            Name = q.Key.Name,
                            Family = q.Key.Family,
                            SectionTitle = q.Key.SectionTitle,
                            Count = q.Count(),
                        }).ToList();
                    return CreateReport.GetReportWithDynamic(allEmpGrpCount, allColumns, reportTitle, reportSubTitle);
                }
            }
            catch(Exception ex)
            {
                // Callers always get a StiReport; a failure in any query or in building the report
                // comes back as an error report carrying the same titles.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }

        }

    }
}
