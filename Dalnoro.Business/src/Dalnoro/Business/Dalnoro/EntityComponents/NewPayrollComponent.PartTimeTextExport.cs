/*
 * Writes part-time payroll records to a fixed-width text file for one branch and returns the
 * file's bytes as a NewPayrollFile. The file goes in a Payroll\TextFiles\Branch folder under the
 * application base directory, named after the branch code. Any existing file of the same name is
 * replaced. Each record becomes one line of fields formatted by BuildFieldText. The finished file
 * is then read back from disk into the result.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Text;

using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using System.Data.SqlClient;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using MD.PersianDateTime;
using System.ServiceModel;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.IO;
using Newtonsoft.Json;


namespace Dalnoro.Business.Dalnoro.EntityComponents {
    public partial class NewPayrollComponent : NewBaseComponent {
        #region Export

        /// <summary>
        /// Static, so it depends only on its arguments and the file system; the same branch and
        /// fileName always resolve to the same path, which is overwritten on every call.
        /// </summary>
        private static NewPayrollFile CreatePayrollFile(List<NewPartTime> partTimes, string fileName, NewDalnoroBranchConfig branchConfig) {

            // target path
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Payroll\\TextFiles\\Branch{0}\\".FormatWith(branchConfig.BranchCode));
            string path = Path
                .Combine(folder, fileName);
            // CreateDirectory also creates any missing parent folders, such as Payroll and
            // TextFiles.
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            // create text file
            if (File.Exists(path))
                File.Delete(path);

            // get data and write to file
            using (var stream = File.CreateText(path)) {
                // All records are built in memory and written in one call; an empty list yields an
                // empty file and a zero-length FileStream.
                StringBuilder data = new StringBuilder();

                // The order and widths below define the record layout; the requested widths total
                // 159 per record, and changing one shifts every later field.
                foreach (NewPartTime partTime in partTimes) {
                    data.Append(BuildFieldText(partTime.Id.ToString(), branchConfig, 12, true));
                    data.Append(BuildFieldText(partTime.WorkDays.ToString(), branchConfig, 3, true));
                    data.Append(BuildFieldText(partTime.HourlyRate.ToString(), branchConfig, 12, true));
                    // String fields are left-padded to their width here and passed with false,
                    // while numeric fields go in as ToString with true. PadLeft never shortens a
                    // value, and a null value throws, leaving the file created but empty.
                    data.Append(BuildFieldText(partTime.Bonus.PadLeft(12), branchConfig, 12, false));
                    data.Append(BuildFieldText(partTime.ChildAllowance.ToString(), branchConfig, 12, true));
                    data.Append(BuildFieldText(partTime.ChildCount.ToString(), branchConfig, 12, true));
                    data.Append(BuildFieldText(partTime.InsurableAllowance.ToString(), branchConfig, 12, true));
                    data.Append(BuildFieldText(partTime.TotalLeaveDays.PadLeft(3), branchConfig, 3, false));
                    data.Append(BuildFieldText(partTime.TotalAbsenceDays.PadLeft(3), branchConfig, 3, false));
                    data.Append(BuildFieldText(partTime.TotalMissionDays.PadLeft(3), branchConfig, 3, false));
                    data.Append(BuildFieldText(partTime.TotalShiftWorkDays.ToString(), branchConfig, 3, true));
                    data.Append(BuildFieldText(partTime.Tax.ToString(), branchConfig, 12, true));
                    data.Append(BuildFieldText(partTime.Right.ToString(), branchConfig, 12, true));
                    data.Append(BuildFieldText(partTime.ReserveInsurance.PadLeft(12), branchConfig, 12, false));
                    data.Append(BuildFieldText(partTime.Insurance.PadLeft(12), branchConfig, 12, false));
                    data.Append(BuildFieldText(partTime.SanaviedHamyaran.PadLeft(12), branchConfig, 12, false));
                    data.Append(BuildFieldText(partTime.SanaviedKarfarma.PadLeft(12), branchConfig, 12, false));
                    // Environment.NewLine ends each record, so line endings follow the host
                    // platform, which is CRLF on Windows.
                    data.Append(Environment.NewLine);
                }

                // write data to file stream
                stream.Write(data.ToString());
            }

            // generate payroll file
            NewPayrollFile result = new NewPayrollFile();

            result.PayFormat = PayFormatEnumeration.TextFile;
            // The bytes are read after the using block has disposed the writer, so everything
            // written is included; the file also stays on disk.
            result.FileStream = File.ReadAllBytes(path);
            result.FileName = fileName;
            return result;
        }
        #endregion
    }
}
