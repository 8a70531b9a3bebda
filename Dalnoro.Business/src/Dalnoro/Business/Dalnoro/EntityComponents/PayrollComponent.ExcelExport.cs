/*
 * Two static helpers of the payroll component write one Excel workbook per branch and return a
 * PayrollFile that describes it. The workbook goes in a folder under the application base
 * directory, chosen by the branch code, and any existing file with the branch name is replaced.
 * The monthly salary helper takes column titles and field types from a list of pay structures and
 * converts each DataTable cell to match. The part-time helper takes its headers and values from
 * whatever GetMappedProperties returns. Both write headers in row 1 and data from row 2, then
 * save, dispose, and fill in the result's format, path and name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using OfficeOpenXml;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents {
    public partial class PayrollComponent : BaseComponent {
        /// <summary>
        /// تولید فایل اکسل پرداخت ماهیانه
        /// </summary>
        private static PayrollFile BuildPayrollFileFromTable(DataTable monthSalaryData, List<PayStructure> payStructures, string branchName, BranchConfig brConfig) {
            string rootPath = AppDomain.CurrentDomain.BaseDirectory;
            // The folder depends on the branch code, but the file inside it is named by the branch
            // name.
            string exceldDir = "Payroll\\ExcellFiles\\Branch{0}\\".SFormat(brConfig.BranchCode);
            string excelParentFolderPath = rootPath.CombinePath(exceldDir);
            if (!excelParentFolderPath.IsDirectoryExists())
                Directory.CreateDirectory(excelParentFolderPath);
            string filename = excelParentFolderPath.CombinePath(branchName);
            // The old file is deleted before the package opens, so the workbook starts empty and
            // adding a sheet named branchName cannot clash with a sheet already in the file.
            if (filename.IsFileExists())
                filename.DeleteFile();
            ExcelPackage payPack = new ExcelPackage(new FileInfo(filename));
            try {
                var payStructSheet = payPack.Workbook.Worksheets.Add(branchName);
                // Columns are matched by position: sheet column j+1 holds payStructures[j] and
                // DataTable column j. The table's column order must therefore follow the list, and
                // a table with fewer columns makes row[j] throw.
                for (int i = 0; i < payStructures.Count; i++) {
                    payStructSheet.Cells[1, i + 1].Value = payStructures[i].Title;
                }
                for (int i = 0; i < monthSalaryData.Rows.Count; i++) {
                    var row = monthSalaryData.Rows[i];
                    for (int j = 0; j < payStructures.Count; j++) {
                        var payStructure = payStructures[j];
                        // A database null arrives as DBNull rather than null, and its ToString is
                        // empty, so it still ends up blank and the checks below catch it.
                        var dataCellobject = row[j];
                        string cellValueString = String.Empty;
                        if (dataCellobject != null)
                            cellValueString = dataCellobject.ToString();
                        var coloumnType = payStructure.FieldType;
                        switch (coloumnType) {
                            case DalnoroDefinitions.PayrollFieldTypeEnumeration.Code:
                                payStructSheet.Cells[i + 2, j + 1].Value = FormatPaddedCode(cellValueString, brConfig.CodeFormat);
                                break;
                            case DalnoroDefinitions.PayrollFieldTypeEnumeration.Amount:
                                // Convert.ToDecimal on an empty string throws, so a null or blank
                                // cell in this column is left empty in the sheet.
                                payStructSheet.Cells[i + 2, j + 1].Value = String.IsNullOrWhiteSpace(cellValueString) ? (object)null : Math.Round(Convert.ToDecimal(cellValueString));
                                break;
                            case DalnoroDefinitions.PayrollFieldTypeEnumeration.Hour:
                                // The stored value is in minutes, and the Hour column gets the
                                // decimal quotient, not whole hours; for example, 135 gives 2.25.
                                // A null or blank cell is left empty, as for Amount.
                                payStructSheet.Cells[i + 2, j + 1].Value = String.IsNullOrWhiteSpace(cellValueString) ? (object)null : Convert.ToDecimal(cellValueString) / 60;
                                break;
                            case DalnoroDefinitions.PayrollFieldTypeEnumeration.Minute:
                                // The Minute column gets the remainder left after whole hours, so
                                // 135 gives 15. With a Hour column beside it, 135 shows as 2.25
                                // and 15.
                                payStructSheet.Cells[i + 2, j + 1].Value = String.IsNullOrWhiteSpace(cellValueString) ? (object)null : Convert.ToDecimal(cellValueString) % 60;
                                break;
                            default:
                                // Any other field type is written as the cell's text, so numbers
                                // here land in the sheet as strings.
                                payStructSheet.Cells[i + 2, j + 1].Value = cellValueString;
                                break;
                        }
                    }
                }
                // Save runs only when every cell was written. If a conversion throws, for example
                // on non-numeric text in an Amount column, the finally block disposes the package
                // unsaved, and because the old file was already deleted, none is left.
                payPack.Save();
            } finally {
                if (payPack != null)
                    payPack.Dispose();
            }
            PayrollFile file = new PayrollFile();
            file.PayFormat = DalnoroDefinitions.PayFormatEnumeration.Excel;
            file.FilePath = filename.DelStartCharFromString();
            // FileName is the bare branch name, while FilePath comes from the full path on disk.
            file.FileName = branchName;
            return file;
        }

        private static PayrollFile BuildPartTimePayrollFile(List<PartTime> partTimes, string branchName, BranchConfig brConfig) {
            string rootPath = AppDomain.CurrentDomain.BaseDirectory;
            string exceldDir = "Payroll\\ExcellFiles\\Branch{0}\\".SFormat(brConfig.BranchCode);
            string excelParentFolderPath = rootPath.CombinePath(exceldDir);
            if (!excelParentFolderPath.IsDirectoryExists())
                Directory.CreateDirectory(excelParentFolderPath);
            string filename = excelParentFolderPath.CombinePath(branchName);
            if (filename.IsFileExists())
                filename.DeleteFile();
            var props = GetMappedProperties();
            ExcelPackage payPack = new ExcelPackage(new FileInfo(filename));
            try {
                var partTimeSheet = payPack.Workbook.Worksheets.Add(branchName);
                for (int i = 0; i < props.Length; i++) {
                    // Headers are the mapped members' Name values, not titles as in the salary
                    // export.
                    partTimeSheet.Cells[1, i + 1].Value = props[i].Name;
                }
                for (int i = 0; i < partTimes.Count; i++) {
                    for (int j = 0; j < props.Length; j++) {
                        // Each value is stored as returned, with none of the type-based conversion
                        // the salary export applies.
                        partTimeSheet.Cells[i + 2, j + 1].Value = props[j].GetValue(partTimes[i]);
                    }
                }
                payPack.Save();
            } finally {
                if (payPack != null)
                    payPack.Dispose();
            }
            PayrollFile file = new PayrollFile();
            file.PayFormat = DalnoroDefinitions.PayFormatEnumeration.Excel;
            file.FilePath = filename.DelStartCharFromString();
            file.FileName = branchName;
            return file;
        }
    }
}
