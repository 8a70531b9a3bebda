/*
 * Builds a per-employee Stimulsoft report of a computed work figure over a Persian year/month
 * range. GetPerMonth sorts and fetches the employees, and lays out a DataTable with matching
 * report cells. It then pulls one summary table covering card numbers 1 to 8 for every fetched
 * employee and folds each employee's summary rows into one table row. That row holds optional
 * per-month values and a total that includes a fixed offset. GetReportCardNumbers groups card
 * numbers into blocks of four.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Stimulsoft.Report;

namespace Dalnoro.Report
{
    public partial class KarkerdReports : BaseService
    {
        /// <summary>
        /// Passes every layout and printing option straight to BaseService; defaults keep column
        /// titles and group headers on every page.
        /// </summary>
        public KarkerdReports(DtoUser currentUser, bool usePrinter, bool printReportHeaderTitleOnlyOnce = false, bool showTitleInFirstPage = true, string footerSummary = "", string dataGroupFooterSummaryTitle = "", bool printReportColumnTitleInAllPage = true, bool printReportGroupHeaderInAllPage = true, string groupFooterSummaryTitle = "") :
            base(currentUser, usePrinter, printReportHeaderTitleOnlyOnce, showTitleInFirstPage, footerSummary: footerSummary, dataBoundGroupFooterSummaryTitle: dataGroupFooterSummaryTitle, printReportColumnTitleInAllPage: printReportColumnTitleInAllPage, printReportGroupHeaderInAllPage: printReportGroupHeaderInAllPage, groupFooterSummaryTitle: groupFooterSummaryTitle)
        {
        }

        /// <summary>
        /// Expands one card number to its block: any of 1 to 4 yields all of 1, 2, 3, 4, and any of
        /// 5 to 8 yields all of 5 to 8. Any other value is cast and returned as a one-element list.
        /// </summary>
        private List<CardNumberEnumeration> GetReportCardNumbers(short cardNumber)
        {
            List<CardNumberEnumeration> cardNumbers = new List<CardNumberEnumeration>();

            switch ((CardNumberEnumeration)cardNumber)
            {
                case CardNumberEnumeration.CardNumber1:
                case CardNumberEnumeration.CardNumber2:
                case CardNumberEnumeration.CardNumber3:
                case CardNumberEnumeration.CardNumber4:
                    cardNumbers.Add(CardNumberEnumeration.CardNumber1);
                    cardNumbers.Add(CardNumberEnumeration.CardNumber2);
                    cardNumbers.Add(CardNumberEnumeration.CardNumber3);
                    cardNumbers.Add(CardNumberEnumeration.CardNumber4);
                    break;

                case CardNumberEnumeration.CardNumber5:
                case CardNumberEnumeration.CardNumber6:
                case CardNumberEnumeration.CardNumber7:
                case CardNumberEnumeration.CardNumber8:
                    cardNumbers.Add(CardNumberEnumeration.CardNumber5);
                    cardNumbers.Add(CardNumberEnumeration.CardNumber6);
                    cardNumbers.Add(CardNumberEnumeration.CardNumber7);
                    cardNumbers.Add(CardNumberEnumeration.CardNumber8);
                    break;

                default:
                    cardNumbers.Add((CardNumberEnumeration)cardNumber);
                    break;
            }

            return cardNumbers;
        }

        public StiReport GetPerMonth(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int persianStartYear, int persianStartMonth, int persianEndYear, int persianEndMonth, int alalHesab, bool isDetailed, int kasrMinute, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                // Starts as a default sort/summary spec; GetSortConditionWithSummary takes it by
                // ref and may replace it, and the final value is what the report builder receives
                // at the end.
                string[] sumColumnName = new string[] { "ASC", "Emp_No" };
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref sumColumnName);

                List<DtoEmployeeSummaryInformation> Persons = Client.EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(predicate);

                DataTable dt = new DataTable("dtkarkard");

                // Emp_No is typed int; the other columns default to string, so the month and Sum
                // columns store their values as text.
                dt.Columns.Add("Emp_No", typeof(int));
                dt.Columns.Add("NameFamily");
                dt.Columns.Add("FamilyName");

                List<ReportCell> reportCells = new List<ReportCell>
                {
                    new ReportCell{ DataBoundName = "Line" ,Width = 0.9},
                    new ReportCell{ DataBoundName = "Emp_No"   ,Width = 1},
                    new ReportCell{ DataBoundName = "NameFamily" , HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center , Width = 2.7},
                };

                //Configure Columns

                if (isDetailed)
                {
                    // Columns come from month numbers only. A range crossing a year boundary wraps
                    // from month 12 back to month 1, and each month number gets one column.
                    int monthCount = Math.Min(12, (persianEndYear - persianStartYear) * 12 + persianEndMonth - persianStartMonth + 1);
                    // Example: start 1402/11 and end 1403/2 give (1)*12 + 2 - 11 + 1 = 4,
                    // producing columns Month11, Month12, Month1 and Month2. An end before the
                    // start gives a count of zero or less, so no month columns are added.
                    for (int i = 0; i < monthCount; i++)
                    {
                        int month = (persianStartMonth - 1 + i) % 12 + 1;
                        reportCells.Add(new ReportCell { DataBoundName = "Month" + month.ToString(), Width = 0.68 });
                        dt.Columns.Add("Month" + month.ToString());
                    }
                }
                dt.Columns.Add("Sum");
                reportCells.Add(new ReportCell { DataBoundName = "Sum", Width = 0.9 });

                // Both the cell list and the table are passed by ref, so the grouping helper can
                // add its own columns after Sum.
                CreateGroupCell(ref reportCells, ref dt, reportsGroupByItem, pageBreakAfterPerInfo);

                List<CardNumberEnumeration> reportCardNumbers = new List<CardNumberEnumeration>
                {
                    CardNumberEnumeration.CardNumber1,
                    CardNumberEnumeration.CardNumber2,
                    CardNumberEnumeration.CardNumber3,
                    CardNumberEnumeration.CardNumber4,
                    CardNumberEnumeration.CardNumber5,
                    CardNumberEnumeration.CardNumber6,
                    CardNumberEnumeration.CardNumber7,
                    CardNumberEnumeration.CardNumber8
                };

                // One call covers all employees and all eight card numbers, summed and grouped by
                // employee number; the rows are then split per employee through the FieldNumber
                // filter below.
                DataTable dtKarkardSummaryInfo = KarkardService.KarkerdGetSummaryInfo(Persons.Select(p => p.Emp_No).ToList(), persianStartYear, persianStartMonth, persianEndYear, persianEndMonth, reportCardNumbers,
                    false, true, false, KarkerdGroupingFieldEnumeration.EmployeeNumber, KarkerdFunctionEnumeration.Sum);

                foreach (DtoEmployeeSummaryInformation Person in Persons)
                {
                    DataRow dr = dt.NewRow();
                    dr["Emp_No"] = Person.Emp_No;
                    dr["NameFamily"] = Person.NameFamily;
                    dr["FamilyName"] = Person.FamilyName;

                    FillEmployeeData(dr, reportsGroupByItem, Person, string.Empty);
                    int sum = 0;

                    // Each matching row is expected to carry one month's totals for this employee;
                    // an employee with no rows keeps empty month cells and a sum of zero.
                    foreach (DataRow drItem in dtKarkardSummaryInfo.Select("FieldNumber=" + Person.Emp_No.ToString()))
                    {
                        #region Calculation

                        // The base figure is card 1 minus cards 2, 3 and 4.
                        int karkerd = Convert.ToInt32(drItem["CardNumber1"]);
                        karkerd -= Convert.ToInt32(drItem["CardNumber2"]);
                        karkerd -= Convert.ToInt32(drItem["CardNumber3"]);
                        karkerd -= Convert.ToInt32(drItem["CardNumber4"]);

                        #region kasr Karkerd

                        // Skipped when kasrMinute is zero or negative, which also prevents
                        // division by zero.
                        if (kasrMinute > 0)
                        {
                            int normalKarkerd = Convert.ToInt32(drItem["CardNumber5"]);
                            normalKarkerd += Convert.ToInt32(drItem["CardNumber6"]);
                            normalKarkerd += Convert.ToInt32(drItem["CardNumber7"]);
                            normalKarkerd += Convert.ToInt32(drItem["CardNumber8"]);

                            // Integer division gives whole units only: for example, if ToMinute
                            // returns 95 and kasrMinute is 30, then 3 is subtracted from karkerd.
                            int ekhtelaf = normalKarkerd.ToMinute() / kasrMinute;
                            if (ekhtelaf > 0) karkerd -= ekhtelaf;
                        }

                        #endregion kasr Karkerd

                        #endregion Calculation

                        // The row's Month value must name a column created above; otherwise the
                        // DataRow indexer throws, and the catch below returns an error report.
                        if (isDetailed)
                            dr["Month" + (drItem["Month"] == null ? "" : drItem["Month"].ToString())] = karkerd;
                        sum += karkerd;
                    }
                    // alalHesab is added once per employee, not once per month. For example, 10
                    // plus months of 40 and 35 gives 85.
                    dr["Sum"] = alalHesab + sum;

                    dt.Rows.Add(dr);
                }

                return CreateReport.GetReportWithDataTable(dt, reportCells, reportTitle, reportSubTitle, sumColumnName, isDetailed, false, false);
            }
            catch (Exception ex)
            {
                // Any failure while fetching, calculating or building produces an error report
                // with the same titles instead of an exception reaching the caller.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
    }
}
