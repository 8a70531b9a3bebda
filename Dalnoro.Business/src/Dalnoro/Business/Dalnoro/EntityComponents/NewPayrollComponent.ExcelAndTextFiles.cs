/*
 * Writes payroll exports to per-branch folders under the application base directory and returns
 * them as in-memory NewPayrollFile objects. BuildExcelPayrollFile writes one worksheet: a header
 * row of property names, then one row per NewPartTime. BuildTextPayrollFile writes one line per
 * DataTable row, with each field formatted, padded and delimited according to the branch
 * configuration. Both delete any earlier file of the same name, write it to disk, then read the
 * finished bytes back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data;
using OfficeOpenXml;
using System.Data;
using System.Data.SqlClient;
using Dalnoro.Business.Shared.Components;
using LinqKit;
using System.Data.Entity.Core.Objects;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {

        #region Payroll Behaviors
        private static NewPayrollFile BuildExcelPayrollFile(List<NewPartTime> uPartTimes, string fileName, NewDalnoroBranchConfig uSelectedPayStructure)
        {
            var path = AppDomain.CurrentDomain.BaseDirectory;
            // Each branch gets its own folder, so files with the same name for different branches
            // do not overwrite each other.
            var payrollPath = @"Payroll\ExcellFiles\Branch" + uSelectedPayStructure.BranchCode + @"\";
            var filePath = path + payrollPath;
            var excelFileName = filePath + fileName;
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            // ExcelPackage opens an existing file's workbook instead of starting empty, so an old
            // file would keep its sheets and adding a sheet with the same name would fail.
            if (File.Exists(excelFileName))
            {
                File.Delete(excelFileName);
            }
            // The same property array gives both the header order and the cell order, so each
            // column lines up with its header.
            var properties = FindRequiredProperties();
            using (var excelPackage = new ExcelPackage(new FileInfo(excelFileName)))
            {
                var workSheet = excelPackage.Workbook.Worksheets.Add(fileName);
                for (int i = 0; i < properties.Length; i += 1)
                {
                    workSheet.SetValue(1, i + 1, properties[i].Name);
                }
                int y = 0;
                while (y < uPartTimes.Count)
                {
                    for (int x = 0; x < properties.Length; x += 1)
                    {
                        // EPPlus cells are 1-based and row 1 holds the headers, so item y goes to
                        // row y + 2 and property x to column x + 1; for example, the first item's
                        // third property lands in cell (2, 3).
                        workSheet.SetValue(y + 2, x + 1, properties[x].GetValue(uPartTimes[y], null));
                    }
                    y += 1;

                }
                excelPackage.Save();
            }
            // The read comes after the using block, so the package has been saved and released
            // before its bytes are loaded.
            var completePayroll = new NewPayrollFile();
            completePayroll.PayFormat = PayFormatEnumeration.Excel;
            completePayroll.File = File.ReadAllBytes(excelFileName);
            completePayroll.FileName = fileName;
            return completePayroll;
        }


        private static NewPayrollFile BuildTextPayrollFile(DataTable dataTablePayroll, List<NewPayStructure> uPayFileStructure, string fileName, NewDalnoroBranchConfig uSelectedPayStructure)
        {
            var path = AppDomain.CurrentDomain.BaseDirectory;
            var payrollPath = @"Payroll\TextFiles\Branch" + uSelectedPayStructure.BranchCode + @"\";
            var filePath = path + payrollPath;
            var excelFileName = filePath + fileName;
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            if (File.Exists(excelFileName))
            {
                File.Delete(excelFileName);
            }
            using (var sw = new StreamWriter(excelFileName))
            {
                var sb = new StringBuilder();
                foreach (DataRow uRow in dataTablePayroll.Rows)
                {
                    // Fields are matched by position: column i of the row is formatted by
                    // uPayFileStructure[i], so the table needs at least as many columns as there
                    // are structure entries.
                    for (var i = 0; i < uPayFileStructure.Count; i += 1)
                    {
                        var uPayStructure = uPayFileStructure[i];
                        var bufer = "";
                        // A null or DBNull value leaves the field empty, but it is still padded
                        // below, so it becomes a run of zeros or spaces of the field's width.
                        if (uRow[i] != null && uRow[i] != DBNull.Value)
                        {
                            var type = uPayStructure.PayrollFieldType();
                            switch (type)
                            {
                                case PayrollFieldTypeEnumeration.Number:
                                case PayrollFieldTypeEnumeration.RialToTooman:
                                    bufer = ApplyCodePrefix(uRow[i].ToString(), uSelectedPayStructure.HasCodePrefix);
                                    break;
                                case PayrollFieldTypeEnumeration.MardToZan:
                                    bufer = FormatPayCode(uRow[i].ToString(), uSelectedPayStructure.PayCodePrefix);
                                    break;
                                case PayrollFieldTypeEnumeration.TahsiliCode:
                                    // Convert.ToInt32 throws on text that is not an integer, which
                                    // stops the whole export.
                                    var bufferIndexTahsily1 = TahsiliConverter.GetTavsiliCode(Convert.ToInt32(uRow[i].ToString()));
                                    bufer = bufferIndexTahsily1.ToString();
                                    break;
                                case PayrollFieldTypeEnumeration.Radif:
                                    // Keeps the last digit: a stored 57 is written as 7.
                                    bufer = Convert.ToString(Convert.ToInt32(uRow[i].ToString()) % 10);
                                    break;
                                case PayrollFieldTypeEnumeration.SelsileMonasebat:
                                    // Drops the last digit by integer division: a stored 57 is
                                    // written as 5.
                                    bufer = Convert.ToString(Convert.ToInt32(uRow[i].ToString()) / 10);
                                    break;
                                default:
                                    bufer = uRow[i].ToString();
                                    break;
                            }
                        }
                        var payWorthlessZeroIOntention = uSelectedPayStructure.PayWorthlessZeroIOntention();
                        // PadLeft only lengthens, so a value longer than FieldLength is written in
                        // full. Settings other than Number or String leave the value unpadded.
                        switch (payWorthlessZeroIOntention)
                        {
                            case PayWorthlessZeroEnumeration.Number:
                                bufer = bufer.PadLeft(uPayStructure.FieldLength(), '0');
                                break;
                            case PayWorthlessZeroEnumeration.String:
                                bufer = bufer.PadLeft(uPayStructure.FieldLength(), ' ');
                                break;
                        }
                        // The delimiter goes between fields only, so there is none after the last
                        // field of a line.
                        if (i < uPayFileStructure.Count - 1)
                        {
                            var payFieldDelimeterType = uSelectedPayStructure.PayFieldDelimeterType();
                            switch (payFieldDelimeterType)
                            {
                                case PayFieldDelimeterTypeEnumeration.Tab:
                                    bufer = bufer + "\t";
                                    break;
                                case PayFieldDelimeterTypeEnumeration.Other:
                                    bufer = bufer + uSelectedPayStructure.OtherDelimeterCharacter;
                                    break;
                            }
                        }
                        sb.Append(bufer);
                    }
                    // Every row ends with a newline, including the last one.
                    sb.Append(Environment.NewLine);
                }
                sw.Write(sb.ToString());
            }

            var completePayroll = new NewPayrollFile();
            completePayroll.PayFormat = PayFormatEnumeration.Text;
            // The StreamWriter has been disposed at this point, so its buffered text is flushed
            // and the file is closed before it is read back.
            completePayroll.File = File.ReadAllBytes(excelFileName);
            completePayroll.FileName = fileName;
            return completePayroll;
        }
        #endregion
    }
}
