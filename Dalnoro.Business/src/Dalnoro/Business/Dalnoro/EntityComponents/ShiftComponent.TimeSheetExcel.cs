/*
 * Builds an Excel time sheet in memory through a file on disk and returns the workbook's bytes. It
 * writes four title rows from excelInfo, a header row of day labels, and one row per employee with
 * identity cells and a status label for each day. It also writes per-shift totals from
 * sumOfShiftType above the header. The package is saved to a uniquely named file under the
 * configured root directory, read back into a byte array and then deleted, so nothing is left on
 * disk after a normal return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {

        /// <summary>
        /// Day headers come from the first employee's day list only, so every employee is expected
        /// to carry the same days in the same order. Each day cell holds one of three fixed holiday
        /// labels, a fixed unknown label, or nothing.
        /// </summary>
        public byte[] MakeTimeSheetExcelFile(List<DtoWorkDataEmployeeWorkInfo> employeeWorksInfo, DtoSumOfShiftType sumOfShiftType,DtoCalculationSummaryStatusExcelInfo excelInfo)
        {
            // A null or empty list builds no workbook. It is handed to ExceptionFactory with a
            // Persian message, and its return value becomes the result.
            if (employeeWorksInfo.IsCollectionNullOrEmpty())
                return ExceptionFactory.CreateExceptionByFarsiMessage<byte[]>("داده ای در بازه مورد نظر پیدا نشد");

            // The name is a Persian timestamp to the second followed by a unique suffix, so calls in
            // the same second get separate paths.
            var fileName = $"{DateTime.Now.ToPersianStandardFormattedString("yyyyMMddHHmmss")}_{Guid.NewGuid():N}.xlsx";
            // The workbook path sits in the directory returned by AbsoluteRootDirectoryPath, and
            // the later read and delete both use this same FileInfo.
            var fileInfo = new FileInfo(Path.Combine(EntityComponentBaseConfiguration.AbsoluteRootDirectoryPath(), $"{fileName}"));
            byte[] excelBytes;
            using (var package = new ExcelPackage(fileInfo))
            {
                // The sheet is reused if the package already holds one named "TimeSheet".
                // Otherwise it is added.
                var workSheet = package.Workbook.Worksheets["TimeSheet"] ?? package.Workbook.Worksheets.Add("TimeSheet");
                // Each title helper gets a one-row range from Div_Col_Title_Col to
                // Div_Col_Content_Col. The four rows run downward from Div_Col_Title_Row.
                MakeCalculationSummaryFile_Title1Part(workSheet.Cells[Div_Col_Title_Row, Div_Col_Title_Col, Div_Col_Title_Row, Div_Col_Content_Col], excelInfo);
                MakeCalculationSummaryFile_Title2Part(workSheet.Cells[Div_Col_Title_Row + 1, Div_Col_Title_Col, Div_Col_Title_Row + 1, Div_Col_Content_Col], excelInfo);
                MakeCalculationSummaryFile_Title3Part(workSheet.Cells[Div_Col_Title_Row + 2, Div_Col_Title_Col, Div_Col_Title_Row + 2, Div_Col_Content_Col], excelInfo);
                MakeCalculationSummaryFile_Title4Part(workSheet.Cells[Div_Col_Title_Row + 3, Div_Col_Title_Col, Div_Col_Title_Row + 3, Div_Col_Content_Col], excelInfo);
                // Only WorksDate is taken here, and only from the first employee. First() relies
                // on the earlier empty check.
                var days =
                    employeeWorksInfo.First().WorkDataDayRelatedInfo.Select(a => a.WorksDate).ToList();
                for (int i = 0; i < days.Count(); i += 1)
                {
                    // Day headers go in row Div_Col_TitleRow, starting just right of the content
                    // column. For example, i = 0 lands at Div_Col_Content_Col + 1 and i = 2 at
                    // Div_Col_Content_Col + 3.
                    var cellStart = workSheet.Cells[Div_Col_TitleRow, Div_Col_Content_Col + 1 + i];

                    var day = days[i];
                    var holidaySig = day.IsHoliday();
                    // Only a Friday shows the holiday title. Any other day, including other
                    // holiday kinds, shows its Persian month/day.
                    if (holidaySig == HolidayKindDetailSortedCollection.Friday)
                    {
                        setCellAppearances(cellStart);
                        cellStart.Value = $"{holidaySig.Title}";
                    }
                    else
                    {
                        setCellAppearances(cellStart);
                        cellStart.Value = $"{day.ToPersianDateTimeString("MM/dd", PersianDateTimeFormatterCultureInfo.FarsiPersianDateTime)}";
                    }
                }

                var rowStartPointer = 0;
                // The first day column for employee rows is derived from the Div_Col_TitleRow
                // constant plus one.
                var startDayCol = Div_Col_TitleRow + 1;
                for (var rowIndex = 1; rowIndex <= employeeWorksInfo.Count; rowIndex++)
                {
                    rowStartPointer += 2;
                    var employeeWorkInfo = employeeWorksInfo[rowIndex - 1];
                    // Six identity cells are written side by side: last name, CodeMeli,
                    // UniqueCode, title or name, department and position. The first three pass
                    // through Translate and are cast to string.
                    setCellAppearances(workSheet.Cells[rowIndex, rowStartPointer]);
                    workSheet.Cells[rowIndex, rowStartPointer].Value =
                        (string)Translate(employeeWorkInfo.EmployeeInfo.Workingman.Employee.LastNameOrILTitleOrEAliasName);
                    setCellAppearances((workSheet.Cells[rowIndex, rowStartPointer + 1]));
                    workSheet.Cells[rowIndex, rowStartPointer + 1].Value = (string)Translate(employeeWorkInfo.EmployeeInfo.Workingman.CodeMeli);
                    setCellAppearances((workSheet.Cells[rowIndex, rowStartPointer + 2]));
                    workSheet.Cells[rowIndex, rowStartPointer + 2].Value = (string)Translate(employeeWorkInfo.EmployeeInfo.Workingman.UniqueCode);
                    setCellAppearances((workSheet.Cells[rowIndex, rowStartPointer + 3]));
                    workSheet.Cells[rowIndex, rowStartPointer + 3].Value =
                        employeeWorkInfo.EmployeeInfo.Workingman.Employee.TitleOrName;
                    setCellAppearances((workSheet.Cells[rowIndex, rowStartPointer + 4]));
                    // A missing department or position becomes an empty string rather than a null
                    // cell value.
                    workSheet.Cells[rowIndex, rowStartPointer + 4].Value =
                        employeeWorkInfo.EmployeeInfo.Workingman.DepartmentName ??
                        string.Empty;
                    setCellAppearances((workSheet.Cells[rowIndex, rowStartPointer + 5]));
                    workSheet.Cells[rowIndex, rowStartPointer + 5].Value =
                        employeeWorkInfo.EmployeeInfo.Workingman.PositionName ??
                        string.Empty;

                    // If even one day is not finalized, days are placed by their position in the
                    // array. The date-offset loop below is then skipped through the continue.
                    if (employeeWorkInfo.WorkDataDayRelatedInfo.Any(a => a.IsFinalized == false))
                    {
                        for (var colIndex = 0; colIndex < employeeWorkInfo.WorkDataDayRelatedInfo.Length; colIndex += 1)
                        {
                            DtoWorkDataDayRelatedInfo dayData = employeeWorkInfo.WorkDataDayRelatedInfo[colIndex];
                            // A null status writes the unknown label. A status other than the
                            // three holiday kinds leaves the cell unwritten.
                            var status = dayData.GetDayStatus();
                            if (status.HasValue)
                            {
                                switch (status.Value)
                                {
                                    case DayStatusEmployeeWorkProgramEnumeration.Holiday:
                                        workSheet.Cells[rowIndex, colIndex + startDayCol].Value =
                                            "تعطیل";
                                        break;
                                    case DayStatusEmployeeWorkProgramEnumeration.SpecialHoliday:
                                        workSheet.Cells[rowIndex, colIndex + startDayCol].Value =
                                            "تعطیل خاص";
                                        break;
                                    case DayStatusEmployeeWorkProgramEnumeration.ShiftHoliday:
                                        workSheet.Cells[rowIndex, colIndex + startDayCol].Value =
                                            "تعطیل شیفت";
                                        break;
                                }
                            }
                            else
                            {
                                workSheet.Cells[rowIndex, colIndex + startDayCol].Value = "نامشخص";
                            }
                        }

                        // Moves straight to the next employee so the date-based placement is not
                        // also applied to this row.
                        continue;
                    }

                    var row = rowIndex;
                    foreach (var dayDatum in employeeWorkInfo.WorkDataDayRelatedInfo)
                    {

                        // When all days are finalized, the column comes from the day's offset to
                        // the employee's first day as returned by DiffTime, not from its array
                        // index. Gaps between dates therefore shift the later cells.
                        var fromDayColIndex = dayDatum.WorksDate.UTCValue.DiffTime(
                            employeeWorkInfo.WorkDataDayRelatedInfo[0].WorksDate.UTCValue);
                        var fromCol = fromDayColIndex + startDayCol;
                        var daytType = dayDatum.GetDayStatus();
                        if (daytType.HasValue)
                        {
                            switch (daytType.Value)
                            {
                                case DayStatusEmployeeWorkProgramEnumeration.Holiday:
                                    workSheet.Cells[row, fromCol].Value = "تعطیل";
                                    break;
                                case DayStatusEmployeeWorkProgramEnumeration.SpecialHoliday:
                                    workSheet.Cells[row, fromCol].Value = "تعطیل خاص";
                                    break;
                                case DayStatusEmployeeWorkProgramEnumeration.ShiftHoliday:
                                    workSheet.Cells[row, fromCol].Value = "تعطیل شیفت";
                                    break;
                            }

                            // Any non-null status ends here, so the unknown label below is written
                            // only when the status is null.
                            continue;

                        }

                        workSheet.Cells[row, fromCol].Value = "نامشخص";

                    }
                }

                // The shift summary block starts at fixed column 15, independent of the day and
                // title constants.
                var DayCount = 15;
                // Three fixed Persian shift labels go in the row above the day header, in columns
                // 15, 16 and 17.
                workSheet.Cells[Div_Col_TitleRow - 1, DayCount].Value = "صبح";
                workSheet.Cells[Div_Col_TitleRow - 1, DayCount + 1].Value = "عصر";
                workSheet.Cells[Div_Col_TitleRow - 1, DayCount + 2].Value = "شب";
                // Runs once per entry of sumOfShiftType and writes its values into the row two
                // above the day header row.
                for (int shiftTitleIndex = 0; shiftTitleIndex <= sumOfShiftType.Count() - 1; shiftTitleIndex++)
                {
                    // Entry k of sumOfShiftType goes to column 15 + k, two rows above the day
                    // header. A fourth entry would therefore sit at column 18, beyond the three
                    // labels.
                    workSheet.Cells[Div_Col_TitleRow - 2, DayCount + shiftTitleIndex].Value = sumOfShiftType[shiftTitleIndex];
                    setCellAppearances(workSheet.Cells[Div_Col_TitleRow - 1, DayCount + shiftTitleIndex]);
                }

                // Styling continues across the label row from column 16 through column 21,
                // whatever the number of entries in sumOfShiftType.
                setCellAppearances(workSheet.Cells[Div_Col_TitleRow - 1, DayCount + 1]);
                setCellAppearances(workSheet.Cells[Div_Col_TitleRow - 1, DayCount + 2]);
                setCellAppearances(workSheet.Cells[Div_Col_TitleRow - 1, DayCount + 3]);

                setCellAppearances(workSheet.Cells[Div_Col_TitleRow - 1, DayCount + 4]);

                setCellAppearances(workSheet.Cells[Div_Col_TitleRow - 1, DayCount + 5]);

                setCellAppearances(workSheet.Cells[Div_Col_TitleRow - 1, DayCount + 6]);

                // Row 2 is styled at columns 16 to 18 by absolute position, not relative to the
                // title or header constants.
                setCellAppearances(workSheet.Cells[2, DayCount + 1]);
                setCellAppearances(workSheet.Cells[2, DayCount + 2]);
                setCellAppearances(workSheet.Cells[2, DayCount + 3]);

                workSheet.Cells[2, DayCount + 1].Merge = workSheet.Cells[2, DayCount + 1].Merge = workSheet.Cells[2, DayCount + 1].Merge = true;
                package.Save();
            }
            // Save runs inside the using block, so the file should exist once the package is
            // disposed. If it does not, a Persian error is returned through ExceptionFactory.
            if (!fileInfo.Exists)
            {
                return ExceptionFactory.CreateExceptionByFarsiMessage<byte[]>("در فراند تشکیل فایل خطا رخ داده است");
            }
            // The bytes are read before the file is deleted, so the caller gets the saved workbook
            // while the temporary file is removed.
            excelBytes = File.ReadAllBytes(fileInfo.FullName);
            File.Delete(fileInfo.FullName);
            return excelBytes;
        }
    }
}
