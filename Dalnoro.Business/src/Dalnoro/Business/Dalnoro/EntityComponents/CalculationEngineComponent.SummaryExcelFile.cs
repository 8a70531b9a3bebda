/*
 * Builds an Excel summary workbook of per-employee calculation results and returns the saved
 * file's bytes. It first loads summary information for every employee id in the input into a
 * dictionary. It then writes header rows 1 and 2 and one sheet row per input record, starting at
 * row 3. A record with a routine status gets that status text and a red fill instead of its card
 * values. The workbook is saved to a timestamped file under the startup path, and the file is read
 * back from disk after the package is disposed.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.ExternalResouces;
using Dalnoro.ExternalResouces.Dalnoro;

#endregion

// ReSharper disable All
#pragma warning disable 1591


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Column layout depends on HasTitlePart and on the order of KarkardItems, and the header
        /// loop and the data loop must advance columns the same way. The file written here stays on
        /// disk after the bytes are returned.
        /// </summary>
        private byte[] BuildSummaryExcelFile(
            List<ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData>
                calculationEmployeeData, SummaryStatusExcelFileInfo summaryStatusHeader)
        {
            ViewLogEmployeeSummaryInformation empInfo;
            // The folder is built from the startup path plus a fixed relative path with Windows
            // separators.
            var baseURL = Path.Combine(UtilHelper.StartupPath, @"ExcellFiles\Karkard\");
            // The millisecond timestamp keeps names distinct between calls; two calls in the same
            // millisecond share a name, and the delete below clears the earlier file.
            var fileName = baseURL + string.Format("Summary-{0}.xlsx",  (DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-fff")));

            if (!Directory.Exists(baseURL))
            {
                var dir = Directory.CreateDirectory(baseURL);
            }

            if (System.IO.File.Exists(fileName))// Check the exsitance of File
            {
                System.IO.File.Delete(fileName); // Delete the parameter file name if it is exist.
            }
            // Keyed by EmployeeId; Dictionary.Add throws if the fetched sequence repeats an id,
            // and that throw is outside the per-row try, so it ends the whole method.
            var employeeInfoDic = new Dictionary<int, ViewLogEmployeeSummaryInformation>();
            if (calculationEmployeeData.IsCollectionNotNullOrEmpty())
            {
                var allEmp = calculationEmployeeData.Select(n => n.EmployeeId).ToList();
                // The All enumeration value is passed as the second argument, beside the explicit
                // id list.
                const int allEmployee = (int)Employee.EmployeeEnumeration.All;
                using (var emp = new EmployeeComponent(SharedParameter))
                {
                    // The lookup window runs from five months before now to one month after, e.g.
                    // from month 1 to month 7 when now falls in month 6.
                    var leftDate = EntityComponent.GetCurrentDateTime().AddMonths(1);
                    var fromDate = EntityComponent.GetCurrentDateTime().AddMonths(-5);
                    // ToList materializes the sequence while the EmployeeComponent is still open,
                    // before the using block disposes it.
                    var source = emp.GetViewLogEmployeeSummaryInformationSequence(allEmp, allEmployee, fromDate, leftDate).ToList().GetEnumerator();
                    while (source.MoveNext())
                    {
                        empInfo = source.Current;
                        employeeInfoDic.Add(empInfo.EmployeeId, empInfo);
                    }
                }
            }

            // The package is bound to the file path, so Save below writes to fileName.
            using (var excellPack = new ExcelPackage(new FileInfo(fileName)))
            {
                var ws = excellPack.Workbook.Worksheets.Add("Summary");

                ws.Cells[1, 1].Value = summaryStatusHeader.PartName;

                // With a title part there are eight fixed columns, so card columns start at 9;
                // without one there are seven, so they start at 8. The status column starts there
                // too and moves right past the card columns.
                int karkardStartColumn;
                int statusColumn;
                if (summaryStatusHeader.HasTitlePart)
                {
                    ws.Cells[2, 1].Value = summaryStatusHeader.PartName;
                    ws.Cells[2, 2].Value = summaryStatusHeader.TitlePart;
                    ws.Cells[2, 3].Value = summaryStatusHeader.OrgLevel;
                    ws.Cells[2, 4].Value = summaryStatusHeader.OrgParentPath;
                    ws.Cells[2, 5].Value = summaryStatusHeader.Description;
                    ws.Cells[2, 6].Value = summaryStatusHeader.CharacterNumber;
                    ws.Cells[2, 7].Value = summaryStatusHeader.SecondCharacterNumber;
                    ws.Cells[2, 8].Value = summaryStatusHeader.ParentPath;
                    karkardStartColumn = 9;
                    statusColumn = 9;
                }
                else
                {
                    ws.Cells[2, 1].Value = summaryStatusHeader.PartName;
                    ws.Cells[2, 2].Value = summaryStatusHeader.OrgLevel;
                    ws.Cells[2, 3].Value = summaryStatusHeader.OrgParentPath;
                    ws.Cells[2, 4].Value = summaryStatusHeader.Description;
                    ws.Cells[2, 5].Value = summaryStatusHeader.CharacterNumber;
                    ws.Cells[2, 6].Value = summaryStatusHeader.SecondCharacterNumber;
                    ws.Cells[2, 7].Value = summaryStatusHeader.ParentPath;
                    karkardStartColumn = 8;
                    statusColumn = 8;
                }

                // When KarkardItems is null or empty, statusColumn stays equal to
                // karkardStartColumn.
                if (summaryStatusHeader.KarkardItems != null)
                {
                    if (summaryStatusHeader.KarkardItems.Length != 0)
                    {
                        var column = karkardStartColumn;
                        foreach (var karkardItem in summaryStatusHeader.KarkardItems)
                        {
                            // A FooterTotal item takes two header cells, its own title and the
                            // visitor-time title. Example: start 8 and items [A, FooterTotal, B]
                            // give A at 8, total at 9, visitor at 10, B at 11, and statusColumn
                            // 12.
                            if (karkardItem.CardNumber == CardNumberEnumeration.FooterTotal)
                            {
                                ws.Cells[2, column].Value = karkardItem.Title;
                                column = column + 1;

                                ws.Cells[2, column].Value = summaryStatusHeader.VisitorTimeTitle;
                            }
                            else
                            {
                                ws.Cells[2, column].Value = karkardItem.Title;
                            }

                            column = column + 1;
                        }

                        statusColumn = column;
                    }
                }

                if (calculationEmployeeData.IsCollectionNotNullOrEmpty())
                {
                    // Row index 0 maps to sheet row 3, because rows 1 and 2 hold the headers.
                    for (var row = 0; row < calculationEmployeeData.Count(); row += 1)
                    {
                        // A failure in one row is written to debug output and the loop goes on, so
                        // that row may be left partly filled.
                        try
                        {
                            var calcEmp = calculationEmployeeData[row];
                            ViewLogEmployeeSummaryInformation tmpViewLog;
                            var success = employeeInfoDic.TryGetValue(calcEmp.EmployeeId, out tmpViewLog);
                            // An employee missing from the dictionary gets no identity columns,
                            // but its status or card cells are still written.
                            if (tmpViewLog != null)
                            {
                                if (summaryStatusHeader.HasTitlePart)
                                {
                                    ws.Cells[row + 3, 1].Value = calcEmp.EmployeeId;
                                    ws.Cells[row + 3, 2].Value = tmpViewLog.TitlePart;
                                    ws.Cells[row + 3, 3].Value = tmpViewLog.FullNameWithNameOrgunitParnetPath;
                                    ws.Cells[row + 3, 4].Value = tmpViewLog.OrgLevel;
                                    ws.Cells[row + 3, 5].Value = tmpViewLog.ParentOrgNameWithPath;
                                    ws.Cells[row + 3, 6].Value = tmpViewLog.CharacterNumber;
                                    ws.Cells[row + 3, 7].Value = tmpViewLog.SecondCharacterNumber;
                                    ws.Cells[row + 3, 8].Value = tmpViewLog.EmployeeStartDate;
                                }
                                else
                                {
                                    ws.Cells[row + 3, 1].Value = calcEmp.EmployeeId;
                                    ws.Cells[row + 3, 2].Value = tmpViewLog.FullNameWithNameOrgunitParnetPath;
                                    ws.Cells[row + 3, 3].Value = tmpViewLog.OrgLevel;
                                    ws.Cells[row + 3, 4].Value = tmpViewLog.ParentOrgNameWithPath;
                                    ws.Cells[row + 3, 5].Value = tmpViewLog.CharacterNumber;
                                    ws.Cells[row + 3, 6].Value = tmpViewLog.SecondCharacterNumber;
                                    ws.Cells[row + 3, 7].Value = tmpViewLog.EmployeeStartDate;
                                }
                            }

                            // The status is derived from the record's errors and flags. When it
                            // has a value, only its text goes into the status column, the whole
                            // sheet row is filled Firebrick, and continue skips the card columns.
                            var status = RoutineExtentions.CalculationDayRoutineStatusRetrive(BuildEmployeeErrorsAndFlags(calcEmp));
                            if (status.HasValue)
                            {
                                ws.Cells[row + 3, statusColumn].Value = status.Value.ToString();
                                ws.Row(row + 3).Style.Fill.PatternType = ExcelFillStyle.Solid;
                                ws.Row(row + 3).Style.Fill.BackgroundColor.SetColor(Color.Firebrick);
                                continue;
                            }

                            // This loop must advance columns exactly as the header loop did, so
                            // that each value lands under its title.
                            if (summaryStatusHeader.KarkardItems.IsCollectionNotNullOrEmpty())
                            {
                                var startColumn = karkardStartColumn;
                                foreach (var karkardItem in summaryStatusHeader.KarkardItems)
                                {
                                    var cell = ws.Cells[row + 3, startColumn];
                                    if (karkardItem.CardNumber == CardNumberEnumeration.FooterSummary)
                                    {
                                        // In Timer mode, absence minutes become hours with the
                                        // minutes written as two digits after the point, not a
                                        // fraction of an hour. Example: -135 minutes gives sign
                                        // "-", duration 2:15, text "-2.15", and the value -2.15.
                                        if (karkardItem.TimerCounter == CardTimerCounterEnumeration.Timer)
                                        {
                                            float hours1;
                                            // The cast of TotalHours to int truncates, so 1500
                                            // minutes gives 25 whole hours and 0 minutes, i.e.
                                            // 25.00.
                                            var worksheettime = TimeSpan.FromMinutes(calcEmp.EmployeeWorkStartHourAbsence);
                                            var sign = worksheettime < TimeSpan.Zero ? "-" : "";
                                            worksheettime = worksheettime.Duration();
                                            // Parsing uses the invariant culture. If it fails,
                                            // hours1 stays 0.
                                            float.TryParse(
                                                String.Format("{0}{1}.{2:D2}", sign, (int)worksheettime.TotalHours,
                                                    worksheettime.Minutes),
                                                NumberStyles.Float, CultureInfo.InvariantCulture,
                                                out hours1);
                                            cell.Style.Numberformat.Format = "0.00";
                                            cell.Value = hours1;
                                        }
                                        else
                                        {
                                            // In counter mode FooterSummary shows the end-hour
                                            // absence value, not the start-hour value used by
                                            // Timer mode.
                                            cell.Value = calcEmp.EmployeeWorkEndHourAbsence;
                                        }
                                    }
                                    else if (karkardItem.CardNumber == CardNumberEnumeration.FooterTotal)
                                    {
                                        if (karkardItem.TimerCounter == CardTimerCounterEnumeration.Timer)
                                        {
                                            // The bracketed [hh] format shows total hours past 24
                                            // instead of wrapping to the next day.
                                            cell.Style.Numberformat.Format = "[hh]:mm";
                                            cell.Value = TimeSpan.FromMinutes(calcEmp[karkardItem.CardNumber]);
                                        }
                                        else
                                        {
                                            cell.Value = calcEmp[karkardItem.CardNumber];
                                        }

                                        // The extra step fills the visitor-time column that the
                                        // header loop reserved after the FooterTotal title.
                                        startColumn = startColumn + 1;
                                        ws.Cells[row + 3, startColumn].Value = calcEmp.TotalEmployeeVisitorTime;
                                    }
                                    else if (karkardItem.TimerCounter == CardTimerCounterEnumeration.Timer)
                                    {
                                        cell.Style.Numberformat.Format = "[hh]:mm";
                                        // Ordinary Timer cards hold minutes and are converted to a
                                        // TimeSpan shown as hours and minutes.
                                        cell.Value = TimeSpan.FromMinutes(calcEmp[karkardItem.CardNumber]);
                                    }
                                    else
                                    {
                                        cell.Value = calcEmp[karkardItem.CardNumber];
                                    }

                                    // Every item advances one column, on top of the extra step
                                    // taken by FooterTotal.
                                    startColumn = startColumn + 1;
                                }
                            }
                        }

                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex);
                        }
                    }

                    // The sheet is set right-to-left only when there was at least one data record.
                    ws.View.RightToLeft = true;
                }

                // Saving writes the workbook to fileName; the bytes are read back only after the
                // using block has disposed the package.
                excellPack.Save();
            }

            return File.ReadAllBytes(fileName);
        }
    }
}

#pragma warning restore 1591
