/*
 * Builds a chart table of summed card values for the selected employees and cards, returned as
 * JSON: one row per year (or per year and month for DaysInOnMonth), one column per selected card,
 * a per-row total column and a final total row. The method widens the date range for DaysInOnMonth
 * and checks that all selected cards are of one timer/counter kind. It then asks karkardService
 * for sums and maps each result column back to its selected card by the digits in the column name.
 * Timer values are rounded up to whole hours before summing. Any exception, including an empty
 * result, is returned as model state errors.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController
    {
        public async System.Threading.Tasks.Task<System.Web.Mvc.JsonResult> KarkerdGroupingRowColTypes(RequestChartDataModel model)
        {
            try
            {
                var result = new ChartDataTable();
                // Started before the dates and selection are processed and awaited further down,
                // so it runs alongside that work; any exception it raises surfaces at the await
                // and is handled by the catch.
                var generateReportTask = GenerateReportAsync(model);

                // Both ends default to the first day of the chosen month.
                model.StartPersianDateTime = new PersianDateTime(model.StartYear, model.StartMonth, 1);
                model.EndPersianDateTime = new PersianDateTime(model.EndYear, model.EndMonth, 1);

                switch (model.ReportType)
                {
                    case ReportsType6Enum.DaysInOnMonth:
                        {
                            // DaysInOnMonth covers whole years: from the first month of the start
                            // year to the last day of the twelfth month of the end year.
                            model.StartPersianDateTime = new PersianDateTime(model.StartYear, 1, 1);
                            model.EndPersianDateTime = new PersianDateTime(model.EndYear, 12, 1);
                            // The twelfth month ends on day 30 in a leap year and day 29
                            // otherwise, so the end date is rebuilt from the leap flag of the date
                            // set just above.
                            model.EndPersianDateTime = new PersianDateTime(model.EndPersianDateTime.Year, 12, model.EndPersianDateTime.IsLeapYear ? 30 : 29);
                        }
                        break;
                }

                //-----------------
                var selectedCards = FilterBranchCards(model.SelectedReportItems1InJsonFormat);

                // Mixing timer and counter cards is only recorded here, not returned; the
                // ModelState check after the await reports it.
                if (selectedCards.Any(a => a.CardTimerOrCounter != selectedCards[0].CardTimerOrCounter)) ModelState.AddModelError("", Resources.AllSelectedCardsMustBeTimerOrCounterErrorMessage);

                //-----------------
                var search = DeserializeSelection<List<short>>(model.SelectedReportItems1InJsonFormat, WebUserProfileSettingCodesEnumeration.CardListForGroupingRowColInReport);

                // Awaited before the validity check so the started task always finishes before an
                // error is returned.
                await generateReportTask;

                //-----------------
                if (!ModelState.IsValid) return Json(GetModelStateErrors(ModelState));

                //-----------------
                var cardNumbers = ConvertToCardNumbers(selectedCards.Select(a => a.Card_No));

                // Started here and awaited after the include flags are set, so the lookup overlaps
                // that work.
                var employeesInThisBranchTask = employeeService.EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterAsync(BuildSelectedEmployeesPredicate(model));

                bool includeCounter = true;
                bool includeTimer = true;

                // DaysInOnMonth drops counter values and PunishmentUnit drops timer values; other
                // report types request both.
                switch (model.ReportType)
                {
                    case ReportsType6Enum.DaysInOnMonth:
                        {
                            includeCounter = false;
                        }
                        break;

                    case ReportsType6Enum.PunishmentUnit:
                        {
                            includeTimer = false;
                        }
                        break;
                }

                var employeesInThisBranch = await employeesInThisBranchTask;

                // Grouping combines the PersonnelNumber and CardNumber flags with a bitwise OR,
                // and values are summed per group.
                var karkerdList = await karkardService.KarkerdGetSummaryInfoAsync(employeesInThisBranch, model.StartPersianDateTime.Year, model.StartPersianDateTime.Month, model.EndPersianDateTime.Year, model.EndPersianDateTime.Month, cardNumbers,
                    includeCounter, false, includeTimer, (KarkerdGroupingFieldEnumeration)((short)KarkerdGroupingFieldEnumeration.PersonnelNumber | (short)KarkerdGroupingFieldEnumeration.CardNumber), KarkerdFunctionEnumeration.Sum);

                // All selected cards share this kind after the check above, so the first one
                // stands for the whole selection.
                var cardTimerOrCounter = selectedCards[0].CardTimerOrCounter;

                //------------------
                var titleCardNumbers = new List<int>();

                // Builds the column titles in the table's column order; each position here must
                // match the value position in every row built below, since the total row indexes
                // titles by position.
                foreach (DataColumn col in karkerdList.Columns)
                {
                    // The format call with an empty argument yields just "CardNumber", so only
                    // captions containing it, in any case, are kept.
                    if (col.Caption.IndexOf(StringMethods.FormatInvariantCulture("CardNumber{0}", ""), StringComparison.OrdinalIgnoreCase) <= -1) continue;

                    // The regex strips the R2T prefix and every non-digit: "R2TCardNumber15" and
                    // "CardNumber15" both give 15. A failed parse leaves 0, which is skipped next.
                    Int32.TryParse(Regex.Replace(col.Caption, @"R2T|\D+", ""), out var cardNumber);
                    if (cardNumber <= 0) continue;

                    var dtoCard = selectedCards.FirstOrDefault(a => a.Card_No == cardNumber);
                    if (dtoCard == null) continue;

                    // A card can appear in both a plain and an R2T column; only its first column
                    // gets a title.
                    if (titleCardNumbers.Any(a => a == dtoCard.Card_No)) continue;
                    titleCardNumbers.Add(cardNumber);

                    result.ColumnsTitle.Add(new ChartDataTableColumnTitle
                    {
                        CardNo = dtoCard.Card_No,
                        Title = dtoCard.Title,
                        SubTitle = dtoCard.Sub_Title
                    });
                }

                // The row-total column always comes last, after every card column.
                result.ColumnsTitle.Add(new ChartDataTableColumnTitle { Title = "", SubTitle = Resources.Total, IsSum = true });

                //------------------
                foreach (DataRow row in karkerdList.Rows)
                {
                    // A Year value not boxed as int, including DBNull, becomes 0.
                    int year = row["Year"] as int? ?? 0;
                    // Month labels are used only for DaysInOnMonth; other report types fold each
                    // year into month 1.
                    int month = model.ReportType == ReportsType6Enum.DaysInOnMonth ? (row["Month"] as int? ?? 1) : 1;

                    PersianDateTime perDate = new PersianDateTime(year, month, 1);

                    //----------
                    var resultRow = new ChartDataTableRow();
                    int rowSum = 0;
                    var rowCardNumbers = new List<int>();

                    //----------
                    foreach (DataColumn col in row.Table.Columns)
                    {
                        // Year and Month columns only fill the row labels and never add a value
                        // column.
                        switch (col.ColumnName)
                        {
                            case "Year":
                                {
                                    resultRow.Year = perDate.Year;
                                    resultRow.YearString = perDate.Year.ToCurrentCultureNumber();
                                    continue;
                                }
                            case "Month":
                                {
                                    resultRow.Month = perDate.Month;
                                    resultRow.MonthString = perDate.MonthName;
                                    continue;
                                }
                        }

                        // Same digit extraction and duplicate skip as the title loop, so values
                        // line up with their titles.
                        Int32.TryParse(Regex.Replace(col.ColumnName, @"R2T|\D+", ""), out var cardNumber);
                        if (cardNumber <= 0) continue;

                        var dtoCard = selectedCards.FirstOrDefault(a => a.Card_No == cardNumber);
                        if (dtoCard == null) continue;

                        if (rowCardNumbers.Any(a => a == dtoCard.Card_No)) continue;
                        rowCardNumbers.Add(dtoCard.Card_No);

                        //-------
                        string colName;

                        // The value is read from the column matching the card's R_S type, which
                        // may be a different column than the one being visited when both forms
                        // exist.
                        // A T card's value stands in its R2T column (023's KarkerdReports binds T cards there).
                        if (dtoCard.R_S_TypeEnum == RsTypeEnumeration.T)
                        {
                            colName = StringMethods.FormatInvariantCulture("R2TCardNumber{0}", dtoCard.Card_No);
                        }
                        else
                        {
                            colName = StringMethods.FormatInvariantCulture("CardNumber{0}", dtoCard.Card_No);
                        }

                        var cardValue = Convert.ToInt32(row[colName]);
                        string cardValueString;

                        // Timer values are turned into whole hours, rounded up when minutes
                        // remain: 2 hours 10 minutes gives 3, while 2 hours 0 minutes stays 2.
                        if (cardTimerOrCounter == CardTimerCounterEnumeration.Timer)
                        {
                            var hourMinute = cardValue.ExtractHourAndMinute();

                            var hour = hourMinute[0];
                            var min = hourMinute[1];

                            if (min > 0) hour += 1;

                            cardValueString = hour.ToCurrentCultureNumber().RemoveRedundantLeftZeroes();
                            // The rounded hours replace the raw value, so row and column sums for
                            // timers are in hours.
                            cardValue = hour;
                        }
                        else
                        {
                            cardValueString = cardValue.ToCurrentCultureNumber().RemoveRedundantLeftZeroes();
                        }

                        resultRow.Columns.Add(
                            new ChartDataTableColumn
                            {
                                CardNo = dtoCard.Card_No,
                                Value = cardValue,
                                ValueString = cardValueString
                            }
                        );

                        rowSum += cardValue;
                    }

                    // Row total goes last, matching the last title added above.
                    resultRow.Columns.Add(
                        new ChartDataTableColumn
                        {
                            Value = rowSum,
                            ValueString = rowSum.ToCurrentCultureNumber().RemoveRedundantLeftZeroes(),
                            IsSum = true
                        }
                    );

                    result.Rows.Add(resultRow);
                }


                //------------
                if (result.Rows.Count == 0) throw new Exception(Resources.NothingFoundInDatabase);

                //------------
                var columSums = result.Rows.Count > 0 ? new int[result.Rows[0].Columns.Count] : new int[0];

                foreach (var row in result.Rows)
                {
                    // Sums each column across rows by position: rows [3,5,8] and [1,2,3] give
                    // [4,7,11], where 11 is the grand total.
                    for (var i = 0; i < row.Columns.Count; i++) columSums[i] += row.Columns[i].Value;
                }

                var sumRow = new ChartDataTableRow
                {
                    IsSum = true,
                    YearString = Resources.Total
                };

                for (var i = 0; i < columSums.Length; i++)
                {
                    var sumValue = columSums[i];

                    sumRow.Columns.Add(
                        new ChartDataTableColumn
                        {
                            IsSum = true,
                            CardNo = result.ColumnsTitle[i].CardNo,
                            Value = sumValue,
                            ValueString = sumValue.ToCurrentCultureNumber().RemoveRedundantLeftZeroes()
                        }
                    );
                }

                // The final cell, the sum of the row totals, is marked as the grand total.
                sumRow.Columns[sumRow.Columns.Count - 1].IsTotal = true;

                result.Rows.Add(sumRow);

                //------
                return Json(result);
            }
            catch (Exception exc)
            {
                // Exceptions are turned into model state errors and returned as JSON rather than
                // rethrown, so the caller gets JSON in both the success and failure cases.
                WebExceptionHelper.FillModelStateWithExceptionMessages(exc, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }
    }
}
