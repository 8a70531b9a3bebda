/*
 * Builds a "DailyWork" DataTable in which each employee gets either one error row or one row per
 * kartable day. Fixed columns come first, then four text columns per day and one per branch card.
 * BuildEmployeeErrorsAndFlags picks each employee's path, and BuildDayDataRow fills day rows from
 * the same cards and day count used to lay out the columns.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using System.Data.SqlClient;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        private static DataTable BuildDailyWorkTable(List<CalculationEmployeeWorkData> employeesData, List<BranchCard> cards, int numberOfDays)
        {
            var calculationResult = new DataTable();
            calculationResult.TableName = "DailyWork";
            var dc = calculationResult.Columns.Add("Emp_No", typeof(Int32));
            var errorCol = calculationResult.Columns.Add("Errors");
            var flagCol = calculationResult.Columns.Add("Flags");
            var dateCol = calculationResult.Columns.Add("Date");
            var shiftCol = calculationResult.Columns.Add("Shift_No");
            var mom = calculationResult.Columns.Add("MorMam");
            var dst = calculationResult.Columns.Add("DayState");
            var rmz = calculationResult.Columns.Add("IsRamezan");

            // Day groups run from 1 to numberOfDays - 1, capped at 30 by the break: numberOfDays
            // 31 gives Date1..Date30, and 40 gives the same 30 groups.
            for (int day = 1; day < numberOfDays; ++day)
            {
                if (day >= 31) break;
                calculationResult.Columns.Add(string.Format("Date{0}", day));
                calculationResult.Columns.Add(string.Format("Time{0}", day));
                calculationResult.Columns.Add(string.Format("Status{0}", day));
                calculationResult.Columns.Add(string.Format("Modify{0}", day));
            }
            foreach (var card in cards)
            {
                // Column names must be unique, so two cards with the same CardNumber make Add
                // throw.
                calculationResult.Columns.Add(string.Format("CardNumber{0}", card.CardNumber));
            }
            foreach (var employeeData in employeesData)
            {
                var data = BuildEmployeeErrorsAndFlags(employeeData);
                // A non-null ErrorBits means the employee gets only this single row with Emp_No,
                // Errors and Flags, and no day rows.
                if (data.ErrorBits != null)
                {
                    var err = data.ErrorBits.Value;
                    var row = calculationResult.NewRow();
                    calculationResult.Rows.Add(row);
                    row["Emp_No"] = employeeData.Empno;
                    row["Errors"] = (int)err;
                    if (data.Flags != null)
                    {
                        // Flags are stored as their integer values joined by commas, e.g. "3,7";
                        // with null Flags the cell stays DBNull.
                        row["Flags"] = string.Join(",", data.Flags.Select(x => (int) x).ToArray());
                    }
                }
                else
                {
                    var days = employeeData.KartableDays;
                    // One row per kartable day, each filled by BuildDayDataRow.
                    for (int di = 0; di < days.Length; ++di)
                    {
                        var day = days[di];
                        var row = calculationResult.NewRow();

                        calculationResult.Rows.Add(BuildDayDataRow(row, employeeData, day, cards, numberOfDays, "Emp_No"));
                    }
                }
            }

            return calculationResult;
        }
    }
}
