/*
 * Builds a right-to-left Excel summary of per-employee work data and returns the saved workbook as
 * bytes. It first fetches each listed employee's log summary for the Persian year and month of the
 * first item, keyed by employee id. It then writes a title in row 1, column headings in row 4 and
 * one data row per list item from row 5. Fixed identity columns come first, followed by one or two
 * columns for each entry of headerInfo.Gardeshgari; the header loop and the data loop must advance
 * the column the same way, or values drift under the wrong headings. Rows whose status check
 * yields a value get a message and a red fill instead of card values. The workbook is saved to a
 * timestamped file in the site upload folder, and that file is read back whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.IO;
using Dalnoro.Business.Dalnoro.Dto;

using Dalnoro.Business.Shared.Components;
using Dalnoro.CustomRoutine;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {


        /// <summary>
        /// Returns the bytes of the saved .xlsx file. dayList may be null or empty; then only the
        /// title and header rows are written, and the sheet is neither auto-fitted nor switched to
        /// right-to-left. headerInfo is dereferenced without a null check in every path, so a null
        /// headerInfo ends the method with an exception once the package is open. The file written
        /// here stays on disk after its bytes are read.
        /// </summary>
        byte[] BuildSummaryExcelFile(List<NewCalculationEmployeeWorkData> dayList, SummaryStatusExcelFileInfo headerInfo)
        {

            // Files go to an ExcellFiles\Karkard subfolder of the configured site upload folder.
            // The path is joined by plain string concatenation with backslash separators, not
            // Path.Combine, so the result depends on how the configured folder value ends.
            var folderPath = DalnoroGeneralSettingManager.Instance.GetSiteUploadFolder() + @"\ExcellFiles\Karkard\";

            // The name carries the local time down to milliseconds. Two calls in different
            // milliseconds get distinct files, while two calls in the same millisecond build the
            // same name, which the delete below deals with.
            var fileName = folderPath + string.Format("Summary-{0}.xlsx", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-fff"));
           
            
            // Directory.CreateDirectory also creates any missing parent folders along the path, so
            // a fresh upload folder needs no extra setup.
            if (!Directory.Exists(folderPath))
            {
                var dir = Directory.CreateDirectory(folderPath);
            }

            // ExcelPackage opens an existing file at its path, so a leftover file with this name
            // is removed first. Otherwise the package would start from that workbook, and adding a
            // second sheet named Summary would fail.
            if (File.Exists(fileName))
                File.Delete(fileName);

            // Maps employee id to that employee's log summary for the chosen month. It stays empty
            // when dayList is null or empty, and any row whose employee is missing from it gets no
            // identity columns.
            var summaryDictionary = new Dictionary<long, NewDalnoroLogEmployeeSummary>();

            if (dayList != null)
            {
                // The lookup needs dayList[0], so it runs only when at least one item exists.
                if (dayList.Any())
                {
                    // The ids of all items are sent in a single request rather than one lookup per
                    // row.
                    var empIds = dayList.Select(x => x.EmployeeId).ToList();
                    var empComp = new NewDalnoroEmployeeComponent(this.SettingManager, this.LogManager, this.ContainerManager);
                    // PersianDateTime converts the first item's Gregorian Date into the Persian
                    // calendar, and its Year is used for the query.
                    var monthPersianDate = new PersianDateTime(dayList[0].Date);
                    var year = monthPersianDate.Year;
                    // The month also comes from the first item only. Every employee's summary is
                    // therefore fetched for that one Persian month, and items dated in another
                    // month still get it.
                    var firstMonth = new PersianDateTime(dayList[0].Date);

                    // One call covers all listed employees for the chosen year and month. ToList
                    // materialises the result before the dictionary is filled.
                    var summaryList = empComp.GetLogEmployeeSummaries(empIds, year, firstMonth.Month).ToList();

                    foreach (var sum in summaryList)
                    {
                        // Dictionary.Add throws if two summaries share an EmployeeID. This code
                        // sits outside the per-row try, so such a duplicate ends the whole method
                        // before any workbook exists.
                        summaryDictionary.Add(sum.EmployeeID, sum);
                    }
                }
            }
            // The package is bound to the target path, but nothing reaches disk until Save. The
            // using block disposes it before the file is read back at the end.
            using (var excelFile = new ExcelPackage(new FileInfo(fileName)))
            {

                // This is the single worksheet that receives every cell below. Its name must be
                // unique within the package.
                var sheet = excelFile.Workbook.Worksheets.Add("Summary");
               
                // Row 1 holds only the title. Rows 2 and 3 stay empty, row 4 is the header row and
                // the data starts at row 5.
                sheet.Cells[1, 1].Value = headerInfo.Title;

                // headerLoc is the first card column and stays fixed for both loops. currentPos
                // starts there and ends as the column just past the last card column, where a
                // flagged row's message goes.
                int headerLoc;
                int currentPos;
                // With the code column shown there are seven fixed header columns and the card
                // columns start at 8. Without it there are six and the card columns start at 7.
                // The data rows below follow the same split through the same flag.
                if (headerInfo.ShowEmployeeCode)
                {
                    sheet.Cells[4, 1].Value = headerInfo.Title;
                    sheet.Cells[4, 2].Value = headerInfo.EmployeeCodeHeader;
                    sheet.Cells[4, 3].Value = headerInfo.InOutHeader1;
                    sheet.Cells[4, 4].Value = headerInfo.InOutHeader2;
                    sheet.Cells[4, 5].Value = headerInfo.InOutHeader3;
                    sheet.Cells[4, 6].Value = headerInfo.DayHeader;
                    sheet.Cells[4, 7].Value = headerInfo.TimeStampHeader;
                    headerLoc = 8;
                    currentPos = 8;
                }
                else
                {
                    // This branch has one fixed column fewer: every heading after the first moves
                    // one column left, and the card columns start one column earlier.
                    sheet.Cells[4, 1].Value = headerInfo.Title;
                    sheet.Cells[4, 2].Value = headerInfo.InOutHeader1;
                    sheet.Cells[4, 3].Value = headerInfo.InOutHeader2;
                    sheet.Cells[4, 4].Value = headerInfo.InOutHeader3;
                    sheet.Cells[4, 5].Value = headerInfo.DayHeader;
                    sheet.Cells[4, 6].Value = headerInfo.TimeStampHeader;
                    headerLoc = 7;
                    currentPos = 7;
                }

                // Each entry of Gardeshgari becomes one heading, or two for FinalBalance and
                // RemainingLeave, written left to right in list order. The data loop walks the
                // same list in the same order, so reordering the list moves both together.
                if (headerInfo.Gardeshgari != null)
                {
                    // An empty list is treated like null: no card headings are written, and
                    // currentPos stays at headerLoc.
                    if (headerInfo.Gardeshgari.Any())
                    {
                        var position = headerLoc;

                        foreach (var gardesh in headerInfo.Gardeshgari)
                        {
                            // FinalBalance takes two header cells: its registration name, then
                            // headerInfo.MinuteHeader in the next column, matching the two value
                            // columns each data row writes for it.
                            if (gardesh.CardNumber == CardNumberEnumeration.FinalBalance)
                            {
                                sheet.Cells[4, position].Value = gardesh.RegistrationName;
                                position += 1;
                                sheet.Cells[4, position].Value = headerInfo.MinuteHeader;
                            }
                            else if (gardesh.CardNumber == CardNumberEnumeration.RemainingLeave)
                            {
                                // RemainingLeave also takes two cells, but its second heading is a
                                // fixed literal label rather than headerInfo.MinuteHeader, so
                                // changing MinuteHeader does not change it.
                                sheet.Cells[4, position].Value = gardesh.RegistrationName;
                                position += 1;
                                sheet.Cells[4, position].Value = "مانده دقیقه";
                            }
                            else
                            {
                                // Every other card, including ones the data loop fills with a
                                // default zero, takes exactly one heading.
                                sheet.Cells[4, position].Value = gardesh.RegistrationName;
                            }
                            // This step is shared by all branches. Single-column cards move one
                            // column, while the two-column cards, already moved once, end two
                            // columns on. Example: code column shown and cards [FinalBalance,
                            // WorkTime] put headings at 8, 9 and 10 and leave position at 11.
                            position += 1;
                        }

                        // currentPos changes only when the list has entries. In the example above
                        // it becomes 11, the first column after all card headings.
                        currentPos = position;
                    }
                }

                if (dayList != null)
                {
                    // Data rows are written only for a non-empty list. The same check guards the
                    // auto-fit and right-to-left steps after the loop.
                    if (dayList.Any())
                    {
                        // Each item becomes one row whatever its employee, so an employee with
                        // several items gets several rows, each with the same identity values.
                        for (int i = 0; i < dayList.Count(); i++)
                        {
                            // A failure inside one row is caught and logged below. A bad item
                            // therefore leaves its row partly filled, and the loop moves on to the
                            // next item.
                            try
                            {
                                var item = dayList[i];
                                // Row 5 is the first data row, just under the headings in row 4.
                                // For example, the third item (i = 2) lands on row 7.
                                var row = i + 5;
                                // When the employee has no summary, empSumary comes back null. The
                                // identity columns are then skipped, but the row still gets its
                                // status message or card values, and column 1 stays empty too.
                                var getSummary = summaryDictionary.TryGetValue(item.EmployeeId, out NewDalnoroLogEmployeeSummary empSumary);

                                if (empSumary != null)
                                {
                                    // Column 1 always gets the item's EmployeeId. With the code
                                    // column shown, each summary field sits one column further
                                    // right, following the seven versus six fixed columns chosen
                                    // above.
                                    if (headerInfo.ShowEmployeeCode)
                                    {
                                        sheet.Cells[row, 1].Value = item.EmployeeId;
                                        sheet.Cells[row, 2].Value = empSumary.EmployeeCode;
                                        sheet.Cells[row, 3].Value = empSumary.Firstname;
                                        sheet.Cells[row, 4].Value = empSumary.Surname;
                                        sheet.Cells[row, 5].Value = empSumary.BankAccountNumber;
                                        sheet.Cells[row, 6].Value = empSumary.UnitName;
                                        sheet.Cells[row, 7].Value = empSumary.JobTitle;
                                    }
                                    else
                                    {
                                        // The layout without the code column ends at column 6, so
                                        // the card values starting at headerLoc 7 follow directly.
                                        sheet.Cells[row, 1].Value = item.EmployeeId;
                                        sheet.Cells[row, 2].Value = empSumary.Firstname;
                                        sheet.Cells[row, 3].Value = empSumary.Surname;
                                        sheet.Cells[row, 4].Value = empSumary.BankAccountNumber;
                                        sheet.Cells[row, 5].Value = empSumary.UnitName;
                                        sheet.Cells[row, 6].Value = empSumary.JobTitle;
                                    }
                                }

                                // The status check runs after the identity columns are written, so
                                // a flagged row keeps them. What makes a status present is decided
                                // inside CollectErrorsAndFlags and GetOperationResultEnumStatus.
                                var resState = CollectErrorsAndFlags(item).GetOperationResultEnumStatus();
                                if (resState.HasValue)
                                {
                                    // The message goes to currentPos, the column just past the
                                    // card headings, for example column 11 in the two-card example
                                    // above.
                                    var r = sheet.Cells[row, currentPos];
                                    var sentence = headerInfo.Message;
                                    // headerInfo.Message is used as a format string, and its {0}
                                    // placeholder receives the status as its integer value.
                                    var paramsList = new object[] { (int)resState.Value };

                                    // string.Format throws a FormatException if the message refers
                                    // to an index above {0}. The row handler catches it, so that
                                    // row gets neither the message nor the red fill.
                                    r.Value = string.Format(sentence, paramsList);
                                    // The fill is set on the whole sheet row, not only on the used
                                    // cells. SetColor(255, 255, 0, 0) takes alpha, red, green and
                                    // blue, which gives opaque red.
                                    sheet.Row(row).Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    sheet.Row(row).Style.Fill.BackgroundColor.SetColor(255, 255, 0, 0);
                                    // continue skips the card columns, so a flagged row shows only
                                    // its identity values and the message.
                                    continue;
                                }

                                // Cards are written only when the header loop also wrote headings
                                // for them, since both loops check Gardeshgari the same way.
                                if (headerInfo.Gardeshgari != null)
                                {
                                    if (headerInfo.Gardeshgari.Any())
                                    {
                                        // column walks the same positions as the header loop and
                                        // starts at headerLoc. Each value lands under its heading
                                        // only while both loops advance identically for every
                                        // card.
                                        var column = headerLoc;

                                        foreach (var gardesh in headerInfo.Gardeshgari)
                                        {
                                            // hozour holds most per-card figures. A few cases read
                                            // from item or item.PreviousHozour instead.
                                            var hozour = item.Hozour;
                                            // cell is taken before the switch, so it always points
                                            // at the card's first column, even in the cases that
                                            // later move column.
                                            var cell = sheet.Cells[row, column];
                                            // CardTimerCounter chooses, for cards that support
                                            // both forms, between a minute total shown as a
                                            // duration and a day or count value. Cases without
                                            // such a branch ignore it.
                                            var isTimer = gardesh.CardTimerCounter == CardTimerCounterEnumeration.Timer;

                                            // Each case fills the cell at column, and the step
                                            // after the switch moves one column on. Only
                                            // FinalBalance and RemainingLeave also advance column
                                            // inside the case, taking two columns like their
                                            // headings.
                                            switch (gardesh.CardNumber)
                                            {
                                                case CardNumberEnumeration.FinalBalance:
                                                    if (isTimer)
                                                    {
                                                        // The minute total is split across two columns, the
                                                        // quotient by 60 and then the remainder. An integral
                                                        // value of 135 gives 2 and 15. Both cells keep the
                                                        // general number format rather than [hh]:mm.
                                                        sheet.Cells[row, column].Value = item.FinalBalanceStateWorkHourX / 60;
                                                        column += 1;
                                                        sheet.Cells[row, column].Value = item.FinalBalanceStateWorkHourX % 60;
                                                    }
                                                    else
                                                    {
                                                        // The counter form fills only the first of the two
                                                        // reserved columns. The column is advanced past the
                                                        // empty minutes column, so the next item starts two
                                                        // columns on, matching the header.
                                                        cell.Value = item.FinalBalanceStateWorkCountOff;
                                                        column += 1;
                                                    }
                                                    break;
                                                // RemainingLeave always fills two columns. The first
                                                // holds the hour duration or the day count,
                                                // depending on isTimer.
                                                case CardNumberEnumeration.RemainingLeave:
                                                    if (isTimer)
                                                    {
                                                        // The bracketed hour code lets durations longer than
                                                        // a day keep counting hours. For example, 1530
                                                        // minutes shows as 25:30 instead of 01:30.
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.RemainingLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        // The counter form writes the day figure as a plain
                                                        // number with no format.
                                                        cell.Value = hozour.RemainingLeaveDay;
                                                    }
                                                    // The remaining-minutes value goes into the second
                                                    // column in both forms, under the second
                                                    // RemainingLeave heading.
                                                    column += 1;
                                                    sheet.Cells[row, column].Value = hozour.RemainingLeaveMinute;
                                                    break;
                                                // TeleWork takes one column. Its timer form shows
                                                // TeleWorkHour as a duration.
                                                case CardNumberEnumeration.TeleWork:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.TeleWorkHour);
                                                    }
                                                    else
                                                    {
                                                        // The counter form does not read a stored day count.
                                                        // It asks hozour for the telework days between the
                                                        // work rule's start and end dates, so a null
                                                        // WorkRule throws here and is caught by the row
                                                        // handler.
                                                        cell.Value = hozour.GetTeleWorkDay(item.WorkRule.StartDate, item.WorkRule.EndDate);
                                                    }
                                                    break;
                                                case CardNumberEnumeration.PreviousMonthBalance:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    // The previous month's balance comes from
                                                    // item.PreviousHozour, not hozour, and is always
                                                    // shown as a duration whatever the timer setting
                                                    // says.
                                                    cell.Value = TimeSpan.FromMinutes(item.PreviousHozour.PreviousMonthBalance);
                                                    break;
                                                case CardNumberEnumeration.TotalPresenceTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    // TotalPresenceTime is read from the item itself
                                                    // rather than from hozour, again as a duration.
                                                    cell.Value = TimeSpan.FromMinutes(item.TotalPresenceTime);
                                                    break;

                                                case CardNumberEnumeration.WorkTime:
                                                    // From here through ShiftChangeOvertime every case
                                                    // follows one pattern: a single hozour minute field
                                                    // shown as [hh]:mm in one column, ignoring isTimer.
                                                    // A new duration card can copy any of them.
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.WorkTime);
                                                    break;
                                                case CardNumberEnumeration.PresenceTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.PresenceTime);
                                                    break;
                                                case CardNumberEnumeration.OvertimeBeforeShift:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.OvertimeBeforeShift);
                                                    break;
                                                case CardNumberEnumeration.OvertimeAfterShift:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.OvertimeAfterShift);
                                                    break;
                                                case CardNumberEnumeration.OvertimeHoliday:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.OvertimeHoliday);
                                                    break;
                                                case CardNumberEnumeration.OverTimeNight:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.OvertimeNight);
                                                    break;
                                                case CardNumberEnumeration.OvertimeFriday:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.OvertimeFriday);
                                                    break;
                                                case CardNumberEnumeration.TotalOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.TotalOvertime);
                                                    break;
                                                case CardNumberEnumeration.Delay:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.Delay);
                                                    break;
                                                case CardNumberEnumeration.EarlyLeave:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.EarlyLeave);
                                                    break;
                                                case CardNumberEnumeration.HourlyAbsence:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.HourlyAbsence);
                                                    break;
                                                case CardNumberEnumeration.TotalDeduction:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.TotalDeduction);
                                                    break;
                                                case CardNumberEnumeration.NightWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.NightWork);
                                                    break;
                                                case CardNumberEnumeration.FridayWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.FridayWork);
                                                    break;
                                                case CardNumberEnumeration.HolidayWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.HolidayWork);
                                                    break;
                                                case CardNumberEnumeration.ShiftWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.ShiftWork);
                                                    break;
                                                case CardNumberEnumeration.AgreementWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.AgreementWork);
                                                    break;
                                                case CardNumberEnumeration.HomeWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.HomeWork);
                                                    break;
                                                case CardNumberEnumeration.EmergencyWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.EmergencyWork);
                                                    break;
                                                case CardNumberEnumeration.ShiftTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.ShiftTime);
                                                    break;
                                                case CardNumberEnumeration.RequiredWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.RequiredWork);
                                                    break;
                                                case CardNumberEnumeration.DeficitWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.DeficitWork);
                                                    break;
                                                case CardNumberEnumeration.LostTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.LostTime);
                                                    break;
                                                case CardNumberEnumeration.OffDutyTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.OffDutyTime);
                                                    break;
                                                case CardNumberEnumeration.WaitingTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.WaitingTime);
                                                    break;
                                                // The carried, approved and unapproved overtime
                                                // figures are likewise plain minute totals turned
                                                // into durations.
                                                case CardNumberEnumeration.CarriedOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.CarriedOvertime);
                                                    break;
                                                case CardNumberEnumeration.ApprovedOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.ApprovedOvertime);
                                                    break;
                                                case CardNumberEnumeration.UnapprovedOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.UnapprovedOvertime);
                                                    break;
                                                case CardNumberEnumeration.StandbyTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.StandbyTime);
                                                    break;
                                                case CardNumberEnumeration.TrainingTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.TrainingTime);
                                                    break;
                                                case CardNumberEnumeration.SportTime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.SportTime);
                                                    break;
                                                case CardNumberEnumeration.ShiftOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.ShiftOvertime);
                                                    break;
                                                case CardNumberEnumeration.ShiftDeficit:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.ShiftDeficit);
                                                    break;
                                                case CardNumberEnumeration.PaidBreak:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.PaidBreak);
                                                    break;
                                                case CardNumberEnumeration.UnpaidBreak:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.UnpaidBreak);
                                                    break;
                                                case CardNumberEnumeration.SurplusWork:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.SurplusWork);
                                                    break;
                                                case CardNumberEnumeration.WeekendOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.WeekendOvertime);
                                                    break;
                                                case CardNumberEnumeration.EmergencyOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.EmergencyOvertime);
                                                    break;
                                                case CardNumberEnumeration.HolidayOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.HolidayOvertime);
                                                    break;
                                                case CardNumberEnumeration.NightOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.NightOvertime);
                                                    break;
                                                case CardNumberEnumeration.AgreementOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.AgreementOvertime);
                                                    break;
                                                case CardNumberEnumeration.RemoteOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.RemoteOvertime);
                                                    break;
                                                case CardNumberEnumeration.MissionOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.MissionOvertime);
                                                    break;
                                                case CardNumberEnumeration.ShiftChangeOvertime:
                                                    cell.Style.NumberFormat.Format = "[hh]:mm";
                                                    cell.Value = TimeSpan.FromMinutes(hozour.ShiftChangeOvertime);
                                                    break;

                                                // From EntitlementLeave through CaregiverLeave each
                                                // case has two forms. The timer form shows the
                                                // matching Hour field as a duration, and the counter
                                                // form writes the matching Day field as a plain
                                                // number, one column either way.
                                                case CardNumberEnumeration.EntitlementLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.EntitlementLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.EntitlementLeaveDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.SickLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.SickLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.SickLeaveDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.UnpaidLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.UnpaidLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.UnpaidLeaveDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.MarriageLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.MarriageLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.MarriageLeaveDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.BereavementLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.BereavementLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.BereavementLeaveDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.Mission:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.MissionHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.MissionDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.TrainingMission:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.TrainingMissionHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.TrainingMissionDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.OfficialLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.OfficialLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.OfficialLeaveDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.MaternityLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.MaternityLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.MaternityLeaveDay;
                                                    }
                                                    break;
                                                // The balance cards follow the same two-form rule as
                                                // the leave cards above.
                                                case CardNumberEnumeration.LeaveBalance:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.LeaveBalanceHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.LeaveBalanceDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.MissionBalance:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.MissionBalanceHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.MissionBalanceDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.CompensatoryLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.CompensatoryLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.CompensatoryLeaveDay;
                                                    }
                                                    break;
                                                case CardNumberEnumeration.CaregiverLeave:
                                                    if (isTimer)
                                                    {
                                                        cell.Style.NumberFormat.Format = "[hh]:mm";
                                                        cell.Value = TimeSpan.FromMinutes(hozour.CaregiverLeaveHour);
                                                    }
                                                    else
                                                    {
                                                        cell.Value = hozour.CaregiverLeaveDay;
                                                    }
                                                    break;

                                                // From WorkDayCount onward each case writes a plain
                                                // hozour count with no number format, one column
                                                // each, whatever isTimer says.
                                                case CardNumberEnumeration.WorkDayCount:
                                                    cell.Value = hozour.WorkDayCount;
                                                    break;
                                                case CardNumberEnumeration.PresenceDayCount:
                                                    cell.Value = hozour.PresenceDayCount;
                                                    break;
                                                case CardNumberEnumeration.AbsenceDayCount:
                                                    cell.Value = hozour.AbsenceDayCount;
                                                    break;
                                                case CardNumberEnumeration.HolidayCount:
                                                    cell.Value = hozour.HolidayCount;
                                                    break;
                                                case CardNumberEnumeration.FridayCount:
                                                    cell.Value = hozour.FridayCount;
                                                    break;
                                                case CardNumberEnumeration.RestDayCount:
                                                    cell.Value = hozour.RestDayCount;
                                                    break;
                                                case CardNumberEnumeration.MealCount:
                                                    cell.Value = hozour.MealCount;
                                                    break;
                                                case CardNumberEnumeration.BreakfastCount:
                                                    cell.Value = hozour.BreakfastCount;
                                                    break;
                                                case CardNumberEnumeration.LunchCount:
                                                    cell.Value = hozour.LunchCount;
                                                    break;
                                                case CardNumberEnumeration.DinnerCount:
                                                    cell.Value = hozour.DinnerCount;
                                                    break;
                                                case CardNumberEnumeration.ServiceCount:
                                                    cell.Value = hozour.ServiceCount;
                                                    break;
                                                // Shift and card counts are raw integers too. Only
                                                // the duration cases set a cell format.
                                                case CardNumberEnumeration.ShiftCount:
                                                    cell.Value = hozour.ShiftCount;
                                                    break;
                                                case CardNumberEnumeration.NightShiftCount:
                                                    cell.Value = hozour.NightShiftCount;
                                                    break;
                                                case CardNumberEnumeration.IncompleteCardCount:
                                                    cell.Value = hozour.IncompleteCardCount;
                                                    break;
                                                case CardNumberEnumeration.TransportCount:
                                                    cell.Value = hozour.TransportCount;
                                                    break;
                                                case CardNumberEnumeration.GuestMealCount:
                                                    cell.Value = hozour.GuestMealCount;
                                                    break;
                                                case CardNumberEnumeration.ReplacementCount:
                                                    cell.Value = hozour.ReplacementCount;
                                                    break;
                                                case CardNumberEnumeration.OnCallCount:
                                                    cell.Value = hozour.OnCallCount;
                                                    break;
                                                case CardNumberEnumeration.MissionDayCount:
                                                    cell.Value = hozour.MissionDayCount;
                                                    break;
                                                case CardNumberEnumeration.LeaveDayCount:
                                                    cell.Value = hozour.LeaveDayCount;
                                                    break;
                                                case CardNumberEnumeration.SickDayCount:
                                                    cell.Value = hozour.SickDayCount;
                                                    break;
                                                case CardNumberEnumeration.UnpaidDayCount:
                                                    cell.Value = hozour.UnpaidDayCount;
                                                    break;
                                                case CardNumberEnumeration.AbsentDayCount:
                                                    cell.Value = hozour.AbsentDayCount;
                                                    break;
                                                case CardNumberEnumeration.DelayCount:
                                                    cell.Value = hozour.DelayCount;
                                                    break;
                                                case CardNumberEnumeration.EarlyLeaveCount:
                                                    cell.Value = hozour.EarlyLeaveCount;
                                                    break;
                                                case CardNumberEnumeration.ForgottenCardCount:
                                                    cell.Value = hozour.ForgottenCardCount;
                                                    break;
                                                case CardNumberEnumeration.ExtraCardCount:
                                                    cell.Value = hozour.ExtraCardCount;
                                                    break;
                                                case CardNumberEnumeration.WorkFridayCount:
                                                    cell.Value = hozour.WorkFridayCount;
                                                    break;
                                                case CardNumberEnumeration.WorkHolidayCount:
                                                    cell.Value = hozour.WorkHolidayCount;
                                                    break;
                                                case CardNumberEnumeration.WorkNightCount:
                                                    cell.Value = hozour.WorkNightCount;
                                                    break;
                                                case CardNumberEnumeration.AgreementDayCount:
                                                    cell.Value = hozour.AgreementDayCount;
                                                    break;

                                                // A card with no case still gets a zero in its one
                                                // column. Later columns therefore stay aligned with
                                                // the header loop, which gives such cards one
                                                // heading.
                                                default:
                                                    cell.Value = 0;
                                                    break;
                                            }

                                            // This moves to the next card's column. For
                                            // FinalBalance and RemainingLeave it is their second
                                            // step, which makes them two columns wide.
                                            column += 1;
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // The exception is only logged, so the caller still gets a file
                                // when rows failed, and the log is the only trace of the failure.
                                LogManager.LogException(e);
                            }
                        }

                        // Sizes every used column, title row included, to its content. This runs
                        // only when dayList has items, so an empty export keeps default widths.
                        sheet.Cells[sheet.Dimension.Address].AutoFitColumns();
                        // Shows the sheet right-to-left, with column 1 at the right edge. It is
                        // set only together with the auto-fit.
                        sheet.View.RightToLeft = true;
                    }
                }

                // Writes the workbook to fileName. The bytes returned below are read from this
                // file, so Save must run before the read.
                excelFile.Save();

            }

            // The read happens after the using block has disposed the package. The file itself
            // stays in the upload folder, so each call leaves one more file there.
            return System.IO.File.ReadAllBytes(fileName);
        }

    }

}
