/*
 * Builds a tabular Stimulsoft report of attendance entries for employees, as part of the
 * KarkerdReports service. The report method settles the card list, asks the client for employee
 * summaries under the caller's predicate and sort order, then requests attendance records from
 * KarkardService for at most MaxRenderPageSize of those employees. Each returned record is joined
 * back to its employee summary to fill a DataTable row. CreateReport then turns that table into
 * the report, using the column layout and sort fields. The private helpers map a branch card to a
 * report column and to the name of its display format function.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CardNumber = Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration;

namespace Dalnoro.Report
{
    /// <summary>
    /// گزارش های کارکرد - سرویس گزارش های کارکرد برای تعاریف روتین گزارش های سیستم
    /// </summary>
    public partial class KarkerdReports : BaseService
    {
        #region GET REPORT

        /// <summary>
        /// دریافت گزارش گزارش ساعت کارکنانی که حکم بدون بازگشت دارند
        /// </summary>
        public StiReport GetEmployeeWithCertificateWithoutReturn(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
                                                                 DateTime startDate,
                                                                 DateTime endDate,
                                                                 List<DtoBranchCard> cards,
                                                                 string reportTitle,
                                                                 string reportSubTitle,
                                                                 bool pageBreakAfterPerInfo = true,
                                                                 ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
                                                                 ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee,
                                                                 bool ascending = true)
        {
            // Any exception thrown while fetching, building the table or rendering becomes an
            // error report with the same title and subtitle, so the caller always gets a report
            // back.
            try
            {
                #region Card List

                // A null card list means all cards: active branch cards whose card has a non-empty
                // work name are loaded, with the Card navigation included. An empty but non-null
                // list is used as given.
                if (cards == null) //گزارش کل کارت ها
                {
                    cards = Client.BranchCardGetList(new ServicePredicateBuilder<DtoBranchCard>
                    {
                        Criteria = Criteria<DtoBranchCard>.True()
                            .And(c => c.Sys_Active, OperatorEnum.Equal, true)
                            .And(c => c.Card.KarkerdName, OperatorEnum.NotEqual, string.Empty),
                        IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoBranchCard, object>>>
                        {
                            q=>q.Card
                        }
                    });
                }

                //ایجاد لیست گزشت و غیبت ها
                var cardNumberList = cards.Select(c => (CardNumber)c.Card_No).ToList();
                //سورتینگ
                var sortFields = new[] { "ASC", "Emp_No" };
                // sortFields starts as ascending by Emp_No and is passed by reference, so whatever
                // the helper leaves in it is what the report builder receives at the end.
                predicate.SortCondition = GetSortConditionWithSummary(reportsGroupByItem, reportsOrderByItem, ascending, ref sortFields);

                #endregion Card List

                //لیست تمام کارآموزان
                var calculationEmployeeWithInternList =
                    Client.EmployeeGetListSummaryInformationWithSummaryPredicate(predicate);

                // Caps how many employees get attendance data. With 1,500 employees and a
                // MaxRenderPageSize of 1,000, only the first 1,000 in sorted order are queried.
                // With 300 employees, all 300 are queried.
                var endIndex = MaxRenderPageSize >= calculationEmployeeWithInternList.Count
                                   ? calculationEmployeeWithInternList.Count
                                   : MaxRenderPageSize;

                //ایجاد جدول گزشت و غیبت ها
                DataTable calculationEmployeeInEzafeList = new DataTable("calculationEmployeeInEzafeList");
                // Emp_No is the only typed column. The others default to string, so dates and
                // times are stored as already formatted text.
                calculationEmployeeInEzafeList.Columns.Add(nameof(DtoCalculationEmployeeDayAttendance.Emp_No), typeof(Int32));
                calculationEmployeeInEzafeList.Columns.Add(nameof(DtoEmployeeSummaryInformation.NameFamily));
                calculationEmployeeInEzafeList.Columns.Add(nameof(DtoEmployeeSummaryInformation.FamilyName));
                calculationEmployeeInEzafeList.Columns.Add("SectionTitle");
                calculationEmployeeInEzafeList.Columns.Add("CardTitle");
                calculationEmployeeInEzafeList.Columns.Add("Date");
                calculationEmployeeInEzafeList.Columns.Add("Time");

                //ایجاد ستون ها
                var reportCells = new List<ReportCell>
                                  {
                                      new ReportCell {DataBoundName = "Line", Width = 20},
                                      new ReportCell {DataBoundName = nameof(DtoCalculationEmployeeDayAttendance.Emp_No), Width = 50},
                                      new ReportCell {DataBoundName = nameof(DtoEmployeeSummaryInformation.NameFamily), HorAlignment = StiTextHorAlignment.Right, Width = 120},
                                      new ReportCell {DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Right, Width = 130},
                                      new ReportCell {DataBoundName = "CardTitle", HorAlignment = StiTextHorAlignment.Right, Width = 130},
                                      new ReportCell {DataBoundName = "Date", Width = 40},
                                      new ReportCell {DataBoundName = "Time", Width = 20}
                                  };

                #region ابتدایی - فوتر

                // Restricts the attendance query to the Emp_No values of the first endIndex
                // employees. GetRange(0, endIndex) stays within the list because endIndex never
                // exceeds its count.
                var predicateDayAttendance =
                    new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
                    {
                        Criteria =
                            Criteria<DtoEmployeeSummaryInformation>.True()
                                .And(c => c.Emp_No, OperatorEnum.Include,
                                     calculationEmployeeWithInternList.GetRange(0, endIndex)
                                                                      .Select(e => e.Emp_No)
                                                                      .ToList())
                    };

                //بدست اوردن اطلاعات حضور و غیاب کارکنان
                var calculationEmployeeGetListDayAttendance =
                    KarkardService.KarkerdEmployeeWithCertificateWithoutReturn(predicateDayAttendance, startDate, endDate, cardNumberList);

                // CreateGroupCell receives the cell list and the table by reference and runs
                // before any row is created, so any column it adds already exists in the rows
                // built below.
                CreateGroupCell(ref reportCells, ref calculationEmployeeInEzafeList, reportsGroupByItem, pageBreakAfterPerInfo: pageBreakAfterPerInfo);

                #endregion ابتدایی

                //پر کردن ستون های اطلاعاتی
                foreach (var dayAttendance in calculationEmployeeGetListDayAttendance)
                {
                    // The row is only taken from the table's schema here. It becomes part of the
                    // table only when Rows.Add runs at the end of the loop body.
                    var newRow = calculationEmployeeInEzafeList.NewRow();
                    newRow["Emp_No"] = dayAttendance.Emp_No;

                    //جستجو در لیست کارکنان, اطلاعات مربوط به کارمند مورد نظر را جدا میکنیم
                    var employeeSummaryInformation =
                        calculationEmployeeWithInternList.FirstOrDefault(element => element.Emp_No == dayAttendance.Emp_No);

                    // Attendance records whose Emp_No has no matching summary are skipped. The row
                    // created above is simply dropped because it was never added.
                    if (employeeSummaryInformation == null) continue; //فقط کارکنان دارای حکم بدون بازگشت

                    newRow["NameFamily"] = employeeSummaryInformation.NameFamily;
                    newRow["FamilyName"] = employeeSummaryInformation.FamilyName;
                    newRow["SectionTitle"] = employeeSummaryInformation.SectionTitle;
                    // Dates are shown in the Persian calendar format. Time is filled only on the
                    // branch below where FillEmployeeData returns false.
                    newRow["Date"] = dayAttendance.Date.ToPersianDateFormat();

                    //پر کردن فیلد های تخصصی گروه بندی
                    if (FillEmployeeData(newRow, reportsGroupByItem, employeeSummaryInformation, dayAttendance.ErrorsAndFlags))
                    {
                        // When FillEmployeeData reports an error or flag for this record, the row
                        // shows the first error message as its card title and leaves Time empty.
                        newRow["CardTitle"] = dayAttendance.ErrorsAndFlags.GetFirstErrorMessage;
                    }
                    else
                    {
                        // Otherwise the shown time comes from the last entry in the record's
                        // DataFiles, and CardTitle stays empty.
                        newRow["Time"] = dayAttendance.DataFiles.Last().Time.ToTimeFormat();
                    }

                    calculationEmployeeInEzafeList.Rows.Add(newRow);
                }

                // The filled table, the column layout and the sortFields possibly changed by the
                // sort helper go to the report builder together with the titles.
                return CreateReport.GetReportWithDataTable(calculationEmployeeInEzafeList,
                                                           reportCells,
                                                           reportTitle,
                                                           reportSubTitle,
                                                           sortFields);
            }
            catch (Exception e)
            {
                return CreateReport.GetErrorReport(e, reportTitle, reportSubTitle);
            }
        }

        #endregion    GET REPORT

        #region UTILITIES

        /// <summary>
        /// ایجاد فیلد های دامنه کنترل و ساعت کارکرد واقعی متناسب با همان
        /// </summary>
        /// <param name="card">کارت مورد نظر</param>
        /// <param name="hasGroupFooter">پاورقی برای گروه بندی مشخص شده</param>
        /// <param name="dataSourceCell">سلول مالک اطلاعات جدول</param>
        /// <param name="width">عرض مورد نظر</param>
        /// <param name="footerExpression">عبارت فوتر</param>
        /// <param name="showDayPassed">در صورتی که نوع کارت 1 یا 2 باشد فرمت داده ای ساعت را روی روز و روز را روی ساعت ست میکند</param>
        /// <param name="basedOnR2T">آیا از زیر ساخت وریشن یک یا دو محاسبات حضوری که مقادیر کارت های ساعتی را در بر میگیرد استفاده شود ؟</param>
        private static ReportCell CreateCardCell(DtoBranchCard card,
                                                 bool hasGroupFooter,
                                                 ReportCell dataSourceCell,
                                                 double width,
                                                 string footerExpression = "",
                                                 bool showDayPassed = true,
                                                 bool basedOnR2T = true,
                                                 string sortCondition = "")
        {
            // The numeric card value is used to build the column names below, such as CardNumber12
            // for card 12.
            var cardNumber = (CardNumber)card.Card_No;

            #region Cell

            // With a group footer the cell binds to a per-card column name, otherwise to the
            // card's work name. A subtitle longer than 20 characters gets a space inserted at
            // index 19 unless index 19 or 20 already holds one. For example, a 25-letter subtitle
            // without spaces becomes 19 letters, a space, then the remaining 6. FooterAction
            // carries the sortCondition argument.
            var resualt = new ReportCell
            {
                DataBoundName = hasGroupFooter ? $"CardNumber{(short)cardNumber}" : card.Card.KarkerdName,
                Width = width,
                Parent = dataSourceCell,
                Title = card.Sub_Title.Length > 20 && !card.Sub_Title.Substring(19, 2).Contains(" ")
                            ? card.Sub_Title.Insert(19, " ")
                            : card.Sub_Title,
                GroupFooterAction = footerExpression,
                FooterAction = sortCondition,
                RSType = (RsTypeEnumeration)card.R_S_Type
            };

            #endregion    Cell

            // The card's R_S_Type chooses the formatting function. Types not listed keep the
            // cell's default FunctionName.
            switch ((RsTypeEnumeration)card.R_S_Type)
            {
                // R cards are shown in day format only when both showDayPassed and basedOnR2T are
                // true. Otherwise no function is set.
                case RsTypeEnumeration.R: if (showDayPassed && basedOnR2T) resualt.FunctionName = "DayFormat";
                    break;

                case RsTypeEnumeration.T:

                    resualt.FunctionName = "TimeFormat";

                    // For T cards with a group footer, basedOnR2T selects the R2T-prefixed column.
                    // Card 12 binds to R2TCardNumber12 when it is true and to CardNumber12 when it
                    // is false. Without a group footer the card's work name is used as before.
                    resualt.DataBoundName = hasGroupFooter ? !basedOnR2T ? $"CardNumber{(short)cardNumber}" : $"R2TCardNumber{(short)cardNumber}" : card.Card.KarkerdName;
                    break;

                // S cards use the time format only when CardTimerOrCounter is zero. Any other
                // value leaves the function empty, so the value is shown unformatted.
                case RsTypeEnumeration.S: resualt.FunctionName = card.CardTimerOrCounter == 0 ? "TimeFormat" : string.Empty; break;
            }

            return resualt;
        }

        /// <summary>
        /// Returns the format function name for a card based only on whether it is a timer or a
        /// counter.
        /// </summary>
        private static string GetCardFormatFunction(DtoBranchCard card)
        {
            var resualt = string.Empty;
            // Only timer cards map to TimeFormat. Every other value falls through and returns an
            // empty string.
            switch (card.CardTimerOrCounter)
            {
                case CardTimerCounterEnumeration.Timer:

                    resualt = "TimeFormat";
                    break;
            }
            return resualt;
        }
        #endregion UTILITIES
    }
}
