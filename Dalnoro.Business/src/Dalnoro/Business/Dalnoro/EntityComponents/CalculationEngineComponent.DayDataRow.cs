/*
 * Fills one DataRow with an employee's report data for a single day of the selected shift. The row
 * gets the employee id, the day's date, shift and MorMam values, a comma-separated string of flag
 * codes and the day state. It then gets the punch slots from the day's Details and one value per
 * branch card. Card values come from the day's final daily work parameters, or from parameters
 * built from the preset job detail when the day has none. The row passed in is changed in place
 * and returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent 
    {
        /// <summary>
        /// numberOfDatesIntervalToReport is the exclusive upper bound on the slot column suffix,
        /// not a count of slots.
        /// </summary>
        private static DataRow BuildDayDataRow(DataRow dr, CalculationEmployeeWorkData result, int shiftId, List<BranchCard> cards, int numberOfDatesIntervalToReport, string barcode)
        {
            var errorsAndFlags = BuildEmployeeErrorsAndFlags(result);
            var resultDailyData = result.CalculationEmployeeWorkDataDaysInInterval.GetSelectedShiftDayData(shiftId);

            var dailyDataParameters =
                resultDailyData.DetailOfDayContractWork.CalculationDailyWorkParameterFinal ??
                result.CalculationEmployeeWorkContractDetails.PresetJobDetail.CreateDailyWorkParameter();

            int? shiftNumber = resultDailyData.ShiftNumber.ToNonNullableInt2();

            // MorMam stays null, and so is written as null, when the day has no calculated value.
            int? morMam = null;

            if (resultDailyData.CalculatedMorMam != null)
                morMam = resultDailyData.CalculatedMorMam.ToNonNullableInt();

            var errorsAndFlagsText = string.Empty;

            if (errorsAndFlags.Any())
                errorsAndFlagsText = string.Join(",", errorsAndFlags.Select(m => (int) m).ToArray());

            var selectedProcessFlags = resultDailyData.SelectedProcessFlags;

            if (selectedProcessFlags.IsCollectionNotNullOrEmpty())
                errorsAndFlagsText += "," + string.Join(",", selectedProcessFlags.Select(m => (int)m).ToArray());

            // The column name here is the barcode argument itself, and the value written is the
            // employee id.
            dr.SetValue5(barcode, result.EmployeeMainDetail.EmployeeMainDetailEmployeeId);
            dr.SetValue5("Date", resultDailyData.Date.ToDateTime2());
            dr.SetValue5("Shift_No", shiftNumber);
            dr.SetValue5("MorMam", morMam);
            dr.SetValue5("Flags", errorsAndFlagsText);

            dr.SetValue5("IsRamezan", resultDailyData.IsRamezan);
            dr.SetValue5("DayState", (byte) DeriveDayState(resultDailyData));

            // Each slot takes a step of 8 in the column suffix, and slot k uses suffix FirstDate +
            // 8k. With numberOfDatesIntervalToReport equal to FirstDate + 24, the loop writes
            // suffixes FirstDate, FirstDate + 8 and FirstDate + 16 for Details 0, 1 and 2.
            for (int i = (int) DateColumnNumbering.FirstDate; i < numberOfDatesIntervalToReport; i += 8)
            {

                int detailIndex = (i - (int) DateColumnNumbering.FirstDate) / 8;

                // A slot is written only if its position from FirstDate indexes into Details;
                // other slot columns keep their existing values.
                if (detailIndex < resultDailyData.Details.Length)
                {

                    dr.SetValue5($"Date{i}", resultDailyData.Details[detailIndex].Date.ToDateTime2());

                    dr.SetValue5($"Time{i}", resultDailyData.Details[detailIndex].Time.ToTimeOnly());

                    dr.SetValue5($"Status{i}", (short) resultDailyData.Details[detailIndex].Status.ToNonNullableInt());

                    dr.SetValue5($"Modify{i}", resultDailyData.Details[detailIndex].Modify.ToNullableInt());
                }
            }


            foreach (var cd in cards)
            {
                var columnName = $"CardNumber{(int)cd.GetCardNumberEnumeration()}";

                // Fingerprint employees get OK in every card column, whatever the day's parameters
                // hold.
                if (result.EmployeeMainDetail.EmployeeMainDetailIsFingerPrint == true)
                {
                    dr.SetValue5(columnName, EngineConstants.OK);
                    continue;
                }

                // Otherwise a card shows OK when the interval data reports a single entrance for
                // the bad calculation code, and the card number configured for that position when
                // it does not. Enum values outside First to Fifth leave their column unwritten.
                switch (cd.GetCardNumberEnumeration())
                {
                    case CardNumberEnumeration.First:
                        dr.SetValue5(columnName, result.CalculationEmployeeWorkDataDaysInInterval.IsOneEntrance(EngineConstants.BadCalculationCode) ? EngineConstants.OK : dailyDataParameters.DailyParameterCardNumberFirst);
                        break;
                    case CardNumberEnumeration.Second:
                        dr.SetValue5(columnName, result.CalculationEmployeeWorkDataDaysInInterval.IsOneEntrance(EngineConstants.BadCalculationCode) ? EngineConstants.OK : dailyDataParameters.DailyParameterCardNumberSecond);
                        break;
                    case CardNumberEnumeration.Third:
                        dr.SetValue5(columnName, result.CalculationEmployeeWorkDataDaysInInterval.IsOneEntrance(EngineConstants.BadCalculationCode) ? EngineConstants.OK : dailyDataParameters.DailyParameterCardNumberThird);
                        break;
                    case CardNumberEnumeration.Fourth:
                        dr.SetValue5(columnName, result.CalculationEmployeeWorkDataDaysInInterval.IsOneEntrance(EngineConstants.BadCalculationCode) ? EngineConstants.OK : dailyDataParameters.DailyParameterCardNumberFourth);
                        break;
                    case CardNumberEnumeration.Fifth:
                        dr.SetValue5(columnName, result.CalculationEmployeeWorkDataDaysInInterval.IsOneEntrance(EngineConstants.BadCalculationCode) ? EngineConstants.OK : dailyDataParameters.DailyParameterCardNumberFifth);
                        break;
                }
            }

            // The same row instance that was passed in is returned after being filled.
            return dr;
        }

    }
}
