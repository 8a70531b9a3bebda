/*
 * Exports payroll rows to a dBase IV file through the ACE OLE DB provider. A per-branch folder
 * under the application base directory is created if needed, and any earlier file of the given
 * name is removed. A table is then created from the pay structure. Each DataTable row is inserted
 * with one parameter per structure entry, converted according to that entry's field type. The
 * result describes the written file as a Dbf payroll file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Dalnoro.SharedConcepts;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using MD.PersianDateTime;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {
        #region Import / Export

        /// <summary>
        /// Structure entries are matched to DataTable columns by position. The table must therefore
        /// list its columns in the same order as struckture and have at least as many.
        /// referenceName goes unescaped into both the create and insert statements as the table
        /// name.
        /// </summary>
        private static PayrollFile BuildPayrollDbfFile(DataTable dataTable, List<PayStructure> struckture, string fileName, string referenceName, BranchConfig branchConfig)
        {
            var appDataDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // For branch 3 this gives "Payroll\Dbf\Branch3\" beneath the base directory; the
            // trailing separator is what lets plain concatenation on the next line form a valid
            // folder path.
            var subPath = "Payroll\\Dbf\\Branch{0}\\".FormatIt(branchConfig.Branch);
            var path = appDataDirectory + subPath;

            if (!Directory.Exists(path))
            {
                var createdDirectory = Directory.CreateDirectory(path);
            }

            var filesPath = Path.Combine(path, fileName);
            if (File.Exists(filesPath))
            {
                File.Delete(filesPath);
            }

            var attributes = new List<string>();
            var values = new List<string>();
            var columns = new List<string>();

            // One pass fills three lists in step: the placeholder names, the bracketed column
            // names for the insert, and the column definitions for the create statement.
            for (var i = 0; i < struckture.Count; i++)
            {
                var item = struckture[i];
                attributes.Add("@P{0}".FormatIt(i));
                values.Add("[" + item.ColumnCaption + "]");

                switch (item.FieldType)
                {
                    case PayrollFieldTypeEnumeration.String:
                    // Bool shares the fixed-width character definition with String, but on insert
                    // it falls to the default branch and is passed as the raw cell value.
                    case PayrollFieldTypeEnumeration.Bool:
                        columns.Add("[" + item.ColumnCaption + "] " + "char({0})".FormatIt(item.Size));
                        break;
                    case PayrollFieldTypeEnumeration.Numeric:
                        columns.Add("[" + item.ColumnCaption + "] " + "Double");
                        break;
                    case PayrollFieldTypeEnumeration.Date:
                        columns.Add("[" + item.ColumnCaption + "] " + "char(10)");
                        break;
                    case PayrollFieldTypeEnumeration.Time:
                        columns.Add("[" + item.ColumnCaption + "] " + "char({0})".FormatIt(item.Size));
                        break;
                    // Any field type not listed above becomes an Integer column.
                    default:
                        columns.Add("[" + item.ColumnCaption + "] " + "Integer");
                        break;
                }
            }

            var sqlCommand = "INSERT INTO {0} ({1}) VALUES ({2}) ".FormatIt(referenceName, string.Join(", ", values), string.Join(", ", attributes));
            // The dBase provider takes a folder as its Data Source and treats each table as a file
            // inside it, so the branch folder is used here rather than the file path.
            var oleDbConnectionstring = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=dBase IV".FormatIt(path);

            using (var conn = new OleDbConnection(oleDbConnectionstring))
            {
                using (var command = conn.CreateCommand())
                {
                    conn.Open();
                    command.CommandText = "CREATE TABLE {0} ({1})".FormatIt(referenceName, string.Join(", ", columns));
                    var Result = command.ExecuteNonQuery();
                    command.CommandText = sqlCommand;
                    // The same command text is reused for every row; only its parameters change
                    // between executions.
                    foreach (DataRow item in dataTable.Rows)
                    {
                        var oleDbParameterCollection = new List<OleDbParameter>(struckture.Count);
                        for (var i = 0; i < struckture.Count; i++)
                        {
                            // Null and DBNull cells skip conversion and are written as DBNull by
                            // the line after this block.
                            if (item[i] != null && item[i] != DBNull.Value)
                            {
                                switch (struckture[i].FieldType)
                                {
                                    case PayrollFieldTypeEnumeration.String:
                                        oleDbParameterCollection.Add(new OleDbParameter("@P{0}".FormatIt(i), FormatPaddedCode(item[i].ToString(), branchConfig.CharacterSet)));
                                        break;
                                    case PayrollFieldTypeEnumeration.Numeric:
                                        var currentVal = "@P{0}".FormatIt(i);
                                        // double.Parse throws on empty text, which aborts
                                        // the whole export part-way. The sign is dropped, so
                                        // "-1500" is written as 1500.
                                        var value = Math.Abs(double.Parse(item[i].ToString()));
                                        oleDbParameterCollection.Add(new OleDbParameter(currentVal, value.ToString()));
                                        break;
                                    case PayrollFieldTypeEnumeration.Time:
                                        var oleDbParameterName = "@P{0}".FormatIt(i);
                                        // Integer division by 60, so 150 becomes 2 and any value
                                        // under 60 becomes 0.
                                        var intValue = int.Parse(item[i].ToString()) / 60;
                                        oleDbParameterCollection.Add(new OleDbParameter(oleDbParameterName, intValue.ToString()));
                                        break;
                                    case PayrollFieldTypeEnumeration.Date:
                                        var x = "@P{0}".FormatIt(i);
                                        // Only the remainder after whole blocks of 1440 is
                                        // written, so 1500 is stored as "60" in the ten-character
                                        // column.
                                        var y = int.Parse(item[i].ToString()) % 1440;
                                        oleDbParameterCollection.Add(new OleDbParameter(x, y.ToString()));
                                        break;
                                    default:
                                        oleDbParameterCollection.Add(new OleDbParameter("@P{0}".FormatIt(i), item[i]));
                                        break;
                                }

                                continue;
                            }

                            oleDbParameterCollection.Add(new OleDbParameter("@P{0}".FormatIt(i), DBNull.Value));
                        }

                        // Clearing first keeps the previous row's parameters from piling up. OLE
                        // DB binds parameters by position, so the order they were added in must
                        // match the VALUES list.
                        command.Parameters.Clear();
                        command.Parameters.AddRange(oleDbParameterCollection.ToArray());
                        Result = command.ExecuteNonQuery();
                    }
                }
            }

            // FileLocation is the absolute form of the path built from fileName for the earlier
            // existence check, and Caption is the bare file name.
            var fileDto = new PayrollFile
            {
                FileFormat = PayFormatEnumeration.Dbf,
                FileLocation = Path.GetFullPath(filesPath),
                Caption = fileName
            };

            return fileDto;
        }

        #endregion
    }
}
