/*
 * Writes a list of part-time payroll records to a text file under the application's base directory
 * and returns a PayrollFile describing it. BuildPayrollFile prepares a per-branch folder and
 * replaces any file of the same name. It then formats each record's seventeen fields through
 * FormatField and writes one line per record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Dalnoro.Data;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {
        /// <summary>
        /// partTimes must hold no record whose string fields are null, since PadLeft is called on
        /// them directly.
        /// </summary>
        private static global::Dalnoro.Business.Dalnoro.Dto.PayrollFile BuildPayrollFile(List<PartTime> partTimes, string fileName, BranchConfig branchConfig)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // For branch code 7 the folder becomes Payroll\TextFiles\Branch7\ below the base
            // directory.
            string folderFormat = "Payroll\\TextFiles\\Branch{0}\\";
            object[] formatArgs = new object[1];
            formatArgs[0] = branchConfig.BranchCode;
            string folderPath = Path.Combine(baseDirectory, String.Format(folderFormat, formatArgs));
            if (!Directory.Exists(folderPath))
            {
                // CreateDirectory also creates any missing parent folders along the path.
                DirectoryInfo createdFolder = Directory.CreateDirectory(folderPath);
            }
            string filePath = Path.Combine(folderPath, fileName);
            // An existing file with the same name is removed, so the output holds only this
            // export.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            StreamWriter writer = File.CreateText(filePath);
            try
            {
                // All lines are built in memory and written in one call; an empty list yields an
                // empty file that is still returned.
                StringBuilder content = new StringBuilder();
                foreach (PartTime partTime in partTimes)
                {
                    // Each field passes its own number, from 540 up to 556 in order, to
                    // FormatField; numeric fields pass true and string fields pass false.
                    content.Append(FormatField(partTime.int1.ToString(), branchConfig, 540, true));
                    content.Append(FormatField(partTime.int2.ToString(), branchConfig, 541, true));
                    content.Append(FormatField(partTime.int3.ToString(), branchConfig, 542, true));
                    // PadLeft(10) right-aligns shorter text to width 10 but never shortens longer
                    // text.
                    content.Append(FormatField(partTime.PersonId.PadLeft(10), branchConfig, 543, false));
                    content.Append(FormatField(partTime.int5.ToString(), branchConfig, 544, true));
                    content.Append(FormatField(partTime.int6.ToString(), branchConfig, 545, true));
                    content.Append(FormatField(partTime.int7.ToString(), branchConfig, 546, true));
                    content.Append(FormatField(partTime.str8.PadLeft(10), branchConfig, 547, false));
                    content.Append(FormatField(partTime.str9.PadLeft(10), branchConfig, 548, false));
                    content.Append(FormatField(partTime.str10.PadLeft(10), branchConfig, 549, false));
                    content.Append(FormatField(partTime.int11.ToString(), branchConfig, 550, true));
                    content.Append(FormatField(partTime.int12.ToString(), branchConfig, 551, true));
                    content.Append(FormatField(partTime.int13.ToString(), branchConfig, 552, true));
                    content.Append(FormatField(partTime.str14.PadLeft(10), branchConfig, 553, false));
                    content.Append(FormatField(partTime.str15.PadLeft(10), branchConfig, 554, false));
                    content.Append(FormatField(partTime.str16.PadLeft(10), branchConfig, 555, false));
                    content.Append(FormatField(partTime.str17.PadLeft(10), branchConfig, 556, false));
                    // Environment.NewLine ends each record, so line endings follow the host
                    // platform.
                    content.Append(Environment.NewLine);
                }
                writer.Write(content.ToString());
            }
            finally
            {
                // Disposing flushes and closes the writer even when formatting throws, which
                // releases the file.
                if (writer != null)
                {
                    writer.Dispose();
                }
            }
            global::Dalnoro.Business.Dalnoro.Dto.PayrollFile payrollFile = new global::Dalnoro.Business.Dalnoro.Dto.PayrollFile();
            payrollFile.PayFormat = DalnoroDefinitions.PayFormatEnumeration.TextFile;
            // GetFullPath turns the combined path into an absolute one for callers.
            payrollFile.FilePath = Path.GetFullPath(filePath);
            payrollFile.Name = fileName;
            return payrollFile;
        }
    }
}
