/*
 * Builds a Stimulsoft chart report of summed worked minutes per card, shown as whole hours, for
 * the employees a predicate selects over a Persian year and month range. Cards are loaded when
 * none are given and mapped to CardNumberEnumeration. The employees are then queried in sorted
 * order, and their numbers go to KarkardService.KarkerdGetSummaryInfo with month or year grouping
 * picked from chartType. The result is sorted and either labelled row by row or pivoted so that
 * cards become rows and periods become columns. The table and reportCells then go to the
 * CreateReport pie or chart builder, and any exception yields an error report instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common.Predicate;
using Stimulsoft.Report;
using Dalnoro.Report.Base;

namespace Dalnoro.Report
{
    public partial class KarkerdReports : BaseService
    {
        /// <summary>
        /// تولید نمودار پشتیبانی فرایند کارکرد و دوره بندی کارکرد در در هر فیلد
        /// </summary>
        /// <param name="predicate">ضوابط انتخاب کاربر برای گزارس ساز</param>
        /// <param name="cards">کارت های مورد استفاده</param>
        /// <param name="persianStartYear">سال شروع</param>
        /// <param name="persianStartMonth">ماه شروع</param>
        /// <param name="persianEndYear">سال پایان</param>
        /// <param name="persianEndMonth">ماه پایان</param>
        /// <param name="isPie">آیا دمودار دايره ای باشد</param>
        /// <param name="chartType">نوع نمودار</param>
        /// <param name="pageBreakAfterPerInfo">آیا شکستن صفحه بعد از اطاعات هر پرسنل</param>
        /// <param name="reportsGroupByItem">مبنای گروه بندی گزارش</param>
        /// <param name="reportsOrderByItem">مبنای جابجایی اطاعات گزارش</param>
        /// <param name="ascending">صعودی باشد</param>
        public StiReport GetChartSummaryInfo(ServicePredicateBuilder<DtoEmployee> predicate,
                                             List<DtoBranchCard> cards,
                                             int persianStartYear, int persianStartMonth,
                                             int persianEndYear, int persianEndMonth,
                                             bool isPie, ChartTypeEnum chartType,
                                             string reportTitle, string reportSubTitle,
                                             bool pageBreakAfterPerInfo = true,
                                             ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
                                             ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                             bool ascending = true)
        {
            try
            {
                // With no cards supplied, every active branch card whose linked card has a
                // non-empty KarkerdName is fetched from the service.
                if (cards == null)
                {
                    Criteria<DtoBranchCard> crCards = Criteria<DtoBranchCard>.True()
                                                                             .And(q => q.Sys_Active, OperatorEnum.Equal, true)
                                                                             .And(q => q.Card!.KarkerdName, OperatorEnum.NotEqual, string.Empty);
                    // Card is listed as an included navigation property so each branch card comes
                    // back with its linked card loaded.
                    ServicePredicateBuilder<DtoBranchCard> branchCardFilter = new ServicePredicateBuilder<DtoBranchCard>
                    {
                        Criteria = crCards,
                        IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>{ q=>q.Card! }
                    };
                    cards = Client.BranchCardGetList(branchCardFilter);
                }

                // Only card numbers defined in CardNumberEnumeration are kept, so other cards are
                // left out of the summary query and the pivots below.
                List<CardNumberEnumeration> selectedCards = new();
                foreach (DtoBranchCard card in cards)
                    if (Enum.IsDefined(typeof(CardNumberEnumeration), card.Card_No)) selectedCards.Add((CardNumberEnumeration)card.Card_No);

                // These are the default sort keys, and they are passed by reference, so
                // GetSortCondition may replace them; whatever they hold afterwards feeds
                // chartParameters.
                string[] includes = { "ASC", "Emp_No" };
                // Grouping is passed as None here, so only reportsOrderByItem and ascending shape
                // the employee order.
                predicate.SortCondition = GetSortCondition(ReportsGroupByItemEnum.None, reportsOrderByItem, ascending, ref includes);

                //Executeing query
                List<DtoEmployeeSummaryInformation> employees = Client.EmployeeGetListSummaryInformation(predicate);

                // The chart is ordered by month ascending plus the two sort keys left in includes;
                // the pie builder does not receive these parameters.
                string[] chartParameters =
                {
                    "ASC",
                    "Month",
                    includes[0],
                    includes[1]
                };

                // GetSelectedCells receives both lists by reference, so reportCells is filled here
                // and selectedCards may differ afterwards.
                List<ReportCell> reportCells = new List<ReportCell>();
                GetSelectedCells(cards, ref reportCells, ref selectedCards);

                bool showForMonth = false;
                bool showForYear = false;

                // Month-based chart types ask the service for monthly rows and year-based ones for
                // yearly rows; any other chartType leaves both flags false.
                switch (chartType)
                {
                    case ChartTypeEnum.MonthInX:
                    case ChartTypeEnum.KarkardInXByMonth:
                        showForMonth = true;
                        break;
                    case ChartTypeEnum.YearInX:
                    case ChartTypeEnum.KarkardInXByYear:
                        showForYear = true;
                        break;
                }


                // Minutes are summed per card, with employee number as the grouping field, over
                // the inclusive start and end period.
                DataTable dt = KarkardService.KarkerdGetSummaryInfo(employees.Select(p => p.Emp_No).ToList(),
                                                             persianStartYear, persianStartMonth, persianEndYear, persianEndMonth,
                                                             selectedCards, showForMonth, true, showForYear,
                                                             KarkerdGroupingFieldEnumeration.EmployeeNumber, KarkerdFunctionEnumeration.Sum);
                DataTable chartTable;
                // The view is sorted by month unless yearly rows were requested, and ToTable
                // copies the rows in that order into a new table.
                if (!showForYear)
                {
                    dt.DefaultView.Sort = "month asc";
                    chartTable = dt.DefaultView.ToTable();
                }
                else
                {
                    dt.DefaultView.Sort = "year asc";
                    chartTable = dt.DefaultView.ToTable();
                }

                // FieldTitle is the label column that both chart builders bind as
                // dataBoundFieldName.
                DataColumn newColumn = chartTable.Columns.Add("FieldTitle");

                // For MonthInX and YearInX the table stays one row per period and each selected
                // card column is turned from minutes into whole hours by integer division, so 150
                // becomes 2. Any other chartType not handled here leaves FieldTitle empty.
                switch (chartType)
                {
                    case ChartTypeEnum.MonthInX:
                        foreach (DataRow row in chartTable.Rows)
                        {
                            // The month label is looked up from resources by key, so a row with
                            // Month 3 reads the "Month3" message.
                            row["FieldTitle"] = ResourcesHelper.GetMessageFromResource($"Month{row["Month"] ?? string.Empty}");
                            foreach (CardNumberEnumeration card in selectedCards)
                            {
                                int hours = Convert.ToInt32(row[$"CardNumber{(short)card}"]) / 60;
                                row[$"CardNumber{(short)card}"] = hours;
                            }
                        }
                        break;
                    case ChartTypeEnum.YearInX:
                        foreach (DataRow row in chartTable.Rows)
                        {
                            // For YearInX the raw year value is the label.
                            row["FieldTitle"] = row["Year"];
                            foreach (CardNumberEnumeration card in selectedCards)
                            {
                                int hours = Convert.ToInt32(row[$"CardNumber{(short)card}"]) / 60;
                                row[$"CardNumber{(short)card}"] = hours;
                            }
                        }
                        break;
                    // KarkardInXByMonth transposes the data into one row per card and one column
                    // per month, and reportCells is rebuilt to name those month columns.
                    case ChartTypeEnum.KarkardInXByMonth:
                        reportCells.Clear();
                        DataTable monthPivot = new DataTable("dtKarkard");
                        DataColumn newColumn1 = monthPivot.Columns.Add("FieldTitle");

                        // Months run from persianStartMonth and wrap past month 12 when the period
                        // crosses a year boundary, with at most twelve month columns.
                        int monthCount = persianEndYear > persianStartYear
                                             ? Math.Min(12, (persianEndYear - persianStartYear) * 12 + persianEndMonth - persianStartMonth + 1)
                                             : persianEndMonth - persianStartMonth + 1;
                        for (int k = 0; k < monthCount; k++)
                        {
                            // Worked example: a start of 1400/10 and an end of 1401/3 gives
                            // monthCount 6, and k from 0 to 5 yields Month10, Month11, Month12,
                            // Month1, Month2 and Month3.
                            int i = (persianStartMonth - 1 + k) % 12 + 1;
                            reportCells.Add(new ReportCell { Title = ResourcesHelper.GetMessageFromResource($"Month{i}"), DataBoundName = $"Month{i}" });
                            DataColumn newColumn2 = monthPivot.Columns.Add($"Month{i}");
                        }

                        // Cards are walked again from the full list, with the same enum check as
                        // selectedCards.
                        foreach (DtoBranchCard card in cards)
                        {
                            if (Enum.IsDefined(typeof(CardNumberEnumeration), card.Card_No))
                            {
                                DataRow newRow = monthPivot.NewRow();

                                // Each summary row writes this card's hours into the column named
                                // by that row's Month, which must be one of the columns created
                                // above. A later row with the same month replaces the earlier
                                // value in that cell.
                                foreach (DataRow row in chartTable.Rows)
                                {
                                    newRow["FieldTitle"] = card.Title;
                                    int hours = Convert.ToInt32(row[$"CardNumber{card.Card_No}"]) / 60;
                                    newRow[$"Month{row["Month"]}"] = hours;
                                }
                                monthPivot.Rows.Add(newRow);
                            }
                        }

                        chartTable = monthPivot;

                        break;
                    // KarkardInXByYear builds the same transpose with one column per year. For
                    // example, 1399 to 1401 gives Year1399, Year1400 and Year1401.
                    case ChartTypeEnum.KarkardInXByYear:
                        reportCells.Clear();
                        DataTable yearPivot = new DataTable("dtKarkard");
                        DataColumn newColumn3 = yearPivot.Columns.Add("FieldTitle");

                        for (int i = persianStartYear; i <= persianEndYear; i++)
                        {
                            reportCells.Add(new ReportCell { Title = $"{i}", DataBoundName = $"Year{i}" });
                            DataColumn newColumn2 = yearPivot.Columns.Add($"Year{i}");
                        }

                        foreach (DtoBranchCard card in cards)
                        {
                            if (Enum.IsDefined(typeof(CardNumberEnumeration), card.Card_No))
                            {
                                DataRow newRow = yearPivot.NewRow();

                                foreach (DataRow row in chartTable.Rows)
                                {
                                    newRow["FieldTitle"] = card.Title;
                                    int hours = Convert.ToInt32(row[$"CardNumber{card.Card_No}"]) / 60;
                                    // The row's Year value picks the target column, and minutes
                                    // are again cut down to whole hours.
                                    newRow[$"Year{row["Year"]}"] = hours;
                                }
                                yearPivot.Rows.Add(newRow);
                            }
                        }

                        chartTable = yearPivot;
                        break;
                }

                // A pie chart gets only the first report cell as its value column, or null when
                // reportCells is empty. Other charts get every cell along with chartParameters.
                if (isPie)
                    return CreateReport.GetPieChart(chartTable, reportTitle: reportTitle, reportSubTitle: reportSubTitle, dataBoundFieldName: "FieldTitle", valueColumnCell: reportCells.FirstOrDefault());
                else
                    return CreateReport.GetChart(chartTable, reportTitle: reportTitle, reportSubTitle: reportSubTitle, dataBoundFieldName: "FieldTitle", cells: reportCells, chartParameters: chartParameters);
            }
            catch (Exception ex)
            {
                // The error report keeps the requested title and subtitle so the failure is shown
                // under the same heading.
                return CreateReport.GetErrorReport(error: ex, reportTitle: reportTitle, reportSubTitle: reportSubTitle);
            }
        }
    }
}
