/*
 * Builds Stimulsoft employee reports of two kinds. The statistics tables count staff per grade,
 * section, position or special group value, split by employment type and gender. The list reports
 * show staff picked by a predicate, a group list, a date or a special property. Each public method
 * fetches data through the inherited Client, shapes it into a DataTable or a list plus a list of
 * ReportCell column definitions, and passes both to CreateReport. The three statistics methods
 * share GetStatisticsReportHeader, whose column names their row loops must fill exactly. Each
 * public report method catches any exception and returns CreateReport.GetErrorReport instead of
 * throwing.
 */
using System;

using System.Collections.Generic;

using System.Data;

using System.Linq;

using Dalnoro.Common.Predicate;

using Dalnoro.Report.Base;

using Dalnoro.Report.DtoReports;

using Dalnoro.SharedConcepts.Dto;

using Dalnoro.SharedConcepts.DalnoroDefinitions;

using Stimulsoft.Base.Drawing;

using Stimulsoft.Report;

using Stimulsoft.Report.Components;

using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Report
{
    /// <summary>
    /// Report service on top of BaseService. It declares no fields of its own, so calls do not
    /// affect each other through this class. The inherited layout flags such as
    /// ShowTitleInFirstPage are passed to every GetReportWithDataTable call.
    /// </summary>
    public class EmployeeReports : BaseService
    {
        /// <summary>
        /// Forwards every argument unchanged to BaseService, and the body adds nothing. With the
        /// defaults, the title shows on the first page, column titles and group headers are flagged
        /// for every page, and all three summary strings are empty.
        /// </summary>
        public EmployeeReports(DtoUser currentUser, bool usePrinter, bool printReportHeaderTitleOnlyOnce = false, bool showTitleInFirstPage = true, string footerSummary = "", string dataGroupFooterSummaryTitle = "", bool printReportColumnTitleInAllPage = true, bool printReportGroupHeaderInAllPage = true, string groupFooterSummaryTitle = "") : base(currentUser, usePrinter, printReportHeaderTitleOnlyOnce, showTitleInFirstPage, footerSummary, dataGroupFooterSummaryTitle, printReportColumnTitleInAllPage, printReportGroupHeaderInAllPage, groupFooterSummaryTitle)
        {


        }

        #region Public Methods

        /// <summary>
        /// Produces one row per grade in gradeList plus a final unknown row. Each row holds a male
        /// and a female count for every employment type in empTypeList and a total. For example,
        /// types 1 and 3 with two grades give three rows, and the columns include
        /// CountMaleEmpType1, CountFemaleEmpType1, CountMaleEmpType3 and CountFemaleEmpType3.
        /// </summary>
        public StiReport GetStatisticsByGrade(DateTime dateTime, List<DtoEmpTypeSummaryInformation> empTypeList
            , List<DtoGradeSummaryInformation> gradeList, string ReportTitle, string ReportSubTitle)
        { try
            {
                // One service call returns counts for every group, employment type and gender at
                // this date; each row below filters that single list in memory.
                var statistics = Client.EmployeeGetStatistics(EmployeeStatisticsFieldEnumeration.GradeNo, dateTime);
                DataTable dataTable;
                List<ReportCell> reportCells;
                // The header must be built before any row is filled, because the DataRow indexer
                // throws for a column name the table does not have.
                GetStatisticsReportHeader(empTypeList,out reportCells, out dataTable, "مدرک تحصیلی");
                // This adds an "unknown" row to the caller's own list, so calling twice with the
                // same list prints the unknown row twice.
                gradeList.Add(new DtoGradeSummaryInformation() { Grade_No = 0, Title = "نامشخص" });
                // Rows appear in the order of gradeList, so the unknown row added just above is
                // always the last row.
                foreach (var grade in gradeList)
                {
                    // NewRow only gives a row with the table's columns; it is not in the table
                    // until Rows.Add after all cells are written.
                    var row = dataTable.NewRow();
                    row["StatisticsTitle"] = grade.Title;
                    // Grade 0 is the "unknown" bucket and collects statistics whose GroupingField
                    // is null, not those with GradeNo 0; every other grade matches on GradeNo.
                    var employeeStatistics = grade.Grade_No.Equals(0) ? statistics.Where(x => x.GroupingField.Equals(null)).ToList() : statistics.Where(x => x.GroupingField.Equals(grade.Grade_No)).ToList();
                    // Uses the same empTypeList that built the header, so every
                    // CountMale/CountFemale name written here exists as a column. A different list
                    // would throw on the first missing name.
                    foreach (var empType in empTypeList)
                    {
                        // Gender 1 is counted as male and 2 as female; a missing pair writes 0 so
                        // the footer Sum never meets an empty cell.
                        var statistic = employeeStatistics.Where(x => x.Emp_Type.Equals(empType.EmpType_No)).ToList();
                        // Only the first record for a gender fills the cell. Any further record
                        // with the same type and gender is left out of the cell but still counted
                        // in SumCount.
                        var empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)1));
                        row["CountMaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                        empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)2));
                        row["CountFemaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                    }
                    // SumCount adds every statistic for this row, including employment types and
                    // genders not in empTypeList. It can then be larger than the sum of the
                    // visible male/female cells. For example, 3 men, 2 women and 1 record with
                    // another gender give SumCount 6 against 5 shown.
                    row["SumCount"] = employeeStatistics.Sum(x => x.CountOfPersonel);
                    dataTable.Rows.Add(row);
                }
                // No sort condition is given (null) for this report, while the list reports
                // further down pass a sort array.
                return CreateReport.GetReportWithDataTable(dataTable, reportCells, ReportTitle,
                    ReportSubTitle,
                    null,
                    ShowTitleInFirstPage, PrintReportColumnTitleInAllPage, PrintReportGroupHeaderInAllPage);
            }
            catch (Exception ex)
            {
                // Any failure returns a printable error report instead of throwing, so callers
                // always get a StiReport back.
                return CreateReport.GetErrorReport(ex, ReportTitle, ReportSubTitle);
            }
        }
        /// <summary>
        /// Works like GetStatisticsByGrade but groups by PositionNo and takes its row titles from
        /// positionList, with an unknown row appended at the end.
        /// </summary>
        public StiReport GetStatisticsByPosition(DateTime dateTime, List<DtoEmpTypeSummaryInformation> empTypeList, List<DtoPositionSummaryInformation> positionList, string ReportTitle, string ReportSubTitle)
        {
            try
            {
                // The single statistics call is keyed on PositionNo, so GroupingField holds
                // position numbers for the filters below.
                var statistics = Client.EmployeeGetStatistics(EmployeeStatisticsFieldEnumeration.PositionNo, dateTime);
                DataTable dataTable;
                List<ReportCell> reportCells;
                // Passes a fixed header title for the StatisticsTitle column instead of setting
                // reportCells[1].Title afterwards as GetStatistics does.
                GetStatisticsReportHeader(empTypeList, out reportCells, out dataTable, "سمت");
                // This adds an "unknown" row to the caller's own list, so reusing the list on a
                // later call repeats that row.
                positionList.Add(new DtoPositionSummaryInformation { Pos_No = 0, Title = "نامشخص" });
                foreach (var position in positionList)
                {
                    var row = dataTable.NewRow();
                    row["StatisticsTitle"] = position.Title;
                    // Position 0 stands for staff with no grouping value: it picks statistics
                    // whose GroupingField is null rather than PositionNo 0.
                    var employeeStatistics = position.Pos_No.Equals(0) ? statistics.Where(x => x.GroupingField.Equals(null)).ToList() : statistics.Where(x => x.GroupingField.Equals(position.Pos_No)).ToList();
                    foreach (var empType in empTypeList)
                    {
                        var statistic = employeeStatistics.Where(x => x.Emp_Type.Equals(empType.EmpType_No)).ToList();
                        var empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)1));
                        // The null-conditional form gives the same result as the ternary in the
                        // grade version: 0 when no record exists for male staff of this type.
                        row["CountMaleEmpType" + empType.EmpType_No] = empCount?.CountOfPersonel ?? 0;
                        empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)2));
                        row["CountFemaleEmpType" + empType.EmpType_No] = empCount?.CountOfPersonel ?? 0;
                    }
                    // SumCount counts every record for the position, including types and genders
                    // not shown, as in the grade report.
                    row["SumCount"] = employeeStatistics.Sum(x => x.CountOfPersonel);
                    dataTable.Rows.Add(row);
                }
                // Passes null for the sort, so the order of rows comes only from the order in
                // which they were added.
                return CreateReport.GetReportWithDataTable(dataTable, reportCells, ReportTitle,
                    ReportSubTitle,
                    null,
                                ShowTitleInFirstPage, PrintReportColumnTitleInAllPage, PrintReportGroupHeaderInAllPage);
            }
            catch (Exception ex)
            {
                // Failures in the service call or in filling the table all end here with a
                // printable error report.
                return CreateReport.GetErrorReport(ex, ReportTitle, ReportSubTitle);
            }
        }
        /// <summary>
        /// Statistics for any supported grouping field. For grade, section and position, the rows
        /// come from the full list that the service returns for that entity. For special groups,
        /// the rows come from the group values that belong to the chosen field. A field value not
        /// named in the switch and not above 2 yields a report with headers but no rows.
        /// </summary>
        public StiReport GetStatistics(DateTime dateTime, List<DtoEmpTypeSummaryInformation> empTypeList, string ReportTitle, string ReportSubTitle, EmployeeStatisticsFieldEnumeration employeeStatisticsField, string specialGroupTitle="")
        { 
            try
            {
                // Statistics are fetched once for the chosen field before the switch, and every
                // branch filters this same list.
                var statistics = Client.EmployeeGetStatistics(employeeStatisticsField, dateTime);
                DataTable dataTable;
                List<ReportCell> reportCells;
                
                // No title is passed here, so the StatisticsTitle cell starts empty and each case
                // sets it.
                GetStatisticsReportHeader(empTypeList,out reportCells, out dataTable);
                switch (employeeStatisticsField)
                {
                    // For a grade, the rows come from the service's grade list instead of from a
                    // caller list, so the caller's lists are never changed in this method.
                    case EmployeeStatisticsFieldEnumeration.GradeNo:
                        // Index 1 is the StatisticsTitle cell, because GetStatisticsReportHeader
                        // always puts the Line cell first and the title cell second.
                        reportCells[1].Title = ResourcesHelper.GetMessageFromResource("GradeTitle");
                        // The predicate carries only an always-true criterion, so no filter is
                        // asked for when loading grades.
                        ServicePredicateBuilder<DtoGrade> gradePredicate =new ServicePredicateBuilder<DtoGrade>{ Criteria = Criteria<DtoGrade>.True()};
                        var grades = Client.GradeSummaryInformationGetList(gradePredicate);
                        foreach (var grade in grades)
                        {
                            var row = dataTable.NewRow();
                            row["StatisticsTitle"] = grade.Title;
                            // Rows follow the grade list from the service, and no "unknown" row is
                            // added here, so staff without a grade show only if the service
                            // returns a grade with number 0.
                            var employeeStatistics = grade.Grade_No.Equals(0) ? statistics.Where(x => x.GroupingField.Equals(null)).ToList() : statistics.Where(x => x.GroupingField.Equals(grade.Grade_No)).ToList();
                            // Each employment type fills its male and female cells from the
                            // statistics already narrowed to this grade, with 0 where no record
                            // exists.
                            foreach (var empType in empTypeList)
                            {
                                var statistic = employeeStatistics.Where(x => x.Emp_Type.Equals(empType.EmpType_No)).ToList();
                                var empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)1));
                                row["CountMaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                                empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)2));
                                row["CountFemaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                            }
                            // The total includes every record for the grade, including those of
                            // types not in empTypeList.
                            row["SumCount"] = employeeStatistics.Sum(x => x.CountOfPersonel);
                            dataTable.Rows.Add(row);
                        }
                        break;
                    // Same pattern for sections: a section numbered 0 takes the null GroupingField
                    // records, and any other section matches on Sec_No.
                    case EmployeeStatisticsFieldEnumeration.SecNo:
                        reportCells[1].Title = ResourcesHelper.GetMessageFromResource("SectionTitle");
                        ServicePredicateBuilder<DtoSection> sectionPredicate = new ServicePredicateBuilder<DtoSection> { Criteria = Criteria<DtoSection>.True() };
                        // The section list comes from the service with no filter, and rows follow
                        // its order.
                        var sections = Client.SectionSummaryInformationGetList(sectionPredicate);
                        foreach (var section in sections)
                        {
                            var row = dataTable.NewRow();
                            row["StatisticsTitle"] = section.Title;
                            var employeeStatistics = section.Sec_No.Equals(0) ? statistics.Where(x => x.GroupingField.Equals(null)).ToList() : statistics.Where(x => x.GroupingField.Equals(section.Sec_No)).ToList();
                            foreach (var empType in empTypeList)
                            {
                                var statistic = employeeStatistics.Where(x => x.Emp_Type.Equals(empType.EmpType_No)).ToList();
                                var empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)1));
                                row["CountMaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                                empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)2));
                                row["CountFemaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                            }
                            row["SumCount"] = employeeStatistics.Sum(x => x.CountOfPersonel);
                            dataTable.Rows.Add(row);
                        }
                        break;
                    // Same pattern for positions. Here too no unknown row is added, unlike
                    // GetStatisticsByPosition.
                    case EmployeeStatisticsFieldEnumeration.PositionNo:
                        reportCells[1].Title = ResourcesHelper.GetMessageFromResource("PositionTitle");
                        ServicePredicateBuilder<DtoPosition> positionPredicate = new ServicePredicateBuilder<DtoPosition> { Criteria = Criteria<DtoPosition>.True() };
                        var positions = Client.PositionSummaryInformationGetList(positionPredicate);
                        foreach (var position in positions)
                        {
                            var row = dataTable.NewRow();
                            row["StatisticsTitle"] = position.Title;
                            var employeeStatistics = position.Pos_No.Equals(0) ? statistics.Where(x => x.GroupingField.Equals(null)).ToList() : statistics.Where(x => x.GroupingField.Equals(position.Pos_No)).ToList();
                            foreach (var empType in empTypeList)
                            {
                                var statistic = employeeStatistics.Where(x => x.Emp_Type.Equals(empType.EmpType_No)).ToList();
                                var empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)1));
                                row["CountMaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                                empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)2));
                                row["CountFemaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                            }
                            row["SumCount"] = employeeStatistics.Sum(x => x.CountOfPersonel);
                            dataTable.Rows.Add(row);
                        }
                        break;
                    case EmployeeStatisticsFieldEnumeration.SpecialGroup1Id:
                        // For special groups the column title comes from the caller, since there
                        // is no resource key for it; the rows are added after the switch.
                        reportCells[1].Title = specialGroupTitle;
                        break;
                    // Each special group case only sets the column title, and its rows are built
                    // by the block after the switch.
                    case EmployeeStatisticsFieldEnumeration.SpecialGroup2Id:
                        reportCells[1].Title = specialGroupTitle;
                        break;
                    case EmployeeStatisticsFieldEnumeration.SpecialGroup3Id:
                        reportCells[1].Title = specialGroupTitle;
                        break;
                    case EmployeeStatisticsFieldEnumeration.SpecialGroup4Id:
                        reportCells[1].Title = specialGroupTitle;
                        break;
                    case EmployeeStatisticsFieldEnumeration.SpecialGroup5Id:
                        reportCells[1].Title = specialGroupTitle;
                        break;
                }
                // Assumes the three fixed fields (grade, section, position) have enum values up to
                // 2 and every special group is above 2. The enum value itself is then used as
                // SpecialGroupsCode, so reordering the enum would mix up which group values are
                // loaded.
                if ((int)employeeStatisticsField > 2)
                {
                    // Loads only the values whose SpecialGroupsCode equals the enum's integer
                    // value. For example, a field whose enum value is 4 turns the values with
                    // SpecialGroupsCode 4 into rows.
                    ServicePredicateBuilder<DtoSpecialGroupValue> groupsPredicate = new ServicePredicateBuilder<DtoSpecialGroupValue> { Criteria = Criteria<DtoSpecialGroupValue>.True().And(c => c.SpecialGroupsCode, OperatorEnum.Equal, (int)employeeStatisticsField) };
                    var groupsValues = Client.SpecialGroupValueGetList(groupsPredicate);
                    foreach (var groupValue in groupsValues)
                    {
                        var row = dataTable.NewRow();
                        // The row title is the group value's Value text, because special group
                        // values have no Title like grades or positions.
                        row["StatisticsTitle"] = groupValue.Value;
                        // A group value with Id 0 collects statistics with a null GroupingField;
                        // any other Id must equal GroupingField exactly.
                        var employeeStatistics = groupValue.Id.Equals(0) ? statistics.Where(x => x.GroupingField.Equals(null)).ToList() : statistics.Where(x => x.GroupingField.Equals(groupValue.Id)).ToList();
                        foreach (var empType in empTypeList)
                        {
                            var statistic = employeeStatistics.Where(x => x.Emp_Type.Equals(empType.EmpType_No)).ToList();
                            var empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)1));
                            row["CountMaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                            empCount = statistic.FirstOrDefault(x => x.Gender.Equals((byte)2));
                            row["CountFemaleEmpType" + empType.EmpType_No] = empCount == null ? 0 : empCount.CountOfPersonel;
                        }
                        // The total counts every record for this group value, as in the fixed
                        // fields.
                        row["SumCount"] = employeeStatistics.Sum(x => x.CountOfPersonel);
                        dataTable.Rows.Add(row);
                    }
                }
                // The table holds only the rows built in whichever branch ran; the others add
                // nothing.
                return CreateReport.GetReportWithDataTable(
                    dataTable
                    , reportCells, ReportTitle,
                    ReportSubTitle,
                    null,
                    ShowTitleInFirstPage,
                    PrintReportColumnTitleInAllPage,
                    PrintReportGroupHeaderInAllPage);
            }
            catch (Exception ex)
            {
                // An error from any of the list loads, such as the grade or special group value
                // lists, is also turned into the error report.
                return CreateReport.GetErrorReport(ex, ReportTitle, ReportSubTitle);
            }
        }
        /// <summary>
        /// Joins summary rows with full employee records into EmployeeInfo objects, sizes the
        /// columns the caller chose, applies grouping and builds the report. The Width of each
        /// ReportCell in the caller's list is overwritten in place.
        /// </summary>
        public StiReport GetSpecialReport(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, List<ReportCell> reportCells, List<DtoSpecialGroup> activeSpecialGroup, string reportTitle, string subTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                // Default sort is ascending by Emp_No. GetSortConditionWithSummary may replace it
                // through the ref parameter, and the same array is then passed to the report
                // builder.
                string[] sortCondition = { "ASC", "Emp_No" };
                // GetSortConditionWithSummary returns the sort for the service call and may also
                // rewrite the local array through ref. The service and the report are then sorted
                // by the same choice.
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref sortCondition);
                // Rows come back in the order set by predicate.SortCondition, and employeeInfos
                // keeps that order.
                var employees =
                    Client.EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(predicate);

                var localPredicate = new ServicePredicateBuilder<DtoEmployee>();
                // The second call fetches full employee records for contact and personal fields
                // that the summary lacks. It filters by the Emp_No values from the first call so
                // both lists cover the same staff.
                localPredicate.Criteria = Criteria<DtoEmployee>.True().And(c => c.Emp_No, OperatorEnum.Equal, employees.Select(x => x.Emp_No));
                // The summary fields come from the first call and the personal fields from the
                // second. Both are needed for each row.
                var dtoEmployees = Client.EmployeeGetListWithNoFilter(localPredicate);

                var employeeInfos = new List<EmployeeInfo>();
                foreach (var employee in employees)
                {
                    // FirstOrDefault scans the whole full-record list for every summary row, so
                    // the work grows with the product of both list sizes. If an Emp_No appears
                    // twice, the first record wins.
                    var dtoEmployee = dtoEmployees.FirstOrDefault(x => x.Emp_No == employee.Emp_No);
                    // Employees found in the summary but with no full record are left out of the
                    // report rather than printed with blank fields.
                    if (dtoEmployee == null)
                        continue;
                    // The fields down to SpecialGroup5Value come from the summary row, and
                    // BirthDate through Email come from the full record.
                    employeeInfos.Add(new EmployeeInfo
                    {
                        Emp_No = employee.Emp_No,
                        Sec_No = employee.Sec_No,
                        Name = employee.Name,
                        SectionTitle = employee.SectionTitle,
                        Pos_No = employee.Pos_No,
                        Family = employee.Family,
                        GroupTitle = employee.GroupTitle,
                        Grp_No = employee.Grp_No,
                        Gender = employee.Gender,
                        End_Date = employee.End_Date,
                        IsCut = employee.IsCut,
                        Grade_No = employee.Grade_No,
                        Emp_Type = employee.Emp_Type,
                        Is_Uniq = employee.Is_Uniq,
                        EmpTypeTitle = employee.EmpTypeTitle,
                        NationalId = employee.NationalId,
                        GradeTitle = employee.GradeTitle,
                        PositionTitle = employee.PositionTitle,
                        Emp_Date = employee.Emp_Date,
                        Pers_No = employee.Pers_No,
                        FamilyName = employee.FamilyName,
                        NameFamily = employee.NameFamily,
                        BranchCode = employee.BranchCode,
                        SpecialGroup1Id = employee.SpecialGroup1Id,
                        SpecialGroup1Value = employee.SpecialGroup1Value,
                        SpecialGroup2Id = employee.SpecialGroup2Id,
                        SpecialGroup2Value = employee.SpecialGroup2Value,
                        SpecialGroup3Id = employee.SpecialGroup3Id,
                        SpecialGroup3Value = employee.SpecialGroup3Value,
                        SpecialGroup4Id = employee.SpecialGroup4Id,
                        SpecialGroup4Value = employee.SpecialGroup4Value,
                        SpecialGroup5Id = employee.SpecialGroup5Id,
                        SpecialGroup5Value = employee.SpecialGroup5Value,
                        BirthDate = dtoEmployee.Birth_Date,
                        MobileNumber = dtoEmployee.MobileNumber,
                        Tel = dtoEmployee.Tel,
                        SabetEz = dtoEmployee.Sabet_Ez,
                        JanbazStatus = (dtoEmployee.Is_Janbaz ? ResourcesHelper.GetMessageFromResource("Janbaz") : ""),
                        Address = dtoEmployee.Address,
                        HospitalProductivityId = dtoEmployee.HospitalProductivityId,
                        Email = dtoEmployee.Email
                    });
                }
                // Because these are the caller's cell objects, the caller's list keeps the new
                // widths after this method returns.
                foreach (var reportCell in reportCells)
                {
                    // Base width is 65, or 80 when the title is longer than 10 characters. The
                    // switch below then overrides this for known wide columns, whatever the title
                    // length.
                    reportCell.Width = 65;
                    // A cell with a null Title throws here, and the catch turns that into the
                    // error report.
                    if (reportCell.Title.Length > 10) reportCell.Width = 80;
                    // For example, a cell bound to Address with a 12-character title ends at 80
                    // through the length rule, while one bound to SectionTitle always ends at 115.
                    switch (reportCell.DataBoundName)
                    {
                        case "Tel":
                        case "Name":
                        case "Family":
                        case "SabetEz":
                        case "BirthDate":
                        case "MobileNumber":
                            reportCell.Width = 80;
                            break;
                        case "SectionTitle":
                            reportCell.Width = 115;
                            break;
                        case "EmpTypeTitle":
                        case "GroupTitle":
                        case "NationalId":
                        case "GradeTitle":
                        case "FamilyName":
                        case "NameFamily":
                        case "PositionTitle":
                            reportCell.Width = 140;
                            break;
                    }
                }
                // ToDataTable receives only the EmployeeInfo list, so the width settings above
                // have no effect on how the table is built.
                var dataTable = ToDataTable(employeeInfos);
                // Grouping is applied after the table is built, so the group columns can refer to
                // data already in it. The table and cell list are passed by ref and may be
                // replaced.
                CreateGroupCell(ref reportCells, ref dataTable, reportsGroupByItem, pageBreakAfterPerInfo, StiGroupSortDirection.None);

                // The sortCondition array may have been changed by GetSortConditionWithSummary, so
                // the report and the service call use the same sort.
                return CreateReport.GetReportWithDataTable(dataTable, reportCells, reportTitle, subTitle,
                    sortCondition,
                    ShowTitleInFirstPage,
                    PrintReportColumnTitleInAllPage,
                    PrintReportGroupHeaderInAllPage);
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, subTitle);
            }
        }
        /// <summary>
        /// Lists staff whose Grp_No is in groupList and whose Emp_Type is 1, in five fixed columns.
        /// The summary list goes straight to GetReportWithDynamic without a DataTable. The
        /// ascending default here is false, unlike GetSpecialReport.
        /// </summary>
        public StiReport GetSpecialGroup(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder, List<Int16> groupList, string reportTitle, string subTitle, bool pageBreakAfterPerInfo, ReportsGroupByItemEnum reportsGroupByItem, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = false)
        {
            try
            {
                string[] sortCondition = { "ASC", "Emp_No" };
                // The sort is chosen as in GetSpecialReport, through the ref array that is later
                // passed to the report.
                servicePredicateBuilder.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref sortCondition);
                // Both filters are added to the caller's predicate object, so reusing that
                // predicate later keeps the group and Emp_Type 1 conditions.
                servicePredicateBuilder.Criteria.And(c => c.Grp_No, OperatorEnum.Equal, groupList);
                // Only staff with employment type 1 are included in this report.
                servicePredicateBuilder.Criteria.And(c => c.Emp_Type, OperatorEnum.Equal, 1);

                // This call runs after both filters are added, so it returns only the chosen
                // groups with employment type 1.
                var dtoEmployeeSummaryInformations = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(servicePredicateBuilder);

                // A grouped column is marked as group entity and hidden by the same flag. Because
                // HasFlag is used, Section and Group can both be chosen at once.
                var reportCells = new List<ReportCell>
                {
                    new ReportCell{DataBoundName = "Line", Width = 80},
                    new ReportCell{DataBoundName = "Emp_No", Width = 100},
                    new ReportCell{DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Center, Width = 230},
                    new ReportCell{DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Center, Width = 180,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "GroupTitle", HorAlignment = StiTextHorAlignment.Center, Width =230,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Group),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Group),PageBreakAfterPerInfo = pageBreakAfterPerInfo}
                };
                // The array after GetSortConditionWithSummary decides the report's sort.
                return CreateReport.GetReportWithDynamic(dtoEmployeeSummaryInformations, reportCells, reportTitle, subTitle, sortCondition);
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, subTitle);
            }
        }
        /// <summary>
        /// Lists the staff that EmployeeGetListForEmployment returns for startDate. Unlike the
        /// predicate-based reports, the sort comes from CreateSort instead of a ref array.
        /// </summary>
        public StiReport GetPractitioner(DateTime startDate, string reportTitle, string subTitle, bool pageBreakAfterPerInfo, ReportsGroupByItemEnum reportsGroupByItem, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = false)
        {
            try
            {
                // The only input to the service is startDate, so grouping and ordering affect only
                // the report layout, not which staff are loaded.
                var employees = Client.EmployeeGetListForEmployment(startDate);
                // Five columns can be chosen for grouping: NameFamily, SectionTitle, EmpTypeTitle,
                // GradeTitle and PositionTitle. Each is hidden when its flag is set.
                var reportCells = new List<ReportCell>
                {
                    new ReportCell{DataBoundName = "Line", Width = 80},
                    new ReportCell{DataBoundName = "Emp_No", Width = 100},
                    new ReportCell{DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Center, Width = 230,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Center, Width = 180,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "EmpTypeTitle", HorAlignment = StiTextHorAlignment.Center, Width = 180,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.EmpType),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.EmpType),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "GradeTitle", HorAlignment = StiTextHorAlignment.Center, Width = 140,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Grade),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Grade),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "PositionTitle", HorAlignment = StiTextHorAlignment.Center, Width = 230,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Position),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Position),PageBreakAfterPerInfo = pageBreakAfterPerInfo}
                };
                // CreateSort builds the sort from the order item and direction alone.
                return CreateReport.GetReportWithDynamic(employees, reportCells, reportTitle, subTitle, CreateSort(reportsOrderByItem, ascending));
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, subTitle);
            }
        }
        /// <summary>
        /// Builds a filter from one special property, always excludes IsCut staff, and loads
        /// log-employee records at startDate. The report uses the same column layout as
        /// GetPractitioner, with a resource title on NameFamily.
        /// </summary>
        public StiReport GetBySpecialProperty(DateTime startDate, EmployeeSpecialPropertyEnum employeeSpecialProperty, string reportTitle, string subTitle, bool pageBreakAfterPerInfo, ReportsGroupByItemEnum reportsGroupByItem, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = false)
        {
            try
            {
                // Criteria start as always-true, so an unhandled property value filters only on
                // IsCut below.
                var logEmployeeCriteria = Criteria<DtoViewLogEmployee>.True();
                // Each case narrows the criteria by reassignment, so the conditions join by AND
                // with the always-true start.
                switch (employeeSpecialProperty)
                {
                    case EmployeeSpecialPropertyEnum.Male:
                        // Gender is stored as a byte, and the value must be cast to byte for the
                        // comparison; 1 and 2 match the genders used in the statistics reports.
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Gender, OperatorEnum.Equal, (byte)1);
                        break;
                    case EmployeeSpecialPropertyEnum.Female:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Gender, OperatorEnum.Equal, (byte)2);
                        break;
                    case EmployeeSpecialPropertyEnum.Active:
                        // Active and DeActive test Sys_Active, not IsCut, so the IsCut rule below
                        // applies to both.
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Sys_Active, OperatorEnum.Equal, true);
                        break;
                    case EmployeeSpecialPropertyEnum.DeActive:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Sys_Active, OperatorEnum.Equal, false);
                        break;
                    case EmployeeSpecialPropertyEnum.Janbaz:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Is_Janbaz, OperatorEnum.Equal, true);
                        break;
                    case EmployeeSpecialPropertyEnum.Uniq:
                        // The three Uniq cases compare Is_Uniq with a single IsUniqueEnumeration
                        // value each, so staff with another value appear in none of them.
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Is_Uniq, OperatorEnum.Equal, IsUniqueEnumeration.Uniq);
                        break;
                    case EmployeeSpecialPropertyEnum.NotUniq:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Is_Uniq, OperatorEnum.Equal, IsUniqueEnumeration.NotUniq);
                        break;
                    case EmployeeSpecialPropertyEnum.Uniq_UniqMaster:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Is_Uniq, OperatorEnum.Equal, IsUniqueEnumeration.UniqMaster);
                        break;
                    case EmployeeSpecialPropertyEnum.AfterBNOver:
                        // All three values must be positive, not just one of them.
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.After_BNOver, OperatorEnum.GreaterThan, 0);
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Prev_BNOver, OperatorEnum.GreaterThan, 0);
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Bain_BNOver, OperatorEnum.GreaterThan, 0);
                        break;
                    case EmployeeSpecialPropertyEnum.HolidayBNOver:
                        // Only Holiday_BNOver has to be positive here, unlike the three-field rule
                        // of AfterBNOver.
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Holiday_BNOver, OperatorEnum.GreaterThan, 0);
                        break;
                    case EmployeeSpecialPropertyEnum.Sabet:
                        // Unlike the other cases, the result of And is not assigned back here.
                        logEmployeeCriteria.And(c => c.Sabet_Ez, OperatorEnum.GreaterThan, 0);
                        break;
                    case EmployeeSpecialPropertyEnum.Fix:
                        // Fix here and JustFix below add the same condition, and Floating and
                        // JustFloating also match each other, so each pair yields the same list.
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Fix_Kar, OperatorEnum.Equal, FixKarEnumeration.Fix);
                        break;
                    case EmployeeSpecialPropertyEnum.NotFix:
                        // NotFix is decided by Peldavia_Prsnt greater than 0, while JustNotFix below
                        // compares Fix_Kar directly; the two may select different staff.
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Peldavia_Prsnt, OperatorEnum.GreaterThan, 0);
                        break;
                    case EmployeeSpecialPropertyEnum.Floating:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.FloatingType, OperatorEnum.Equal, FloatingTypeEnumeration.YesFloating);
                        break;
                    case EmployeeSpecialPropertyEnum.NotFloating:
                        // Starts from false so the OR chain keeps an employee when DelayTime or
                        // HurryTime is positive; this group is then ANDed into the main criteria.
                        var floatingCriteria = Criteria<DtoViewLogEmployee>.False();
                        floatingCriteria = floatingCriteria.Or(row => row.DelayTime, OperatorEnum.GreaterThan, 0);
                        floatingCriteria = floatingCriteria.Or(row => row.HurryTime, OperatorEnum.GreaterThan, 0);
                        // The OR group is ANDed as one unit, so the IsCut condition added later
                        // still applies to every employee it keeps.
                        logEmployeeCriteria = logEmployeeCriteria.And(floatingCriteria);
                        break;
                    case EmployeeSpecialPropertyEnum.JustFloating:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.FloatingType, OperatorEnum.Equal, FloatingTypeEnumeration.YesFloating);
                        break;
                    case EmployeeSpecialPropertyEnum.JustFix:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Fix_Kar, OperatorEnum.Equal, FixKarEnumeration.Fix);
                        break;
                    case EmployeeSpecialPropertyEnum.JustNotFix:
                        logEmployeeCriteria = logEmployeeCriteria.And(c => c.Fix_Kar, OperatorEnum.Equal, FixKarEnumeration.NotFix);
                        break;
                }
                // Staff marked IsCut are always left out, whichever property is chosen.
                logEmployeeCriteria = logEmployeeCriteria.And(c => c.IsCut, OperatorEnum.Equal, false);
                // No SortCondition is set on this predicate, so ordering is left to CreateSort in
                // the report.
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoViewLogEmployee> { Criteria = logEmployeeCriteria };
                // Loads the log-employee view as it stood at startDate, filtered by the criteria
                // built above.
                var employees = Client.EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(startDate, servicePredicateBuilder);

                var reportCells = new List<ReportCell>
                {
                    new ReportCell{DataBoundName = "Line", Width = 80},
                    new ReportCell{DataBoundName = "Emp_No", Width = 100},
                    new ReportCell{DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Center, Title=ResourcesHelper.GetMessageFromResource("NameFamily"),Width = 230,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Center, Width = 180,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "EmpTypeTitle", HorAlignment = StiTextHorAlignment.Center, Width = 180,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.EmpType),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.EmpType),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "GradeTitle", HorAlignment = StiTextHorAlignment.Center, Width = 140,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Grade),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Grade),PageBreakAfterPerInfo = pageBreakAfterPerInfo},
                    new ReportCell{DataBoundName = "PositionTitle", HorAlignment = StiTextHorAlignment.Center, Width = 230,IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Position),NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Position),PageBreakAfterPerInfo = pageBreakAfterPerInfo}
                };
                // The report gets the records as returned, sorted by the CreateSort result.
                return CreateReport.GetReportWithDynamic(employees, reportCells, reportTitle, subTitle, CreateSort(reportsOrderByItem, ascending));
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, subTitle);
            }
        }

        /// <summary>
        /// Lists the staff returned by the not-employee queries, either at one date or between two
        /// dates. Each of them is joined with summary data loaded through the same predicate, and
        /// the table is grouped and sorted for the report.
        /// </summary>
        public StiReport GetListForNotEmployeeInInterval(ServicePredicateBuilder<DtoEmployee> predicate,DateTime startDate, DateTime endDate, bool isInDate, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true,
            ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
            ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
            bool ascending = true)
        { try
            {
                // Starts as ascending by Emp_No, and GetSortCondition may replace it through ref.
                string[] sortCondition = { "ASC", "Emp_No" };
                // GetSortCondition (without the summary variant) sets the service-side sort and
                // may also change the local sortCondition used by the report.
                predicate.SortCondition = GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref sortCondition);
                // Loads summary data for every employee matching the predicate; each row below
                // looks up its details here by Emp_No.
                var employeeInformationInDb = Client.EmployeeGetListSummaryInformationWithNoFilter(predicate);
                // Columns added by name only are string columns, except Emp_No, which is typed
                // int. The dates below are therefore stored as formatted text.
                var table = new DataTable("IsCutEmployeeInIntervalList");
                var emPNoColumn = table.Columns.Add("Emp_No", typeof(int));
                var nameFamilyColumn = table.Columns.Add("NameFamily");
                var nameFamilyEngColumn = table.Columns.Add("FamilyName");
                var sectionTitleColumn = table.Columns.Add("SectionTitle");
                var empDateColumn = table.Columns.Add("Emp_Date");
                var endDateColumn = table.Columns.Add("End_Date");
                var positionTitleColumn = table.Columns.Add("PositionTitle");
                var endReasonColumn = table.Columns.Add("Cut_Reason");

                // The cell list binds to the column names created just above, and Cut_Reason is
                // docked to fill the remaining width.
                var reportCells = new List<ReportCell>
                {
                    new ReportCell{DataBoundName = "Line", Width = 80},
                    new ReportCell{DataBoundName = "Emp_No", Width = 100},
                    new ReportCell{DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Center, Width = 230},
                    new ReportCell{DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Center, Width = 180},
                    new ReportCell{DataBoundName = "Emp_Date", Width = 100},
                    new ReportCell{DataBoundName = "End_Date", Width = 100},
                    new ReportCell{DataBoundName = "PositionTitle", HorAlignment = StiTextHorAlignment.Center, Width = 230},
                    new ReportCell{DataBoundName = "Cut_Reason", Width = 120, DockStyle = StiDockStyle.Fill}
                };
                // Both queries take the same predicate as the summary load, so their Emp_No values
                // can be found in employeeInformationInDb.
                IEnumerable<DtoIsCutPersonelInfo> employees;
                // isInDate chooses between leavers at the single startDate and leavers between
                // startDate and endDate; endDate is ignored in the single-date case.
                if (!isInDate)
                    employees = Client.EmployeeGetListForNotEmployeeInInterval(predicate, startDate, endDate);
                else
                    employees = Client.EmployeeGetListForNotEmployeeInDate(predicate, startDate);
                // Group cells and columns are added before rows are filled, so FillEmployeeData
                // can write group columns that already exist in the table.
                CreateGroupCell(ref reportCells, ref table, reportsGroupByItem, pageBreakAfterPerInfo, StiGroupSortDirection.None);
                // Rows keep the order returned by the chosen query; sorting is left to the report
                // through sortCondition.
                foreach (var dtoIsCutPersonelInfo in employees)
                {
                    var row = table.NewRow();
                    row["Emp_No"] = dtoIsCutPersonelInfo.Emp_No;
                    // Single throws if an Emp_No is missing from, or repeated in, the summary
                    // list; the catch then returns the error report for the whole list.
                    var personelStandardInfo = employeeInformationInDb.Single(x => x.Emp_No.Equals(dtoIsCutPersonelInfo.Emp_No));
                    // Name, section and position come from the summary record, not from the
                    // not-employee record.
                    row["NameFamily"] = personelStandardInfo.NameFamily;
                    row["FamilyName"] = personelStandardInfo.FamilyName;
                    row["SectionTitle"] = personelStandardInfo.SectionTitle;
                    row["PositionTitle"] = personelStandardInfo.PositionTitle;
                    var internalFillData = FillEmployeeData(row, reportsGroupByItem, personelStandardInfo, string.Empty);
                    // Emp_Date is written through ToPersianDateFormat as text, as the string
                    // column expects.
                    row["Emp_Date"] = dtoIsCutPersonelInfo.Emp_Date.ToPersianDateFormat();
                    // End_Date stays empty when the leaver has no end date.
                    if (dtoIsCutPersonelInfo.End_Date.HasValue)
                        row["End_Date"] = dtoIsCutPersonelInfo.End_Date.Value.ToPersianDateFormat();
                    // Cut_Reason is copied as given. The cell docked to fill shows it in full
                    // width.
                    row["Cut_Reason"] = dtoIsCutPersonelInfo.Cut_Reason;
                    table.Rows.Add(row);
                }
                // The sortCondition possibly changed by GetSortCondition goes to the report along
                // with the layout flags.
                var report = CreateReport.GetReportWithDataTable(table, reportCells, reportTitle, reportSubTitle, sortCondition,
                    ShowTitleInFirstPage,
                    PrintReportColumnTitleInAllPage,
                    PrintReportGroupHeaderInAllPage);
                return report;
            }
            catch (Exception ex)
            {
                // A missing summary record, a failed service call or a grouping error all produce
                // this error report.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
        #endregion Public Methods

        #region Internal Methods
        /// <summary>
        /// Builds the two-level header shared by the statistics reports. Line and the title sit
        /// under an untitled parent, and each employment type gets a parent cell over a male and a
        /// female count cell. The matching DataTable columns carry the employment type number, such
        /// as CountMaleEmpType3, and the rows must fill them by the same names.
        /// </summary>
        private static void GetStatisticsReportHeader(List<DtoEmpTypeSummaryInformation> empTypeList, out List<ReportCell> reportCells, out DataTable dataTable, string title="")
        {
            // The table name is fixed, and all three statistics reports use the same one.
            dataTable = new DataTable("StatisticsReport");
            var titleColumn = dataTable.Columns.Add("StatisticsTitle");
            // SumCount is the second column of the table but the last cell, so the table's column
            // order differs from the cell order.
            var sumCount = dataTable.Columns.Add("SumCount");
            // This first parent has an empty title and empty DataBoundName and is shared by the
            // Line and StatisticsTitle cells.
            var parent = new ReportCell { DataBoundName = "", Title = string.Empty,Width = 250 };
            reportCells = new List<ReportCell>
            {
                new ReportCell{DataBoundName = "Line", Width = 80,Parent = parent},
                new ReportCell{DataBoundName = "StatisticsTitle", Title= title, Width = 250,Parent = parent}
            };
            // For types 1 and 3, the cells are Line, StatisticsTitle, CountMaleEmpType1,
            // CountFemaleEmpType1, CountMaleEmpType3, CountFemaleEmpType3 and SumCount. An empty
            // list leaves only Line, the title and SumCount. A repeated EmpType_No makes
            // Columns.Add throw DuplicateNameException.
            foreach (var empType in empTypeList)
            {
                // Parent width 405 covers its two 202-wide children, give or take one unit.
                parent = new ReportCell { Title = empType.Title, Width = 405 };
                // Both count cells carry FooterAction Sum, so each gender column has its own
                // footer total.
                reportCells.Add(new ReportCell { DataBoundName = "CountMaleEmpType" + empType.EmpType_No, Width = 202, Title = ResourcesHelper.GetMessageFromResource("Man"), Parent = parent, FooterAction = "Sum" });
                reportCells.Add(new ReportCell { DataBoundName = "CountFemaleEmpType" + empType.EmpType_No, Width = 202, Title=ResourcesHelper.GetMessageFromResource("Woman"), Parent = parent, FooterAction = "Sum" });
                // The count columns are added by name only and so are string columns; the rows
                // store their numbers as text.
                DataColumn maleColumn = dataTable.Columns.Add("CountMaleEmpType" + empType.EmpType_No);
                DataColumn femaleColumn = dataTable.Columns.Add("CountFemaleEmpType" + empType.EmpType_No);
            }
            // The total column sits after every male/female pair, so it is the last cell; its
            // footer sums the per-row totals.
            reportCells.Add(new ReportCell { DataBoundName = "SumCount", Width = 100, Title= ResourcesHelper.GetMessageFromResource("Sum") , FooterAction = "Sum" });
        }
        #endregion Internal Methods
    }
}
