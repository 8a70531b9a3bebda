/*
 * Turns a list of hourly employee work records into a DataTable with one row per record. The
 * columns are built first: six fixed ones, then one per card in the filtered card list, plus a
 * second R2T column for each card whose RsType is not Normal. Each record then becomes a row that
 * holds either an error code alone, or its flags, personnel number, period and one value per card
 * column taken from its TimeSummary. A switch on the card number picks which TimeSummary getter
 * fills each card column, and a card number with no case is written as 0. The column pass and the
 * row pass walk the same filtered card list, which keeps the column names they build in step.
 */
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Static, so the result depends only on the two arguments and nothing is kept between
        /// calls. A null cardNumbers makes Where throw ArgumentNullException, and a null workdata
        /// makes the row foreach throw NullReferenceException. An empty workdata gives a table with
        /// columns and no rows, and an empty cardNumbers gives only the six fixed columns. Two
        /// cards with the same CardNumber that both pass the filter produce the same column name
        /// twice, and DataColumnCollection.Add throws DuplicateNameException on the second one.
        /// </summary>
        private static DataTable BuildCalculationDataTable(List<CalculationHourlyEmployeeWorkData> workdata,List<BranchCard> cardNumbers)
        {
            // The name is set on the table itself and travels with the returned object, so
            // changing it changes the name every consumer of the table sees.
            var calculationSheetResultsDataTable = new DataTable() { TableName = "Karkerd" };
            // The four typed columns are kept in variables and written through their DataColumn
            // objects later. Emp_No is int and Pers_No is long, so the values assigned to them
            // must convert to those types. All other columns are reached by their name string.
            var employeeNumberColumn =
                calculationSheetResultsDataTable.Columns.Add("Emp_No", typeof(int));
            var personnelNumberColumn =
                calculationSheetResultsDataTable.Columns.Add("Pers_No", typeof(long));
            var yearColumn = calculationSheetResultsDataTable.Columns.Add("Year", typeof(int));
            var monthColumn = calculationSheetResultsDataTable.Columns.Add("Month", typeof(int));
            // Errors and Flags, like every card column below, are added by name alone, which gives
            // them the default string type, so the numbers written into them are held as text.
            calculationSheetResultsDataTable.Columns.Add("Errors");
            calculationSheetResultsDataTable.Columns.Add("Flags");
            // Only cards whose RsType is Single or Normal get a column. The same filtered list drives the
            // row loop, so the column set and the written cells always match.
            var selectedCards = cardNumbers.Where(x => (RsTypeEnumeration)x.RsType == RsTypeEnumeration.Single || (RsTypeEnumeration)x.RsType == RsTypeEnumeration.Normal).ToList();
            // Column order follows selectedCards: each card's main column comes first, followed
            // directly by its R2T column when it has one.
            foreach (var branchCard in selectedCards)
            {
                calculationSheetResultsDataTable.Columns.Add(string.Format("CardNumber{0}", branchCard.CardNumber));
                // After the filter only Single and Normal cards remain, so this branch runs for
                // Single cards. A Single card whose number has no two-value case in the switch
                // still gets an R2T column, and that column then stays DBNull in every row.
                if ((RsTypeEnumeration)branchCard.RsType != RsTypeEnumeration.Normal)
                {
                    calculationSheetResultsDataTable.Columns.Add(string.Format("R2TCardNumber{0}", branchCard.CardNumber));
                }
            }
            // One row per work record, in list order; rows are neither grouped nor sorted by
            // employee, so two records for the same employee give two rows.
            foreach (var calculationResult in workdata)
            {
                // The row is attached to the table before any cell is set, so it is kept even when
                // the error branch below fills only Emp_No and Errors.
                var resultRow = calculationSheetResultsDataTable.NewRow();
                calculationSheetResultsDataTable.Rows.Add(resultRow);
                // Emp_No is written for every row, error or not, so each row can be matched to its
                // employee whichever branch runs.
                resultRow[employeeNumberColumn] = calculationResult.EmployeeCode;
                // Called once per record; its result alone decides between the error branch and
                // the full branch below.
                var errorsAndFlags = BuildHourlyErrorsAndFlags(calculationResult);
                // A non-null Errors means the record is reported with its error code only:
                // Pers_No, Year, Month, Flags and every card column stay DBNull for this row, and
                // its flags are not written even if there are any.
                if (errorsAndFlags.Errors != null)
                {
                    // The cast stores the numeric code of the error in the text Errors column.
                    resultRow["Errors"] = (int)errorsAndFlags.Errors;
                }
                else
                {
                    // Flags are written only when there are some; otherwise the cell stays DBNull
                    // rather than holding an empty string. Several flags become their integer
                    // values joined by commas in the order GetFlags returns them, so flags with
                    // values 2 and 5 give "2,5".
                    if (errorsAndFlags.HasFlags())
                        resultRow["Flags"] =
                            string.Join(",",
                                errorsAndFlags.GetFlags().Select(x => (int)x).ToArray());
                    // From here on the row gets its full set of values; GetPersonnelNumber's
                    // result fills the long Pers_No column.
                    resultRow[personnelNumberColumn] = calculationResult.GetPersonnelNumber();
                    // Year and Month come from each record's own PersianEntry, so rows in one
                    // table can carry different periods.
                    resultRow[yearColumn] = calculationResult.PersianEntry.Year;
                    resultRow[monthColumn] = calculationResult.PersianEntry.Month;
                    // Walks the same filtered list that built the columns, so every main column
                    // name formed below matches a column added above.
                    foreach (var cardNumber in selectedCards)
                    {
                        var cardNumberString = string.Format("CardNumber{0}", cardNumber.CardNumber);
                        // Stays empty for Normal cards, since no R2T column exists for them. Only
                        // the cases that write two values use this name, so those cases need the
                        // card to be Single.
                        var cardNumberR2TString = string.Empty;
                        if ((RsTypeEnumeration)cardNumber.RsType != RsTypeEnumeration.Normal)
                        {
                            cardNumberR2TString = string.Format("R2TCardNumber{0}", cardNumber.CardNumber);
                        }
                        // The integer CardNumber is cast to CardNumberEnumeration, and each case
                        // copies one TimeSummary getter into the card's column. Each card is
                        // paired with its getter here and nowhere else in this method, so this
                        // switch is the mapping to change when a card should show a different
                        // value.
                        switch ((CardNumberEnumeration)cardNumber.CardNumber)
                        {
                            case CardNumberEnumeration.LateMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetLateMinutes();
                                break;
                            case CardNumberEnumeration.Presence:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetPresenceTime();
                                break;
                            case CardNumberEnumeration.TotalMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetTotalBeforeGroupingExtraTime();
                                break;
                            case CardNumberEnumeration.OvertimeMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetOvertimeMinutes();
                                break;
                            case CardNumberEnumeration.LeftEarlyMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetLeftEarlyMinutes();
                                break;
                            case CardNumberEnumeration.MealDeductionMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetMealDeductionMinutes();
                                break;
                            case CardNumberEnumeration.MealBreakMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetMealBreakMinutes();
                                break;
                            case CardNumberEnumeration.PrayBreakMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetPrayerBreakMinutes();
                                break;
                            case CardNumberEnumeration.TotalMissionMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetOutActivitiesMinutes();
                                break;
                            case CardNumberEnumeration.TotalTripMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetTripActivitiesMinutes();
                                break;
                            case CardNumberEnumeration.TotalMissionAndTripMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetOutAndTripActivitiesMinutes();
                                break;
                            case CardNumberEnumeration.WorkViolationMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetTotalWorkViolationMinutes();
                                break;
                            case CardNumberEnumeration.ExtraTime:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeMinutes();
                                break;
                            case CardNumberEnumeration.ExtraTimeNormal:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInHolidays();
                                break;
                            case CardNumberEnumeration.ExtraTimeHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInEndOfWeek();
                                break;
                            case CardNumberEnumeration.ExtraTimeWorkingHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInOfficialHolidays();
                                break;
                            case CardNumberEnumeration.OvertimeRegular:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularOverTime();
                                break;
                            case CardNumberEnumeration.OverByShift:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularOverByShiftTime();
                                break;
                            case CardNumberEnumeration.MinutesAfterOver:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularTimeAfterRegularOvertime();
                                break;
                            case CardNumberEnumeration.WorkViolationRegular:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetWorkViolationInRegular();
                                break;
                            case CardNumberEnumeration.MinutesAfterWorkViolationRegular:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularTimeAfterRegularWorkViolation();
                                break;
                            case CardNumberEnumeration.OverTimeRegularHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularOvertimeInHolidays();
                                break;
                            case CardNumberEnumeration.OverByShiftHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularOverByShiftTimeInHolidays();
                                break;
                            case CardNumberEnumeration.MinutesAfterOverRegularHolidayNight:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularTimeAfterNightOvertime();
                                break;
                            case CardNumberEnumeration.WorkViolationRegularHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetWorkViolationInRegularHolidays();
                                break;
                            case CardNumberEnumeration.MinutesAfterWorkViolationRegularHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularTimeAfterNightWorkViolation();
                                break;
                            case CardNumberEnumeration.OverTimeNight:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularNightOvertime();
                                break;
                            case CardNumberEnumeration.OverByShiftNight:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularNightOverByShiftTime();
                                break;
                            case CardNumberEnumeration.MinutesAfterOverRegularHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularTimeAfterHolidayOvertime();
                                break;
                            case CardNumberEnumeration.WorkViolationNight:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetWorkViolationInRegularNight();
                                break;
                            case CardNumberEnumeration.MinutesAfterWorkViolationRegularNight:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularTimeAfterHolidayWorkViolation();
                                break;
                            // This case and the others that also set cardNumberR2TString fill both
                            // columns of a Single card: the main column from the plain getter and
                            // the R2T column from its GetR2T counterpart.
                            case CardNumberEnumeration.ExtraTimeIn1_96:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInRegular();
                                resultRow[cardNumberR2TString] = calculationResult.TimeSummary.GetR2TExtraTimeInRegular();
                                break;
                            case CardNumberEnumeration.ExtraTimeInHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInRegularHolidays();
                                resultRow[cardNumberR2TString] = calculationResult.TimeSummary.GetR2TExtraTimeInRegularHolidays();
                                break;
                            case CardNumberEnumeration.ExtraTimeInRegularNight:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInRegularNights();
                                resultRow[cardNumberR2TString] = calculationResult.TimeSummary.GetR2TExtraTimeInRegularNights();
                                break;
                            case CardNumberEnumeration.ExtraTimeIn2_93:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInSpecial();
                                resultRow[cardNumberR2TString] = calculationResult.TimeSummary.GetR2TExtraTimeInSpecial();
                                break;
                            case CardNumberEnumeration.ExtraTimeInSpecialHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInSpecialHolidays();
                                resultRow[cardNumberR2TString] = calculationResult.TimeSummary.GetR2TExtraTimeInSpecialHolidays();
                                break;
                            case CardNumberEnumeration.ExtraTimeInSpecialNight:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInSpecialNights();
                                resultRow[cardNumberR2TString] = calculationResult.TimeSummary.GetR2TExtraTimeInSpecialNights();
                                break;
                            // From here through ExtraTimeRegularNight the cases read getters whose
                            // names carry Dummy or AsDummyTime. Like most cases in this switch,
                            // they fill only the main column.
                            case CardNumberEnumeration.DummyExtraTime:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetDummyExtraTimeMinutes();
                                break;
                            case CardNumberEnumeration.DummyExtraTimeNormal:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInHolidaysAsDummyTime();
                                break;
                            case CardNumberEnumeration.DummyExtraTimeHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInEndOfWeekAsDummyTime();
                                break;
                            case CardNumberEnumeration.DummyExtraTimeWorkingHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetExtraTimeInOfficialHolidaysAsDummyTime();
                                break;
                            case CardNumberEnumeration.ExtraTimeRegular:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularOvertimeAsDummyTime();
                                break;
                            case CardNumberEnumeration.ExtraTimeRegularWorkingHoliday:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularOvertimeInHolidaysAsDummyTime();
                                break;
                            case CardNumberEnumeration.ExtraTimeRegularNight:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetRegularNightOvertimeAsDummyTime();
                                break;
                            case CardNumberEnumeration.EarlyInMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetEarlyInMinutes();
                                break;
                            case CardNumberEnumeration.ShiftMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftMinutes();
                                break;
                            case CardNumberEnumeration.Timelessness:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetNotExistInPresenceMinutes();
                                break;
                            case CardNumberEnumeration.HourlyEmployeeRegularTime:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetHourlyEmplyeeRegularMinutes();
                                break;
                            case CardNumberEnumeration.TotalWorkedHolidayMinutes:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetWorkedHolidayMinutes();
                                break;
                            case CardNumberEnumeration.TotalMinutesGroupingTime:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetTotalMinutesIncludingGroupedTime();
                                break;
                            case CardNumberEnumeration.OvertimeMinutesG:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetOvertimeMinutesIncludingGroupedTime();
                                break;
                            case CardNumberEnumeration.GroupingDifference:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetDifferenceBetweenGroupedAndUngroupedTime();
                                break;
                            // Hour1 to Hour5 each read their own numbered getter; the Hour cases
                            // after them read the GetShiftHours getters.
                            case CardNumberEnumeration.Hour1:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetHour1();
                                break;
                            case CardNumberEnumeration.Hour2:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetHour2();
                                break;
                            case CardNumberEnumeration.Hour3:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetHour3();
                                break;
                            case CardNumberEnumeration.Hour4:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetHour4();
                                break;
                            case CardNumberEnumeration.Hour5:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetHour5();
                                break;
                            case CardNumberEnumeration.Hour137:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursBefore75();
                                break;
                            case CardNumberEnumeration.Hour75_99:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursAfter75();
                                break;
                            case CardNumberEnumeration.Hour100:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursAfter100();
                                break;
                            case CardNumberEnumeration.Hour120:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursAfter120();
                                break;
                            case CardNumberEnumeration.Hour121:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursBefore121();
                                break;
                            case CardNumberEnumeration.Hour133:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursAfter133();
                                break;
                            case CardNumberEnumeration.Hour134:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursAfter134();
                                break;
                            case CardNumberEnumeration.Hour140:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursAfter140();
                                break;
                            case CardNumberEnumeration.Hour1_340:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursBefore340();
                                resultRow[cardNumberR2TString] = calculationResult.TimeSummary.GetShiftHoursBefore340();
                                break;
                            // Fills the main column from GetShiftHoursAfter340 and the R2T column
                            // from GetR2TShiftHoursAfter340, so like the two-value extra-time
                            // cases it needs a Single card.
                            case CardNumberEnumeration.Hour341_140:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetShiftHoursAfter340();
                                resultRow[cardNumberR2TString] = calculationResult.TimeSummary.GetR2TShiftHoursAfter340();
                                break;
                            case CardNumberEnumeration.HourNoBonus_0:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetHourlyEmplyeeNoBonusMinutes();
                                break;
                            case CardNumberEnumeration.HourBonus_1:
                                resultRow[cardNumberString] = calculationResult.TimeSummary.GetHourlyEmplyeeWithBonusMinutes();
                                break;
                            // Any card number with no case above, including a value that matches
                            // no CardNumberEnumeration member, writes 0 to the main column rather
                            // than leaving it DBNull. For a Single card the R2T column stays
                            // DBNull.
                            default:
                                resultRow[cardNumberString] = 0;
                                break;
                        }
                    }
                }
            }
            // Every row is still in the Added state when the table is returned, because
            // AcceptChanges is never called here.
            return calculationSheetResultsDataTable;
        }
    }
}
