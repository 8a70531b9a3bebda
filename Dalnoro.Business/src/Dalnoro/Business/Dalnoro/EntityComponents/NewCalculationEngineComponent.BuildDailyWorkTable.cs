/*
 * Builds an in-memory table named "DailyWork" that turns calculated employee work data into rows.
 * The columns are fixed employee and day fields, four log columns for each day index, and one
 * column per branch card. For each employee, CollectErrorsAndFlags decides the row shape. If it
 * reports a status, one error row holds the status and flags. Otherwise FillAttendanceRow fills
 * one row per work date against the same cards and day count.
 */
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        private static DataTable BuildDailyWorkTable(List<NewCalculationEmployeeWorkData> allWorks, List<NewBranchCard> cards, int days)
        {
            //Initialize the Table object to contain the data
            DataTable t = new DataTable();
            t.TableName = "DailyWork";

            //Basic information
            DataColumn empNo = t.Columns.Add("Emp_No", typeof(int));
            // These columns are given no type, so they hold strings, and the integer status
            // assigned to "Errors" is stored as its text.
            DataColumn error = t.Columns.Add("Errors");
            DataColumn flags = t.Columns.Add("Flags");
            DataColumn date = t.Columns.Add("Date");
            DataColumn shiftNo = t.Columns.Add("Shift_No");
            DataColumn mormam = t.Columns.Add("MorMam");
            DataColumn state = t.Columns.Add("DayState");
            DataColumn isRamezan = t.Columns.Add("IsRamezan");

            //Days
            for (int d = Singletons.EmbeddedDataReader.ReadInt32(25312); d < days; d += Singletons.EmbeddedDataReader.ReadInt32(25320))
            {
                // Log columns are added only while d stays below this second bound, so a larger
                // days value does not add more of them.
                if (d < Singletons.EmbeddedDataReader.ReadInt32(25316))
                {
                    // The column names carry the day index, so d = 3 gives Date3, Time3, Status3
                    // and Modify3.
                    DataColumn logDate = t.Columns.Add(string.Format("Date{0}", d));
                    DataColumn logTime = t.Columns.Add(string.Format("Time{0}", d));
                    DataColumn logStatus = t.Columns.Add(string.Format("Status{0}", d));
                    DataColumn logManual = t.Columns.Add(string.Format("Modify{0}", d));
                }
            }

            //Cards
            foreach (NewBranchCard card in cards)
            {
                // Columns are named by card number, so two cards sharing a number make Columns.Add
                // throw DuplicateNameException.
                DataColumn logCard = t.Columns.Add(string.Format("CardNumber{0}", card.CardNumber));
            }

            //Rows
            foreach (NewCalculationEmployeeWorkData work in allWorks)
            {
                DtoNewCalculationErrorsAndFlags errors = CollectErrorsAndFlags(work);
                //Row preface
                DataRow r = null;
                // When a status is present, the employee gets only this summary row and none of
                // their work dates are written.
                OperationResultStatus? status = errors.Status;
                if (status.HasValue)
                {
                    t.Rows.Add(r = t.NewRow());
                    r["Emp_No"] = work.EmpNo;
                    r["Errors"] = (int)status.Value;
                    // When DailyFlags is null, the Flags cell stays DBNull.
                    if (errors.DailyFlags != null)
                    {
                        DataRow r2 = r;
                        string text = "Flags";
                        string text2 = ",";
                        CalculationProcessFlags[] dailyFlags = errors.DailyFlags;

                        // Flags are stored as their integer values joined by commas, so flags with
                        // values 2 and 5 become "2,5".
                        var source = dailyFlags.Select((CalculationProcessFlags x) => (int)x);
                        string text3 = string.Join(text2, source.ToArray());
                        r2[text] = text3;
                    }
                }
                else
                {
                    // An empty WorkDates array adds no rows for this employee.
                    int[] employeeWorkDates = work.WorkDates;
                    for (int i = 0; i < employeeWorkDates.Length; i++)
                    {
                        int time = employeeWorkDates[i];
                        r = t.NewRow();
                        // FillAttendanceRow gets the cards and days that shaped the columns, and
                        // the row it returns is the one added.
                        t.Rows.Add(FillAttendanceRow(r, work, time, cards, days, "Emp_No"));
                    }
                }
            }
            return t;
        }
    }
}
